/*
 * Same four members as ISupportedAgenciesModel: an agencies ListView and message server, module
 * and use-system strings.
 */
using System;
using System.Windows.Forms;

namespace QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Models.ZALVERO.Interfaces
{
    public interface ITestTellusModel
    {
        ListView Agencies { get; set; }
        String MessageServerID { get; set; }
        String ModuleID { get; set; }
        String UseSystem { get; set; }
    }
}
