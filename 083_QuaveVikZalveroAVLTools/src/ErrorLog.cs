// ErrorLog: the log that the AVL tools, server and client call and no part holds, written from its callers:
// LogError(class, method, kind, text) appends a line to ErrorLog.txt beside the program and, while
// bShowErrors is on (the client's "show all errors" menu), also shows it. bLogErrors turns on the callers'
// trace entries.
using System;
using System.IO;
using System.Windows.Forms;

namespace QuaveVik.Zalvero.AVL.Tools
{
    public static class ErrorLog
    {
        public static bool bLogErrors = false;
        public static bool bShowErrors = false;
        private static readonly object _lock = new object();

        public static void LogError(string className, string methodName, string errorType, string message)
        {
            string line = string.Format("{0:yyyy-MM-dd HH:mm:ss} {1}.{2} [{3}] {4}", DateTime.Now, className, methodName, errorType, message);
            lock (_lock)
            {
                File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ErrorLog.txt"), line + Environment.NewLine);
            }
            if (bShowErrors)
            {
                MessageBox.Show(line, className);
            }
        }
    }
}
