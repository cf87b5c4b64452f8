/*
 * Contract with one method returning message IDs as a List<String>, the same type as the model's
 * MsgServerID.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.ZALVERO;
using QuaveVik.Zalvero.Messaging.Common.DataAccess.COMMON;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.SERVICES.ZALVERO.INTERFACES
{
	public interface IOtherServersConnectionService
	{
		List<String> LoadMessageIDList();
	}
}
