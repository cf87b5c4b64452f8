using System;
namespace QuaveVik.Zalvero.DataObjects
{
    /// <summary>
    /// The Charge class defines items relating to the Charge data object
    /// </summary>
    [Serializable]
    public class Charge : DataObject, IDisposable
    {
        #region Constructors
        /// <summary>
        /// Parameterless constructor for Charge
        /// </summary>
        public Charge()
        {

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

        #region Private variables
        /// <summary>
        /// Every code starts as an empty string and is stored exactly as assigned. No trimming,
        /// length limit or lookup is applied here.
        /// </summary>
        private string _courtComplaintCode = string.Empty;
        private string  _chapter = string.Empty;
        private string _section = string.Empty;
        private string _chapSecSeq = string.Empty;
        private string _description = string.Empty;
        private string _ibrClassificationCode = string.Empty;
        /// <summary>
        /// The fine is text here, while Docket.Fine is a decimal. Moving a value between them needs
        /// parsing, and empty text has no decimal form.
        /// </summary>
        private string _fine = string.Empty;
        /// <summary>
        /// FelonyMisdemeanor, AttemptedCompleted, StateLocalOther and CriminalCivil are free-text
        /// designators. Nothing here restricts them to a fixed set of values.
        /// </summary>
        private string _felonyMisdemeanor = string.Empty;
        private string _attemptedCompleted = string.Empty;
        private string _offenseClassCode = string.Empty;
        private string _offenseDegreeCode = string.Empty;
        private string _stateLocalOther = string.Empty;
        private string _criminalCivil = string.Empty;
        private bool _disposed;

        #endregion
        #region Properties
        /// <summary>
        /// Gets or sets the court complaint code
        /// </summary>
        public string CourtComplainCode
        {
            // The XML element takes the property name CourtComplainCode, not the field name.
            // Renaming the property changes the element that other components read.
            get { return _courtComplaintCode; }
            set { _courtComplaintCode = value;}
        }
        /// <summary>
        /// Gets or sets the chapter 
        /// </summary>
        public string Chapter
        {
            get { return _chapter; }
            set { _chapter = value; }
        }
        /// <summary>
        /// Gets or sets the section
        /// </summary>
        public string Section
        {
            get { return _section; }
            set { _section = value; }
        }
        /// <summary>
        /// Gets or sets the chapter section sequence number
        /// </summary>
        public string ChapSecSeq
        {
            get { return _chapSecSeq; }
            set { _chapSecSeq = value; }
        }
        /// <summary>
        /// Gets or sets the description
        /// </summary>
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
        /// <summary>
        /// Gets or sets the IBR classification code
        /// </summary>
        public string IbrClassificationCode
        {
            get { return _ibrClassificationCode; }
            set { _ibrClassificationCode = value; }
        }
        /// <summary>
        /// Gets or sets the fine if applicable 
        /// </summary>
        public string Fine
        {
            get { return _fine; }
            set { _fine = value; }
        }
        /// <summary>
        /// Gets or sets the felony misdemeanor designator
        /// </summary>
        public string FelonyMisdemeanor
        {
            get { return _felonyMisdemeanor; }
            set { _felonyMisdemeanor = value; }
        }
        /// <summary>
        /// Gets or sets the attempted completed designator
        /// </summary>
        public string AttemptedCompleted
        {
            get { return _attemptedCompleted; }
            set { _attemptedCompleted = value; }
        }
        /// <summary>
        /// Gets or sets the offense class code
        /// </summary>
        public string OffenseClassCode
        {
            get { return _offenseClassCode; }
            set { _offenseClassCode = value; }
        }
        /// <summary>
        /// Gets or sets the offense degree code
        /// </summary>
        public string OffenseDegreeCode
        {
            get { return _offenseDegreeCode; }
            set { _offenseDegreeCode = value; }
        }
        /// <summary>
        /// Gets or sets whether the offense occured under state, local, or common code
        /// </summary>
        public string StateLocalOther
        {
            get { return _stateLocalOther; }
            set { _stateLocalOther = value; }
        }
        /// <summary>
        /// Gets or sets whether the offense occurred in regards to a criminal character or a civil character
        /// </summary>
        public string CriminalCivil
        {
            get { return _criminalCivil; }
            set { _criminalCivil = value; }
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
}
