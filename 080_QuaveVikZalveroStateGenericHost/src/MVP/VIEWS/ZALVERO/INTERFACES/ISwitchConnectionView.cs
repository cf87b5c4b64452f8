/*
 * Declares a connection view's state: message server choices and address, three status strings, a
 * processed-message count and a ListViewItem to add.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace QuaveVik.Zalvero.State.Generic.Host.MVP.VIEWS.ZALVERO.INTERFACES
{
    public interface ISwitchConnectionView
    {
        string MsgServerIDSelected { get; set; }
        List<string> MsgServerID { get; set; }
        string MsgServerIP { get; set; }
        int MsgServerPort { get; set; }
        string InterfaceStatus { get; set; }
        string StateConnectionStatus { get; set; }
        string MessageStatus { get; set; }
        int MessagesProcessed { get; set; }
        ListViewItem MessageToAdd { get; set; }
        /// <summary>
        /// Get-only, unlike every other member of this interface.
        /// </summary>
        bool IsDirty { get; }
    }
}
