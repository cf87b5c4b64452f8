/*
 * Exposes host settings as strings, including Tracing and AutoStart, which are not bools, plus a
 * read-only IsDirty flag.
 */
namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Views.Host.Interfaces
{
    public interface IHostView
    {
        #region Properties

        string Tracing { get; set; }
        string AutoStart { get; set; }
        string InterfaceStatus { get; set; }
        string MpsPath { get; set; }

        bool IsDirty { get; }

        #endregion
    }
}
