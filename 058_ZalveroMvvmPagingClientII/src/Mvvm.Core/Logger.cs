// Zalvero.Mvvm.Core: the view models' log, written to the trace listeners of the program.
using System;
using System.Diagnostics;

namespace Zalvero.Mvvm.Core
{
    public enum LogType
    {
        Error
    }

    public interface ILogger
    {
        void Log(LogType logType, string message);
    }

    public class Logger : ILogger
    {
        public void Log(LogType logType, string message)
        {
            Trace.WriteLine(string.Format("{0:s} {1}: {2}", DateTime.Now, logType, message));
        }
    }
}
