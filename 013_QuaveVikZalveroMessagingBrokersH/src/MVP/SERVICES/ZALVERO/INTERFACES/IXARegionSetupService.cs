/*
 * Contract for region setup records. LoadRecord has a parameterless overload and one taking two
 * Boolean options. The agency and region loaders return dictionaries typed like the AgencyCode and
 * RegionCode members of IXARegionSetupModel.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.ZALVERO;
using QuaveVik.Zalvero.Messaging.Common.DataAccess.COMMON;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.SERVICES.ZALVERO.INTERFACES
{
	public interface IXARegionSetupService
	{
		#region Interface Defined Properties
		#endregion
		#region Interface Defined Methods
		Boolean SaveRecord(XAgencyRegionSetupModel regionSetupModel);
		XAgencyRegionSetupModel LoadRecord();
		XAgencyRegionSetupModel LoadRecord(Boolean activeOnly, Boolean thisregionHubOnly);
		SortedDictionary<String, CrossAgencyCodes> LoadAgencyIDs();
		SortedDictionary<String, CrossRegionCodes> LoadRegionCodes();
		#endregion
	}
}
