/*
 * Declares the host view as four read-write strings, all found on IHostModel, plus a read-only
 * IsDirty flag.
 */
using System.Windows.Forms;

namespace QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.VIEWS.HOST.INTERFACES
{
    #region Interface IHostView
    public interface IHostView
    {
        string Tracing { get; set; }
        string AutoStart { get; set; }
        string InterfaceStatus { get; set; }
        string MpsPath { get; set; }
        bool IsDirty { get; }
    }
    #endregion
}
