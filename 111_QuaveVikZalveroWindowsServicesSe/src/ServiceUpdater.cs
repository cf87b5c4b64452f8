/*
 * Updates an installed Windows service in place. It finds the service's executable folder from the
 * registry, stops the service, runs a helper executable and waits for it, copies every file from a
 * source folder over the installed ones, then starts the service again. Progress and errors are
 * reported only through the LogMessage event, so a handler must be attached before UpdateService
 * is called.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.ServiceProcess;
using System.Threading;
using Microsoft.Win32;

namespace QuaveVik.Zalvero.WindowsServices.ServiceManager.Updater
{
	/// <summary>
	/// Service Updater utility.
	/// </summary>
	public class ServiceUpdater : IDisposable
	{

		#region Public Functions

		/// <summary>
		/// Stop the Service, update the files from the sourcePath to the target installation folder, and then Start the Service.
		/// </summary>
		/// <param name="serviceName"></param>
		/// <param name="sourcePath"></param>
		public void UpdateService(string serviceName, string sourcePath)
		{
			string applPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
			string servicePath = GetServicePath(serviceName);
			string destPath = string.IsNullOrEmpty(servicePath) ? string.Empty : Path.GetDirectoryName(servicePath);

			// This is thrown before the try block, so a missing registry entry reaches the caller
			// instead of the LogMessage event.
			if (string.IsNullOrEmpty(destPath))
			{
				throw new Exception("Could not locate installation folder of '" + serviceName + "'.");
			}

			try
			{
				// A relative source path is taken from this executable's folder. An absolute one
				// replaces it, since Path.Combine returns the second argument when it is rooted.
				sourcePath = Path.GetFullPath(Path.Combine(applPath, sourcePath));

				LogMessage(TraceEventType.Information, @"Stopping the " + serviceName);

				// If the service could not be stopped, nothing is copied and no further message is
				// logged.
				if (StopService(serviceName))
				{
					LogMessage(TraceEventType.Information, "Running NETSignon.exe to update local system files.");

					ProcessStartInfo psi = new ProcessStartInfo
					{
						FileName = Path.GetFullPath(Path.Combine(applPath, @"..\..\NETSignon.exe")),
						Arguments = "*" + Path.GetFullPath(Path.Combine(applPath, @"..\..\..\RMS\"))
					};

					// This blocks until the helper exits, so copying starts only after it has
					// finished.
					Process.Start(psi).WaitForExit();
					LogMessage(TraceEventType.Information, @"Updating the " + serviceName + " system files.");

					//Copy the new files from the source to the target.
					foreach (string sFilename in Directory.GetFiles(sourcePath))
					{
						// Only top-level files are copied, overwriting any with the same name;
						// subfolders are skipped.
						File.Copy(sFilename, Path.Combine(destPath, Path.GetFileName(sFilename)), true);
					}

					LogMessage(TraceEventType.Information, @"" + serviceName + " has been updated.  Starting the " + serviceName);

					//Start the Service
					StartService(serviceName);
				}
			}
			catch (Exception exp)
			{
				LogMessage(TraceEventType.Error, exp.ToString());
			}


		}
		#endregion

		#region Private Functions
		private string GetServicePath(string serviceName)
		{
			string REGKEY_SERVICES = @"System\CurrentControlSet\Services\" + serviceName;
			string returnPath = string.Empty;

			RegistryKey servicesKey = Registry.LocalMachine.OpenSubKey(REGKEY_SERVICES);

			if (servicesKey != null)
			{
				string imagePath = (string)servicesKey.GetValue("ImagePath");

				if (!string.IsNullOrEmpty(imagePath))
				{
					// Quotes become spaces and are trimmed, so a quoted C:\Svc\svc.exe becomes
					// C:\Svc\svc.exe. The result stays empty when the key or the value is absent.
					imagePath = imagePath.Replace('"', ' ').Trim();
					returnPath = imagePath;
				}
			}

			return returnPath;
		}

		private bool StartService(string serviceName)
		{
			bool result = false;

			using (ServiceController sc = new ServiceController(serviceName))
			{
				// Only Running and Stopped are handled. A pending or paused service returns false
				// without any action.
				switch (sc.Status)
				{
					case ServiceControllerStatus.Running:
						result = true;
						break;
					case ServiceControllerStatus.Stopped:
						sc.Start();

						// Timeout after 100 seconds
						int timeout = 0;
						while (sc.Status != ServiceControllerStatus.Running)
						{
							Thread.Sleep(100);
							sc.Refresh();
							timeout++;

							// Each pass sleeps 100 ms, so the throw comes after 1001 passes, a
							// little over 100 seconds.
							if (timeout > 1000)
							{
								throw new System.TimeoutException(string.Format("Could not start service {0}", serviceName));
							}
						}

						result = sc.Status == ServiceControllerStatus.Running;
						break;
				}
			}

			return result;
		}

		private bool StopService(string serviceName)
		{
			bool result = false;

			using (ServiceController sc = new ServiceController(serviceName))
			{
				// A stopped service counts as success. A running service that cannot stop returns
				// false, which makes UpdateService skip the update.
				if (sc.Status == ServiceControllerStatus.Stopped)
				{ 
					result = true;
				}
				else if (sc.CanStop)
				{
					sc.Stop();

					// Timeout after 100 seconds
					int timeout = 0;
					while (sc.Status != ServiceControllerStatus.Stopped)
					{
						Thread.Sleep(100);
						sc.Refresh();
						timeout++;

						// Same limit as in StartService: 1001 passes of 100 ms each before the
						// throw.
						if (timeout > 1000)
						{
							throw new System.TimeoutException(string.Format("Could not stop service {0}", serviceName));
						}
					}

					result = sc.Status == ServiceControllerStatus.Stopped;
				}
			}

			return result;
		}
		#endregion

		#region Logging related Functions
		/// <summary>
		/// The log Handler Definition
		/// </summary>
		/// <param name="eventType"></param>
		/// <param name="messageText"></param>
		public delegate void LogMessageEventHandler(TraceEventType eventType, string messageText);
		/// <summary>
		/// Occurs when Log events are raised.
		/// </summary>
		public event LogMessageEventHandler LogMessage;
		#endregion

		#region Dispose

		private bool _disposed = false;

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Only marks the instance disposed; no field here holds anything to release.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				_disposed = true;
			}
		}
		#endregion
	}
}
