/*
 * Reads and writes StartupPath.xml in the process's current directory. The file holds one folder
 * path in the value attribute of StartupPaths/StartupPath. Both methods store the path in MpsPath
 * when they succeed.
 */
using System;
using System.IO;

using System.Xml.Linq;

namespace QuaveVik.Zalvero.FieldOps.Melvato.Helpers {

    public class StartupPathHelper {

        public StartupPathHelper() { }

        private string mpsPath = string.Empty;
        public string MpsPath {
            get { return mpsPath; }
            set { mpsPath = value; }
        }

        /// <summary>
        /// Returns false when the file is absent or any error occurs, such as malformed XML or a
        /// missing StartupPath element or value attribute. In those cases MpsPath keeps its prior
        /// value.
        /// </summary>
        public bool StartUpPathFileExists() {
            bool retVal = false;
            try {
                string startupPath = Environment.CurrentDirectory;
                if (File.Exists(startupPath + @"\StartupPath.xml")) {
                    XDocument doc = XDocument.Load(startupPath + @"\StartupPath.xml");
                    if (doc != null) {
                        mpsPath = doc.Root.Element("StartupPath").Attribute("value").Value;
                        retVal = true;
                    } else {
                        retVal = true;
                    }
                }
            } catch {
                retVal = false;
            }
            return retVal;
        }
        /// <summary>
        /// Replaces any existing file with a fresh document holding folderPath. Any I/O error
        /// returns false and leaves MpsPath unchanged.
        /// </summary>
        public bool CreateStartupPathFile(string folderPath) {
            bool retVal = false;
            string startupPath = Environment.CurrentDirectory;
            try {
                if (File.Exists(startupPath + @"\StartupPath.xml")) {
                    File.Delete(startupPath + @"\StartupPath.xml");
                }
                var doc = new XDocument(
                    new XDeclaration("1.0", "utf-8", "yes"),
                    new XElement("StartupPaths",
                        new XElement("StartupPath", new XAttribute("value", folderPath))
                    )
                );
                doc.Save(startupPath + @"\StartupPath.xml");
                mpsPath = folderPath;
                retVal = true;
            } catch {
                retVal = false;
            }
            return retVal;
        }
    }
}
