/*
 * Contract for a connection to another message server: the server ID list with the chosen ID, its
 * IP and integer port, three status strings, a processed-message count and a string-array
 * MessageToAdd.
 */
using System;
using System.Collections.Generic;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.ZALVERO.INTERFACES
{
	public interface IOtherServersConnectionModel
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
        String[] MessageToAdd { get; set; }
        #endregion

	}
}
