using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using QuaveVik.Zalvero.State.Generic.Host.MVP.MODELS.ZALVERO.INTERFACES;

namespace QuaveVik.Zalvero.State.Generic.Host.MVP.MODELS.ZALVERO.INTERFACES
{
    public interface IPrinterSetupModel
    {
        event PropertyChangedEventHandler PropertyChanged;
        string MessageServerID { get; set; }
        string ModuleID { get; set; }
        string UseSystem { get; set; }
        bool MultiAgency { get; set; }
        string AgencyCode { get; set; }
        List<string[]> Printers { get; set; }
        string QueryPrinter { get; set; }
        string QueryPrinted { get; set; }
        ListView Agencies { get; set; }
    }
}
