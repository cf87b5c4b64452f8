/*
 * Contract for a messaging workstation's settings model. Most choices come as a pair: a
 * string-keyed SortedDictionary holding the options and a ...Selected string naming the current
 * one. This applies to the workstation, network and device IPs, and to the hub server, message
 * server, machine, unit and ORI lists. Booleans switch connection options and the start of each
 * component, while the ...Mods strings and InvPath hold further text values.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Messaging.Common.DataAccess.COMMON;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.ZALVERO.INTERFACES
{
	public interface IMessagingWorkstationSettingsModel
	{
		#region Interface Defined Properties
		String LanOrMobile {get; set;}
		String Description {get; set;}
		Boolean SetupOtherWorkstations {get; set;}
		String WorkstationSelected { get; set; }
		/// <summary>
		/// Workstation, NetworkIP and DeviceIP map keys to container objects, whereas the server,
		/// machine, unit and ORI lists map strings to strings.
		/// </summary>
		SortedDictionary<String, WorkstationIDContainer> Workstation { get; set; }
		Boolean UseDynamicIP{get; set;}
		Boolean UseDialUp{get; set;}
		Boolean UseLanIP{get; set;}
		String NetworkIPSelected { get; set; }
		SortedDictionary<String, IPAddressContainer> NetworkIP { get; set; }
		String DeviceIPSelected { get; set; }
		SortedDictionary<String, IPAddressContainer> DeviceIP { get; set; }
		Boolean SeparateHubMsgServer{get; set;}
		String HubMsgServerIDSelected { get; set; }
		SortedDictionary<String, String> HubMsgServerID { get; set; }
		String MsgServerIDSelected { get; set; }
		SortedDictionary<String, String> MsgServerID { get; set; }
		String MachineIDSelected { get; set; }
		SortedDictionary<String, String> MachineID { get; set; }
		String UnitIDSelected { get; set; }
		SortedDictionary<String, String> UnitID { get; set; }
		String DeviceORISelected { get; set; }
		SortedDictionary<String, String> DeviceORI { get; set; }
		Boolean StartMsgServer{get; set;}
		Boolean StartZALVEROLanUnit{get; set;}
		Boolean StartZALVEROMobile{get; set;}
		Boolean StartHub{get; set;}
		Boolean StartSuperHub {get; set;}
		String RmsMods{get; set;}
		String InvMods{get; set;}
		String StateMods{get; set;}
		String XaMods{get; set;}
		String MpsMods{get; set;}
		String FmsMods{get; set;}
		String EmsMods{get; set;}
		String MailMods{get; set;}
		String MbDevMods{get; set;}
		String InvPath{get; set;}
		#endregion
		#region Interface Defined Methods
		#endregion
	}
}
