/*
 * Contract for message server connection records. Save and delete take the whole model and report
 * success as a Boolean. LoadRecord finds a record by server ID, and GetMessageServerIDs returns a
 * list of string arrays.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.ZALVERO;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.SERVICES.ZALVERO.INTERFACES
{
	public interface IMsgServerConnectionSettingsService
	{
		Boolean SaveRecord(MsgServerConnectionSettingsModel model);	
		Boolean DeleteRecord(MsgServerConnectionSettingsModel model);
		MsgServerConnectionSettingsModel LoadRecordDefaults();
		MsgServerConnectionSettingsModel LoadRecord(String MsgSvrID);
		List<String[]> GetMessageServerIDs();
	}
}
