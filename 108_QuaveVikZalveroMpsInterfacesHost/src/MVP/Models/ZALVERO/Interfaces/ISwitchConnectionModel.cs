/*
 * Contract for the switch connection model: message server IDs and the selected one, its IP and
 * port, status texts, a processed count and one ListViewItem. ISwitchConnectionView has the same
 * members except StateConnectionStatus.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Models.ZALVERO.Interfaces
{
    public interface ISwitchConnectionModel
    {
        string MsgServerIDSelected { get; set; }
        List<string> MsgServerID { get; set; }
        string MsgServerIP { get; set; }
        int MsgServerPort { get; set; }
        string SwitchStatus { get; set; }
        string StateConnectionStatus { get; set; }
        string MessageStatus { get; set; }
        int MessagesProcessed { get; set; }
        ListViewItem MessageToAdd { get; set; }
    }
}
