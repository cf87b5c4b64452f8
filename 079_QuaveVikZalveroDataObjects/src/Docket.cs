using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace QuaveVik.Zalvero.DataObjects
{
    /// <summary>
    /// The docket class contains information pertaining to the court case
    /// </summary>
    [Serializable]
    public class Docket : DataObject, IDisposable
    {
        #region Constructors
        /// <summary>
        /// constructor for the docket class
        /// </summary>
        public Docket()
        {
            // Court, Officers and both code descriptions are created here so none is null on a new
            // docket. Officers can be added to straight away.
            _court = new Organization();
            _officers = new List<Officer>();
            _courtHearingType = new GenericCodeDescription();
            _disposition = new GenericCodeDescription();
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Runs Dispose(true) and then suppresses finalization. Court is disposed at most once
        /// because of the _disposed flag.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #region Private variables
        private List<Officer> _officers;
        private Organization _court;
        private string _docketNumber = string.Empty;
        private GenericCodeDescription _courtHearingType;
        private string _courtAppearDate = string.Empty;
        private string _courtAppearTime = string.Empty;
        private GenericCodeDescription _disposition;
        private string _dispositionDate = string.Empty;
        private string _dispositionTime = string.Empty;
        /// <summary>
        /// Fine is a decimal, unlike the string fines on Charge and CaseInvolvement. An empty or
        /// non-numeric Fine element makes XML deserialization fail, and an unset fine reads as 0.
        /// </summary>
        private decimal _fine = 0.0M;
        private string _typeOfCase_AROC = string.Empty;
        private string _outsideAgencyReference = string.Empty;
        private string _courtChargeReference = string.Empty;
        private string _chargeCode = string.Empty;
        private string _sentence = string.Empty;
        private bool _disposed;
        #endregion
        #region Properties
        /// <summary>
        /// Gets or sets the officers
        /// </summary>
        [XmlArray("Officers")]
        [XmlArrayItem("Officer")]
        public List<Officer> Officers
        {
            get { return _officers; }
            set { _officers = value; }
        }
        /// <summary>
        /// Gets or sets the court organization
        /// </summary>
        public Organization Court
        {
            get { return _court; }
            set { _court = value; }
        }
        /// <summary>
        /// Gets or sets the docket number
        /// </summary>
        public string DocketNumber
        {
            get { return _docketNumber; }
            set { _docketNumber = value; }
        }
        /// <summary>
        /// Gets or sets the court hearing type
        /// </summary>
        public GenericCodeDescription CourtHearingType
        {
            get { return _courtHearingType; }
            set { _courtHearingType = value; }
        }
        /// <summary>
        /// Gets or sets the court appearance date
        /// </summary>
        public string CourtAppearDate
        {
            get { return _courtAppearDate; }
            set { _courtAppearDate = value; }
        }
        /// <summary>
        /// Gets or sets the court appearance time
        /// </summary>
        public string CourtAppearTime
        {
            get { return _courtAppearTime; }
            set { _courtAppearTime = value; }
        }
        /// <summary>
        /// Gets or sets the disposition code
        /// </summary>
        public GenericCodeDescription Disposition
        {
            get { return _disposition; }
            set { _disposition = value; }
        }
        /// <summary>
        /// Gets or sets the disposition date
        /// </summary>
        public string DispositionDate
        {
            get { return _dispositionDate; }
            set { _dispositionDate = value; }
        }
        /// <summary>
        /// Gets or sets the disposition time
        /// </summary>
        public string DispositionTime
        {
            get { return _dispositionTime; }
            set { _dispositionTime = value; }
        }
        /// <summary>
        /// Gets or sets the fine
        /// </summary>
        public decimal Fine
        {
            get { return _fine; }
            set { _fine = value; }
        }
        /// <summary>
        /// Gets or sets the type of case as given by ARoC
        /// </summary>
        public string TypeOfCase
        {
            // Serialized under the property name TypeOfCase, not the field name, so renaming the
            // property changes the XML element.
            get { return _typeOfCase_AROC; }
            set { _typeOfCase_AROC = value; }
        }
        /// <summary>
        /// Gets or sets the court charge reference
        /// </summary>
        public string CourtChargeReference
        {
            get { return _courtChargeReference; }
            set { _courtChargeReference = value; }
        }
        /// <summary>
        /// Gets or sets the outside reference value
        /// </summary>
        public string OutsideAgencyReference
        {
            get { return _outsideAgencyReference; }
            set { _outsideAgencyReference = value; }
        }
        /// <summary>
        /// Gets or sets the charge code
        /// </summary>
        public string ChargeCode
        {
            get { return _chargeCode; }
            set { _chargeCode = value; }
        }
        /// <summary>
        /// Gets or sets the sentence
        /// </summary>
        public string Sentence
        {
            get { return _sentence; }
            set
            {
                // Trimmed text shorter than 500 characters is kept whole; anything longer is cut
                // to its first 499. Both a 500- and a 600-character sentence are stored as 499
                // characters. Null throws on Trim.
                if (value.Trim().Length < 500)
                    _sentence = value.Trim();
                else _sentence = value.Trim().Remove(499);
            }
        }
        #endregion
        #region IDisposable Members
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                // Court is disposed only on an explicit Dispose, never from a finalizer, because
                // another finalizable object may already be gone by then. Only Court is released;
                // Officers and the code descriptions are left to their owners.
                if (disposing)
                {
                    // Dispose of managed resources
                    if (_court != null)
                        _court.Dispose();
                }

                // Set on both paths, so a later explicit Dispose does nothing.
                _disposed = true;
            }
        }
        #endregion
    }
}
