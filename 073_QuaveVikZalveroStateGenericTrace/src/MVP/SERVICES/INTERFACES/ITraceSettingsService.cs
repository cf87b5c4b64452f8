/*
 * Declares loading and saving of a TraceSettingsModel under a seqOrCode key; the presenter passes
 * an application type.
 */
using QuaveVik.Zalvero.State.Generic.TraceListener.MVP.MODELS;

namespace QuaveVik.Zalvero.State.Generic.TraceListener.MVP.SERVICES.INTERFACES
{
    public interface ITraceSettingsService
    {
        bool SaveRecord(TraceSettingsModel traceSettingsModel, string seqOrCode);
        TraceSettingsModel LoadRecord(string seqOrCode);
    }
}
