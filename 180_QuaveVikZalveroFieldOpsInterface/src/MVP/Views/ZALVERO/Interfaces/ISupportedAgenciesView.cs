/*
 * Hands over a whole WinForms ListView of agencies, both readable and settable. It also carries
 * message-server ID, module ID and use-system strings, and a read-only IsDirty flag.
 */
using System.Windows.Forms;

namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Views.ZALVERO.Interfaces
{
    using WinForms = System.Windows.Forms;

    public interface ISupportedAgenciesView
    {
        #region Properties
        WinForms.ListView Agencies { get; set; }

        string MessageServerID { get; set; }
        string ModuleID { get; set; }
        string UseSystem { get; set; }

        bool IsDirty { get; }

        #endregion
    }
}
