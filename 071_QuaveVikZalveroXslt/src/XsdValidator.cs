using System.IO;
using System.Xml;
using System.Xml.Schema;

namespace QuaveVik.Zalvero.Xslt
{
    /// <summary>
    /// This class provides methods to validate input xml against an xml schema
    /// </summary>
    public class XsdValidator
    {
        /// <summary>
        /// Messages collected during the current validation call; cleared at the start of each call.
        /// </summary>
        private string _errorMessages = "";

        /// <summary>
        /// This callback method is called for each validation error or warning
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="args">Validation error/warning args</param>
        void ValidationCallBack(object sender, ValidationEventArgs args)
        {
            // Each message ends with "\r\n". Two errors give two lines, and an empty result means
            // nothing was reported.
            _errorMessages = _errorMessages + args.Message + "\r\n";
        }

        /// <summary>
        /// This method used XmlValidation against the input schema file
        /// </summary>
        /// <param name="xmlData">Input xml data string</param>
        /// <param name="xsdFilePath">Schema file path used for validation</param>
        /// <param name="xsdNamespace">Schema namespace used for validation</param>
        /// <returns>The collected validation messages</returns>
        public string ValidateXmlToXsd(string xmlData, string xsdFilePath, string xsdNamespace)
        {
            _errorMessages = "";

            //Setup validation
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.ValidationType = ValidationType.Schema;

            //NOTE: The schema's targetNamespace must match the xsdNamespace
            settings.Schemas.Add(xsdNamespace, xsdFilePath);

            // With a handler attached, validation errors go to the callback instead of throwing.
            settings.ValidationEventHandler += new ValidationEventHandler(ValidationCallBack);

            //Read input xml and begin validation
            using (XmlReader reader = XmlReader.Create(new StringReader(xmlData), settings))
            {
                // Validation happens only as the document is read, so the whole input must be
                // consumed. Malformed XML still throws from Read instead of being collected.
                while (reader.Read())
                {
                    //the reader pulls data out of the stream
                }
            }

            return _errorMessages;
        }
    }

}
