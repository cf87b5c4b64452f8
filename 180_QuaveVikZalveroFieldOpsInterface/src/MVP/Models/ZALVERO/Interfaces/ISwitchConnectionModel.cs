/*
 * Holds the read-write state for a switch-connection screen: message-server choices and address,
 * status strings, a processed-message count and one ListViewItem. It has the same members as
 * ISwitchConnectionView, plus StateConnectionStatus and minus IsDirty.
 */
namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Models.ZALVERO.Interfaces
{
    using System.Collections.Generic;

    using WinForms = System.Windows.Forms;

    public interface ISwitchConnectionModel
    {
        #region Properties

        string MsgServerIDSelected { get; set; }

        List<string> MsgServerID { get; set; }


        string MsgServerIP { get; set; }


        /// <summary>
        /// Typed as a plain int, so the interface puts no range on the port.
        /// </summary>
        int MsgServerPort { get; set; }


        string InterfaceStatus { get; set; }


        string StateConnectionStatus { get; set; }


        string MessageStatus { get; set; }


        int MessagesProcessed { get; set; }

        WinForms.ListViewItem MessageToAdd { get; set; }
        #endregion
    }
}
