using System;
using System.Collections.Generic;
using System.Xml.Serialization;
namespace QuaveVik.Zalvero.DataObjects
{
    /// <summary>
    /// The inmate class contains a list of inmate restrictions as well as a list of cell assignment information pertaining to a person data object that is in an inmate environment.  
    /// </summary>
    [Serializable]
    public class Inmate : Person
    {
        #region Private variables
        private string _inmateNumber = string.Empty;
        /// <summary>
        /// Unlike the other collections, these two lists are not created anywhere and start null.
        /// Check for null before adding; a null list writes no XML element.
        /// </summary>
        private List<CellInfo> _cellInformationList;
        private List<InmateRestriction> _restrictionList;
        #endregion
        #region Properties
        /// <summary>
        /// Gets or sets the inmate number
        /// </summary>
        public string InmateNumber
        {
            get { return _inmateNumber; }
            set { _inmateNumber = value; }
        }
        /// <summary>
        /// Gets or sets a list of CellInfo data objects
        /// </summary>
        [XmlArray("CellInformationItems")]
        [XmlArrayItem("CellInformationItem")]
        public List<CellInfo> CellInformationList
        {
            get { return _cellInformationList; }
            set { _cellInformationList = value; }
        }
        /// <summary>
        /// Gets or sets a list of InmateRestriction data objects
        /// </summary>
        [XmlArray("RestrictionItems")]
        [XmlArrayItem("RestrictionItem")]
        public List<InmateRestriction> RestrictionList
        {
            get { return _restrictionList; }
            set { _restrictionList = value; }
        }
        #endregion
        #region destructor
        /// <summary>
        /// destructor, not disposable
        /// </summary>
        ~Inmate()
        {
            // Runs only from the finalizer. Dispose(false) takes the pattern's finalizer path,
            // where other managed objects must not be touched.
            if (_cellInformationList != null)
                _cellInformationList = null;
            if (_restrictionList != null)
                _restrictionList = null;
            Dispose(false);
        }
        #endregion
    }
    #region InmateRestriction
    /// <summary>
    /// The InmateRestriction class will contain a list of restrictions associated with the inmate data object
    /// </summary>
    [Serializable]
    public class InmateRestriction : DataObject, IDisposable
    {
        #region Private variables
        /// <summary>
        /// Each restriction is one free-text entry; an inmate's restrictions are separate entries
        /// in RestrictionList.
        /// </summary>
        private string _restriction = string.Empty;
        private bool _disposed;
        #endregion
        #region Properties
        /// <summary>
        /// Gets or sets the restriction description
        /// </summary>
        public string Restriction
        {
            get { return _restriction; }
            set { _restriction = value; }
        }
        #endregion
        #region IDisposable Members

        /// <summary>
        /// Runs Dispose(true) and then suppresses finalization; repeat calls do nothing.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Nothing is held; the flag only records that disposal ran.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                // Dispose of resources
                _disposed = true;
            }
        }
        #endregion
    }
    #endregion
}
