/*
 * Contract for one message server's connection settings. The known servers are a list of string
 * arrays, and MessageServerIDSelected names the current one. Each endpoint (mobile, LAN, module,
 * listening and hub) is an IP string paired with a port string, and Booleans switch the hub role,
 * its visibility and incoming or outgoing connections.
 */
using System;
using System.Collections.Generic;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.ZALVERO.INTERFACES
{
	public interface IMsgServerConnectionSettingsModel
	{
		#region Interface Defined Properties
		/// <summary>
		/// Each entry is a String[], so what each array position means is fixed by the code that
		/// fills the list.
		/// </summary>
		List<String[]> MessageServerIDList { get; set; }
		String MessageServerIDSelected { get; set; }
		String MessageServerIDDescription { get; set; }

		Boolean SetAsHubServer { get; set; }
		Boolean IsHubServerVisible { get; set; }

		String ServerSideMobileIPAddress { get; set; }
		String ServerSideMobilePortNumber { get; set; }
		String MobileSideServerIPAddress { get; set; }
		String MobileSideServerPortNumber { get; set; }
		String ServerLanIPAddress { get; set; }
		String ServerLanPortNumber { get; set; }
		String ServerModuleIPAddress { get; set; }
		String ServerModulePortNumber { get; set; }
		Boolean AllowOtherServersToConnect { get; set; }
		String ListenForConnectIPAddress { get; set; }
		String ListenForConnectPortNumber { get; set; }
		Boolean ConnectToHubServer { get; set; }
		String ConnectToHubIPAddress { get; set; }
		String ConnectToHubPortNumber { get; set; }
		String LastModifiedDate { get; set; }
		String LastModifiedTime { get; set; }
		#endregion
		#region Interface Defined Methods
		#endregion
	}
}
