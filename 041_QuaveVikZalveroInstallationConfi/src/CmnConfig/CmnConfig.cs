/*
 * Reads and writes a small XML file named Cmn.config that holds a single CmnDataPath value. The
 * constructor builds the file path from a folder and loads at once, so construction fails if the
 * file cannot be read. CmnDataPath can then be changed and written back with Save.
 */
using System;
using System.Xml;
using System.IO;

namespace QuaveVik.Zalvero.InstallationConfig.CmnConfig
{
    public class CmnConfig
    {

        public const string DefaultFileNameConstant = "Cmn.config";
        private string _configFile;
        private string _cmnDataPath;

        public CmnConfig(string cmnConfigPath)
        {
            _configFile = Path.Combine(cmnConfigPath, DefaultFileNameConstant);
            Load();
        }

        public void Load()
        {
            XmlDocument xmlDocument = new XmlDocument();
            try
            {
                xmlDocument.Load(this._configFile);
                XmlNode cmnDataPathNode = xmlDocument.SelectSingleNode("Configuration/CmnDataPath/text()");
                // A missing CmnDataPath element leaves the node null, so this line throws and the
                // catch reports it under the default message.
                _cmnDataPath = (cmnDataPathNode.Value.Trim());
            }
            catch (Exception err)
            {
                string exceptionMessage = string.Empty;
                // Exact type names are compared, so a missing folder (DirectoryNotFoundException)
                // gets the default message. Every case rethrows a plain Exception that keeps the
                // original as its inner exception.
                switch (err.GetType().FullName)
                {
                    case "System.IO.FileNotFoundException":
                        exceptionMessage = "Cmn.config file not found. " + err.ToString();
                        break;
                    case "System.Xml.XmlException":
                        exceptionMessage = "Could not read Cmn.config file. " + err.ToString();
                        break;                    
                    default:
                        exceptionMessage = "Failed to load Cmn.config and read valid cmnDataPath. " + err.ToString();
                        break;
                }

                throw new Exception(exceptionMessage, err);
            }
        }

        /// <summary>
        /// Rebuilds the file from scratch, so anything in Cmn.config besides CmnDataPath is not
        /// kept.
        /// </summary>
        public void Save()
        {
            XmlDocument xmlDocument = new XmlDocument();
            XmlNode processingInstrNode = xmlDocument.CreateProcessingInstruction("xml", "version=\"1.0\"");
            xmlDocument.AppendChild(processingInstrNode);

            XmlElement configElement;
            configElement = xmlDocument.CreateElement("Configuration");
            xmlDocument.AppendChild(configElement);

            XmlElement cmnDataPathElement = xmlDocument.CreateElement("CmnDataPath");
            cmnDataPathElement.InnerText = _cmnDataPath;
            configElement.AppendChild(cmnDataPathElement);

            xmlDocument.Save(this._configFile);
        }

        public string CmnDataPath
        {
            get
            {
                return _cmnDataPath;
            }
            set
            {
                // Mapped drive letters are converted to UNC form here on every set, while values
                // read by Load are kept exactly as stored.
                _cmnDataPath = MappedDriveResolver.GetUNCPath(value);
            }
        }
    }
}
