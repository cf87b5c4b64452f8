/*
 * Contract pairing a message server list and a hub designation list, both lists of string arrays,
 * each with its chosen string.
 */
using System;
using System.Collections.Generic;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.ZALVERO.INTERFACES
{
	public interface IXAgencyHubIDModel
	{
		#region Interface Defined Properties
		String MessageServerIDSelected { get; set; }
		List<String[]> MessageServerID { get; set; }
		String HubDesignation { get; set; }
		List<String[]> HubDesignations { get; set; }
		#endregion
		#region Interface Defined Methods
		#endregion
	}
}
