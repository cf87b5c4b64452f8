/*
 * The switch connection view mirrors ISwitchConnectionModel without StateConnectionStatus and adds
 * a read-only IsDirty flag. It covers server ID choice, IP, port, statuses, processed count and
 * one ListViewItem.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Views.ZALVERO.Interfaces
{
    public interface ISwitchConnectionView
    {
        string MsgServerIDSelected { get; set; }
        List<string> MsgServerID { get; set; }
        string MsgServerIP { get; set; }
        int MsgServerPort { get; set; }
        string SwitchStatus { get; set; }
        string MessageStatus { get; set; }
        int MessagesProcessed { get; set; }
        ListViewItem MessageToAdd { get; set; }
        bool IsDirty { get; }
    }
}
