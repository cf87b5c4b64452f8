/*
 * Contract for an agency code record, shaped like IXARegionsModel except that AgencyCode and
 * OriginatingHubAgencyID both map to CrossAgencyCodes; it adds NWAgency beside Active.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Messaging.Common.DataAccess.COMMON;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.ZALVERO.INTERFACES
{
	public interface IXAgencyCodeModel
	{
		#region Interface Defined Properties
		String AgencyCodeSelected { get; set; }
		SortedDictionary<String, CrossAgencyCodes> AgencyCode { get; set; }
		String AgencyDescription { get; set; }
		String OriginatingHubAgencyIDSelected { get; set; }
		SortedDictionary<String, CrossAgencyCodes> OriginatingHubAgencyID { get; set; }
		Boolean NWAgency { get; set; }
		Boolean Active { get; set; }
       #endregion
		#region Interface Defined Methods
		#endregion
	}
}
