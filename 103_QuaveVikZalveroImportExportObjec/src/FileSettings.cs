/*
 * Holds file delivery settings (a server folder, a user, a password and a numeric deliver method)
 * and moves them to and from a small XML document whose root is FileSettings. The string
 * constructor parses the XML once and copies the child values into fields; after that, the
 * properties read and change only those fields. writeXML copies the fields back into the same
 * parsed document, or into a built-in template when no XML was loaded, and returns the whole
 * document as text. Because the loaded document is reused, any extra elements it held survive a
 * round trip.
 */
using System;
using System.Text;
using System.Xml.Linq;

namespace QuaveVik.Zalvero.ImportExport.Objects
{
    public class FileSettings
    {
        /// <summary>
        /// The parsed document is kept after reading so writeXML can update it in place instead of
        /// building a new one.
        /// </summary>
        private XDocument _xdocSettings = null;
        private XElement _xeleFileSettings = null;
        private string _serverFolder = string.Empty;
        private string _user = string.Empty;
        private string _password = string.Empty;
        private int _deliverMethod = 0;

        private const string ExportDeliveryNode = "ExportDelivery";
        private const string FileSettingsNodeConstant = "FileSettings";
        private const string ServerNodeConstant = "Server";
        private const string UserNodeConstant = "User";
        private const string PasswordNodeConstant = "Password";
        private const string DeliverMethodNodeConstant = "DeliverMethod";
        #region Constructors

        /// <summary>
        /// FileSettings Empty constructor
        /// </summary>
        public FileSettings()
        {
            // do nothing
        }

        /// <summary>
        /// Creates the file settings from the XML string saved for the Export Delivery Settings
        /// </summary>
        /// <param name="xmlSettings">string</param>
        public FileSettings(string xmlSettings)
        {
            // A parse error from malformed XML propagates out of this constructor.
            readXML(xmlSettings);
        }

        #endregion

        #region Properties

        public string ServerFolder
        {
            get { return _serverFolder; }
            set { _serverFolder = value; }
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
        #endregion

        #region Methods

        /// <summary>
        /// load FileSettings values from the xml
        /// </summary>
        /// <param name="xml"></param>
        private void readXML(string xml)
        {
            _xdocSettings = XDocument.Parse(xml);
            // XDocument.Element looks only at the root, so a root with any other name leaves every
            // field at its default without raising an error.
            _xeleFileSettings = _xdocSettings.Element(FileSettingsNodeConstant);

            if (_xeleFileSettings != null)
            {
                // All four child elements must be present under the root; if one is missing, the
                // .Value access on it throws.
                _serverFolder = _xeleFileSettings.Element(ServerNodeConstant).Value.ToString();
                _user = _xeleFileSettings.Element(UserNodeConstant).Value.ToString();
                _password = _xeleFileSettings.Element(PasswordNodeConstant).Value.ToString();
                // Int32.Parse throws FormatException when the text is not a whole number, for
                // example when the DeliverMethod element is empty.
                _deliverMethod = Int32.Parse(_xeleFileSettings.Element(DeliverMethodNodeConstant).Value.ToString());
            }
        }

        /// <summary>
        /// write xml from file setting value
        /// </summary>
        /// <returns></returns>
        public string writeXML()
        {
            // A null document means the empty constructor was used, so the template supplies the
            // elements to fill.
            if (_xdocSettings == null)
            {
                _xdocSettings = XDocument.Parse(GetDefaultFileSettings());
                _xeleFileSettings = _xdocSettings.Element(FileSettingsNodeConstant);
            }

            if (_xeleFileSettings == null)
            {
                _xeleFileSettings = _xdocSettings.Element(FileSettingsNodeConstant);
            }

            // A null element at this point means the loaded XML had a different root, which the
            // repeated lookup cannot find either.
            if (_xeleFileSettings == null)
            {
                throw new Exception("Bad settings XML - Could not find FileSettings element in XML.");
            }

            // Values are written into existing child elements, so the document must contain all
            // four; the template always does.
            _xeleFileSettings.Element(ServerNodeConstant).Value = _serverFolder;
            _xeleFileSettings.Element(UserNodeConstant).Value = _user;
            _xeleFileSettings.Element(PasswordNodeConstant).Value = _password;
            _xeleFileSettings.Element(DeliverMethodNodeConstant).Value = _deliverMethod.ToString();

            return this._xdocSettings.ToString();
        }

        /// <summary>
        /// Every placeholder in this template is overwritten by writeXML before it returns, so none
        /// of them reaches the output.
        /// </summary>
        private string GetDefaultFileSettings()
        {
            StringBuilder xmlString = new StringBuilder();

            xmlString.AppendLine("<FileSettings>");
            xmlString.AppendLine("  <Server>smtp server</Server>");
            xmlString.AppendLine("  <User>username</User>");
            xmlString.AppendLine("  <Password></Password>");
            xmlString.AppendLine("  <DeliverMethod>0</DeliverMethod>");
            xmlString.AppendLine("</FileSettings>");
            return xmlString.ToString();
        }

        #endregion
    }
}
