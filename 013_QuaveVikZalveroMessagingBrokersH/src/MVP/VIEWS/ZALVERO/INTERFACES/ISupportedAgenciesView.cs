/*
 * Exposes a WinForms ListView directly, so callers work with the control itself, alongside three
 * string fields and a read-only IsDirty.
 */
using System.Windows.Forms;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.VIEWS.ZALVERO.INTERFACES
{
  public interface ISupportedAgenciesView
  {
    ListView Agencies { get; set; }

    string MessageServerID { get; set; }
    string ModuleID { get; set; }
    string UseSystem { get; set; }
    bool IsDirty { get; }
  }
}
