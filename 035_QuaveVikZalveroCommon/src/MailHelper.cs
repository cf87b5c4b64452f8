/*
 * Finds the WCF client configuration file that the mail feature should use. It checks two marker
 * files in the given data folder, and if they allow it, reads the path from installation.config.
 * The Dispose members hold no resources and only set a flag.
 */
using System;
using System.IO;
using System.Xml;


namespace QuaveVik.Zalvero.Common
{
    public class MailHelper : IDisposable
    {
        private bool _disposed;


        #region main

        public MailHelper()
        {
        }

        //dispose
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Nothing is released here; the only effect is that `_disposed` becomes true, so repeated
        /// calls are harmless.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
            }

            _disposed = true;
        }

        #endregion main


        #region mail

        /// <summary>
        /// Returns an empty string unless NETMAIL.OFF is absent, MAILSERVICE.ON is present and
        /// installation.config exists and holds the node. All three files are looked up directly
        /// under `cmndataPath`.
        /// </summary>
        public string GetMailClientConfigFilename(string cmndataPath)
        {
            string retVal = string.Empty;
            string installationFile = string.Empty;

            if (File.Exists(Path.Combine(cmndataPath, "NETMAIL.OFF")) == false)
            {
                if (File.Exists(Path.Combine(cmndataPath, "MAILSERVICE.ON")) == true)
                {
                    installationFile = Path.Combine(cmndataPath, "installation.config");

                    if (File.Exists(installationFile))
                    {
                        var doc = new XmlDocument();
                        // With no resolver, loading the document does not fetch external DTDs or
                        // entities that the XML may reference.
                        doc.XmlResolver = null;
                        doc.Load(installationFile);

                        // Only the first matching WcfClientConfigurationFile element is used. Any
                        // further entries are ignored.
                        XmlNode xmlNode = doc.SelectSingleNode("//Configuration/Installation/WcfClientConfigurationFiles/WcfClientConfigurationFile");
                        // A matching element without a `path` attribute makes the indexer return
                        // null, and reading `.Value` then throws a NullReferenceException.
                        if (xmlNode != null)
                            retVal = xmlNode.Attributes["path"].Value;

                        xmlNode = null;
                    }
                }
            }

            return retVal;
        }

        #endregion mail
    }
}
