/*
 * Has the same members as the supported-agencies view, including a ListView named Agencies, but is
 * a separate interface.
 */
using System.Windows.Forms;

namespace QuaveVik.Zalvero.State.Generic.Host.MVP.VIEWS.ZALVERO.INTERFACES
{
    public interface ISupportedMessagesView
    {
        ListView Agencies { get; set; }

        string MessageServerID { get; set; }

        string ModuleID { get; set; }

        string UseSystem { get; set; }

        bool IsDirty { get; }
    }
}
