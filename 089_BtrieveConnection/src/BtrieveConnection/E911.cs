/*
 * Defines two flat string records for E911 call data and an E911 class that builds two helper
 * objects when constructed and holds four settings. E911Record gives each field its 1-based column
 * range in a fixed-width line. E911 also holds private helpers that strip punctuation from phone
 * numbers, times and dates to leave compact digit strings. E911CallRecord carries a similar set of
 * fields with no column positions and starts with ActiveYN set to "Y".
 */
using System;
using System.Security;

namespace BtrieveConnection
{
    /// <summary>
    /// Column comments are inclusive and 1-based, so Seq spans 7 characters (1–7) and PhoneNumber
    /// 10 (32–41); the last three fields have no range.
    /// </summary>
    public class E911Record
    {
        public string Seq = string.Empty; // 1 - 7
        public string APU = string.Empty; // 8 - 10
        public string DateReceived = string.Empty; // 11 - 16
        public string TimeReceived = string.Empty; // 17 - 20

        public string Filler1 = string.Empty; // 21

        public string E911Date = string.Empty; // 22 - 27
        public string E911Time = string.Empty; // 28 - 31

        public string PhoneNumber = string.Empty; // 32 - 41
        public string CustomerName = string.Empty; // 42 - 88

        public string Location = string.Empty; // 89 - 134
        public string StreetNum = string.Empty; // 135 - 150
        public string StreetName = string.Empty; // 151 - 202
        public string StreetSuf = string.Empty; // 203 - 218
        public string Jur = string.Empty; // 219 - 220
        public string CITY = string.Empty; // 221 - 252
        public string State = string.Empty; // 253 - 254
        public string ZIP = string.Empty; // 255 - 259

        public string StreetApt = string.Empty; // 260 - 269

        public string ClassofService = string.Empty; // 270 - 285
        public string PoliceAgency = string.Empty; // 286 - 291
        public string FireAgency = string.Empty; // 292 - 297
        public string EMSAgency = string.Empty; // 298 - 303
        public string Latitude = string.Empty; // 304 - 316
        public string Longitude = string.Empty; // 317 - 329
        public string Elevation = string.Empty; // 330 - 338
        public string UncertaintyFactor_COF = string.Empty; // 339 - 341
        public string ConfidencePercent_COP = string.Empty; // 342 - 344
        public string PhoneCompanyID_CPF = string.Empty;
        public string EmergencyServiceNumber = string.Empty;
        public string Filler = string.Empty;
    }

    /// <summary>
    /// The constructor calls CreateObjects, which builds each object only while its field is null.
    /// Both Dispose() and the finalizer route to Dispose(bool).
    /// </summary>
    public class E911 : IDisposable
    {
        public E911()
        {
            CreateObjects();
        }

        ~E911()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Sets _isDisposed the first time it runs; later calls find the flag set and do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_isDisposed)
            { _isDisposed = true; }
        }

        #region - OBJECT STUFF -
        private DranoRo.BtrieveClass btrieve;
        private ZalveroRecordObjectsMps.recE911Class recE911;
        private short nextKeyNum = 0;

        private bool _isDisposed;

        private void CreateObjects()
        {
            if (btrieve == null)
            {
                btrieve = new DranoRo.BtrieveClass();
            }

            if (recE911 == null)
            {
                recE911 = new ZalveroRecordObjectsMps.recE911Class();
            }
        }

        public void RemoveObjects()
        {
            RemoveObjects(true);
        }

        /// <summary>
        /// Sets both references to null whatever the disposing argument is.
        /// </summary>
        private void RemoveObjects(bool disposing)
        {
            if (btrieve != null)
            {
                btrieve = null;
            }

            if (recE911 != null)
            {
                recE911 = null;
            }
        }
        #endregion;

        #region - PROPERTIES -
        private string mpsDataPath = string.Empty;
        public string MpsDataPath
        {
            get
            {
                return mpsDataPath;
            }
            set
            {
                mpsDataPath = value;
            }
        }

        private bool terminateIfCritical = false;
        public bool TerminateIfCritical
        {
            get
            {
                return terminateIfCritical;
            }
            set
            {
                terminateIfCritical = value;
            }
        }

        private bool showErrors = false;
        public bool ShowErrors { get { return showErrors; } set { showErrors = value; } }

        private bool globalSuppressErrorDisplay = false;
        public bool GlobalSuppressErrorDisplay { get { return globalSuppressErrorDisplay; } set { globalSuppressErrorDisplay = value; } }
       #endregion;

        /// <summary>
        /// Trims the input, then removes parentheses, spaces and hyphens, so "(555) 123-4567"
        /// becomes "5551234567", the ten characters of PhoneNumber's 32–41 range. Other characters
        /// such as dots are kept, and a null argument throws at Trim.
        /// </summary>
        private string FormatPhoneNumber(string phoneNumber)
        {
            string strReturn = phoneNumber.Trim();
            if (strReturn.Contains("("))
            {
                strReturn = strReturn.Replace("(", "");
            }

            if (strReturn.Contains(")"))
            {
                strReturn = strReturn.Replace(")", "");
            }

            if (strReturn.Contains(" "))
            {
                strReturn = strReturn.Replace(" ", "");
            }

            if (strReturn.Contains("-"))
            {
                strReturn = strReturn.Replace("-", "");
            }



           return strReturn;
        }

        /// <summary>
        /// Removes colons, spaces and slashes without trimming first, so "14:30" becomes "1430".
        /// </summary>
        private string FormatTime(string time)
        {
            string strReturn = time;
            if (strReturn.Contains(":"))
            {
                strReturn = strReturn.Replace(":", "");
            }

            if (strReturn.Contains(" "))
            {
                strReturn = strReturn.Replace(" ", "");
            }

            if (strReturn.Contains("/"))
            {
                strReturn = strReturn.Replace("/", "");
            }

            // A six-character result is taken as hours, minutes and seconds, and the seconds are
            // dropped: "14:30:15" becomes "143015", then "1430".
            if (strReturn.Length == 6)
            {
                strReturn = strReturn.Substring(0, 4);
            }
            return strReturn;
        }

        /// <summary>
        /// Removes spaces and slashes, so "12/31/24" becomes "123124".
        /// </summary>
        private string FormatDate(string date)
        {
            string strReturn = date;
            // The length is checked before separators are removed, so a five-character "03/15"
            // counts as month and day and gets the current year in front, giving "YYYY/03/15" and
            // then "YYYY0315".
            if (strReturn.Length == 5)
            {
                int year = DateTime.Now.Year;
                strReturn = string.Format("{0}{1}{2}", year, "/", strReturn);
            }

            if (strReturn.Contains(" "))
            {
                strReturn = strReturn.Replace(" ", "");
            }

            if (strReturn.Contains("/"))
            {
                strReturn = strReturn.Replace("/", "");
            }
            return strReturn;
        }
    }

    /// <summary>
    /// Repeats many E911Record field names but has no column ranges. It lacks fields such as ZIP,
    /// the agency codes and the fillers, and adds rebid and estimate fields.
    /// </summary>
    public class E911CallRecord
    {
        public string ActiveYN = "Y";

        public string E911Date = string.Empty;
        public string E911Time = string.Empty;

        public string PhoneNumber = string.Empty;
        public string CustomerName = string.Empty;

        public string Location = string.Empty;
        public string StreetNum = string.Empty;
        public string StreetName = string.Empty;
        public string StreetSuf = string.Empty;
        public string StreetApt = string.Empty;
        public string CITY = string.Empty;
        public string Jur = string.Empty;
        public string State = string.Empty;

        public string ClassofService = string.Empty;
        public string Latitude = string.Empty;
        public string Longitude = string.Empty;
        public string Elevation = string.Empty;
        public string UncertaintyFactor_COF = string.Empty;
        public string ConfidencePercent_COP = string.Empty;
        public string EmergencyServiceNumber = string.Empty;
        public string DateTimeEstimatedYN = string.Empty;
        public string APU = string.Empty;
        public string RebidYN = string.Empty;
        public string RebidDate = string.Empty;
        public string RebidTime = string.Empty;
    }
}
