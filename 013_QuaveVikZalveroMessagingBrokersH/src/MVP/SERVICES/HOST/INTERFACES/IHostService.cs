/*
 * Contract for saving and loading host settings as the concrete HostModel. Saving reports success
 * as a Boolean, and loading takes a setting ID.
 */
using System;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.HOST;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.SERVICES.HOST.INTERFACES
{
	public interface IHostService
	{
		#region Interface Defined Properties
		#endregion
		#region Interface Defined Methods
		Boolean SaveRecord(HostModel hostModel);
		HostModel LoadRecord(String settingID);
		#endregion
	}
}
