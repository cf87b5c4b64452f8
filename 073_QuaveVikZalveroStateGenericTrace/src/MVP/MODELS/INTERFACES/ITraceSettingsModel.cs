/*
 * Defines the five trace settings as strings, including the level and the on flag, matching the
 * string fields the view exposes.
 */
namespace QuaveVik.Zalvero.State.Generic.TraceListener.MVP.MODELS.INTERFACES
{
    public interface ITraceSettingsModel
    {
        #region Public Properties
        string TraceFileLocation { get; set;  }
        string TraceFileSize { get; set; }
        string TraceFileRollover { get; set; }
        string TraceLevel { get; set; }
        string TraceOn { get; set; }
        #endregion
    }
}
