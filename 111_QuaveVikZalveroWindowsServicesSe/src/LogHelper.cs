/*
 * Writes one fixed-layout text record per message to a log file, and can also show the message in
 * a message box. LogMessage is the only public entry. It hands the text to LogMessageToFile, which
 * builds a record from the trace level, the time, blank filler columns, the assembly's product and
 * file version, and the host name, then appends it. Set LogFileName first, or the default bare
 * name is resolved against the working directory.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace QuaveVik.Zalvero.WindowsServices.ServiceManager.Updater
{
	/// <summary>
	/// Log Helper functions.
	/// </summary>
	public class LogHelper : IDisposable
	{
		#region Protected Fields

		/// <summary>
		/// Read once per instance from the executing assembly. It is null if the attribute is
		/// absent, and then Product throws when first used.
		/// </summary>
		private AssemblyProductAttribute _productAttribute = (AssemblyProductAttribute) Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyProductAttribute));

		private AssemblyFileVersionAttribute _fileVersionAttribute = (AssemblyFileVersionAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyFileVersionAttribute));

		private string _logFilename = "ZalveroSys.log";

		#endregion

		#region Public Functions

		/// <summary>
		/// Log message to the log file and possibly to the screen.
		/// </summary>
		public void LogMessage(TraceEventType traceType, string message, bool displayMessage)
		{
			// Because of the finally block, the message box is still shown when the file write
			// throws. The exception reaches the caller after the box is closed.
			try
			{
				this.LogMessageToFile(traceType, message);
			}
			finally
			{
				if (displayMessage)
				{
					MessageBoxIcon messageBoxIcon = MessageBoxIcon.None;

					// Every TraceEventType member is listed, so only an undefined value reaches
					// default and shows no icon.
					switch (traceType)
					{
						case TraceEventType.Critical:
						case TraceEventType.Error:
							messageBoxIcon = MessageBoxIcon.Error;
							break;
						case TraceEventType.Stop:
							messageBoxIcon = MessageBoxIcon.Stop;
							break;
						case TraceEventType.Information:
						case TraceEventType.Verbose:
						case TraceEventType.Start:
						case TraceEventType.Suspend:
						case TraceEventType.Resume:
						case TraceEventType.Transfer:
							messageBoxIcon = MessageBoxIcon.Information;
							break;
						case TraceEventType.Warning:
							messageBoxIcon = MessageBoxIcon.Warning;
							break;
						default:
							break;
					}

					MessageBox.Show(message, this.Product, MessageBoxButtons.OK, messageBoxIcon);
				}
			}
		}

		public string LogFileName
		{
			get { return _logFilename; }
			set { _logFilename = value; }
		}

		private string Product
		{
			get { return _productAttribute.Product; }
		}

		private string FileVersion
		{
			get { return _fileVersionAttribute.Version; }
		}

		#endregion

		#region Private Functions

		/// <summary>
		/// Log a Message to the log file.
		/// </summary>
		private void LogMessageToFile(TraceEventType messageType, string messageText)
		{
			string fieldDelimiter = "  ";
			string type = "";
			string date = DateTime.Now.ToString("MM/dd/yy");
			string time = DateTime.Now.ToString("HHmm");
			// These blank filler columns of 50, 8, 3 and 10 spaces keep the later columns at fixed
			// positions.
			string usercode = new string(' ', 50);
			string station = new string(' ', 8);
			string id = new string(' ', 3);
			string process_name = new string(' ', 10);
			// The message is padded with spaces or cut to exactly 150 characters, so "Done"
			// becomes "Done" plus 146 spaces. Product and version are cut to 20 and 10 characters
			// the same way. A null message throws here.
			string error_text = messageText.PadRight(150).Substring(0, 150);
			string product = this.Product.PadRight(20).Substring(0, 20);
			string version = this.FileVersion.PadRight(10).Substring(0, 10);
			string host = Dns.GetHostName();
			string data = "";

			// Suspend and Resume match no case, so their record starts with an empty type column.
			switch (messageType)
			{
				case TraceEventType.Critical:
					type = "RUN";
					break;
				case TraceEventType.Warning:
					type = "RUN";
					break;
				case TraceEventType.Error:
					type = "RUN";
					break;
				case TraceEventType.Transfer:
					type = "MSG";
					break;
				case TraceEventType.Start:
					type = "MSG";
					break;
				case TraceEventType.Stop:
					type = "MSG";
					break;
				case TraceEventType.Information:
					type = "MSG";
					break;
				case TraceEventType.Verbose:
					type = "MSG";
					break;

				default:
					break;
			}

			data = type + fieldDelimiter + "CMN" + fieldDelimiter + date + fieldDelimiter + time + fieldDelimiter + usercode + fieldDelimiter + station + fieldDelimiter + id + fieldDelimiter + process_name + fieldDelimiter + error_text + fieldDelimiter + product + fieldDelimiter + version + fieldDelimiter + host;

			try
			{
				// Append mode creates the file if it is missing. The writer is closed after each
				// line, so every call reopens the file.
				using (StreamWriter fileStream = new StreamWriter(LogFileName, true, Encoding.UTF8))
				{
					fileStream.WriteLine(data);
				}
			}
			catch
			{
				throw;
			}
		}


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
