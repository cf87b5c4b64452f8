/*
 * Contract for the supported-agencies model: an agencies ListView plus message server, module and
 * use-system strings.
 */
using System;
using System.Windows.Forms;

namespace QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Models.ZALVERO.Interfaces
{
    public interface ISupportedAgenciesModel
    {
        ListView Agencies { get; set; }
        String MessageServerID { get; set; }
        String ModuleID { get; set; }
        String UseSystem { get; set; }
    }
}
