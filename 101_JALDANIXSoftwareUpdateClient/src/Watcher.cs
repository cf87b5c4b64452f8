using System;
using System.IO;
using System.Security.Permissions;
using System.Windows.Forms;

namespace JALDANIX.SoftwareUpdate.Client
{
	public class Watcher
	{
		private static FileSystemWatcher _watcher;

		public Watcher(string sFilePath)
		{
			// Watching is held by Run; this instance keeps no state.
			Run(sFilePath);
		}

		//##SUMMARY This method will check for the existance of a given file (used to ensure
		//##SUMMARY there are no more than 1 instances of the Launcher open). Once the file is
		//##SUMMARY moved (the other instance of the launcher is closed) the current instance
		//##SUMMARY will perform a normal shutdown procedure.
		[PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
		public static void Run(string sFilePath)
		{
			//--- the file watcher
			FileSystemWatcher watcher = new FileSystemWatcher();
			try
			{
				// A path with no folder part throws here; the error is shown and nothing is
				// watched.
				watcher.Path = Path.GetDirectoryName(sFilePath);
				watcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.DirectoryName | NotifyFilters.LastWrite | NotifyFilters.LastAccess;
				// Limits events to the marker file's own name.
				watcher.Filter = Path.GetFileName(sFilePath);
				watcher.Changed += new FileSystemEventHandler(OnChanged);
				watcher.Created += new FileSystemEventHandler(OnChanged);
				watcher.Deleted += new FileSystemEventHandler(OnChanged);
				watcher.Renamed += new RenamedEventHandler(OnRenamed);
				watcher.EnableRaisingEvents = true;
				_watcher = watcher;
			}
			catch (Exception Ex) { MessageBox.Show("Error (FileWatcher.Run): " + Environment.NewLine + Ex.ToString()); }
		}

		//##SUMMARY Called when an event is raised that the watched file/directory has been changed.
		private static void OnChanged(object source, FileSystemEventArgs e)
		{
			// Raised on a worker thread. While the launcher is busy only the flag is set, so
			// shutdown waits for the current work.
			if (ClientSession.LauncherIsProcessing == false)
				GlobFunc.LauncherShutDown();
			else
				ClientSession.ShutDownLauncher = true;
		}

		//##SUMMARY Called when an event is raised that the watched file/directory has been renamed.
		private static void OnRenamed(object source, RenamedEventArgs e)
		{
			if (ClientSession.LauncherIsProcessing == false)
				GlobFunc.LauncherShutDown();
			else
				ClientSession.ShutDownLauncher = true;
		}
	}
}
