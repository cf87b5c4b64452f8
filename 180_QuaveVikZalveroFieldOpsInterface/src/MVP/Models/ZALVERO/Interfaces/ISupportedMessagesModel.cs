/*
 * Has the same members as ISupportedAgenciesModel, including a ListView property named Agencies,
 * rather than a list of messages.
 */
using System.Windows.Forms;

namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Models.ZALVERO.Interfaces
{
    public interface ISupportedMessagesModel
    {
        ListView Agencies { get; set; }

        string MessageServerID { get; set; }

        string ModuleID { get; set; }

        string UseSystem { get; set; }
    }
}
