using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.ImportExport.Objects;
using QuaveVik.Zalvero.Xslt;

namespace QuaveVik.Zalvero.ImportExport.Objects
{
    /// <summary>
    /// Built only through CreateInstance, which reads child elements of /Settings. Username and
    /// Password are encrypted in the file the first time they are read in plain form. The static
    /// Save methods load the file again and do not use an instance.
    /// </summary>
    public sealed class ImportExportSettings
    {
        #region "Members"

        /// <summary>
        /// Defines the root node for the settings file
        /// </summary>
        private const string _ROOT_NODE = "/Settings";

        /// <summary>
        /// Holds the ExeFolder instance variable
        /// </summary>
        private string m_exeFolder = string.Empty;

        /// <summary>
        /// Holds the Username instance variable
        /// </summary>
        private string m_username = string.Empty;

        /// <summary>
        /// Holds the Password instance variable
        /// </summary>
        private string m_password = string.Empty;

        /// <summary>
        /// Holds the WriteToLogFile instance variable
        /// </summary>
        private bool m_writeToLogFile = false;

        /// <summary>
        /// Holds the PollingInterval instance variable
        /// </summary>
        private double m_pollingInterval = 0;

        /// <summary>
        /// Holds the settings updated instance variable
        /// </summary>
        private bool m_settingsUpdated = false;
        #endregion

        #region "Public Properties"

        /// <summary>
        /// Gets/Sets the ExeFolder field
        /// </summary>
        public string ExeFolder
        {
            get
            {
                return m_exeFolder;
            }
            set
            {
                m_exeFolder = value;
            }
        }

        /// <summary>
        /// Gets/Sets the Username field
        /// </summary>
        public string Username
        {
            get
            {
                return m_username;
            }
            set
            {
                m_username = value;
            }
        }

        /// <summary>
        /// Gets/Sets the Password field
        /// </summary>
        public string Password
        {
            get
            {
                return m_password;
            }
            set
            {
                m_password = value;
            }
        }

        /// <summary>
        /// Gets/Sets the WriteToLogFile field
        /// </summary>
        public bool WriteToLogFile
        {
            get
            {
                return m_writeToLogFile;
            }
            set
            {
                m_writeToLogFile = value;
            }
        }

        /// <summary>
        /// Gets/Sets the PollingInterval
        /// </summary>
        public double PollingInterval
        {
            get
            {
                return m_pollingInterval;
            }
            set
            {
                m_pollingInterval = value;
            }
        }

        /// <summary>
        /// Returns true if, and only if, the settings contain the minimal necessary information to run the application
        /// </summary>
        public bool IsConfigured
        {
            // Only ExeFolder and Username are required. An empty Password or a zero
            // PollingInterval still counts as configured.
            get
            {
                //Exe Folder cannot be blank
                if (string.IsNullOrEmpty(m_exeFolder))
                {
                    return false;
                }

                //Username cannot be blank
                if (string.IsNullOrEmpty(m_username))
                {
                    return false;
                }

                //If we got here, we are configured
                return true;
            }
        }

        #endregion

        #region "Construction"

        /// <summary>
        /// Constructor
        /// </summary>
        private ImportExportSettings()
        {
        }
        #endregion

        #region "Static Factory Creation"

        /// <summary>
        /// Creates a new instance of the ImportExportSettings object
        /// </summary>
        /// <param name="xmlFilePath">The path to an XML file containing the application settings</param>
        /// <returns>A new instance of the ImportExportSettings object</returns>
        public static ImportExportSettings CreateInstance(string xmlFilePath)
        {
            ImportExportSettings zalveroSettings = new ImportExportSettings();

            //Load the document
            XmlDocument xdoc = new XmlDocument();
            using (FileHelper fh = new FileHelper())
            {
                try
                {
                    xdoc.Load(xmlFilePath);
                }
                catch (Exception ex)
                {
                    // Only this exact message triggers the rebuild. The file is replaced by an
                    // empty Settings root and loaded again, so every setting below reads as
                    // missing and takes its default. Any other load failure is swallowed and xdoc
                    // stays empty. Reads then behave the same way, and since nothing gets
                    // encrypted, the file is not written.
                    if (ex.Message == "Root element is missing.")
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.AppendLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
                        sb.AppendLine("<Settings />");
                        fh.OverwriteFile(xmlFilePath, sb.ToString());

                        // Now safe to load
                        xdoc.Load(xmlFilePath);
                    }
                }
                // ExeFolder is read inside the using block because FixPath is called on fh, which
                // is disposed when the block ends.
                zalveroSettings.ExeFolder = fh.FixPath(ReadSetting(zalveroSettings, xdoc, "ExeFolder", false));
            }

            // Default
            if (string.IsNullOrEmpty(ReadSetting(zalveroSettings, xdoc, "WriteToLogFile", false)) == false)
            {
                // Convert.ToBoolean accepts only true or false, in any case and with surrounding
                // spaces. Anything else, such as "1", throws FormatException out of
                // CreateInstance, because ReadSetting's catch does not cover this call.
                zalveroSettings.m_writeToLogFile = Convert.ToBoolean(ReadSetting(zalveroSettings, xdoc, "WriteToLogFile", false));
            }
            else
            {
                // A missing or empty WriteToLogFile element means logging is on.
                zalveroSettings.m_writeToLogFile = true;
            }

            // polling interval must be a numerical value
            double pollingValue;
            // double.TryParse uses the current culture. A missing or non-numeric value leaves the
            // interval at 0; "30" gives 30.0.
            if (double.TryParse(ReadSetting(zalveroSettings, xdoc, "PollingInterval", false), out pollingValue))
            {
                zalveroSettings.m_pollingInterval = pollingValue;
            }

            // Credentials are read with encryptValue true. A stored encrypted value is decrypted.
            // A plain value is returned as is, but in xdoc it is replaced by its ciphertext, the
            // Encrypted attribute is set to true (added if the node has none), and m_settingsUpdated is raised.
            // Both reads must stay before the save check below, or the encrypted form never
            // reaches the file.
            zalveroSettings.m_username = ReadSetting(zalveroSettings, xdoc, "Username", true);
            zalveroSettings.m_password = ReadSetting(zalveroSettings, xdoc, "Password", true);

            //Save the settings
            if (zalveroSettings.m_settingsUpdated)
            {
                // The file is rewritten only when a plain credential was encrypted on read.
                // Otherwise loading leaves the file as it was, apart from the empty-root rebuild
                // above.
                xdoc.Save(xmlFilePath);
            }

            return zalveroSettings;
        }
        #endregion

        #region "Private Static Helper Functions"

        /// <summary>
        /// Adds a new attribute to the specified node of the specified document
        /// </summary>
        /// <param name="xdoc">The document</param>
        /// <param name="xnode">The node to which the new attribute is added</param>
        /// <param name="attributeName">The name of the new attribute</param>
        /// <param name="attributeValue">The value of the new attribute</param>
        private static void AddAttribute(XmlDocument xdoc, XmlNode xnode, string attributeName, string attributeValue)
        {
            // Write attribute, if it doesn't already exist
            if (xnode.Attributes[attributeName] == null)
            {
                // An attribute that already exists keeps its old value and attributeValue is
                // ignored. For example, a node carrying Encrypted="false" stays "false" after a
                // call with "true".
                XmlAttribute xatt = xdoc.CreateAttribute(attributeName);
                xatt.Value = attributeValue;
                xnode.Attributes.Append(xatt);

                if (xatt != null)
                {
                    xatt = null;
                }
            }
        }

        /// <summary>
        /// Adds a new plugin element to the specified node of the specified document
        /// </summary>
        /// <param name="xdoc">The document</param>
        /// <param name="xnode">The node to which the new element is added</param>
        /// <param name="pluginObject">The IEPlugin object represented by this plugin element</param>
        private static void AddPluginElement(XmlDocument xdoc, XmlNode xnode, IEPlugin pluginObject)
        {
            //Create a new Plugin element
            XmlElement xel = AddElement(xdoc, xnode, "Plugin", string.Empty);

            //Add new attributes
            AddAttribute(xdoc, xel, "Name", pluginObject.DisplayName);
            // AddElement has already appended xel to xnode, so the later AppendChild only moves it
            // to the last position it already holds, and each call adds exactly one Plugin
            // element. Enabled and IsImport are written through bool.ToString, as "True" or
            // "False".
            AddAttribute(xdoc, xel, "AssemblyName", pluginObject.AssemblyName);
            AddAttribute(xdoc, xel, "AssemblyPath", pluginObject.AssemblyPath);
            AddAttribute(xdoc, xel, "Enabled", pluginObject.Enabled.ToString());
            AddAttribute(xdoc, xel, "IsImport", pluginObject.IsImport.ToString());
            AddAttribute(xdoc, xel, "DropFolder", pluginObject.DropFolder);

            //Append the element to the Plugins node
            xnode.AppendChild(xel);

            if (xel != null)
            {
                xel = null;
            }
        }

        /// <summary>
        /// Adds a new export plugin element to the specified node of the specified document
        /// </summary>
        /// <param name="xdoc">The document</param>
        /// <param name="xnode">The node to which the new element is added</param>
        /// <param name="pluginSettings">The export plugin settings represented by this plugin element</param>
        private static void AddExportPluginElement(XmlDocument xdoc, XmlNode xnode, ExportPluginSettings pluginSettings)
        {
            //Create a new Plugin element
            XmlElement xel = AddElement(xdoc, xnode, "Plugin", string.Empty);

            //Add new attributes
            AddAttribute(xdoc, xel, "Name", pluginSettings.DisplayName);
            // xel is already a child of xnode through AddElement, so the later AppendChild adds no
            // second element. No AssemblyPath is written for export plugins.
            AddAttribute(xdoc, xel, "AssemblyName", pluginSettings.AssemblyName);
            AddAttribute(xdoc, xel, "Enabled", pluginSettings.Enabled.ToString());

            //Append the element to the Plugins node
            xnode.AppendChild(xel);

            if (xel != null)
            {
                xel = null;
            }
        }

        /// <summary>
        /// Adds a new import plugin element to the specified node of the specified document
        /// </summary>
        /// <param name="xdoc">The document</param>
        /// <param name="xnode">The node to which the new element is added</param>
        /// <param name="pluginSettings">The import plugin settings represented by this plugin element</param>
        private static void AddImportPluginElement(XmlDocument xdoc, XmlNode xnode, ImportPluginSettings pluginSettings)
        {
            //Create a new Plugin element
            XmlElement xel = AddElement(xdoc, xnode, "Plugin", string.Empty);

            //Add new attributes
            AddAttribute(xdoc, xel, "Name", pluginSettings.DisplayName);
            // xel is already a child of xnode through AddElement, so the later AppendChild keeps a
            // single Plugin element.
            AddAttribute(xdoc, xel, "AssemblyName", pluginSettings.AssemblyName);
            AddAttribute(xdoc, xel, "ImportFolder", pluginSettings.ImportFolder);
            AddAttribute(xdoc, xel, "Enabled", pluginSettings.Enabled.ToString());

            //Append the element to the Plugins node
            xnode.AppendChild(xel);

            if (xel != null)
            {
                xel = null;
            }
        }

        /// <summary>
        /// Adds a new element with the specified name and value to the specified node of the specified document
        /// </summary>
        /// <param name="xdoc">The document</param>
        /// <param name="xnode">The node to which the new element is added</param>
        /// <param name="elementName">The name of the element</param>
        /// <param name="elementValue">The value of the element</param>
        /// <returns>The new element</returns>
        private static XmlElement AddElement(XmlDocument xdoc, XmlNode xnode, string elementName, string elementValue)
        {
            // The new element is appended to xnode here, and callers that append it again only
            // move it within the same parent. Every caller in this class passes an empty value, so
            // the element is created without text.
            XmlElement xel = xdoc.CreateElement(elementName);
            if (string.IsNullOrEmpty(elementValue) == false)
            {
                xel.Value = elementValue;
            }
            xnode.AppendChild(xel);
            return xel;
        }

        /// <summary>
        /// Reads the value of the specified setting from the specified XML Document
        /// </summary>
        /// <param name="settings">The settings object flagged when the document must be saved</param>
        /// <param name="xdoc">The xml document</param>
        /// <param name="settingName">The string id of this setting in the XML Document</param>
        /// <param name="encryptValue">If true, an encrypt attribute will be added to the setting (if the setting hasn't already been encrypted, the value of the setting will be encrypted, and the settings will be saved)</param>
        /// <returns>The string value of this setting</returns>
        private static string ReadSetting(ImportExportSettings settings, XmlDocument xdoc, string settingName, bool encryptValue)
        {
            // Reads the text under /Settings/{settingName}. A missing element, an Encrypted
            // attribute that is not a boolean, or a failed decryption all give an empty string, so
            // callers cannot tell absence from failure. Plain values come from InnerText, so escaped
            // markup is unescaped: a stored a&amp;b is returned as "a&b".
            SecurityHelper securityHelper = new SecurityHelper();
            string settingValue = string.Empty;
            bool encrypted = false;
            XmlNode xnode = null;

            try
            {
                // Select the parent node of this setting
                xnode = xdoc.SelectSingleNode(_ROOT_NODE + "/" + settingName);

                if (xnode != null)
                {
                    // Determine if this setting has been encrypted previously
                    if (xnode.Attributes["Encrypted"] != null)
                    {
                        // A value Convert.ToBoolean rejects throws into the catch, and the setting
                        // reads as empty.
                        encrypted = Convert.ToBoolean(xnode.Attributes["Encrypted"].Value);
                    }

                    // Now get the setting value
                    if (encrypted)
                    {
                        // Decrypt the value, if it's encrypted
                        settingValue = securityHelper.Decrypt(xnode.InnerXml);
                    }
                    else
                    {
                        // Read non-encrypted value
                        settingValue = xnode.InnerText;

                        // With encryptValue the plain value is encrypted in xdoc even when it is
                        // empty, and settings.m_settingsUpdated tells CreateInstance to save. This
                        // call still returns the plain text.
                        if (encryptValue == true)
                        {
                            // Update the value of the Encrypted attribute to true
                            AddAttribute(xdoc, xnode, "Encrypted", "true");
                            xnode.Attributes["Encrypted"].Value = "true";

                            // Encrypt the value
                            xnode.InnerXml = securityHelper.Encrypt(settingValue);

                            // Set the flag to update this settting
                            settings.m_settingsUpdated = true;
                        }
                    }
                }
            }
            catch
            {
                settingValue = string.Empty;
            }
            finally
            {
                // Cleanup
                if (xnode != null)
                {
                    xnode = null;
                }

                if (securityHelper != null)
                {
                    securityHelper = null;
                }
            }

            // Now return the value
            return settingValue;
        }

        /// <summary>
        /// Writes the xml for the specified setting to the specified XMLDocument
        /// </summary>
        /// <param name="xdoc">The xml document</param>
        /// <param name="settingName">The string id of this setting in the XML Document</param>
        /// <param name="settingValue">The string value of this setting</param>
        /// <param name="encryptValue">If true, the provided value will be encrypted</param>
        /// <returns>True if the setting is successfully updated, otherwise false</returns>
        private static bool WriteSetting(XmlDocument xdoc, string settingName, string settingValue, bool encryptValue)
        {
            // The element is created under /Settings when missing. With no /Settings root,
            // AddElement appends to a null parent, throws, and false is returned. An encryptValue
            // call with a non-empty value stores ciphertext with Encrypted="true". An encryptValue
            // call with an empty value stores nothing, with Encrypted="false". Without
            // encryptValue an existing attribute is reset to "false" and none is added. True means
            // only that no exception occurred, not that the value differed.
            bool isChanged = false;
            SecurityHelper securityHelper = new SecurityHelper();
            XmlNode xnode = null;
            XmlNode xZALVERO = null;

            // Plain values go through InnerText, so a value such as "R&D" or "a<b" is escaped in
            // the file rather than parsed as XML.
            try
            {
                // Select the parent node of this setting
                xZALVERO = xdoc.SelectSingleNode(_ROOT_NODE);

                // Verify existance of this node, add if necessary
                xnode = xdoc.SelectSingleNode(_ROOT_NODE + "/" + settingName);
                if (xnode == null)
                {
                    xnode = AddElement(xdoc, xZALVERO, settingName, string.Empty);
                }

                // Determine if the setting currently has an encrypted attribute
                if (xnode.Attributes["Encrypted"] != null)
                {
                    // Determine if the value should be encrypted and update element
                    if (encryptValue)
                    {
                        if (string.IsNullOrEmpty(settingValue) == false)
                        {
                            // Set the attribute to encrypted and encrypt the setting value
                            xnode.Attributes["Encrypted"].Value = "true";
                            xnode.InnerXml = securityHelper.Encrypt(settingValue);
                        }
                        else
                        {
                            // Reset the attribute to notencrypted
                            xnode.Attributes["Encrypted"].Value = "false";
                            xnode.InnerXml = settingValue;
                        }
                    }
                    else
                    {
                        // Reset the attribute to notencrypted
                        xnode.Attributes["Encrypted"].Value = "false";
                        xnode.InnerText = settingValue;
                    }
                }
                else
                {
                    // Determine if an encrypt attribute must be added to an unencrypted setting
                    if (encryptValue)
                    {
                        // No Encrypted attribute exists on this path, so AddAttribute does add one
                        // here.
                        if (string.IsNullOrEmpty(settingValue) == false)
                        {
                            // Create a new encrypted attribute
                            AddAttribute(xdoc, xnode, "Encrypted", "true");
                            xnode.InnerXml = securityHelper.Encrypt(settingValue);
                        }
                        else
                        {
                            // Create an unencrypted attribute
                            AddAttribute(xdoc, xnode, "Encrypted", "false");
                            xnode.InnerXml = settingValue;
                        }
                    }
                    else
                    {
                        // No attribute for unencrypted values
                        xnode.InnerText = settingValue;
                    }
                }

                // Set return flag to true
                isChanged = true;
            }
            catch
            {
                // Set return flag to false
                isChanged = false;
            }
            finally
            {
                // Cleanup
                if (xnode != null)
                {
                    xnode = null;
                }

                if (xZALVERO != null)
                {
                    xZALVERO = null;
                }

                if (securityHelper != null)
                {
                    securityHelper = null;
                }
            }

            return isChanged;
        }

        /// <summary>
        /// Saves the specified settings and plugin list to the specified XML file
        /// </summary>
        /// <param name="ieSettings">The settings to save</param>
        /// <param name="xmlFilePath">The path to the XML settings file</param>
        /// <returns>The result of the last setting written</returns>
        public static bool SaveSettings(IESettings ieSettings, string xmlFilePath)
        {
            // Declare variables
            bool isSaved = false;
            // Unlike CreateInstance, a missing file or one without a root element throws out of
            // this method and nothing is created.
            XmlDocument xdoc = new XmlDocument();

            // Load document
            xdoc.Load(xmlFilePath);

            XmlNode xnodeSettings = xdoc.SelectSingleNode(_ROOT_NODE);
            if (xnodeSettings == null)
            {
                xnodeSettings = xdoc.CreateElement("Settings");
                xdoc.AppendChild(xnodeSettings);
            }

            // Save settings.
            //Update each setting in the settings document       
            isSaved = WriteSetting(xdoc, "ExeFolder", ieSettings.ExeFolder, false);
            // isSaved is overwritten by each call, so the result reflects only the last write,
            // WriteToLogFile. A failed Password write still returns true if that last one
            // succeeds. PollingInterval is not written here, so any stored value is left as it is.
            isSaved = WriteSetting(xdoc, "Username", ieSettings.Username, true);
            isSaved = WriteSetting(xdoc, "Password", ieSettings.Password, true);
            isSaved = WriteSetting(xdoc, "WriteToLogFile", ieSettings.WriteToLogFile.ToString(), false);

            //PluginsList
            XmlNode xnodePlugins = xdoc.SelectSingleNode(_ROOT_NODE + "/Plugins");
            if (xnodePlugins != null)
            {
                // Plugins is cleared and rebuilt from the list, so the file holds exactly the
                // in-memory plugins in list order. An empty list leaves an empty Plugins element.
                xnodePlugins.InnerXml = string.Empty;
            }
            else
            {
                xnodePlugins = xdoc.CreateElement("Plugins");
                xnodeSettings.AppendChild(xnodePlugins);
            }

            foreach (IEPlugin plugin in ieSettings.Plugins)
            {
                AddPluginElement(xdoc, xnodePlugins, plugin);
            }

            // Save the document
            xdoc.Save(xmlFilePath);

            // Return result flag
            return isSaved;
        }

        /// <summary>
        /// Saves the specified export service settings to the specified XML file
        /// </summary>
        /// <param name="serviceSettings">The export service settings to save</param>
        /// <param name="xmlFilePath">The path to the XML settings file</param>
        public static bool SaveExportSettings(ExportServiceSettings serviceSettings, string xmlFilePath)
        {
            // Declare variables
            bool isSaved = false;
            XmlDocument xdoc = new XmlDocument();

            // Load document
            xdoc.Load(xmlFilePath);

            XmlNode xnodeSettings = xdoc.SelectSingleNode(_ROOT_NODE);
            if (xnodeSettings == null)
            {
                xnodeSettings = xdoc.CreateElement("Settings");
                xdoc.AppendChild(xnodeSettings);
            }

            // Save settings.
            //Update each setting in the settings document
            isSaved = WriteSetting(xdoc, "ExeFolder", serviceSettings.ExeFolder, false);
            isSaved = WriteSetting(xdoc, "Username", serviceSettings.Username, true);
            isSaved = WriteSetting(xdoc, "Password", serviceSettings.Password, true);
            isSaved = WriteSetting(xdoc, "WriteToLogFile", serviceSettings.WriteToLogFile.ToString(), false);
            // Written with the current culture's formatting, which matches the double.TryParse in
            // CreateInstance on the same machine settings.
            isSaved = WriteSetting(xdoc, "PollingInterval", serviceSettings.PollingInterval.ToString(), false);

            //PluginsList
            XmlNode xnodePlugins = xdoc.SelectSingleNode(_ROOT_NODE + "/Plugins");
            if (xnodePlugins != null)
            {
                xnodePlugins.InnerXml = string.Empty;
            }
            else
            {
                xnodePlugins = xdoc.CreateElement("Plugins");
                xnodeSettings.AppendChild(xnodePlugins);
            }

            foreach (ExportPluginSettings pluginSettings in serviceSettings.PluginSettingsList)
            {
                AddExportPluginElement(xdoc, xnodePlugins, pluginSettings);
            }

            // Save the document
            xdoc.Save(xmlFilePath);

            // Return result flag
            return isSaved;
        }

        /// <summary>
        /// Saves the specified import service settings to the specified XML file
        /// </summary>
        /// <param name="serviceSettings">The import service settings to save</param>
        /// <param name="xmlFilePath">The path to the XML settings file</param>
        public static bool SaveImportSettings(ImportServiceSettings serviceSettings, string xmlFilePath)
        {
            // Declare variables
            bool isSaved = false;
            XmlDocument xdoc = new XmlDocument();

            // Load document
            xdoc.Load(xmlFilePath);

            XmlNode xnodeSettings = xdoc.SelectSingleNode(_ROOT_NODE);
            if (xnodeSettings == null)
            {
                xnodeSettings = xdoc.CreateElement("Settings");
                xdoc.AppendChild(xnodeSettings);
            }

            //Update each setting in the settings document
            isSaved = WriteSetting(xdoc, "ExeFolder", serviceSettings.ExeFolder, false);
            isSaved = WriteSetting(xdoc, "Username", serviceSettings.Username, true);
            isSaved = WriteSetting(xdoc, "Password", serviceSettings.Password, true);
            isSaved = WriteSetting(xdoc, "WriteToLogFile", serviceSettings.WriteToLogFile.ToString(), false);

            //PluginsList
            XmlNode xnodePlugins = xdoc.SelectSingleNode(_ROOT_NODE + "/Plugins");
            if (xnodePlugins != null)
            {
                xnodePlugins.InnerXml = string.Empty;
            }
            else
            {
                xnodePlugins = xdoc.CreateElement("Plugins");
                xnodeSettings.AppendChild(xnodePlugins);
            }

            foreach (ImportPluginSettings pluginSettings in serviceSettings.PluginSettingsList)
            {
                AddImportPluginElement(xdoc, xnodePlugins, pluginSettings);
            }

            // Save the document
            xdoc.Save(xmlFilePath);

            // Return result flag
            return isSaved;
        }
        #endregion
    }

    /// <summary>
    /// Holds one export plugin's common and dynamic settings. SettingsDictionary starts null and no
    /// constructor fills it. It must be assigned before a named entry is read or written, or those
    /// calls throw NullReferenceException. It is excluded from XML serialization.
    /// </summary>
    [Serializable]
    public class ExportServicePluginSettings : IDisposable
    {
        private bool _disposed = false;
        private IExport m_plugin = null;
        private ExportServiceCommonPluginSettings m_commonSettings = null;
        private ExportServiceDynamicPluginSettings m_dynamicSettings = null;

        // to support the transfer over remoting we need this
        private SortedDictionary<string, ImportExportSetting> m_settingsDictionary = null;

        #region Public Properties
        /// <summary>
        /// Gets/Sets the Plugin ID that our plugin is associated with
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public string PluginId
        {
            get
            {
                return m_pluginId;
            }
            set
            {
                m_pluginId = value;
            }
        }

        /// <summary>
        /// Gets/Sets the common settings object
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public ExportServiceCommonPluginSettings CommonSettings
        {
            get
            {
                return m_commonSettings;
            }
            set
            {
                m_commonSettings = value;
            }
        }

        /// <summary>
        /// Gets/Sets the dynamic settings object
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public ExportServiceDynamicPluginSettings DynamicSettings
        {
            get
            {
                return m_dynamicSettings;
            }
            set
            {
                m_dynamicSettings = value;
            }
        }

        /// <summary>
        /// Gets/Sets the settings dictionary
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public SortedDictionary<string, ImportExportSetting> SettingsDictionary
        {
            get
            {
                return m_settingsDictionary;
            }
            set
            {
                m_settingsDictionary = value;
            }
        }
        #endregion

        #region Member Data
        private string m_pluginId = string.Empty;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor that sets everything up based on an IExport plugin
        /// </summary>
        /// <param name="plugin">The export plugin</param>
        public ExportServicePluginSettings(IExport plugin) : this(plugin, string.Empty) {}

        /// <summary>
        /// Constructor that sets everything up based on an IExport plugin and existing XML settings
        /// </summary>
        /// <param name="plugin">The export plugin</param>
        /// <param name="pluginSettingsXml">The existing settings XML</param>
        public ExportServicePluginSettings(IExport plugin, string pluginSettingsXml)
        {
            // remember this in case we need it later i.e.: WriteXml
            m_plugin = plugin;

            // set the plugin id in this object
            m_pluginId = m_plugin.PluginId;

            // plugin must be non-null, since its PluginId is read above. With no XML, the defaults
            // come from the plugin itself. The two ExportServiceDynamicPluginSettings constructors
            // take the plugin's Settings and EditableSettings in opposite order.
            if (string.IsNullOrEmpty(pluginSettingsXml)) // no data so we create default
            {
                m_commonSettings = new ExportServiceCommonPluginSettings();

                // read the plugin settings
                m_dynamicSettings = new ExportServiceDynamicPluginSettings(m_plugin.Settings, m_plugin.EditableSettings);
            }
            else // we have existing data so we need to process it
            {
                // XDocument.Parse rejects whitespace before an XML declaration, so the input is
                // trimmed first.
                System.Xml.Linq.XDocument xdocSettings = System.Xml.Linq.XDocument.Parse(pluginSettingsXml.Trim());

                // The root must have Common and Dynamic children, as GetSettingsXml writes them. A
                // missing one makes Element return null and ToString throw NullReferenceException.
                // Each child is passed on as its own XML string, e.g. "<Common>...</Common>".
                m_commonSettings = new ExportServiceCommonPluginSettings(xdocSettings.Root.Element("Common").ToString());
                m_dynamicSettings = new ExportServiceDynamicPluginSettings(xdocSettings.Root.Element("Dynamic").ToString(), m_plugin.EditableSettings, m_plugin.Settings);
            }
        }
        #endregion

        #region Dispose Methods

        /// <summary>
        /// Disposes the object
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes the common and dynamic settings
        /// </summary>
        /// <param name="disposing">True when called from Dispose</param>
        protected internal void Dispose(bool disposing)
        {
            // _disposed is set on every call, so only the first call disposes the children.
            // SettingsDictionary is not cleared.
            if (!this._disposed)
            {
                if (disposing == true)
                {
                    if (m_commonSettings != null)
                    {
                        m_commonSettings.Dispose();
                        m_commonSettings = null;
                    }

                    if (m_dynamicSettings != null)
                    {
                        m_dynamicSettings.Dispose();
                        m_dynamicSettings = null;
                    }
                }
            }
            this._disposed = true;
        }
        #endregion

        #region Public API methods
        /// <summary>
        /// Reads the settings (both common and custom) of an IExport plugin and returns XML that can be saved to the database as settings
        /// </summary>
        /// <returns>The settings XML</returns>
        public string GetSettingsXml()
        {
            string xmlSettings = string.Empty;
            StringBuilder sbSettingsXml = new StringBuilder();

            // begin new XML
            sbSettingsXml.AppendLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
            // The attribute comes from m_plugin.PluginId, not from the PluginId property, so a
            // value assigned to PluginId is not written. The id is inserted without escaping and
            // must not contain '"', '<' or '&'. The Common and Dynamic children written below are
            // what the XML constructor reads back.
            sbSettingsXml.AppendLine("<ExportServicePluginSettings pluginId=\"" + m_plugin.PluginId + "\">");

            // write out the common settings
            using (ObjectSerializer os = new ObjectSerializer())
            {
                xmlSettings = os.SerializeObjectToXML(m_commonSettings, true, true); // include all for now
            }
            sbSettingsXml.AppendLine(xmlSettings);

            // write out the plugin settings
            sbSettingsXml.AppendLine(m_dynamicSettings.WriteXml());

            // add footer
            sbSettingsXml.AppendLine("</ExportServicePluginSettings>");

            // return result to caller
            return sbSettingsXml.ToString();
        }

        /// <summary>
        /// Gets the value of the named setting from the settings dictionary
        /// </summary>
        /// <typeparam name="T">The type of the value</typeparam>
        /// <param name="name">The name of the setting</param>
        /// <returns>The setting value</returns>
        public T GetDictionarySetting<T>(string name)
        {
            object settingValue = null; // temp holder

            if (string.IsNullOrEmpty(name))
            {
                // With a null or empty name this returns null for reference and nullable types.
                // Unboxing null to a value type such as int throws NullReferenceException.
                return (T)settingValue; // default
            }

            // we need to find the setting in our dictionary
            ImportExportSetting importExportSetting = new ImportExportSetting();

            // look it up in our dictionary of saved settings
            m_settingsDictionary.TryGetValue(name, out importExportSetting);

            // set our type based on the setting's type
            settingValue = StringHelper.GetValueByType(importExportSetting.Value, importExportSetting.Type);

            // TryGetValue always assigns its out argument, so the instance created above is
            // replaced; for a missing name it becomes default(ImportExportSetting). The unbox
            // needs the exact boxed type: a setting that GetValueByType turns into an int, read as
            // long, throws InvalidCastException.
            return (T)settingValue;
        }

        /// <summary>
        /// Sets the value of an existing setting in the settings dictionary
        /// </summary>
        /// <param name="name">The name of the setting</param>
        /// <param name="input">The new value</param>
        public void SetDictionarySetting(string name, object input)
        {
            // pass the object through any logic to make sure it will come out the right way
            string value = ConvertHelper.Convert2String(input);

            // A null result is stored as an empty string.
            if (value == null)
            {
                // we only support strings
                value = string.Empty;
            }

            // Only names already in the dictionary are updated. An unknown name is ignored without
            // error, and a null name throws ArgumentNullException from ContainsKey. Storing the
            // entry back under the same key keeps the new Value even where the fetched entry is a
            // copy. SortedDictionary orders by key, so the entry's position does not change.
            ImportExportSetting importExportSetting;
            // see if it already exists and if it does, we'll replace it
            if (m_settingsDictionary.ContainsKey(name))
            {
                // retrieve the plugin setting and its value
                m_settingsDictionary.TryGetValue(name, out importExportSetting);

                importExportSetting.Value = value;

                // remove the old setting because we already fetched a copy of it
                m_settingsDictionary.Remove(name);

                // now add the setting back with the new value
                m_settingsDictionary.Add(name, importExportSetting);
            }
            else // if we got here we are trying to add a completely new setting
            {
                return;
            }
        }
        #endregion
    }

    /// <summary>
    /// XmlRoot("Common") names the serialized element that ExportServicePluginSettings reads back
    /// with Element("Common"). Renaming one side breaks the round trip.
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlRoot("Common")]
    public class ExportServiceCommonPluginSettings : IDisposable
    {
        private bool _disposed = false;
        private ExportDeliveryType m_deliveryType;
        private int m_timeDelayAfterInsert = 0;
        private int m_timeDelayAfterUpdate = 0;

        #region Public Properties

        /// <summary>
        /// Gets/Sets the DeliveryType value
        /// </summary>
        public ExportDeliveryType DeliveryType
        {
            get
            {
                return m_deliveryType;
            }
            set
            {
                m_deliveryType = value;
            }
        }

        /// <summary>
        /// Gets/Sets the TimeDelayAfterInsert value
        /// </summary>
        public int TimeDelayAfterInsert
        {
            get
            {
                return m_timeDelayAfterInsert;
            }
            set
            {
                m_timeDelayAfterInsert = value;
            }
        }

        /// <summary>
        /// Gets/Sets the TimeDelayAfterUpdate value
        /// </summary>
        public int TimeDelayAfterUpdate
        {
            get
            {
                return m_timeDelayAfterUpdate;
            }
            set
            {
                m_timeDelayAfterUpdate = value;
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Default Constructor
        /// </summary>
        public ExportServiceCommonPluginSettings() : this(string.Empty) {}

        /// <summary>
        /// Constructor that builds the object based on XML provided
        /// </summary>
        /// <param name="xmlSettings">The XML used to construct this object</param>
        public ExportServiceCommonPluginSettings(string xmlSettings)
        {
            // An empty string keeps the defaults: DeliveryType is default(ExportDeliveryType) and
            // both delays are 0.
            ReadXml(xmlSettings);
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Disposes the object
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Marks the object as disposed
        /// </summary>
        /// <param name="disposing">True when called from Dispose</param>
        protected internal void Dispose(bool disposing)
        {
            // Sets only the flag, since nothing held here needs releasing.
            if (!this._disposed)
            {
            }
            this._disposed = true;
        }
        #endregion

        #region Private Members
        /// <summary>
        /// Reads in the XML provided and alters the member data to match in this object
        /// </summary>
        /// <param name="xmlSettings">The XML from which to set the appropriate member data</param>
        private void ReadXml(string xmlSettings)
        {
            if (string.IsNullOrEmpty(xmlSettings))
            {
                return; // nothing saved so use the defaults
            }

            string strValue = string.Empty;

            // The root must contain DeliveryType, TimeDelayAfterInsert and TimeDelayAfterUpdate. A
            // missing one makes .Value throw NullReferenceException.
            System.Xml.Linq.XDocument xdocSettings = System.Xml.Linq.XDocument.Parse(xmlSettings);

            // the content of our settings is held off of the root node stored inside
            strValue = xdocSettings.Root.Element("DeliveryType").Value;

            // Enum.Parse is case-sensitive and throws ArgumentException for an unknown name. A
            // digit string such as "7" is accepted even when no member has that value.
            if (!string.IsNullOrEmpty(strValue))
            {
                m_deliveryType = ((ExportDeliveryType)Enum.Parse(typeof(ExportDeliveryType), strValue));
            }

            int convertedValue;

            // Text that is not an integer, e.g. "5.5", leaves the delay at 0. The same applies to
            // TimeDelayAfterUpdate.
            if (int.TryParse(xdocSettings.Root.Element("TimeDelayAfterInsert").Value, out convertedValue))
            {
                m_timeDelayAfterInsert = convertedValue;
            }

            if (int.TryParse(xdocSettings.Root.Element("TimeDelayAfterUpdate").Value, out convertedValue))
            {
                m_timeDelayAfterUpdate = convertedValue;
            }
        }
        #endregion
    }

    /// <summary>
    /// One export plugin entry as written by SaveExportSettings. AssemblyPath is kept in memory but
    /// not written to the file.
    /// </summary>
    [Serializable]
    public class ExportPluginSettings : IDisposable
    {
        private bool _disposed = false;
        private string m_displayName = string.Empty;
        private string m_assemblyName = string.Empty;
        private string m_assemblyPath = string.Empty;
        private bool m_enabled = false;

        #region Public Properties
        /// <summary>
        /// Gets/Sets the DisplayName property
        /// </summary>
        public string DisplayName
        {
            get { return m_displayName; }
            set { m_displayName = value; }
        }

        /// <summary>
        /// Gets/Sets the name of the assembly associated with this plugin.
        /// </summary>
        public string AssemblyName
        {
            get { return m_assemblyName; }
            set { m_assemblyName = value; }
        }

        /// <summary>
        /// Gets/Sets the local path of the assembly
        /// </summary>
        public string AssemblyPath
        {
            get { return m_assemblyPath; }
            set { m_assemblyPath = value; }
        }

        /// <summary>
        /// Gets/Sets the enabled status of the plugin.
        /// True if so; false if not.
        /// </summary>
        public bool Enabled
        {
            get { return m_enabled; }
            set { m_enabled = value; }
        }
        #endregion

        #region Ctor & Dtor

        /// <summary>
        /// Constructor
        /// </summary>
        public ExportPluginSettings() {}
        #endregion

        #region IDisposable Members
        /// <summary>
        /// Disposes the object
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Marks the object as disposed
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
            }
            this._disposed = true;
        }
        #endregion
    }

    /// <summary>
    /// The values SaveExportSettings writes. PluginSettingsList is non-null from construction until
    /// Dispose sets it to null, and saving after Dispose throws NullReferenceException in the
    /// plugin loop.
    /// </summary>
    [Serializable]
    public class ExportServiceSettings : IDisposable
    {
        private bool _disposed = false;
        private string m_exeFolder = string.Empty;
        private string m_username = string.Empty;
        private string m_password = string.Empty;
        private bool m_writeToLogFile = false;
        private double m_pollingInterval = 0;
        private List<ExportPluginSettings> m_exportPluginSettings;

        #region Public Properties

        /// <summary>
        /// Gets/Sets the ExeFolder field
        /// </summary>
        public string ExeFolder
        {
            get { return m_exeFolder; }
            set { m_exeFolder = value; }
        }

        /// <summary>
        /// Gets/Sets the Username field
        /// </summary>
        public string Username
        {
            get { return m_username; }
            set { m_username = value; }
        }

        /// <summary>
        /// Gets/Sets the Password field
        /// </summary>
        public string Password
        {
            get { return m_password; }
            set { m_password = value; }
        }

        /// <summary>
        /// Gets/Sets the WriteToLogFile field
        /// </summary>
        public bool WriteToLogFile
        {
            get { return m_writeToLogFile; }
            set { m_writeToLogFile = value; }
        }
       
        /// <summary>
        /// Gets/Sets the PollingInterval field
        /// </summary>
        public double PollingInterval
        {
            get { return m_pollingInterval; }
            set { m_pollingInterval = value; }
        }

        /// <summary>
        /// Gets/Sets the list of export plugin settings
        /// </summary>
        public List<ExportPluginSettings> PluginSettingsList
        {
            get
            {
                return m_exportPluginSettings;
            }
            set
            {
                m_exportPluginSettings = value;
            }
        }

        #endregion

        #region Ctor & Dtor
        /// <summary>
        /// Constructor
        /// </summary>
        public ExportServiceSettings()
        {
            m_exportPluginSettings = new List<ExportPluginSettings>();
        }
        #endregion

        #region IDisposable Members
        /// <summary>
        /// Disposes the object
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes of the object by freeing allocation memory.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                // Only the reference is dropped; the ExportPluginSettings entries are not
                // disposed.
                if (disposing ==  true && m_exportPluginSettings != null)
                {
                    m_exportPluginSettings = null;
                }
            }
            this._disposed = true;
        }

        #endregion
    }

    /// <summary>
    /// Reads and writes an SftpSettings XML fragment. The parsed document is kept and updated in
    /// place by writeXML, so extra elements in the input survive a write.
    /// </summary>
    public class SftpSettings
    {
        private const string ExportDeliveryNode = "ExportDelivery";
        private const string SftpSettingsNodeConstant = "SftpSettings";
        private const string DeliverMethodNodeConstant = "DeliverMethod";
        private const string HostNameNodeConstant = "HostName";
        private const string PortNumberNodeConstant = "PortNumber";
        private const string UserNodeConstant = "User";
        private const string PasswordNodeConstant = "Password";
        private System.Xml.Linq.XDocument _xdocSettings;
        private System.Xml.Linq.XElement _xeleSftpSettings;
        private int _deliverMethod;
        private int _portNumber = 0;
        private string _hostName = string.Empty;
        private string _user = string.Empty;
        private string _password = string.Empty;

        public SftpSettings()
        {
        }

        public SftpSettings(string xmlSettings)
        {
            readXML(xmlSettings);
        }

        public int DeliverMethod
        {
            get
            {
                return _deliverMethod;
            }
            set
            {
                _deliverMethod = value;
            }
        }

        public string HostName
        {
            get
            {
                return _hostName;
            }
            set
            {
                _hostName = value;
            }
        }

        public int PortNumber
        {
            get
            {
                return _portNumber;
            }
            set
            {
                _portNumber = value;
            }
        }

        public string User
        {
            get
            {
                return _user;
            }
            set
            {
                _user = value;
            }
        }

        public string Password
        {
            get
            {
                return _password;
            }
            set
            {
                _password = value;
            }
        }

        private void readXML(string xml)
        {
            _xdocSettings = System.Xml.Linq.XDocument.Parse(xml);
            // XDocument.Element matches only the root, so the root must be SftpSettings. Otherwise
            // every field keeps its default, and a later writeXML throws because the document is
            // set but has no SftpSettings element. A null xml makes Parse throw
            // ArgumentNullException.
            _xeleSftpSettings = _xdocSettings.Element(SftpSettingsNodeConstant);
            if (_xeleSftpSettings != null)
            {
                // All five children are required, and a missing one throws NullReferenceException.
                // DeliverMethod and PortNumber must be Int32 text, or Int32.Parse throws
                // FormatException.
                _deliverMethod = Int32.Parse(_xeleSftpSettings.Element(DeliverMethodNodeConstant).Value.ToString());
                _hostName = _xeleSftpSettings.Element(HostNameNodeConstant).Value.ToString();
                _portNumber = Int32.Parse(_xeleSftpSettings.Element(PortNumberNodeConstant).Value.ToString());
                _user = _xeleSftpSettings.Element(UserNodeConstant).Value.ToString();
                _password = _xeleSftpSettings.Element(PasswordNodeConstant).Value.ToString();
            }
        }

        public string writeXML()
        {
            if (_xdocSettings == null)
            {
                // Reached only when no XML was read. The template supplies the element layout, and
                // every value in it is overwritten below.
                _xdocSettings = System.Xml.Linq.XDocument.Parse(GetDefaultFtpSettings());
                _xeleSftpSettings = _xdocSettings.Element(SftpSettingsNodeConstant);
            }

            if (_xeleSftpSettings == null)
            {
                _xeleSftpSettings = _xdocSettings.Element(SftpSettingsNodeConstant);
            }

            if (_xeleSftpSettings == null)
            {
                throw (new Exception("Bad settings XML - Could not find SftpSettings element in XML."));
            }

            _xeleSftpSettings.Element(DeliverMethodNodeConstant).Value = _deliverMethod.ToString();
            _xeleSftpSettings.Element(HostNameNodeConstant).Value = _hostName;
            _xeleSftpSettings.Element(PortNumberNodeConstant).Value = _portNumber.ToString();
            _xeleSftpSettings.Element(UserNodeConstant).Value = _user;
            _xeleSftpSettings.Element(PasswordNodeConstant).Value = _password;

            // XDocument.ToString omits the XML declaration.
            return _xdocSettings.ToString();
        }

        private string GetDefaultFtpSettings()
        {
            StringBuilder sbDefaultSpmSettings = new StringBuilder();

            sbDefaultSpmSettings.AppendLine("<SftpSettings>");
            sbDefaultSpmSettings.AppendLine("  <DeliverMethod>0</DeliverMethod>");
            sbDefaultSpmSettings.AppendLine("  <HostName>mySftpHost</HostName>");
            sbDefaultSpmSettings.AppendLine("  <PortNumber>22</PortNumber>");
            sbDefaultSpmSettings.AppendLine("  <User>theusername</User>");
            sbDefaultSpmSettings.AppendLine("  <Password>thepassword</Password>");
            sbDefaultSpmSettings.AppendLine("</SftpSettings>");

            return sbDefaultSpmSettings.ToString();
        }

    }
}
