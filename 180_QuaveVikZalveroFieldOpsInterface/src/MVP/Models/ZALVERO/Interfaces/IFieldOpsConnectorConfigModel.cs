/*
 * Describes connector configuration as a message server ID, a module ID and a
 * FieldOpsConnConfigString object, all readable and settable.
 */
using System.Windows.Forms;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Models.ZALVERO.Interfaces
{
    public interface IFieldOpsConnectorConfigModel
    {
        string MessageServerID { get; set; }

        string ModuleID { get; set; }

        FieldOpsConnConfigString FieldOpsConnectorConfig { get; set; }
    }
}
