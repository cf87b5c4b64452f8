/*
 * Keeps the service's settings in an XML file whose root element is Settings, and reads and writes
 * the RmsPath value there. The file location defaults to the executing assembly's directory plus a
 * file name from application settings, and ConfigurationFile can replace it. LoadConfiguration
 * parses the file and fills the RmsPath field through ReadSetting. SaveConfiguration creates a
 * minimal file if none exists, loads it, writes RmsPath through WriteSetting and saves the
 * document. Both helpers find a setting as a child element of the root by XPath, and can pass its
 * text through SecurityHelper's Decrypt or Encrypt.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;

using QuaveVik.Zalvero.Common;

namespace QuaveVik.Zalvero.WindowsServices.ServiceManager.Service.Configuration
{
    /// <summary>
    /// The ConfigurationSettings Class is used to manage the configuration file.
    /// </summary>
    public class ConfigurationSettings : IDisposable
    {
        #region ---------- Class Initialization ----------

        private bool _disposed = false;
        /// <summary>
        /// Settings are found by the XPath "/Settings/&lt;name&gt;", so a setting name has to form
        /// a valid XPath step; if it does not, the lookup throws and both helpers catch it.
        /// </summary>
        private const string _ROOT_NODE = "/Settings";

        /// <summary>
        /// Stays empty until it is assigned or loaded from the file.
        /// </summary>
        private string _rmsPath = string.Empty;
        private string _configPath = string.Empty;
        private string _configFile = string.Empty;

        /// <summary>
        /// Constructor
        /// </summary>
        public ConfigurationSettings()
        {
            // Relative configuration file names resolve against the assembly's folder, not the
            // process working directory.
            _configPath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            _configFile = Properties.Settings.Default.ConfigFileName;
        }

        /// <summary>
        /// Dispose Method
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        #endregion

        #region ---------- Configuration Properties ----------

        /// <summary>
        /// Specify the path (and name) of the configuration file
        /// </summary>
        public string ConfigurationFile
        {
            // With _configPath "C:\Svc" and _configFile "settings.xml", this yields
            // "C:\Svc\settings.xml"; a rooted file name would replace the directory entirely in
            // Path.Combine.
            get { return Path.GetFullPath(Path.Combine(_configPath, _configFile)); }
            set
            {
                // For a bare file name, GetDirectoryName gives an empty string, so the getter then
                // resolves the name against the current working directory.
                _configPath = Path.GetDirectoryName(value);
                _configFile = Path.GetFileName(value);
            }
        }

        /// <summary>
        /// Specify the RMS directory.
        /// </summary>
        public string RmsPath
        {
            get { return _rmsPath; }
            set 
            { 
                // Normalizes to upper case with a trailing backslash, for example "c:\data\rms"
                // becomes "C:\DATA\RMS\"; a null value throws here.
                _rmsPath = value.ToUpper();
                if (!_rmsPath.EndsWith(@"\"))
                {
                    _rmsPath += @"\";
                }
            }
        }

        #endregion

        #region ---------- Read/Write Methods - Private ----------

        /// <summary>
        /// Creates a named element, appends it under xnode and returns it so the caller can fill it
        /// in.
        /// </summary>
        private XmlElement AddElement(XmlDocument xdoc, XmlNode xnode, string elementName, string elementValue)
        {
            XmlElement xelem = xdoc.CreateElement(elementName);

            // The only caller passes an empty value, so new setting elements start with no
            // content.
            if (!string.IsNullOrEmpty(elementValue))
            {
                xelem.Value = elementValue;
            }

            xnode.AppendChild(xelem);

            return xelem;
        }

        /// <summary>
        /// Returns the setting element's InnerXml, so escaped markup is kept as-is (for example
        /// "a&amp;amp;b" rather than "a&amp;b"); a missing element gives an empty string.
        /// </summary>
        private string ReadSetting(XmlDocument xdoc, string settingName, bool encrypted)
        {
            string _retVal = string.Empty;
            XmlNode xnode = null;

            try
            {
                // find the node corresponding to the specified setting
                xnode = xdoc.SelectSingleNode(_ROOT_NODE + @"/" + settingName);

                if (xnode != null)
                {
                    if (encrypted)
                    {
                        using (SecurityHelper sh = new SecurityHelper())
                        {
                            _retVal = sh.Decrypt(xnode.InnerXml);
                        }
                    }
                    else
                    {
                        _retVal = xnode.InnerXml;
                    }
                }
            }
            catch
            {
                // Any failure, including a decryption error, also yields an empty string, which
                // looks the same as a missing setting.
                _retVal = string.Empty;
            }
            finally
            {
                if (xnode != null)
                {
                    xnode = null;
                }
            }

            return _retVal;
        }
        /// <summary>
        /// Updates or creates one setting under the root and reports success as a bool instead of
        /// throwing.
        /// </summary>
        private bool WriteSetting(XmlDocument xdoc, string settingName, string settingValue, bool encryptValue)
        {
            bool _retVal = false;
            XmlNode xrootNode = null;
            XmlNode xnode = null;

            try
            {
                // find the root node
                xrootNode = xdoc.SelectSingleNode(_ROOT_NODE);

                // find the node corresponding to the specified setting
                xnode = xdoc.SelectSingleNode(_ROOT_NODE + @"/" + settingName);
                // If the root is also missing, AppendChild on a null parent throws and the method
                // returns false.
                if (xnode == null)
                {
                    //create the new setting if it does not already exist
                    xnode = AddElement(xdoc, xrootNode, settingName, string.Empty);
                }

                // save the setting value
                if (encryptValue)
                {
                    // Empty values are stored as empty content rather than encrypted.
                    if (!string.IsNullOrEmpty(settingValue))
                    {
                        using (SecurityHelper sh = new SecurityHelper())
                        {
                            xnode.InnerXml = sh.Encrypt(settingValue);
                        }
                    }
                    else
                    {
                        xnode.InnerXml = settingValue;
                    }
                }
                else
                {
                    // The value is assigned as markup, so it must parse as an XML fragment; a bare
                    // "&" throws and the method returns false.
                    xnode.InnerXml = settingValue;
                }

                _retVal = true;
            }
            catch
            {
                _retVal = false;
            }
            finally
            {
                if (xnode != null)
                {
                    xnode = null;
                }
                if (xrootNode != null)
                {
                    xrootNode = null;
                }
            }

            return _retVal;
        }


        #endregion

        #region ---------- Read/Write Methods - Public ----------

        /// <summary>
        /// Load the data from the configuration file.
        /// </summary>
        public void LoadConfiguration()
        {

            try
            {
                // A missing file is an error here; only SaveConfiguration creates the file.
                bool _ok = (File.Exists(ConfigurationFile));
                if (!_ok)
                {
                    throw new Exception("Configuration file not found.");
                }

                XmlDocument xdoc = new XmlDocument();
                // With no resolver, external resources such as DTDs are not fetched during Load.
                xdoc.XmlResolver = null;
                try
                {
                    xdoc.Load(ConfigurationFile);
                }
                catch (XmlException e)
                {
                    throw new Exception("Invalid configuration file found.", e);
                }

                // Assigns the field directly, so the RmsPath setter's upper-casing and trailing
                // backslash are not applied to loaded values.
                _rmsPath = ReadSetting(xdoc, "RmsPath", false);
            }

            catch
            {
                // Rethrows unchanged, so callers receive the original exceptions and stack trace.
                throw;
            }
        }

        /// <summary>
        /// Save the data to the configuration file.
        /// </summary>
        public bool SaveConfiguration()
        {
            XmlDocument xdoc = null;
            XmlNode xnode = null;

            if (!(File.Exists(ConfigurationFile)))
            {
                //if the file does not exist, create it
                StringBuilder strXMLFile = new StringBuilder();
                // Seeds the new file with just an empty Settings root, which the later Load and
                // WriteSetting build on.
                strXMLFile.AppendLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
                strXMLFile.AppendLine("<Settings />");
                using (FileHelper fh = new FileHelper())
                {
                    fh.OverwriteFile(ConfigurationFile, strXMLFile.ToString());
                }
            }

            xdoc = new XmlDocument();
            xdoc.XmlResolver = null;
            xdoc.Load(ConfigurationFile);
            // The root is looked up so WriteSetting has a parent for setting elements.
            xnode = xdoc.SelectSingleNode(_ROOT_NODE);

            if (xnode == null)
            {
                xnode = xdoc.CreateElement("Settings");
                xdoc.AppendChild(xnode);
            }

            bool _ok = WriteSetting(xdoc, "RmsPath", _rmsPath, false);

            // The document is saved even when WriteSetting returned false; exceptions from
            // creating, loading or saving the file are not caught in this method.
            xdoc.Save(ConfigurationFile);

            return _ok;
        }

        #endregion
    }
}
