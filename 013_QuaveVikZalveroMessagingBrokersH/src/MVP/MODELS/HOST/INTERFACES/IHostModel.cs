/*
 * Contract for the host settings model, with no methods. Every property is a read-write string
 * except the IsLoggedIn flag.
 */
using System;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.HOST.INTERFACES
{
	public interface IHostModel
	{
		#region Interface Defined Properties
		String Tracing {get; set;}
		String AutoStart {get; set;}
		String InterfaceStatus {get; set;}
		String ClientType {get; set;}
		String ClientFormat {get; set;}
		String ClientVersion {get; set;}
		String StateProtocol{get; set;}
		String StateVersion{get; set;}
		String MpsPath {get; set;}
		String PersonnelID{get; set;}
		Boolean IsLoggedIn {get; set;}
		#endregion
		#region Interface Defined Methods
		#endregion
	}
}
