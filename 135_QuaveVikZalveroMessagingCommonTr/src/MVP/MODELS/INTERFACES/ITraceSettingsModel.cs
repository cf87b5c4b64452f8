/*
 * Five string-valued trace settings that match ITraceSettingsView's fields; TraceOn holds text
 * such as Y or N.
 */
namespace QuaveVik.Zalvero.Messaging.Common.TraceLog.MVP.MODELS.INTERFACES
{
    public interface ITraceSettingsModel
    {
        string TraceFileLocation { get; set; }
        string TraceFileSize { get; set; }
        string TraceFileRollover { get; set; }

        string TraceLevel { get; set; }
        string TraceOn { get; set; }
    }
}
