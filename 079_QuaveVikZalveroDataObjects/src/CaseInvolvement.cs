using System;
namespace QuaveVik.Zalvero.DataObjects
{
    /// <summary>
    /// The caseInvolvement class contains items pertaining to the case involvement link connecting the person, vehicle, and organization data objects
    /// </summary>
    [Serializable]
    public class CaseInvolvement : DataObject, IDisposable
    {
        #region Constructors
        /// <summary>
        /// Parameterless constructor for caseInvolvement class
        /// </summary>
        public CaseInvolvement()
        {
            // All three code descriptions are created here so none is null on a new involvement.
            _involvementType = new GenericCodeDescription();
            _charge = new GenericCodeDescription();
            _disposition = new GenericCodeDescription();
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Runs Dispose(true) and then suppresses finalization. Repeated calls are harmless because
        /// of the _disposed flag.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #region Private variables
        private GenericCodeDescription _involvementType;
        private string _referenceNumber = string.Empty;
        private string _sequenceNumber = string.Empty;
        private string _activityDate = string.Empty;
        /// <summary>
        /// Unlike the other strings, _caseStatus and _sentence start null. XmlSerializer omits null
        /// strings, so these two elements are missing from the XML until they are set.
        /// </summary>
        private string _caseStatus;
        private GenericCodeDescription _charge;
        private GenericCodeDescription _disposition;
        /// <summary>
        /// Fine is kept as text, so any value round-trips without numeric parsing, including an
        /// empty one. Docket.Fine is a decimal, so copying between the two needs a conversion.
        /// </summary>
        private string _fine = string.Empty;
        private string _sentence;
        private string _warrantNumber = string.Empty;
        private string _ocaNumber = string.Empty;
        private bool _disposed;
        #endregion
        #region Properties
        /// <summary>
        /// Gets or sets the involvement type
        /// </summary>
        public GenericCodeDescription InvolvementType
        {
            get { return _involvementType; }
            set { _involvementType = value; }
        }
        /// <summary>
        /// Gets or sets the reference number
        /// </summary>
        public string ReferenceNumber
        {
            get { return _referenceNumber; }
            set { _referenceNumber = value; }
        }
        /// <summary>
        /// Gets or sets the sequence number
        /// </summary>
        public string SequenceNumber
        {
            get { return _sequenceNumber; }
            set { _sequenceNumber = value; }
        }
        /// <summary>
        /// Gets or sets the activity date
        /// </summary>
        public string ActivityDate
        {
            get { return _activityDate; }
            set { _activityDate = value; }
        }
        /// <summary>
        /// Gets or sets the case status
        /// </summary>
        public string CaseStatus
        {
            get { return _caseStatus; }
            set { _caseStatus = value; }
        }
        /// <summary>
        /// Gets or sets the charge
        /// </summary>
        public GenericCodeDescription Charge
        {
            get { return _charge; }
            set { _charge = value; }
        }
        /// <summary>
        /// Gets or sets the disposition
        /// </summary>
        public GenericCodeDescription Disposition
        {
            get { return _disposition; }
            set { _disposition = value; }
        }
        /// <summary>
        /// Gets or sets the sentence information
        /// </summary>
        public string Sentence
        {
            get { return _sentence; }
            set { _sentence = value; }
        }
        /// <summary>
        /// Gets or sets the fine associated with this case involvement
        /// </summary>
        public string Fine
        {
            get { return _fine; }
            set { _fine = value; }
        }
        /// <summary>
        /// Gets or sets the warrant number that created the case involvement
        /// </summary>
        public string WarrantNumber
        {
            get { return _warrantNumber; }
            set { _warrantNumber = value; }
        }
        /// <summary>
        /// Gets or sets the OCA number
        /// </summary>
        public string OcaNumber
        {
            get { return _ocaNumber; }
            set { _ocaNumber = value; }
        }

        #endregion
        #region IDisposable Members
        /// <summary>
        /// Holds nothing to release; the flag only makes repeated calls harmless. The code
        /// descriptions are not disposable.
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
}
