using System;
using System.Linq;

namespace QuaveVik.Zalvero.AVL.Tools.DTO
{
    /// <summary>
    /// AVL Location Request
    /// This is the class to be used by a client obtaining a unit position report.
    /// </summary>
    public class AVLUnitRequest
    {
        // Message indentification
        private string _msgVersion;
        /// <summary>
        /// The constructor fixes the type and version. Only receiveData replaces them, with
        /// whatever the incoming text holds.
        /// </summary>
        private string _msgType;

        private string _unitID;
        private string _clientIP;
        private string mXMLData;

        /// <summary>
        /// Constructor, initalize all values.
        /// </summary>
        public AVLUnitRequest()
        {
            _msgType = "Unit Request";
            _msgVersion = "1.0";
            _unitID = string.Empty;
            _clientIP = string.Empty;
        }

        /// <summary>
        /// The unit ID to obtain an AVL reading for.
        /// </summary>
        public string unitID
        {
            get { return _unitID; }
            set { _unitID = value; }
        }

        /// <summary>
        /// IP address of the client.
        /// </summary>
        public string clientIP
        {
            get { return _clientIP; }
            set { _clientIP = value; }
        }

        /// <summary>
        /// Builds the class into an xml string.
        /// </summary>
        /// <returns>Class in XML format.</returns>
        public string buildData()
        {
            // Tags are written in a fixed order. Values go in exactly as given, so a value holding
            // "<" or "</" will change how getField reads the text.
            string result = "<AVLMSG>" +
                            "<MSGVER>" + _msgVersion + "</MSGVER>" +
                            "<MSGTYPE>" + _msgType + "</MSGTYPE>" +
                            "<MDATA>" +
                            "<UNITID>" + _unitID + "</UNITID>" +
                            "<CLIENTIP>" + _clientIP + "</CLIENTIP>" +
                            "</MDATA>" +
                            "</AVLMSG>";
            return result;
        }

        /// <summary>
        /// Reads XML data into the class.
        /// </summary>
        /// <param name="xmlData">XML source data.</param>
        public void receiveData(string xmlData)
        {
            // Every later getField call reads this text. Fields missing from it come back as empty
            // strings.
            mXMLData = xmlData;
            _msgType = getField("MSGTYPE");
            _msgVersion = getField("MSGVER");
            _unitID = getField("UNITID");
            _clientIP = getField("CLIENTIP");
        }

        /// <summary>
        /// Grabs field data from an XML blobk.
        /// </summary>
        /// <param name="xmlField">XML source data.</param>
        /// <returns></returns>
        private string getField(string xmlField)
        {
            // Only the first opening tag and the first closing tag are used, so a repeated tag is
            // read from its first copy.
            int iStart = mXMLData.IndexOf("<" + xmlField + ">");
            int iEnd = mXMLData.IndexOf("</" + xmlField + ">");
            // Skips past "<" and ">" to the start of the content. For example, "UNITID" has 6
            // characters, so a tag found at index 40 has content from index 48.
            iStart = iStart + xmlField.Length + 2;
            // An empty element gives a difference of 0 and returns an empty string, the same
            // result as a missing one.
            if (iEnd - iStart > 0)
            {
                return mXMLData.Substring(iStart, iEnd - iStart);
            }
            else
            {
                //error no matching field found
                return string.Empty;
            }
        }
    }
}
