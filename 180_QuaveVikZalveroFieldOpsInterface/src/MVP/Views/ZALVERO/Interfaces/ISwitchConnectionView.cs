/*
 * Declares the switch-connection screen's values and a read-only IsDirty flag. Its members match
 * ISwitchConnectionModel's, except that StateConnectionStatus is absent.
 */
namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Views.ZALVERO.Interfaces
{
    using System.Collections.Generic;

    using WinForms = System.Windows.Forms;

    public interface ISwitchConnectionView
    {
        #region Properties
        string MsgServerIDSelected { get; set; }

        /// <summary>
        /// Holds the full set of IDs, while MsgServerIDSelected holds a single string; nothing here
        /// ties the two together.
        /// </summary>
        List<string> MsgServerID { get; set; }


        string MsgServerIP { get; set; }


        int MsgServerPort { get; set; }


        string InterfaceStatus { get; set; }


        string MessageStatus { get; set; }


        int MessagesProcessed { get; set; }

        /// <summary>
        /// Typed as one WinForms ListViewItem rather than a collection, so it exposes one row at a
        /// time.
        /// </summary>
        WinForms.ListViewItem MessageToAdd { get; set; }

        bool IsDirty { get; }

        #endregion
    }
}
