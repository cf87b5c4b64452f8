/*
 * Contract identical to IOtherServersConnectionService: a single loader returning message IDs as a
 * List<String>.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.ZALVERO;
using QuaveVik.Zalvero.Messaging.Common.DataAccess.COMMON;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.SERVICES.ZALVERO.INTERFACES
{
	public interface ISwitchConnectionService
	{
        List<String> LoadMessageIDList();
	}
}
