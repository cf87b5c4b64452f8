using System;
using System.Linq;

namespace QuaveVik.Zalvero.AVL.Tools.DTO
{
    /// <summary>
    /// AVL XML Message Transfer Class
    /// </summary>
    public class AVLData
    {
        // Message data fields
        private string _latitude; //Latitude as deg,min,sec
        private string _longitude; //Longitude as deg,min,sec
        /// <summary>
        /// The decimal values are kept apart from the text values. Neither one is worked out from
        /// the other.
        /// </summary>
        private double _decimalLatitude; //Latitude as a decimal
        private double _decimalLongitude; //Longitude as a decimal
        private double _heading;
        private bool _headingSpecified;
        private string _unitID;
        private double _speed;
        private bool _speedSpecified;
        private string _clientIP;
        /// <summary>
        /// Holds DateTime.MinValue when DATETIME was missing from the received text.
        /// </summary>
        private DateTime _sampleDateTime;
        private bool _timeStampSpecified;
        private string _hDOP;
        private string _vDOP;
        private string _pDOP;
        private string _address;
        private double _altitude;
        private bool _altitudeSpecified;
        private string _unitStatus;
        private string _callNumber;
        private string _currentDateTime; // server's datetime for this data
        private string mXMLData;

        /// <summary>
        /// Constructor, initalize class fields.
        /// </summary>
        public AVLData()
        {
            // Latitude, longitude and currentDateTime are not set here and start as null.
            // Concatenating null writes an empty element.
            _callNumber = "";
            _unitStatus = "";
            _unitID = "";
            _vDOP = "";
            _hDOP = "";
            _pDOP = "";
            _address = "";
            _clientIP = "";
        }

        /// <summary>
        /// Latitude as deg,min,sec
        /// </summary>
        public string latitude
        {
            get { return _latitude; }
            set { _latitude = value; }
        }

        /// <summary>
        /// Longitude as deg,min,sec
        /// </summary>
        public string longitude
        {
            get { return _longitude; }
            set { _longitude = value; }
        }

        /// <summary>
        /// Latitude as a decimal
        /// </summary>
        public double decimalLatitude
        {
            get { return _decimalLatitude; }
            set { _decimalLatitude = value; }
        }

        /// <summary>
        /// Longitude as a decimal
        /// </summary>
        public double decimalLongitude
        {
            get { return _decimalLongitude; }
            set { _decimalLongitude = value; }
        }

        /// <summary>
        /// Calculated unit speed
        /// </summary>
        public double speed
        {
            get { return _speed; }
            set { _speed = value; }
        }

        /// <summary>
        /// Calculated unit speed - indicates if is specified
        /// </summary>
        public bool speedSpecified
        {
            get { return _speedSpecified; }
            set { _speedSpecified = value; }
        }

        /// <summary>
        /// Unit ID this information is for
        /// </summary>
        public string unitID
        {
            get { return _unitID; }
            set { _unitID = value; }
        }

        /// <summary>
        /// Current heading (degrees from North)
        /// </summary>
        public double heading
        {
            get { return _heading; }
            set { _heading = value; }
        }

        /// <summary>
        /// Heading - indicates if is specified
        /// </summary>
        public bool headingSpecified
        {
            get { return _headingSpecified; }
            set { _headingSpecified = value; }
        }

        /// <summary>
        /// Unit's altitude
        /// </summary>
        public double altitude
        {
            get { return _altitude; }
            set { _altitude = value; }
        }

        /// <summary>
        /// Altitude - indicates if is specified
        /// </summary>
        public bool altitudeSpecified
        {
            get { return _altitudeSpecified; }
            set { _altitudeSpecified = value; }
        }

        /// <summary>
        /// IP address of the client for this sample.
        /// </summary>
        public string clientIP
        {
            get { return _clientIP; }
            set { _clientIP = value; }
        }

        /// <summary>
        /// Current call number unit is assigned to.
        /// </summary>
        public string callNumber
        {
            get { return _callNumber; }
            set { _callNumber = value; }
        }

        /// <summary>
        /// Sample's DateTime
        /// </summary>
        public DateTime sampleDateTime
        {
            get { return _sampleDateTime; }
            set { _sampleDateTime = value; }
        }

        /// <summary>
        /// Sample time - indicates if is specified
        /// </summary>
        public bool timeStampSpecified
        {
            get { return _timeStampSpecified; }
            set { _timeStampSpecified = value; }
        }

        /// <summary>
        /// GPS' HDOP
        /// </summary>
        public string HDOP
        {
            get { return _hDOP; }
            set { _hDOP = value; }
        }

        /// <summary>
        /// GPS' VDOP
        /// </summary>
        public string VDOP
        {
            get { return _vDOP; }
            set { _vDOP = value; }
        }

        /// <summary>
        /// GPS' PDOP
        /// </summary>
        public string PDOP
        {
            get { return _pDOP; }
            set { _pDOP = value; }
        }

        /// <summary>
        /// Resolved address for this location
        /// </summary>
        public string address
        {
            get { return _address; }
            set { _address = value; }
        }

        /// <summary>
        /// Updated status code for unit - indicates a change in status
        /// </summary>
        public string unitStatus
        {
            get { return _unitStatus; }
            set { _unitStatus = value; }
        }

        /// <summary>
        /// Contains the last received datetime stamp received from server.
        /// </summary>
        public string currentDateTime
        {
            get { return _currentDateTime; }
            set { _currentDateTime = value; }
        }

        /// <summary>
        /// Creates this instantion of the object into an XML block
        /// </summary>
        /// <returns>XML Formated String</returns>
        public string buildData()
        {
            // The *Specified flags are never written, and receiveData leaves them unchanged.
            // Numbers and the date use the current culture, so the reading side must run under the
            // same culture to parse them back.
            string result = "<AVLMSG>" +
                            "<MDATA>" +
                            "<DECLAT>" + System.Convert.ToString(_decimalLatitude) + "</DECLAT>" +
                            "<DECLON>" + System.Convert.ToString(_decimalLongitude) + "</DECLON>" +
                            "<LAT>" + _latitude + "</LAT>" +
                            "<LON>" + _longitude + "</LON>" +
                            "<SPEED>" + System.Convert.ToString(_speed) + "</SPEED>" +
                            "<BEARING>" + _heading.ToString() + "</BEARING>" +
                            "<UNITID>" + _unitID + "</UNITID>" +
                            "<CLIENTIP>" + _clientIP + "</CLIENTIP>" +
                            "<DATETIME>" + _sampleDateTime.ToString() + "</DATETIME>" +
                            "<HDOP>" + _hDOP + "</HDOP>" +
                            "<VDOP>" + _vDOP + "</VDOP>" +
                            "<PDOP>" + _pDOP + "</PDOP>" +
                            "<ALT>" + _altitude.ToString() + "</ALT>" +
                            "<CALL>" + _callNumber + "</CALL>" +
                            "<STATUS>" + _unitStatus + "</STATUS>" +
                            "<CURRENTDATETIME>" + _currentDateTime + "</CURRENTDATETIME>" +
                            "</MDATA>" +
                            "</AVLMSG>";
            return result;
        }

        /// <summary>
        /// Reads XML produced from buildData into the class's properties
        /// (generally for de-serializing the class.)
        /// </summary>
        /// <param name="xmlData">XML Produced from buildData in this class.</param>
        public void receiveData(string xmlData)
        {
            // Missing numeric fields become 0 and a missing DATETIME becomes DateTime.MinValue, so
            // a partial message does not throw. Text that is present but not valid still throws
            // from Convert.
            mXMLData = xmlData;
            _decimalLatitude = System.Convert.ToDouble(getField("DECLAT", "DBL"));
            _decimalLongitude = System.Convert.ToDouble(getField("DECLON", "DBL"));
            // The search includes "<", so "<LAT>" does not match inside "<DECLAT>". In the same
            // way, "<DATETIME>" does not match inside "<CURRENTDATETIME>".
            _latitude = getField("LAT", "STR");
            _longitude = getField("LON", "STR");
            _speed = System.Convert.ToDouble(getField("SPEED", "DBL"));
            _heading = System.Convert.ToDouble(getField("BEARING", "DBL"));
            _unitID = getField("UNITID", "STR");
            _clientIP = getField("CLIENTIP", "STR");
            // The fallback text is MinValue formatted in the current culture, so Convert turns it
            // back into MinValue.
            _sampleDateTime = System.Convert.ToDateTime(getField("DATETIME", "DTM"));
            _altitude = System.Convert.ToDouble(getField("ALT", "DBL"));
            _hDOP = getField("HDOP", "STR");
            _vDOP = getField("VDOP", "STR");
            _pDOP = getField("PDOP", "STR");
            _callNumber = getField("CALL", "STR");
            _unitStatus = getField("STATUS", "STR");
            _currentDateTime = getField("CURRENTDATETIME", "STR");
        }

        /// <summary>
        /// Reads XML field data for a particular element.
        /// </summary>
        /// <param name="xmlField">The XML element to find.</param>
        /// <param name="xmlType">The content type of the element INT,DBL,DTM,STR</param>
        /// <returns></returns>
        private string getField(string xmlField, string xmlType)
        {
            // Uses the first matching tag pair. The +2 accounts for "<" and ">", so for "ALT" at
            // index 100 the content starts at index 105.
            int iStart = mXMLData.IndexOf("<" + xmlField + ">");
            int iEnd = mXMLData.IndexOf("</" + xmlField + ">");
            iStart = iStart + xmlField.Length + 2;
            if (iEnd - iStart > 0)
            {
                return mXMLData.Substring(iStart, iEnd - iStart);
            }
            else
            {
                //error no matching field
                switch (xmlType.ToUpper())
                {
                    case "INT":
                        return "0";

                    case "DBL":
                        return "0";

                    case "DTM":
                        return DateTime.MinValue.ToString();
                    default:
                        return string.Empty;
                }
            }
        }
    }
}
