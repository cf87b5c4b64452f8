/*
 * Entry point that reads the service name and source folder from the command line and refuses to
 * run while another copy is running. It then hands the work to ServiceUpdater. Its log events and
 * any exception are written to a log file without a message box.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace QuaveVik.Zalvero.WindowsServices.ServiceManager.Updater
{
	/// <summary>
	/// Boot-strapper for ServiceUpdater application.
	/// </summary>
	internal static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			try
			{
				if (!IsRunning())
				{
					string serviceName = string.Empty;
					string sourcePath = string.Empty;

					if (args.Length > 0)
					{
						foreach (string argument in args)
						{
							// Only the first two characters choose the option, so "-sMySvc" sets
							// the name to "MySvc". An argument shorter than two characters throws
							// here and is logged like any other error.
							switch (argument.ToLower().Substring(0, 2))
							{
								case "-s":
									{
										serviceName = argument.Substring(2);
										break;
									}
								case "-p":
									{
										sourcePath = argument.Substring(2);
										break;
									}

								default:
									throw new ArgumentException();
							}
						}
					}
					else
					{
						throw new ArgumentNullException();
					}

					using (ServiceUpdater serviceUpdater = new ServiceUpdater())
					{
						serviceUpdater.LogMessage += LogMessage;
						serviceUpdater.UpdateService(serviceName, sourcePath);
					}
				}
				else
				{
					throw new Exception("Instance of this application is already running.");
				}

			}
			catch (Exception exp)
			{
				LogMessage(TraceEventType.Error, exp.ToString());
			}
		}

		private static void LogMessage(TraceEventType eventType, string messageText)
		{
			string dir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
			using (LogHelper log = new LogHelper())
			{
				// The path is resolved from the executable's folder, not from the working
				// directory.
				log.LogFileName = Path.GetFullPath(Path.Combine(dir, @"..\..\CMNDATA\ZalveroSys.log"));
				log.LogMessage(eventType, messageText, false);
			}
		}

		private static bool IsRunning()
		{
			// The current process is itself counted, so more than one process with this
			// executable's name means another copy is running.
			if (Process.GetProcessesByName(Path.GetFileNameWithoutExtension(Process.GetCurrentProcess().MainModule.ModuleName.ToString())).Length > 1)
			{
				return true;
			}
			return false;
		}
	}
}
