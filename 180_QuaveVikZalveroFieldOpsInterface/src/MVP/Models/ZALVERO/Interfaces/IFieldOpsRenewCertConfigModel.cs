/*
 * Describes certificate-renewal configuration as a message server ID, a module ID and a
 * FieldOpsRenewCertConfigString object, all readable and settable.
 */
using System.Windows.Forms;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Models.ZALVERO.Interfaces
{
    public interface IFieldOpsRenewCertConfigModel
    {
        string MessageServerID { get; set; }

        string ModuleID { get; set; }

        FieldOpsRenewCertConfigString FieldOpsRenewCertConfig { get; set; }
    }
}
