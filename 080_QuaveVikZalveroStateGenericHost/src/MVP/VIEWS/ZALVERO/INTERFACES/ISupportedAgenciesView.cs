/*
 * Declares a view that shows agencies in a ListView, with server, module and system settings held
 * as strings.
 */
using System.Windows.Forms;

namespace QuaveVik.Zalvero.State.Generic.Host.MVP.VIEWS.ZALVERO.INTERFACES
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
