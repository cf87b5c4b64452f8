/*
 * Host settings as the view shows them: four strings matching IHostModel, plus a read-only IsDirty
 * flag.
 */
namespace QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Views.Host.Interfaces
{
    public interface IHostView
    {
        string Tracing { get; set; }
        string AutoStart { get; set; }
        string InterfaceStatus { get; set; }
        string MpsPath { get; set; }
        bool IsDirty { get; }
    }
}
