/*
 * Contract for a region code record: region codes with the chosen one, a description, an
 * originating hub agency picked from a CrossAgencyCodes dictionary, and an Active flag.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Messaging.Common.DataAccess.COMMON;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.ZALVERO.INTERFACES
{
	public interface IXARegionsModel
	{
		#region Interface Defined Properties
		String RegionCodeSelected { get; set; }
		SortedDictionary<String, CrossRegionCodes> RegionCode { get; set; }
		String RegionDescription { get; set; }
		String OriginatingHubAgencyIDSelected { get; set; }
		SortedDictionary<String, CrossAgencyCodes> OriginatingHubAgencyID { get; set; }
		Boolean Active { get; set; }
		#endregion
		#region Interface Defined Methods
		#endregion
	}
}
