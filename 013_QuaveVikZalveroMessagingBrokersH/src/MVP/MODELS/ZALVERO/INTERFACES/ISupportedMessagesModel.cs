/*
 * Contract with the same members as ISupportedAgenciesModel: a WinForms ListView named Agencies
 * plus message server, module and system strings.
 */
using System;
using System.Windows.Forms;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.ZALVERO.INTERFACES
{
	public interface ISupportedMessagesModel
	{
		#region Interface Defined Properties
		ListView Agencies {get; set;}
		String MessageServerID { get; set; }
		String ModuleID { get; set; }
		String UseSystem { get; set; }
		#endregion
		#region Interface Defined Methods
		#endregion
	}
}
