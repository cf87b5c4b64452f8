using System.IO;

namespace QuaveVik.Zalvero.Import.NorbeTec.Plugin
{
	/// <summary>
	/// Progress log of the import steps, appended to the log file last named.
	/// </summary>
	public static class Troubleshoot
	{
		private static string _logFile;

		/// <summary>
		/// Names the log file and appends the text to it.
		/// </summary>
		public static void LogProgress(string logFile, string s)
		{
			_logFile = logFile;
			LogProgress(s);
		}

		/// <summary>
		/// Appends the text as given (callers end their lines with "\n"); nothing before a log file is named.
		/// </summary>
		public static void LogProgress(string s)
		{
			if (!string.IsNullOrEmpty(_logFile))
			{
				File.AppendAllText(_logFile, s);
			}
		}
	}
}
