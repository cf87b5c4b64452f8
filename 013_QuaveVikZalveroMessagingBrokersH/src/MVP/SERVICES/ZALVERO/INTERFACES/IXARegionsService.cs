/*
 * Contract for region code records. SaveRecord returns an XARegionsModel rather than a Boolean.
 * The Refresh methods return dictionaries typed like the RegionCode and OriginatingHubAgencyID
 * members of IXARegionsModel.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.ZALVERO;
using QuaveVik.Zalvero.Messaging.Common.DataAccess.COMMON;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.SERVICES.ZALVERO.INTERFACES
{
	public interface IXARegionsService
	{
		#region Interface Defined Properties
		#endregion
		#region Interface Defined Methods
		XARegionsModel SaveRecord(XARegionsModel regionCodeModel);
		XARegionsModel LoadRecord();
		SortedDictionary<String, CrossRegionCodes> RefreshRegionCodes();
		SortedDictionary<String, CrossAgencyCodes> RefreshHubIDs();
		#endregion
	}
}
