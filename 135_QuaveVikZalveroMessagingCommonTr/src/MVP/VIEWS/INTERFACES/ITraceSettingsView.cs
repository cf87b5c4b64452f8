/*
 * The view's five settings as strings, plus the application type used as record key and the dirty
 * flag that gates Save.
 */
namespace QuaveVik.Zalvero.Messaging.Common.TraceLog.MVP.VIEWS.INTERFACES
{
    public interface ITraceSettingsView
    {
        string TraceFileLocation { get; set; }
        string TraceFileSize { get; set; }
        string TraceFileRollover { get; set; }

        string TraceLevel { get; set; }
        string TraceOn { get; set; }

        string AppType { get; }
        bool IsDirty { get; }
    }
}
