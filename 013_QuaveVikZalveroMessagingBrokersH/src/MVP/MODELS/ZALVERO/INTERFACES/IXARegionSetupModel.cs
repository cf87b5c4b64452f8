/*
 * Contract for the cross-agency region setup model. XARegionList maps each key to a list of
 * strings, while AgencyCode and RegionCode map to CrossAgencyCodes and CrossRegionCodes objects,
 * each with a ...Selected string. Booleans hold the active-only and this-hub-only options, agency
 * or region mode, and the add and delete flags.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Messaging.Common.DataAccess.COMMON;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.ZALVERO.INTERFACES
{
	public interface IXARegionSetupModel
	{
		#region Interface Defined Properties
		String XARegionSelected { get; set; }
		SortedDictionary<String, List<String>> XARegionList { get; set; }
		String AgencyCodeSelected { get; set; }
		SortedDictionary<String, CrossAgencyCodes> AgencyCode { get; set; }
		String RegionCodeSelected { get; set; }
		SortedDictionary<String, CrossRegionCodes> RegionCode { get; set; }
		Boolean ActiveOnly { get; set; }
		Boolean ThisHubServerOnly { get; set; }
		Boolean IsAgency { get; set; }
		Boolean IsRegion { get; set; }
		Boolean StateAdd{get;set;}
		Boolean StateDelete{get;set;}
		#endregion
		#region Interface Defined Methods
		#endregion
	}
}
