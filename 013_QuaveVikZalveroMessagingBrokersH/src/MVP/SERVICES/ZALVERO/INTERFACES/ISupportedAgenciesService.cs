/*
 * Contract for saving the supported-agencies model with a Boolean result, and for loading it by
 * three string identifiers: setting, module and system.
 */
using System;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.ZALVERO;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.SERVICES.ZALVERO.INTERFACES
{
	public interface ISupportedAgenciesService
	{
		#region Interface Defined Properties
		#endregion
		#region Interface Defined Methods
		Boolean SaveRecord(SupportedAgenciesModel supportedAgenciesModel);
		SupportedAgenciesModel LoadRecord(String settingID, String moduleID, String useSystem);
		#endregion
	}
}
