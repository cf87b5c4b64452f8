/*
 * Contract for agency code records. SaveRecord returns an XAgencyCodeModel rather than a Boolean.
 * The two Refresh methods return CrossAgencyCodes dictionaries, typed like the AgencyCode and
 * OriginatingHubAgencyID members of IXAgencyCodeModel.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.ZALVERO;
using QuaveVik.Zalvero.Messaging.Common.DataAccess.COMMON;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.SERVICES.ZALVERO.INTERFACES
{
	public interface IAgencyCodeService
	{
		#region Interface Defined Properties
		#endregion
		#region Interface Defined Methods
		XAgencyCodeModel SaveRecord(XAgencyCodeModel agencyCodeModel);
		XAgencyCodeModel LoadRecord();
		SortedDictionary<String, CrossAgencyCodes> RefreshAgencyIDs();
		SortedDictionary<String, CrossAgencyCodes> RefreshHubIDs();
		#endregion
	}
}
