/*
 * Holds the agent's single setting, the RMS service path, and moves it to and from an XML file
 * whose root element is Settings. LoadConfiguration reads the file and fills the path through
 * ReadSetting, and SaveConfiguration makes sure the Settings root exists, writes the path back
 * through WriteSetting and saves the file. Each call loads its own XmlDocument, so no document is
 * shared between calls.
 */
using System;
using System.IO;
using System.Xml;
using QuaveVik.Zalvero.Common;

namespace QuaveVik.Zalvero.WindowsServices.ServiceManager.Agent.Configuration
{
    public class ConfigurationSettings : IDisposable
    {
        #region Dispose Behavior
        /// <summary>
        /// Only records that Dispose ran; the class holds no other resources to release.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Releases this instance.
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

        #region Settings
        /// <summary>
        /// Defaults to empty so a save before any load or set writes an empty RmsPath element.
        /// </summary>
        private string _rmsPath = string.Empty;
        #endregion

        #region Configuration

        //set the root node for the RMS config file
        private const string _ROOT_NODE = "/Settings";

        ///<summary>
        ///Full Path to the RMS Serivce
        ///</summary>
        public string RmsPath
        {
            get { return _rmsPath; }
            set
            {
                // Normalizes to upper case with a trailing backslash, so "c:\rms" becomes
                // "C:\RMS\"; the value must not be null because ToUpper is called on it.
                // LoadConfiguration writes the field directly and skips this step.
                _rmsPath = value.ToUpper();
                if (!_rmsPath.EndsWith("\\")) _rmsPath = _rmsPath + "\\";
            }
        }

        /// <summary>
        /// Adds XML element
        /// </summary>
        private XmlElement AddElement(XmlDocument xdoc, XmlNode xnode, string elementName, string elementValue)
        {
            // Called here only with an empty value, so the new element is appended with no
            // content.
            var xElement = xdoc.CreateElement(elementName);
            if (!String.IsNullOrEmpty(elementValue))
                xElement.Value = elementValue;
            xnode.AppendChild(xElement);

            return xElement;
        }


        /// <summary>
        /// Reads setting from the XML file
        /// </summary>
        private string ReadSetting(XmlDocument xdoc, string settingName, bool encrypted)
        {
            string retVal;
            XmlNode xElementRoot = null;
            try
            {
                // Builds a path such as "/Settings/RmsPath" and takes the first match.
                xElementRoot = xdoc.SelectSingleNode(_ROOT_NODE + "/" + settingName);
                if (xElementRoot != null)
                {
                    if (encrypted)
                        using (var sHelper = new SecurityHelper())
                        {
                            // Decryption is done inside the try, so a value that cannot be
                            // decrypted also yields an empty string.
                            retVal = sHelper.Decrypt(xElementRoot.InnerXml);
                        }
                    else
                        retVal = xElementRoot.InnerXml;
                }
                else
                    retVal = string.Empty;
            }
            catch
            {
                // Any failure is reported as an empty string, the same result as a missing
                // element, so callers cannot tell the two apart.
                retVal = string.Empty;
            }
            finally
            {
                xElementRoot = null;
            }

            return retVal;
        }

        /// <summary>
        /// Writes the setting to the XML file
        /// </summary>
        private bool WriteSetting(XmlDocument xdoc, string settingName, string settingValue, bool encryptValue)
        {
            bool retVal;
            XmlNode xElementRoot = null;
            XmlNode xElementNode = null;

            try
            {
                //get the main root node
                xElementRoot = xdoc.SelectSingleNode(_ROOT_NODE);

                //get the existing node
                xElementNode = xdoc.SelectSingleNode(_ROOT_NODE + "/" + settingName);

                //element node doesn't exist so create it
                if (xElementNode == null)
                    xElementNode = AddElement(xdoc, xElementRoot, settingName, string.Empty);

                //encrypt the value if required
                if (encryptValue)
                {
                    // Empty or null values are stored unencrypted, so an empty setting stays
                    // readable as empty.
                    if (!String.IsNullOrEmpty(settingValue))
                    {
                        using (var sHelper = new SecurityHelper())
                        {
                            xElementNode.InnerXml = sHelper.Encrypt(settingValue);
                        }
                    }
                    else
                        xElementNode.InnerXml = settingValue;
                }
                else
                {
                    // InnerXml parses the value as markup, so text that is not a well-formed
                    // fragment throws and the method returns false.
                    xElementNode.InnerXml = settingValue;
                }

                retVal = true;
            }
            catch
            {
                retVal = false;
            }
            finally
            {
                xElementNode = null;
                xElementRoot = null;
            }

            return retVal;
        }


        public void LoadConfiguration(string configurationFile)
        {
            var xdoc = new XmlDocument();
            // Clearing the resolver stops the document from fetching external DTDs or entities
            // while loading.
            xdoc.XmlResolver = null;

            try
            {
                xdoc.Load(configurationFile);
            }
            catch
            {
                // Load errors, such as a missing or malformed file, reach the caller unchanged.
                throw;
            }

            _rmsPath = ReadSetting(xdoc, "RmsPath", false);
        }

        /// <summary>
        /// Saves the current settings in the settings manager instance to the configuration file specified
        /// </summary>
        /// <param name="configurationFile">file to save settings</param>
        public bool SaveConfiguration(string configurationFile)
        {
            var xdoc = new XmlDocument();
            xdoc.XmlResolver = null;
            // The file must already exist; settings are merged into it rather than written to a
            // new document.
            xdoc.Load(configurationFile);

            var xroot = xdoc.SelectSingleNode(_ROOT_NODE);
            if (xroot == null)
            {
                xroot = xdoc.CreateElement("Settings");
                xdoc.AppendChild(xroot);
            }

            var retVal = WriteSetting(xdoc, "RmsPath", _rmsPath, false);

            //save the settings
            xdoc.Save(configurationFile);

            return retVal;
        }
        #endregion
    }
}
