/*
 * Appends one line per call to a fixed log file at the root of drive C, creating it first if
 * absent, independent of the marker-file switch that gates IQMpsDebugger.
 */
using System.IO;

namespace QuaveVik.Zalvero.Export.IQMps.Plugin
{
    public static class WriteDebugging
    {
        public static void WriteToLocalC(string messageText)
        {
            if (!File.Exists("c:\\loggingIQMPS.txt"))
            {
                File.Create("c:\\loggingIQMPS.txt").Dispose();
            }
            FileStream logFile = File.Open("c:\\loggingIQMPS.txt", FileMode.Append);

            StreamWriter sWriter = new StreamWriter(logFile);
            sWriter.WriteLine(messageText);
            sWriter.Close();
            logFile.Close();
        }
    }
}
