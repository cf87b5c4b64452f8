/*
 * Appends each message, followed by a blank line, to a file whose path is read once from the
 * logFilePath app setting; any exception while writing is swallowed.
 */
using System.IO;
using System.Configuration;

namespace QuaveVik.Zalvero.PelvirelServer.Helpers
{
    public static class LogFileWriter
    {
        /// <summary>
        /// ConfigurationManager here is System.Configuration's, not the settings class in the
        /// Managers namespace.
        /// </summary>
        static string strLogFile = ConfigurationManager.AppSettings["logFilePath"].ToString();

        public static void writeToLogFile(string logMessage)
        {
            try
            {
                StreamWriter w;

                    if (!File.Exists(strLogFile))
                    {
                        w = new StreamWriter(strLogFile);
                    }
                    else
                    {
                        w = File.AppendText(strLogFile);
                    }
                    w.WriteLine(logMessage);
                    w.WriteLine();
                    w.Close();
            }
            catch
            {
                
            }
        }
        
    }
}
