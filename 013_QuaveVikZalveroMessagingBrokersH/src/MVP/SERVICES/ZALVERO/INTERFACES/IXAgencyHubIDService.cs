/*
 * Contract for hub ID records keyed by message server ID, with one loader for stored values and
 * one for defaults. SaveRecord returns the model, and GetMsgSvrHubIDList returns a list of string
 * arrays.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.ZALVERO;


namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.SERVICES.ZALVERO.INTERFACES
{
	public interface IXAgencyHubIDService
	{
		#region Interface Defined Properties
		#endregion
		#region Interface Defined Methods
		XAgencyHubIDModel SaveRecord(XAgencyHubIDModel hubIDModel);
		XAgencyHubIDModel LoadRecord(String msgSvrID);
		XAgencyHubIDModel LoadRecordDefaults(String msgSvrID);
		List<String[]> GetMsgSvrHubIDList();
		#endregion
	}
}
