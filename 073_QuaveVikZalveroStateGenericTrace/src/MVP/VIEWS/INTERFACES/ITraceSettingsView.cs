/*
 * Exposes the settings screen to the presenter as strings, plus the AppType key used when saving
 * and the IsDirty flag that lets Save skip an unchanged form.
 */
using QuaveVik.Zalvero.State.Generic.TraceListener.MVP.PRESENTERS;

namespace QuaveVik.Zalvero.State.Generic.TraceListener.MVP.VIEWS.INTERFACES
{
    public interface ITraceSettingsView
    {
        #region Public Properties
       string TraceFileLocation { get; set; }
       string TraceFileSize { get; set; }
       string TraceFileRollover { get; set; }
       string TraceLevel { get; set; }
       string TraceOn { get; set; }
       string AppType { get; }
       bool IsDirty { get;}
       #endregion
    }
}
