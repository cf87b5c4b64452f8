/*
 * Contract for the advanced message server settings model. Each choice list is a string-keyed
 * SortedDictionary paired with a ...Selected string that names the current choice. Intervals,
 * queue and port settings are held as strings, and on/off options as Booleans.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Messaging.Common.DataAccess.COMMON;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.ZALVERO.INTERFACES
{
	public interface IAdvServerSettingsModel
	{
		#region Interface Defined Properties
		/// <summary>
		/// Unlike the two other lookup dictionaries, values here are AdvancedMessageServerContainer
		/// objects rather than strings.
		/// </summary>
		SortedDictionary<String, AdvancedMessageServerContainer> MessageServerID { get; set; }
		String MessageServerIDSelected {get; set;}
		SortedDictionary<String, String> EncryptionType { get; set; }
		SortedDictionary<String, String> MissedHeartbeat { get; set; }
		String PollInterval {get; set;}
		String TimetoRetry{get; set;}
		String CheckWinsockInt{get; set;}
		String ExpiredQueue{get; set;}
		String HeartbeatInterval{get; set;}
		/// <summary>
		/// The port bounds are strings, so any numeric range check falls to the code that parses
		/// them.
		/// </summary>
		String StartPortNum{get; set;}
		String EndPortNum{get; set;}

		String MissedHeartbeatSelected {get; set;}
		String EncryptionTypeSelected {get; set;}

		Boolean EchoHeartbeat {get; set;}
		Boolean LimitHubPortRange {get; set;}
		Boolean UseCompression {get; set;}
		Boolean UseEncryption {get; set;}		
		#endregion
		#region  Interface Defined Methods
		#endregion
	}
}
