/*
 * Saves and loads one TraceSettingsModel keyed by seqOrCode, which the presenter fills with the
 * application type.
 */
using QuaveVik.Zalvero.Messaging.Common.TraceLog.MVP.MODELS;

namespace QuaveVik.Zalvero.Messaging.Common.TraceLog.MVP.SERVICES.INTERFACES
{
    public interface ITraceSettingsService
    {
        bool SaveRecord(TraceSettingsModel traceSettingsModel, string seqOrCode);
        TraceSettingsModel LoadRecord(string seqOrCode);
    }
}
