/*
 * Contract for saving workstation settings and loading them by workstation ID, plus loaders for
 * the lookup lists. Each loader returns the same type as one of the
 * IMessagingWorkstationSettingsModel dictionaries: HubMsgServerID, MsgServerID, NetworkIP,
 * DeviceIP and Workstation.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.ZALVERO;
using QuaveVik.Zalvero.Messaging.Common.DataAccess.COMMON;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.SERVICES.ZALVERO.INTERFACES
{
	public interface IMessagingWorkstationSettingsService
	{
		Boolean SaveRecord(MessagingWorkstationSettingsModel model);
		MessagingWorkstationSettingsModel LoadRecord(String MsgIntWksID);
		SortedDictionary<String,String> LoadHubServerIDList();
		SortedDictionary<String, String> LoadMsgServerIDList();
		SortedDictionary<String, IPAddressContainer> LoadNetworkIPList();
		SortedDictionary<String, IPAddressContainer> LoadDeviceIPList();
		SortedDictionary<String, WorkstationIDContainer> LoadWKSNetworkNameList();
	}
}
