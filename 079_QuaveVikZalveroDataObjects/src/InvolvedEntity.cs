using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace QuaveVik.Zalvero.DataObjects
{
    /// <summary>
    /// Involved entity contains information pertaining to both person and organization data objects.  extends DataObject 
    /// </summary>
    [Serializable]
    public class InvolvedEntity : DataObject, IDisposable
    {
        #region Constructors
        /// <summary>
        /// Parameterless constructor for the InvolvedEntity class always instantiate the relationship list
        /// </summary>
        public InvolvedEntity()
        {
            // Only this constructor creates the list. The Person and Organization constructors
            // leave RelatedOffenseSeqNumList null.
            _relatedOffenseSeqNumList = new List<string>();
        }
        /// <summary>
        /// Person parameter constructor
        /// </summary>
        /// <param name="person">populates the person data object</param>
        public InvolvedEntity(Person person)
        {
            // The new Person is replaced at once, so PersonInformation holds exactly the passed
            // reference, null included. OrganizationInformation stays null.
            _personInformation = new Person();
            _personInformation = person;
        }
        /// <summary>
        /// Organization parameter constructor
        /// </summary>
        /// <param name="organization">populates the organization data object</param>
        public InvolvedEntity(Organization organization)
        {
            // As with Person, the passed Organization, or null, is what is kept; PersonInformation
            // stays null.
            _organizationInformation = new Organization();
            _organizationInformation = organization;
        }
        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #region Private variables
        private Person _personInformation;
        private Organization _organizationInformation;
        private List<string> _relatedOffenseSeqNumList;
        private bool _disposed;
        #endregion
        #region Properties
        /// <summary>
        /// Gets or sets the person data object
        /// </summary>
        public Person PersonInformation
        {
            get { return _personInformation; }
            set 
            {
                // Whatever was there before, the property ends up holding the assigned reference,
                // and assigning null leaves it null.
                if (_personInformation == null)
                    _personInformation = new Person();
                _personInformation = value; 
            }
        }
        /// <summary>
        /// Gets or sets the organization data object
        /// </summary>
        public Organization OrganizationInformation
        {
            get { return _organizationInformation; }
            set 
            {
                if (_organizationInformation == null)
                    _organizationInformation = new Organization();
                _organizationInformation = value; 
            }
        }
        /// <summary>
        /// Gets or sets the related offense sequence number list
        /// </summary>
        [XmlArray("RelatedOffenseSeqNumList")]
        [XmlArrayItem("RelatedOffenseSeqNumItem")]
        public List<string> RelatedOffenseSeqNumList
        {
            get { return _relatedOffenseSeqNumList; }
            set { _relatedOffenseSeqNumList = value; }
        }

        #endregion
        #region IDisposable Members
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                // Both members are disposed on an explicit Dispose, so the entity owns them. A
                // Person or Organization passed in is disposed along with it, even if other code
                // still holds it.
                if (disposing)
                {
                    // Dispose of managed resources
                    if (_organizationInformation != null)
                        _organizationInformation.Dispose();
                    if (_personInformation != null)
                        _personInformation.Dispose();
                }

                // Set on both paths, so a second Dispose does not dispose the members again.
                _disposed = true;
            }
        }
        #endregion
    }
}
