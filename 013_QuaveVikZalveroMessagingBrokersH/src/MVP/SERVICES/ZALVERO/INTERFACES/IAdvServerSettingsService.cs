/*
 * Contract for advanced server settings: a Boolean save, one loader for defaults and one for the
 * stored record, and GetMessageServerIDs, whose return type matches the model's MessageServerID
 * dictionary.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.ZALVERO;
using QuaveVik.Zalvero.Messaging.Common.DataAccess.COMMON;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.SERVICES.ZALVERO.INTERFACES
{
	public interface IAdvServerSettingsService
	{
		Boolean SaveRecord(AdvServerSettingsModel model);
		AdvServerSettingsModel LoadRecordDefaults();
		AdvServerSettingsModel LoadRecord();
		SortedDictionary<String, AdvancedMessageServerContainer> GetMessageServerIDs();
	}
}
