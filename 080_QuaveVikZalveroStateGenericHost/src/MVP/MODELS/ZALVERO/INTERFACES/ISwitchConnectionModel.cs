using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using QuaveVik.Zalvero.State.Generic.Host.MVP.MODELS.ZALVERO.INTERFACES;

namespace QuaveVik.Zalvero.State.Generic.Host.MVP.MODELS.ZALVERO.INTERFACES
{
    public interface ISwitchConnectionModel
    {
        event PropertyChangedEventHandler PropertyChanged;
        string MsgServerIDSelected { get; set; }
        List<string> MsgServerID { get; set; }
        string MsgServerIP { get; set; }
        int MsgServerPort { get; set; }
        string InterfaceStatus { get; set; }
        string StateConnectionStatus { get; set; }
        string MessageStatus { get; set; }
        int MessagesProcessed { get; set; }
        ListViewItem MessageToAdd { get; set; }
    }
}
