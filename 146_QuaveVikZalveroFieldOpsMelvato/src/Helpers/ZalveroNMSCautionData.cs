/*
 * Plain holder for one caution entry: type, comment, SSN, start and end dates and a Guid, all kept
 * as strings. The parameterless constructor leaves every value empty, and the other sets all six
 * at once. No value is validated or converted.
 */
namespace QuaveVik.Zalvero.FieldOps.Melvato.Helpers {
    public class ZalveroNMSCautionData {

        public ZalveroNMSCautionData() { }

        public ZalveroNMSCautionData(string cautionType, string comment, string sSN, string startDate, string endDate, string guid) {
            _CautionType = cautionType;
            _Comment = comment;
            _SSN = sSN;
            _StartDate = startDate;
            _EndDate = endDate;
            _Guid = guid;
        }

        private string _CautionType = string.Empty;
        public string CautionType {
            get { return _CautionType; }
            set { _CautionType = value; }
        }
        private string _Comment = string.Empty;
        public string Comment {
            get { return _Comment; }
            set { _Comment = value; }
        }
        private string _SSN = string.Empty;
        public string SSN {
            get { return _SSN; }
            set { _SSN = value; }
        }
        private string _StartDate = string.Empty;
        public string StartDate {
            get { return _StartDate; }
            set { _StartDate = value; }
        }
        private string _EndDate = string.Empty;
        public string EndDate {
            get { return _EndDate; }
            set { _EndDate = value; }
        }
        private string _Guid = string.Empty;
        /// <summary>
        /// Held as plain text; no format is checked when it is set.
        /// </summary>
        public string Guid {
            get { return _Guid; }
            set { _Guid = value; }
        }

    }
}
