/*
 * Contract for switch connection state. It matches IOtherServersConnectionModel member for member,
 * except that MessageToAdd is a WinForms ListViewItem rather than a string array.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.ZALVERO.INTERFACES
{
	public interface ISwitchConnectionModel
	{
        #region Properties
        String MsgServerIDSelected { get; set; }
		List<String> MsgServerID { get; set; }

		String MsgServerIP { get; set; }
		int MsgServerPort { get; set; }
		String InterfaceStatus { get; set; }
		String StateConnectionStatus { get; set; }
		String MessageStatus { get; set; }
		int MessagesProcessed { get; set; }
		ListViewItem MessageToAdd { get; set; }
		#endregion
	}
}
