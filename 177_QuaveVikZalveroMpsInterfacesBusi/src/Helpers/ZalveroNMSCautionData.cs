/*
 * Carries one caution row for display: a title-cased type description, comment, SSN, start and end
 * dates and a GUID, all as strings. HazardCheck builds these from NMSCAUTN records, and the
 * properties are plain reads and writes.
 */
namespace QuaveVik.Zalvero.Mps.Interfaces.Business.Helpers
{			
	public class ZalveroNMSCautionData
	{
        #region Class Level Objects
        /// <summary>
        /// Holds the looked-up description, not the raw code.
        /// </summary>
        private string _CautionType = string.Empty;
        private string _Comment = string.Empty;
        private string _SSN = string.Empty;
        /// <summary>
        /// Dates and the GUID are kept as text exactly as read, with no parsing.
        /// </summary>
        private string _StartDate = string.Empty;
        private string _EndDate = string.Empty;
        private string _Guid = string.Empty;
        #endregion

        #region Constructors 
        /// <summary>
        /// Leaves every field an empty string.
        /// </summary>
        public ZalveroNMSCautionData()
        {
            // use the properties, luke...
        }

        public ZalveroNMSCautionData(string cautionType, string comment, string sSN, string startDate, string endDate, string guid)
        {

            _CautionType = cautionType;
            _Comment = comment;
            _SSN = sSN;
            _StartDate = startDate;
            _EndDate = endDate;
            _Guid = guid;
        }
        #endregion

        #region Properties

        public string CautionType
        {
            get { return _CautionType; }
            set { _CautionType = value; }
        }
        public string Comment
        {
            get { return _Comment; }
            set { _Comment = value; }
        }
        public string SSN
        {
            get { return _SSN; }
            set { _SSN = value; }
        }
        public string StartDate
        {
            get { return _StartDate; }
            set { _StartDate = value; }
        }
        public string EndDate
        {
            get { return _EndDate; }
            set { _EndDate = value; }
        }
        public string Guid
        {
            get { return _Guid; }
            set { _Guid = value; }
        }

        #endregion

    }
}
