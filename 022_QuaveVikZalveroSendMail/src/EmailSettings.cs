/*
 * Holds mail delivery settings as plain properties and converts them to and from an XML string
 * whose root element is EmailDefaults. The XML constructor parses the string and copies each child
 * element into its field. writeXML then writes the fields back into that same parsed document, so
 * any other content in it survives the round trip. When no XML was ever loaded, writeXML starts
 * from a built-in template instead. Callers change settings through the properties between those
 * two steps.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace QuaveVik.Zalvero.SendMail
{
    /// <summary>
    /// Each property passes straight through to its field, and no value is checked until it is read
    /// from or written to XML.
    /// </summary>
    public class EmailSettings
    {
        /// <summary>
        /// Creates E-Mail Settings with default values
        /// </summary>
        public EmailSettings() { }

        /// <summary>
        /// Loads E-Mail Settings from XML
        /// </summary>
        /// <param name="xmlSettings">XML configuration data</param>
        public EmailSettings(string xmlSettings)
        {
            // Parsing runs during construction, so malformed XML, a missing child element or a
            // number that will not parse surfaces as an exception from the constructor itself.
            readXML(xmlSettings);
        }

        private string _fromAddress = string.Empty;
        private string _toAddress = string.Empty;
        private string _smtpServer = string.Empty;
        private string _smtpUser = string.Empty;
        private string _smtpPassword = string.Empty;
        /// <summary>
        /// These defaults stay in place when no XML is loaded or the root is not EmailDefaults; 30
        /// and 25 match the TimeOut and Port values in the built-in template.
        /// </summary>
        private int _smtpTimeout = 30;
        private int _smtpPort = 25;
        private string _display = string.Empty;
        private string _outlookRecipient = string.Empty;
        private string _outlookUser = string.Empty;
        private string _outlookPassword = string.Empty;
        /// <summary>
        /// Both are kept after reading so writeXML edits the loaded tree rather than building a new
        /// one; after the parameterless constructor they stay null until writeXML fills them.
        /// </summary>
        private XDocument _xdocSettings = null;
        private XElement _xeleEmailDefaults = null;

        /// <summary>
        /// These are stored as raw numbers; this class only parses and writes them and gives no
        /// meaning to their values.
        /// </summary>
        private int _deliverMethod = 0;
        private int _authenticate = 0;
        private bool _useOutlook = false;
        private bool _selectSMTP = false;
        private bool _useSsl = false;

        /// <summary>
        /// readXML and writeXML share these element names, so renaming a tag here keeps both
        /// directions consistent.
        /// </summary>
        private const string ExportDeliveryNode = "ExportDelivery";
        private const string EmailDefaultsNodeConstant = "EmailDefaults";
        private const string FromNodeConstant = "From";
        private const string ToNodeConstant = "To";
        private const string ServerNodeConstant = "Server";
        private const string UserNodeConstant = "User";
        private const string PasswordNodeConstant = "Password";
        private const string TimeOutNodeConstant = "TimeOut";
        private const string OutlookDisplayNodeConstant = "OutlookDisplay";
        private const string OutlookRecipientNodeConstant = "OutlookRecipient";
        private const string OutlookUserNodeConstant = "OutlookUser";
        private const string OutlookPasswordNodeConstant = "OutlookPass";
        private const string PortNodeConstant = "Port";
        private const string DeliverMethodNodeConstant = "DeliverMethod";
        private const string AuthenticateNodeConstant = "Authenticate";
        private const string UseSMTPNodeConstant = "SelectSMTP";
        private const string UseOutlookNodeConstant = "UseOutlook";
        private const string UseSSLNodeConstant = "UseSSL";

        public string FromAddress
        {
            get { return _fromAddress; }
            set { _fromAddress = value; }
        }

        public string ToAddress
        {
            get { return _toAddress; }
            set { _toAddress = value; }
        }

        public string SmtpServer
        {
            get { return _smtpServer; }
            set { _smtpServer = value; }
        }

        public string SmtpUser
        {
            get { return _smtpUser; }
            set { _smtpUser = value; }
        }

        public string SmtpPassword
        {
            get { return _smtpPassword; }
            set { _smtpPassword = value; }
        }

        public int SmtpTimeout
        {
            get { return _smtpTimeout; }
            set { _smtpTimeout = value; }
        }

        public int SmtpPort
        {
            get { return _smtpPort; }
            set { _smtpPort = value; }
        }

        public int DeliverMethod
        {
            get { return _deliverMethod; }
            set { _deliverMethod = value; }
        }
        public int Authenticate
        {
            get { return _authenticate; }
            set { _authenticate = value; }
        }
        public string Display
        {
            get { return _display; }
            set { _display = value; }
        }
        public string OutlookRecipient
        {
            get { return _outlookRecipient; }
            set { _outlookRecipient = value; }
        }
        public string OutlookUser
        {
            get { return _outlookUser; }
            set { _outlookUser = value; }
        }
        public string OutlookPassword
        {
            get { return _outlookPassword; }
            set { _outlookPassword = value; }
        }
        public bool UseOutlook
        {
            get { return _useOutlook; }
            set { _useOutlook = value; }
        }
        public bool SelectSMTP
        {
            get { return _selectSMTP; }
            set { _selectSMTP = value; }
        }
        public bool UseSsl
        {
            get { return _useSsl; }
            set { _useSsl = value; }
        }

        private void readXML(string xml)
        {
            // Read XML data
            _xdocSettings = XDocument.Parse(xml);
            // XDocument.Element looks only at the root, so this is found only when EmailDefaults
            // is the document's root element, not when it is nested deeper.
            _xeleEmailDefaults = _xdocSettings.Element(EmailDefaultsNodeConstant);

            // With any other root the fields silently keep their defaults, but the document is
            // still kept, so a later writeXML call throws.
            if (_xeleEmailDefaults != null)
            {
                // Every child element is required: Element returns null for a missing tag and the
                // Value access then throws, while fields read before it have already changed.
                _fromAddress = _xeleEmailDefaults.Element(FromNodeConstant).Value.ToString();
                _toAddress = _xeleEmailDefaults.Element(ToNodeConstant).Value.ToString();
                _smtpServer = _xeleEmailDefaults.Element(ServerNodeConstant).Value.ToString();
                _smtpUser = _xeleEmailDefaults.Element(UserNodeConstant).Value.ToString();
                _smtpPassword = _xeleEmailDefaults.Element(PasswordNodeConstant).Value.ToString();
                // int.Parse throws on empty or non-numeric text; for example <TimeOut>45</TimeOut>
                // yields 45, while <TimeOut></TimeOut> stops the load.
                _smtpTimeout = int.Parse(_xeleEmailDefaults.Element(TimeOutNodeConstant).Value.ToString());
                _display = _xeleEmailDefaults.Element(OutlookDisplayNodeConstant).Value.ToString();
                _outlookRecipient = _xeleEmailDefaults.Element(OutlookRecipientNodeConstant).Value.ToString();
                _outlookUser = _xeleEmailDefaults.Element(OutlookUserNodeConstant).Value.ToString();
                _outlookPassword = _xeleEmailDefaults.Element(OutlookPasswordNodeConstant).Value.ToString();
                _smtpPort = int.Parse(_xeleEmailDefaults.Element(PortNodeConstant).Value.ToString());
                _deliverMethod = int.Parse(_xeleEmailDefaults.Element(DeliverMethodNodeConstant).Value.ToString());
                _authenticate = int.Parse(_xeleEmailDefaults.Element(AuthenticateNodeConstant).Value.ToString());
                // bool.Parse accepts True or False in any letter case and throws on anything else,
                // such as 1 or yes.
                _selectSMTP = bool.Parse(_xeleEmailDefaults.Element(UseSMTPNodeConstant).Value.ToString());
                _useOutlook = bool.Parse(_xeleEmailDefaults.Element(UseOutlookNodeConstant).Value.ToString());
                _useSsl = bool.Parse(_xeleEmailDefaults.Element(UseSSLNodeConstant).Value.ToString());
            }
        }

        /// <summary>
        /// Overwrites each known child with the current field value and returns the whole document
        /// as indented XML text.
        /// </summary>
        public string writeXML()
        {
            // Runs only on first use after the parameterless constructor; the template supplies
            // every child element, so the assignments below find them.
            if (_xdocSettings == null)
            {
                _xdocSettings = XDocument.Parse(GetDefaultEmailSettings());
                _xeleEmailDefaults = _xdocSettings.Element(EmailDefaultsNodeConstant);
            }

            // Covers a loaded document whose root was not EmailDefaults; looking again gives the
            // same null, which leads to the exception below.
            if (_xeleEmailDefaults == null)
            {
                _xeleEmailDefaults = _xdocSettings.Element(EmailDefaultsNodeConstant);
            }

            if (_xeleEmailDefaults == null)
            {
                throw new Exception("Bad settings XML - Could not find EmailDefaults element in XML.");
            }

            // As when reading, every child must exist; a loaded document missing one throws a
            // NullReferenceException here, after earlier children were already updated.
            _xeleEmailDefaults.Element(FromNodeConstant).Value = _fromAddress;
            _xeleEmailDefaults.Element(ToNodeConstant).Value = _toAddress;
            _xeleEmailDefaults.Element(ServerNodeConstant).Value = _smtpServer;
            _xeleEmailDefaults.Element(UserNodeConstant).Value = _smtpUser;
            _xeleEmailDefaults.Element(PasswordNodeConstant).Value = _smtpPassword;
            _xeleEmailDefaults.Element(TimeOutNodeConstant).Value = _smtpTimeout.ToString();
            _xeleEmailDefaults.Element(OutlookDisplayNodeConstant).Value = _display;
            _xeleEmailDefaults.Element(OutlookRecipientNodeConstant).Value = _outlookRecipient;
            _xeleEmailDefaults.Element(OutlookUserNodeConstant).Value = _outlookUser;
            _xeleEmailDefaults.Element(OutlookPasswordNodeConstant).Value = _outlookPassword;
            _xeleEmailDefaults.Element(PortNodeConstant).Value = _smtpPort.ToString();
            _xeleEmailDefaults.Element(DeliverMethodNodeConstant).Value =_deliverMethod.ToString();
            _xeleEmailDefaults.Element(AuthenticateNodeConstant).Value = _authenticate.ToString();
            // bool.ToString writes True or False, the same form bool.Parse reads back, so a write
            // followed by a read keeps the flags unchanged.
            _xeleEmailDefaults.Element(UseSMTPNodeConstant).Value = _selectSMTP.ToString();
            _xeleEmailDefaults.Element(UseOutlookNodeConstant).Value = _useOutlook.ToString();
            _xeleEmailDefaults.Element(UseSSLNodeConstant).Value = _useSsl.ToString();

            // Every template value is overwritten above, so its placeholder text never reaches the
            // output; for example the template's TimeOut of 30 is replaced by whatever SmtpTimeout
            // holds.
            return _xdocSettings.ToString();
        }

        /// <summary>
        /// Returns a default settings file as an XML string
        /// </summary>
        /// <returns>A string with the default XML settings file</returns>
        private string GetDefaultEmailSettings()
        {
            // The template is built line by line; XDocument.Parse drops the indentation between
            // elements when it is loaded.
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("<EmailDefaults>");
            sb.AppendLine("  <From>sender address</From>");
            sb.AppendLine("  <To>recipient address</To>");
            sb.AppendLine("  <Server>smtp server</Server>");
            sb.AppendLine("  <User>username</User>");
            sb.AppendLine("  <Password></Password>");
            sb.AppendLine("  <TimeOut>30</TimeOut>");
            sb.AppendLine("  <OutlookDisplay>sender name</OutlookDisplay>");
            sb.AppendLine("  <OutlookRecipient></OutlookRecipient>");
            sb.AppendLine("  <OutlookUser></OutlookUser>");
            sb.AppendLine("  <OutlookPass></OutlookPass>");
            sb.AppendLine("  <Port>25</Port>");
            sb.AppendLine("  <DeliverMethod>0</DeliverMethod>");
            // The template differs from the field defaults for Authenticate, SelectSMTP and
            // UseSSL, but only field values appear in writeXML output.
            sb.AppendLine("  <Authenticate>1</Authenticate>");
            sb.AppendLine("  <SelectSMTP>True</SelectSMTP>");
            sb.AppendLine("  <UseOutlook>False</UseOutlook>");
            sb.AppendLine("  <UseSSL>True</UseSSL>");
            sb.AppendLine("</EmailDefaults>");

            return sb.ToString();
        }
    }
}
