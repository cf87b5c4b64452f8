/*
 * Holds FTP delivery settings (server, credentials, deliver method, host name, port, transmitter
 * ID and email, and a secure flag) and moves them to and from XML whose root is FtpSettings. The
 * string constructor parses the XML, keeps the document and copies each child element's text into
 * a typed field, parsing the numbers and the flag. The properties work only on those fields.
 * writeXML copies the fields back into the kept document, or into a built-in template when nothing
 * was parsed, and returns the document as text, so any elements beyond these nine are carried
 * through unchanged.
 */
using System;
using System.Text;
using System.Xml.Linq;

namespace QuaveVik.Zalvero.ImportExport.Objects
{
    /// <summary>
    ///     Settings for FTP protocol
    /// </summary>
    public class FtpSettings
    {
        /// <summary>
        /// Set only by readXML or writeXML. It lets a later writeXML update the loaded document
        /// instead of replacing it.
        /// </summary>
        private XDocument _xdocSettings;
        private XElement _xeleFtpSettings;
        private const string ExportDeliveryNode = "ExportDelivery";
        private const string FtpSettingsNodeConstant = "FtpSettings";
        private const string ServerNodeConstant = "Server";
        private const string UserNodeConstant = "User";
        private const string PasswordNodeConstant = "Password";
        private const string DeliverMethodNodeConstant = "DeliverMethod";
        private const string HostNameNodeConstant = "HostName";
        private const string PortNumberNodeConstant = "PortNumber";
        private const string TransmitterIDNodeConstant = "TransmitterID";
        private const string TransmitterEmailNodeConstant = "TransmitterEmail";
        private const string IsSecureNodeConstant = "IsSecure";
        private string _transmitterID = string.Empty;
        private string _transmitterEmail = string.Empty;
        private string _serverIP = string.Empty;
        private string _user = string.Empty;
        private string _password = string.Empty;
        private string _hostName = string.Empty;
        /// <summary>
        /// These start at 0 and false. writeXML always writes the field values, so the template's
        /// port and flag never appear in the output of a new instance.
        /// </summary>
        private int _portNumber;
        private int _deliverMethod;
        private bool _isSecure;

        #region Constructors
        /// <summary>
        /// FtpSettings Empty constructor
        /// </summary>
        public FtpSettings()
        {
        }

        /// <summary>
        /// Creates the FTP settings from the XML string saved for the Export Delivery Settings
        /// </summary>
        /// <param name="xmlSettings">string</param>
        public FtpSettings(string xmlSettings)
        {
            // Malformed XML, a missing child element or a value that fails to parse makes this
            // constructor throw.
            readXML(xmlSettings);
        }

        #endregion

        #region Properties

        public string TransmitterID
        {
            get { return _transmitterID; }
            set { _transmitterID = value; }
        }
        public string TransmitterEmail
        {
            get { return _transmitterEmail; }
            set { _transmitterEmail = value; }
        }
        public string HostName
        {
            get { return _hostName; }
            set { _hostName = value; }
        }
        public int PortNumber
        {
            get { return _portNumber; }
            set { _portNumber = value; }
        }
        /// <summary>
        /// Read from and written to the element named Server.
        /// </summary>
        public string ServerIP
        {
            get { return _serverIP; }
            set { _serverIP = value; }
        }
        public string User
        {
            get { return _user; }
            set { _user = value; }
        }
        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }
        public Int32 DeliverMethod
        {
            get { return _deliverMethod; }
            set { _deliverMethod = value; }
        }
        public Boolean IsSecure
        {
            get { return _isSecure; }
            set { _isSecure = value; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// load FtpSettings values from the xml
        /// </summary>
        /// <param name="xml"></param>
        private void readXML(string xml)
        {
            _xdocSettings = XDocument.Parse(xml);
            // Only a root named FtpSettings is read. Any other root leaves every field at its
            // default without an error.
            _xeleFtpSettings = _xdocSettings.Element(FtpSettingsNodeConstant);

            if (_xeleFtpSettings != null)
            {
                // Each of the nine child elements must exist under the root, or the .Value access
                // on the missing one throws.
                _serverIP = _xeleFtpSettings.Element(ServerNodeConstant).Value.ToString();
                _user = _xeleFtpSettings.Element(UserNodeConstant).Value.ToString();
                _password = _xeleFtpSettings.Element(PasswordNodeConstant).Value.ToString();
                // Int32.Parse throws FormatException on text that is not a whole number, such as
                // an empty PortNumber element.
                _deliverMethod = Int32.Parse(_xeleFtpSettings.Element(DeliverMethodNodeConstant).Value.ToString());
                _portNumber = Int32.Parse(_xeleFtpSettings.Element(PortNumberNodeConstant).Value.ToString());
                _hostName = _xeleFtpSettings.Element(HostNameNodeConstant).Value.ToString();
                // Convert.ToBoolean accepts true or false in any letter case, ignoring surrounding
                // spaces; any other text, including empty text, throws FormatException.
                _isSecure = Convert.ToBoolean(_xeleFtpSettings.Element(IsSecureNodeConstant).Value.ToString());
                _transmitterEmail = _xeleFtpSettings.Element(TransmitterEmailNodeConstant).Value.ToString();
                _transmitterID = _xeleFtpSettings.Element(TransmitterIDNodeConstant).Value.ToString();
            }
        }

        /// <summary>
        /// write xml from ftp setting value
        /// </summary>
        /// <returns></returns>
        public string writeXML()
        {
            // With no parsed document, the template provides all nine elements for the assignments
            // below.
            if (_xdocSettings == null)
            {
                _xdocSettings = XDocument.Parse(GetDefaultFtpSettings());
                _xeleFtpSettings = _xdocSettings.Element(FtpSettingsNodeConstant);
            }

            if (_xeleFtpSettings == null)
            {
                _xeleFtpSettings = _xdocSettings.Element(FtpSettingsNodeConstant);
            }

            // Reached only when the parsed XML had a root with another name, which the repeated
            // lookup above cannot find either.
            if (_xeleFtpSettings == null)
            {
                throw new Exception("Bad settings XML - Could not find FtpSettings element in XML.");
            }
        
            // Each target element must already exist in the kept document. The template has all
            // nine, but loaded XML must supply them too.
            _xeleFtpSettings.Element(ServerNodeConstant).Value = _serverIP;
            _xeleFtpSettings.Element(UserNodeConstant).Value = _user;
            _xeleFtpSettings.Element(PasswordNodeConstant).Value = _password;
            _xeleFtpSettings.Element(DeliverMethodNodeConstant).Value = _deliverMethod.ToString();
            _xeleFtpSettings.Element(HostNameNodeConstant).Value = _hostName.ToString();
            _xeleFtpSettings.Element(PortNumberNodeConstant).Value = _portNumber.ToString();
            _xeleFtpSettings.Element(TransmitterEmailNodeConstant).Value = _transmitterEmail;
            _xeleFtpSettings.Element(TransmitterIDNodeConstant).Value = _transmitterID;
            // bool.ToString returns True or False; lowering it writes true or false, which readXML
            // reads back through Convert.ToBoolean.
            _xeleFtpSettings.Element(IsSecureNodeConstant).Value = _isSecure.ToString().ToLower();

            return this._xdocSettings.ToString();
        }

        /// <summary>
        /// Builds the element layout that writeXML fills. Every value shown here is replaced by a
        /// field value before output.
        /// </summary>
        private string GetDefaultFtpSettings()
        {
            StringBuilder xmlString = new StringBuilder();

            xmlString.AppendLine("<FtpSettings>");
            xmlString.AppendLine("  <Server>ftp server IP</Server>");
            xmlString.AppendLine("  <User>username</User>");
            xmlString.AppendLine("  <Password></Password>");
            xmlString.AppendLine("  <DeliverMethod>0</DeliverMethod>");
            xmlString.AppendLine("  <HostName>11ftp01</HostName>");
            xmlString.AppendLine("  <PortNumber>22</PortNumber>");
            xmlString.AppendLine("  <TransmitterEmail>abc@def.com</TransmitterEmail>");
            xmlString.AppendLine("  <TransmitterID>123456</TransmitterID>");
            xmlString.AppendLine("  <IsSecure>true</IsSecure>");
            xmlString.AppendLine("</FtpSettings>");

            return xmlString.ToString();
        }

        #endregion
    }
}
