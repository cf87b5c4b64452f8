/*
 * Declares the connection model: a selected server ID, the list of IDs, IP and int port, status
 * strings, a processed count and one ListViewItem.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.MODELS.ZALVERO.INTERFACES
{
    #region Interface ISwitchConnectionModel
    public interface ISwitchConnectionModel
    {
        string MsgServerIDSelected { get; set; }
        List<string> MsgServerID { get; set; }
        string MsgServerIP { get; set; }
        int MsgServerPort { get; set; }
        string InterfaceStatus { get; set; }
        /// <summary>
        /// StateConnectionStatus has no counterpart on ISwitchConnectionView.
        /// </summary>
        string StateConnectionStatus { get; set; }
        string MessageStatus { get; set; }
        int MessagesProcessed { get; set; }
        ListViewItem MessageToAdd { get; set; }
    }
    #endregion
}
