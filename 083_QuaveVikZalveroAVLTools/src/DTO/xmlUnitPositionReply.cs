using System;
using System.Linq;

namespace QuaveVik.Zalvero.AVL.Tools.DTO
{
    /// <summary>
    /// Contains a unit's position
    /// </summary>
    public class xmlUnitPositionReply
    {
        /// <summary>
        /// Every field starts as an empty string, so buildData never writes the text of a null.
        /// </summary>
        private string _winHandle;
        private string _latitude;
        private string _longitude;
        private string _streetPreDir;
        private string _streetNumber;
        private string _streetName;
        private string _streetSuffix;
        private string _streetPostDir;
        private string mXMLData;

        /// <summary>
        /// Constructor, sets up class.
        /// </summary>
        public xmlUnitPositionReply()
        {
            _winHandle = "";
            _latitude = "";
            _longitude = "";
            _streetPreDir = "";
            _streetNumber = "";
            _streetName = "";
            _streetSuffix = "";
            _streetPostDir = "";
        }

        /// <summary>
        /// A window handle from the requesting party translated as a string.
        /// </summary>
        public string winHandle
        {
            get { return _winHandle; }
            set { _winHandle = value; }
        }

        /// <summary>
        /// The unit's latitude.
        /// </summary>
        public string latitude
        {
            get { return _latitude; }
            set { _latitude = value; }
        }

        /// <summary>
        /// The unit's longitude.
        /// </summary>
        public string longitude
        {
            get { return _longitude; }
            set { _longitude = value; }
        }

        /// <summary>
        /// The street pre-directional (a direction prior to the start of a street.
        /// </summary>
        public string streetPreDir
        {
            get { return _streetPreDir; }
            set { _streetPreDir = value; }
        }

        /// <summary>
        /// The street address number.
        /// </summary>
        public string streetNumber
        {
            get { return _streetNumber; }
            set { _streetNumber = value; }
        }

        /// <summary>
        /// The street name.
        /// </summary>
        public string streetName
        {
            get { return _streetName; }
            set { _streetName = value; }
        }

        /// <summary>
        /// The street name's purposal (like Ln, St, RD)
        /// </summary>
        public string streetSuffix
        {
            get { return _streetSuffix; }
            set { _streetSuffix = value; }
        }

        /// <summary>
        /// The street post-direction (like a North at end of building)
        /// </summary>
        public string streetPostDir
        {
            get { return _streetPostDir; }
            set { _streetPostDir = value; }
        }

        /// <summary>
        /// Builds this class into an XML string format.
        /// </summary>
        /// <returns></returns>
        public string buildData()
        {
            // MVER and MTYPE are always "1.0" and "CPOSREPLY". receiveData does not read them
            // back.
            string result = "<AVLMSG>" +
                            "<MVER>" + "1.0" + "</MVER>" +
                            "<MTYPE>CPOSREPLY</MTYPE>" +
                            "<MDATA>" +
                            "<HWND>" + _winHandle + "</HWND>" +
                            "<LAT>" + _latitude + "</LAT>" +
                            "<LON>" + _longitude + "</LON>" +
                            "<SPREDIR>" + _streetPreDir + "</SPREDIR>" +
                            "<SNUM>" + _streetNumber + "</SNUM>" +
                            "<SNAME>" + _streetName + "</SNAME>" +
                            "<SSUFFIX>" + _streetSuffix + "</SSUFFIX>" +
                            "<SPOSTDIR>" + _streetPostDir + "</SPOSTDIR>" +
                            "</MDATA>" +
                            "</AVLMSG>";
            return result;
        }

        /// <summary>
        /// Reads XML data into this class.
        /// </summary>
        /// <param name="xmlData"></param>
        public void receiveData(string xmlData)
        {
            // Reads only the MDATA fields. Any missing field becomes an empty string.
            mXMLData = xmlData;
            _winHandle = getField("HWND");
            _latitude = getField("LAT");
            _longitude = getField("LON");
            _streetPreDir = getField("SPREDIR");
            _streetNumber = getField("SNUM");
            _streetName = getField("SNAME");
            _streetSuffix = getField("SSUFFIX");
            _streetPostDir = getField("SPOSTDIR");
        }

        /// <summary>
        /// Locates field data within the XML block.
        /// </summary>
        /// <param name="xmlField"></param>
        /// <returns></returns>
        private string getField(string xmlField)
        {
            // Uses the first matching tag pair, and the +2 skips "<" and ">". For example, "SNAME"
            // at index 60 gives content from index 67.
            int iStart = mXMLData.IndexOf("<" + xmlField + ">");
            int iEnd = mXMLData.IndexOf("</" + xmlField + ">");
            iStart = iStart + xmlField.Length + 2;
            // A difference of exactly 0 passes this check and Substring returns an empty string.
            if (iEnd - iStart < 0)
            {
                return string.Empty;
            }
            return mXMLData.Substring(iStart, iEnd - iStart);
        }
    }
}
