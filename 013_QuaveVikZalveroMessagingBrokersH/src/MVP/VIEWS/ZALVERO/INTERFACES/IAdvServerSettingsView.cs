/*
 * Contract for the advanced server settings view. It has every member of IAdvServerSettingsModel
 * under the same name and type, plus IsDirty, so values can be copied property by property between
 * view and model.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Messaging.Common.DataAccess.COMMON;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.VIEWS.ZALVERO.INTERFACES
{
	public interface IAdvServerSettingsView
	{
		/// <summary>
		/// IsDirty has no setter, so only the view decides when its fields count as changed.
		/// </summary>
		Boolean IsDirty{get;}
		SortedDictionary<String, AdvancedMessageServerContainer> MessageServerID { get; set; }
		String MessageServerIDSelected { get; set; }
		SortedDictionary<String, String> EncryptionType { get; set; }
		SortedDictionary<String, String> MissedHeartbeat { get; set; }
		String PollInterval { get; set; }
		String TimetoRetry { get; set; }
		String CheckWinsockInt { get; set; }
		String ExpiredQueue { get; set; }
		String HeartbeatInterval { get; set; }
		String StartPortNum { get; set; }
		String EndPortNum { get; set; }

		String MissedHeartbeatSelected { get; set; }
		String EncryptionTypeSelected { get; set; }

		Boolean EchoHeartbeat { get; set; }
		Boolean LimitHubPortRange { get; set; }
		Boolean UseCompression { get; set; }
		Boolean UseEncryption { get; set; }
	}
}
