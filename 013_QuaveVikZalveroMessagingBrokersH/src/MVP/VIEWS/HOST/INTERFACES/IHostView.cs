/*
 * Contract for the host view: six members of IHostModel with the same names and types, plus a
 * read-only IsDirty flag.
 */
using System;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.VIEWS.HOST.INTERFACES
{
	public interface IHostView
	{
		#region Properties
		String Tracing { get; set; }
		String AutoStart { get; set; }
		String InterfaceStatus { get; set; }
		String MpsPath { get; set; }
		String PersonnelID { get; set; }
		Boolean IsLoggedIn { get; set; }
		Boolean IsDirty { get; }
		#endregion
	}
}
