/*
 * Holds the web service URL, verification URL, security key, vendor key and delivery method
 * number, read from and written back to a WebServiceSettings XML block. The string constructor
 * parses the XML and keeps both the document and its root element, so writeXML later edits that
 * same document in place. The parameterless constructor leaves them null, and writeXML then starts
 * from a built-in template. Property setters only change fields, and nothing reaches the XML until
 * writeXML is called.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using QuaveVik.Zalvero.Xslt;

namespace QuaveVik.Zalvero.ImportExport.Objects
{
    /// <summary>
    /// Holds the settings for the Web Service Crash Export Plugin.  To instantiate, pass in the Settings XML including
    /// the exact opening and closing 'WebServiceSettings' tags.
    /// </summary>
    public class WebServiceSettings
    {
        private const string ExportDeliveryNode = "ExportDelivery";

        private const string WebServiceSettingsNodeConstant = "WebServiceSettings";
        private const string WebUrlNodeConstant = "WebServiceUrl";
        private const string VerificationUrlNodeConstant = "VerificationUrl";
        private const string SecurityKeyNodeConstant = "SecurityKey";
        private const string DeliverMethodNodeConstant = "DeliverMethod";
        private const string VendorKeyNodeConstant = "VendorKey";

        /// <summary>
        /// Both stay null until readXML or writeXML assigns them, and writeXML checks them in that
        /// order.
        /// </summary>
        private XDocument _xdocSettings;
        private XElement _xeleWebServiceSettings;
        /// <summary>
        /// Stays 0 when the XML has no DeliverMethod element.
        /// </summary>
        private int _deliverMethod;

        private string _webServiceURL = string.Empty;
        /// <summary>
        /// Gets/Sets the Web Server URL 
        /// </summary>
        public string WebServiceURL
        {
            get { return _webServiceURL; }
            set { _webServiceURL = value; }
        }

        private string _verificationURL = string.Empty;
        /// <summary>
        /// Gets/Sets the Verification URL
        /// </summary>
        public string VerificationURL
        {
            get { return _verificationURL; }
            set { _verificationURL = value; }
        }

        private string _securityKey = string.Empty;
        /// <summary>
        /// Gets/Sets the Security Key
        /// </summary>
        public string SecurityKey
        {
            get { return _securityKey; }
            set { _securityKey = value; }
        }

        private string _vendorKey = string.Empty;
        /// <summary>
        /// Gets/Sets the Deliver Method
        /// </summary>
        public int DeliverMethod
        {
            get { return _deliverMethod; }
            set { _deliverMethod = value; }
        }

        /// <summary>
        /// Gets/Sets the Vendor Key
        /// </summary>
        public string VendorKey
        {
            get { return _vendorKey; }
            set { _vendorKey = value; }
        }

        /// <summary>
        /// Initializes a new instance
        /// </summary>
        public WebServiceSettings() { }   
 

        /// <summary>
        /// Initializes a new instance with the specified settings
        /// </summary>
        /// <param name="xmlSettings"></param>
        public WebServiceSettings(string xmlSettings)
        {
            // XDocument.Parse throws on malformed text, so a bad settings string makes
            // construction fail outright.
            readXML(xmlSettings);
        }

        /// <summary>
        /// Read in the raw settings XML
        /// </summary>
        /// <param name="xml"></param>
        private void readXML(string xml)
        {
            //Load the settings in an XML document
            _xdocSettings = XDocument.Parse(xml);
            // On a document, Element returns only the root, and only when the root is named
            // WebServiceSettings. Any other root leaves every property at its default and this
            // field null.
            _xeleWebServiceSettings = _xdocSettings.Element(WebServiceSettingsNodeConstant);

            if (_xeleWebServiceSettings != null)
            {
                //Get the Web Service Url
                var elementListWebServiceUrl = _xeleWebServiceSettings.Descendants().Where(x => x.Name == WebUrlNodeConstant);
                // Descendants searches every depth, so the first element with this name in
                // document order wins, even one nested inside another element. When none exists,
                // the field keeps its empty default.
                if (elementListWebServiceUrl != null)
                {
                    if (elementListWebServiceUrl.ToList().Count > 0)
                    {
                        _webServiceURL = elementListWebServiceUrl.ToList()[0].Value;
                    }
                }

                //Get the Verification Url
                var elementListVerificationUrl = _xeleWebServiceSettings.Descendants().Where(x => x.Name == VerificationUrlNodeConstant);
                if (elementListVerificationUrl != null)
                {
                    if (elementListVerificationUrl.ToList().Count > 0)
                    {
                        _verificationURL = elementListVerificationUrl.ToList()[0].Value;
                    }
                }

                //Security Key
                var elementListSecurityKey = _xeleWebServiceSettings.Descendants().Where(x => x.Name == SecurityKeyNodeConstant);
                if (elementListSecurityKey != null)
                {
                    if (elementListSecurityKey.ToList().Count > 0)
                    {
                        _securityKey = elementListSecurityKey.ToList()[0].Value;
                    }
                }

                //Vendor Key
                var elementListVendorKey = _xeleWebServiceSettings.Descendants().Where(x => x.Name == VendorKeyNodeConstant);
                if (elementListVendorKey != null)
                {
                    if (elementListVendorKey.ToList().Count > 0)
                    {
                        _vendorKey = elementListVendorKey.ToList()[0].Value;
                    }
                }

                //Deliver Method
                var elementListDeliverMethod = _xeleWebServiceSettings.Descendants().Where(x => x.Name == DeliverMethodNodeConstant);
                if (elementListDeliverMethod != null)
                {
                    if (elementListDeliverMethod.ToList().Count > 0)
                    {
                        // int.Parse throws on an empty or non-numeric value, so a blank
                        // DeliverMethod element makes construction fail instead of defaulting to
                        // 0.
                        _deliverMethod = int.Parse(elementListDeliverMethod.ToList()[0].Value.ToString());
                    }
                }
            }
        }
        /// <summary>
        /// Makes sure a document with a WebServiceSettings root exists, then sets all five child
        /// elements from the current fields and returns the whole document as text. For example,
        /// after new WebServiceSettings() with only WebServiceURL set, the template is parsed and
        /// every placeholder is replaced. The other strings then come out empty and DeliverMethod
        /// comes out as 0.
        /// </summary>
        public string writeXML() 
        {
            if (_xdocSettings == null) 
            {
                _xdocSettings = XDocument.Parse(GetDefaultWebSettings());
                _xeleWebServiceSettings = _xdocSettings.Element(WebServiceSettingsNodeConstant);
            }

            if (_xeleWebServiceSettings == null) 
            {
                // Covers a document whose root reference is still unset. If the root is still
                // missing here, as with a parsed document whose root has another name, the
                // exception below is thrown.
                _xeleWebServiceSettings = _xdocSettings.Element( WebServiceSettingsNodeConstant );
            }

            if (_xeleWebServiceSettings == null) 
            {
                throw new Exception("Bad settings XML - Could not find WebServiceSettings element in XML.");
            }

            // These writes touch only direct children of the root, while readXML also accepts
            // nested elements. A value read from a nested element is therefore written to a new
            // direct child, and the nested element stays as it was.
            AddEditXmlElement(_xeleWebServiceSettings,WebUrlNodeConstant, this._webServiceURL);
            AddEditXmlElement( _xeleWebServiceSettings,VerificationUrlNodeConstant, this._verificationURL );
            AddEditXmlElement( _xeleWebServiceSettings,SecurityKeyNodeConstant, this._securityKey );
            AddEditXmlElement( _xeleWebServiceSettings,VendorKeyNodeConstant, this._vendorKey );
            AddEditXmlElement(_xeleWebServiceSettings, DeliverMethodNodeConstant, this._deliverMethod.ToString());

            return this._xdocSettings.ToString();
        }

        /// <summary>
        /// The template only supplies the root and the element order, because writeXML overwrites
        /// every value in it straight after parsing.
        /// </summary>
        private string GetDefaultWebSettings() 
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("<WebServiceSettings>");
            sb.AppendLine("  <WebServiceUrl>http://tempuri.org/</WebServiceUrl>");
            sb.AppendLine("  <VerificationUrl>http://tempuri.org/</VerificationUrl>");
            sb.AppendLine("  <SecurityKey></SecurityKey>");
            sb.AppendLine("  <DeliverMethod>0</DeliverMethod>");
            sb.AppendLine("  <VendorKey></VendorKey>");
            sb.AppendLine("</WebServiceSettings>");

            return sb.ToString();
        }

        /// <summary>
        /// Sets the first direct child with this name, or appends a new one at the end of the
        /// parent. Setting Value replaces any content the child had with plain text.
        /// </summary>
        private void AddEditXmlElement(XElement parentNode,string elementName,string elementValue)
        {
            if (parentNode.Element(elementName) != null)
            {
                parentNode.Element(elementName).Value = elementValue;
            }
            else {
                parentNode.Add(new XElement(elementName, elementValue));
            }
        }
    }
}
