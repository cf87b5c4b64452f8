using System.Collections;
using System.Windows;

namespace Zalvero.Mvvm.Calendar.ClientII
{
	/// <summary>
	/// The calendar's start: collects the key=value arguments that ZALVERO passes into
	/// CommandLineArgs, then opens MainWindowView, which checks them and builds its view model.
	/// </summary>
	public partial class App : Application
	{
		public static Hashtable CommandLineArgs = new Hashtable();

		protected override void OnStartup(StartupEventArgs e)
		{
			foreach (string s in e.Args)
			{
				// As the paging client: arguments without '=' are ignored, the key ends at the first '='.
				if (s.IndexOf("=") < 0) continue;
				CommandLineArgs[s.Substring(0, s.IndexOf("="))] = s.Substring(s.IndexOf("=") + 1);
			}
			base.OnStartup(e);
			new Views.MainWindowView().Show();
		}
	}
}
