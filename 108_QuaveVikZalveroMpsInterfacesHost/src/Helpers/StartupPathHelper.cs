/*
 * Keeps one folder path in mpsPath and persists it in StartupPath.xml under the process's current
 * directory, as the value attribute of a StartupPath element inside a StartupPaths root.
 * StartUpPathFileExists reads that file into mpsPath, and CreateStartupPathFile rewrites the file
 * and then updates mpsPath. Both turn any exception into a false return instead of throwing.
 */
using System;
using System.IO;
using System.Xml.Linq;

namespace QuaveVik.Zalvero.Mps.Interfaces.Host.Helpers
{
    public class StartupPathHelper
    {
        private string mpsPath = string.Empty;

        public StartupPathHelper()
        {

        }

        public string MpsPath
        {
            get
            {
                return mpsPath;
            }

            set
            {
                mpsPath = value;
            }
        }

        /// <summary>
        /// Returns false without touching mpsPath when the file is absent. If the root lacks a
        /// StartupPath child or a value attribute, the chained lookup throws and the catch turns
        /// that into false.
        /// </summary>
        public bool StartUpPathFileExists()
        {
            bool isSuccessful = false;

            try
            {
                string appPath = Environment.CurrentDirectory;

                if (File.Exists(appPath + @"\StartupPath.xml"))
                {
                    var doc = XDocument.Load(appPath + @"\StartupPath.xml");
                    if (doc != null)
                    {
                        mpsPath = doc.Root.Element("StartupPath").Attribute("value").Value;
                        isSuccessful = true;
                    }
                    else
                        isSuccessful = true;
                }

            }

            catch
            {
                isSuccessful = false;
            }

            return isSuccessful;
        }

        /// <summary>
        /// The old file is deleted before the new one is saved, so a failed Save leaves no file at
        /// all. mpsPath changes only after Save returns.
        /// </summary>
        public bool CreateStartupPathFile(string folderPath)
        {
            bool isSuccessful = false;

            string appPath = Environment.CurrentDirectory;

            try
            {
                //delete any pre-existing file
                if (File.Exists(appPath + @"\StartupPath.xml"))
                {
                    File.Delete(appPath + @"\StartupPath.xml");
                }

                //create the new file with the startup path
                XDocument xdoc = new XDocument(
                    new XDeclaration("1.0", "utf-8", "yes"),
                    new XElement("StartupPaths",
                        new XElement("StartupPath",
                            new XAttribute("value", folderPath))));

                xdoc.Save(appPath + @"\StartupPath.xml");

                mpsPath = folderPath;
                isSuccessful = true;
            }

            catch
            {
                isSuccessful = false;
            }

            return isSuccessful;
        }

    }
}
