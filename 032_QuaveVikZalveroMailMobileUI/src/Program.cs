using System;
using System.Net;
using System.Windows.Forms;
using System.Threading;
using QuaveVik.Zalvero.Mail.MailBLClient;
using QuaveVik.Zalvero.Mail.MailBLClient.MobileBusiness.Interfaces;

namespace QuaveVik.Zalvero.Mail.MobileUI
{
	/// <summary>
	/// Main class that starts the application.
	/// </summary>
	static class Program
	{
		// Flag file used to tell the application that it is being shut down
		private const string _zalveroDownFile = "ZalveroDown.flg";
		// Flag file used to tell the application that the data has been updated
		private const string _zalveroUpdateFile = "ZalveroUpdat.flg";
		// Flag file that replaces _zalveroDownFile when the update is complete
		private const string _zalveroShutFile = "ZalveroShut.flg";
		// Used to clear the flag out directory of flag files left running
		private const string _zalveroFlagFile = "Zalvero*.flg";

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main(string[] argv)
		{
			// Catches failures before the message loop starts, such as a bad IP address or port
			// argument, and writes them to the event log; Main then returns.
			try
			{
				//
				// Add an Application.ThreadException event handlers so Windows based messages are handled by the
				// Application.ThreadException event.
				//
				Application.ThreadException += new ThreadExceptionEventHandler(OnThreadException);

				//
				// Add unhandled exception event handler to handle exceptions thrown in non UI threads.
				//
				AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(AppDomainUnhandledExceptionEvent);

				//
				// Check for single instance.
				//
				using (SingleInstanceHelper singleInstanceHelper = new SingleInstanceHelper())
				{
					if (!singleInstanceHelper.IsSingleInstance)
					{
						// We are already running
						Application.Exit();
						// A second copy quits with exit code -1 before it parses arguments or
						// opens a connection.
						Environment.Exit(-1);
					}
					else
					{
						Application.EnableVisualStyles();
						Application.SetCompatibleTextRenderingDefault(false);

						// These defaults apply when an argument is absent: any address, port 0,
						// "|" for both delimiters and an empty data path.
						IPAddress mailClientIP = IPAddress.Any;
						int mailClientPort = 0;
						string startOfMessageDelim = "|";
						string endOfMessageDelim = "|";
						string cmnData = string.Empty;

						// Each name is matched as a case-insensitive prefix, and the value is
						// everything after the colon. For example, "/mailclientport:2500" gives
						// port 2500. Unknown arguments are ignored, and a repeated one overrides
						// the earlier ones. IPAddress.Parse and int.Parse throw on bad values,
						// which ends start-up.
						foreach (string parameter in argv)
						{
							if (parameter.ToLower().StartsWith("/MailClientIP:".ToLower()))
							{
								mailClientIP = IPAddress.Parse(parameter.Substring("/MailClientIP:".Length));
							}
							else if (parameter.ToLower().StartsWith("/MailClientPort:".ToLower()))
							{
								mailClientPort = int.Parse(parameter.Substring("/MailClientPort:".Length));
							}
							else if (parameter.ToLower().StartsWith("/MsgStartDelim:".ToLower()))
							{
								startOfMessageDelim = parameter.Substring("/MsgStartDelim:".Length);
							}
							else if (parameter.ToLower().StartsWith("/MsgEndDelim:".ToLower()))
							{
								endOfMessageDelim = parameter.Substring("/MsgEndDelim:".Length);
							}
							else if (parameter.ToLower().StartsWith("/CmnData:".ToLower()))
							{
								cmnData = parameter.Substring("/CmnData:".Length);
							}
						}

						MailBLClientFactory clientFactory = new MailBLClientFactory();
						IMobileConnection connection = clientFactory.NewMobileConnection();
						connection.IPAddress = mailClientIP;
						connection.Port = mailClientPort;
						connection.StartOfMessage = startOfMessageDelim;
						connection.EndOfMessage = endOfMessageDelim;
						IMobileAddressBookBusiness addressBookBusiness = clientFactory.NewMobileAddressBookBusiness(connection);
						IMobileSecurityBusiness securityBusiness = clientFactory.NewMobileSecurityBusiness(connection);
						// The security business has to exist first because the mail business takes
						// the user's permissions, which are read only once, here at start-up.
						IMobileMailBusiness mailBusiness = clientFactory.NewMobileMailBusiness(connection, securityBusiness.GetUserPermissions());
						IMobileUIFactory mobileUIFactory = new MobileUIFactory(securityBusiness, mailBusiness, addressBookBusiness, cmnData);
						// Blocks until the main window closes.
						Application.Run(mobileUIFactory.NewMainWindow());
					}
				}
			}
			catch (Exception ex)
			{
				string tmpExceptMsg;

				tmpExceptMsg = string.Format(
						"Program.main ExceptionEvent: \r\n" +
						"\r\n" +
						"  Exception: {0}\r\n" +
						"\r\n" +
						"  Type: {1}\r\n" +
						"\r\n" +
						"  Location: {2}\r\n" +
						"\r\n" +
						"  Message: {3}",
						new object[]
						{
								ex.ToString(),
								ex.GetType().ToString(),
								ex.Source + "." + ex.TargetSite.DeclaringType.FullName,
								ex.ToString()
						});

				// Start-up errors are logged as warnings under the same source the global handlers
				// use.
				System.Diagnostics.EventLog.WriteEntry("QuaveVik.Zalvero.Mail.MobileUI", tmpExceptMsg, System.Diagnostics.EventLogEntryType.Warning);
			}
		}

		/// <summary>
		/// Catches an unhandled Windows Form application thread exception event.
		/// </summary>
		private static void OnThreadException(object sender, ThreadExceptionEventArgs t)
		{
			// With this handler attached, WinForms skips its default error dialog, so a UI-thread
			// exception is logged and the message loop keeps running.
			string tmpExceptMsg;

			tmpExceptMsg = string.Format(
					"Global OnThreadException: \r\n" +
					"\r\n" +
					"  Exception: {0}\r\n" +
					"\r\n" +
					"  Type: {1}\r\n" +
					"\r\n" +
					"  Location: {2}\r\n" +
					"\r\n" +
					"  Message: {3}",
					new object[]
					{
							t.ToString(),
							t.GetType().ToString(),
							t.Exception.Source + "." + t.Exception.TargetSite.DeclaringType.FullName,
							t.Exception.ToString()
					});

			System.Diagnostics.EventLog.WriteEntry("QuaveVik.Zalvero.Mail.MobileUI", tmpExceptMsg, System.Diagnostics.EventLogEntryType.Warning);
		}

		private static void AppDomainUnhandledExceptionEvent(object sender, UnhandledExceptionEventArgs args)
		{
			// Runs for exceptions raised on other threads. Logging here does not stop the process
			// from ending afterwards.
			Exception ex = (Exception)args.ExceptionObject;
			string tmpExceptMsg;

			tmpExceptMsg = string.Format(
					"Global AppDomainUnhandledExceptionEvent: \r\n" +
					"\r\n" +
					"  Exception: {0}\r\n" +
					"\r\n" +
					"  Type: {1}\r\n" +
					"\r\n" +
					"  Location: {2}\r\n" +
					"\r\n" +
					"  Message: {3}",
					new object[]
					{
							ex.ToString(),
							ex.GetType().ToString(),
							ex.Source + "." + ex.TargetSite.DeclaringType.FullName,
							ex.ToString()
					});

			System.Diagnostics.EventLog.WriteEntry("QuaveVik.Zalvero.Mail.MobileUI", tmpExceptMsg, System.Diagnostics.EventLogEntryType.Warning);
		}
	}
}
