/*
 * Contract for the supported-agencies model, which holds a WinForms ListView directly, plus
 * message server, module and system strings.
 */
using System;
using System.Windows.Forms;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.ZALVERO.INTERFACES
{
	public interface ISupportedAgenciesModel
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
