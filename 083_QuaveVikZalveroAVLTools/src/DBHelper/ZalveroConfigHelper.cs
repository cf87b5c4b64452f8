/*
 * Reads connection details from plain files: single attributes of Database elements in a folder's
 * sqllogical.config, and a chosen line of DISK.DAT. Each config lookup scans the whole file with a
 * forward-only reader and returns "" when nothing matches.
 */
using System.Xml;
using System.IO;

namespace QuaveVik.Zalvero.AVL.Tools.DBHelper
{
    public static class ZalveroConfigHelper
    {
        private static XmlTextReader GetSqlLogicalConfig(string path)
        {
            // The path is treated as a folder, and the file name is appended after a backslash.
            XmlTextReader textReader = new XmlTextReader(path + "\\sqllogical.config");
            textReader.XmlResolver = null;
            return textReader;
        }

        public static string GetDatabaseName(string ExePath)
        {
            XmlTextReader textReader = GetSqlLogicalConfig(ExePath);
            string retval = "";

            while (textReader.Read())
            {
                // If node is element
                if (textReader.NodeType == XmlNodeType.Element)
                {
                    // Every Database element is checked, so when there are several, the Name of
                    // the last one wins.
                    if (textReader.Name == "Database")
                    {
                        while (textReader.MoveToNextAttribute())
                        {
                            if (textReader.Name == "Name")
                            {
                                retval = textReader.Value;
                            }
                        }
                    }
                }
            }

            return retval;
        }

        public static string GetServerName(string ExePath)
        {
            XmlTextReader textReader = GetSqlLogicalConfig(ExePath);
            string retval = "";

            while (textReader.Read())
            {
                // If node is element
                if (textReader.NodeType == XmlNodeType.Element)
                {
                    if (textReader.Name == "Database")
                    {
                        while (textReader.MoveToNextAttribute())
                        {
                            // As in GetDatabaseName, the last Database element that has a Server
                            // attribute supplies the value.
                            if (textReader.Name == "Server")
                            {
                                retval = textReader.Value;
                            }
                        }
                    }
                }
            }

            return retval;
        }

        public static string GetDiskDatLine(string DiskDatPath, int LineNumber)
        {
            StreamReader sr = new StreamReader(DiskDatPath + "\\DISK.DAT");

            string retval = "";

            try
            {
                for (int i = 0; i < LineNumber; i++)
                {
                    if (sr.Peek() != -1)
                        retval = sr.ReadLine();
                }
            }
            catch
            {
                // ignored
            }
            finally
            {
                sr.Close();
            }

            return retval;
        }
    }
}
