/*
 * Declares log context kinds, a task-started callback, and the sink interface that displays stored
 * entries.
 */
using System.Threading.Tasks;

namespace BELVANIX.Logging
{
    public enum LogContextType
    {
        PollingCycle,
        UpdateFromCAD,
        UpdateFromFusionPLATFORM,
        Startup,
        Maintenance
    }

    public delegate void LogTaskStarted(Task t);

    public interface ILogger
    {
        void DisplayLog(Data.Log log);
    }
}
