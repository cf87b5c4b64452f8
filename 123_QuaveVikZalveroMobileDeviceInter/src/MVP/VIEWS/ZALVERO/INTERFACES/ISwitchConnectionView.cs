/*
 * Declares the connection view: every member of ISwitchConnectionModel except
 * StateConnectionStatus, plus a get-only IsDirty flag.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.VIEWS.ZALVERO.INTERFACES
{
    #region Interface ISwitchConnectionView
    public interface ISwitchConnectionView
    {
        string MsgServerIDSelected { get; set; }
        List<string> MsgServerID { get; set; }
        string MsgServerIP { get; set; }
        int MsgServerPort { get; set; }
        string InterfaceStatus { get; set; }
        string MessageStatus { get; set; }
        int MessagesProcessed { get; set; }
        /// <summary>
        /// A single ListViewItem rather than a collection, the same type as on
        /// ISwitchConnectionModel.
        /// </summary>
        ListViewItem MessageToAdd { get; set; }
        bool IsDirty { get; }
    }
    #endregion
}
