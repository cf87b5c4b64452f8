using System.ComponentModel;
using System.Windows.Forms;
using QuaveVik.Zalvero.State.Generic.Host.MVP.MODELS.ZALVERO.INTERFACES;

namespace QuaveVik.Zalvero.State.Generic.Host.MVP.MODELS.ZALVERO.INTERFACES
{
    public interface ISupportedMessagesModel
    {
        event PropertyChangedEventHandler PropertyChanged;
        ListView Agencies { get; set; }
        string MessageServerID { get; set; }
        string ModuleID { get; set; }
        string UseSystem { get; set; }
    }
}
