using System;
using System.IO;
using System.Xml.Linq;

namespace QuaveVik.Zalvero.MobileDevice.InterfaceHost.Helpers
{
    /// <summary>
    /// Keeps the MPS startup path in StartupPath.xml in the current directory.
    /// </summary>
    public class StartupPathHelper
    {
        private string _fileName = Path.Combine(Environment.CurrentDirectory, "StartupPath.xml");

        public string MpsPath { get; set; } = string.Empty;

        /// <summary>
        /// Reads MpsPath from the file; false when there is no file or it can't be read.
        /// </summary>
        public bool StartUpPathFileExists()
        {
            try
            {
                if (!File.Exists(_fileName)) return false;
                MpsPath = XDocument.Load(_fileName).Root.Element("StartupPath").Attribute("value").Value;
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool CreateStartupPathFile(string folderPath)
        {
            try
            {
                new XDocument(new XElement("StartupPaths", new XElement("StartupPath", new XAttribute("value", folderPath)))).Save(_fileName);
                MpsPath = folderPath;
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
