/*
 * Exposes the agencies as a WinForms ListView control itself, next to message server, module and
 * UseSystem strings.
 */
using System.Windows.Forms;

namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Models.ZALVERO.Interfaces
{
    public interface ISupportedAgenciesModel
    {
        ListView Agencies { get; set; }

        string MessageServerID { get; set; }

        string ModuleID { get; set; }

        string UseSystem { get; set; }
    }
}
