/*
 * Reports whether a host directory holds flag files that mark the software as down, updating,
 * shutting or with its SQL database stopped. CheckForZalveroDown checks once for existing flags
 * and then installs a FileSystemWatcher whose Changed, Created and Renamed events all feed
 * CheckWatchedFile. CheckWatchedFile matches the file name against the flag names and raises
 * SoftwareUpdateAvailable when one matches. The _skipSqlCheck field carries the caller's choice to
 * ignore the SQL-stop flag into both paths.
 */
using System;
using System.IO;

namespace QuaveVik.Zalvero.State.Generic.CommonUtils.HOST
{
	public class SoftwareUpdater
	{
		public class SoftwareUpdateAvailableEventArgs : EventArgs
		{
			public bool IsSoftwareUpdate { get; set; }
		}
		public delegate void SoftwareUpdateEventHandler(SoftwareUpdateAvailableEventArgs e);
		public event SoftwareUpdateEventHandler SoftwareUpdateAvailable;

		private const string _zalveroDownFile = "imcdown.flg";
		private const string _zalveroUpdateFile = "imcupdat.flg";
		private const string _zalveroShutFile = "imcshut.flg";
		private const string _zalveroSQLStopFile = "imcsqldb.flg";
		private const string _zalveroFlagFile = "Zalvero*.flg";

		/// <summary>
		/// Stored by CheckForZalveroDown so that later watcher callbacks apply the same SQL-stop
		/// choice.
		/// </summary>
		private Boolean _skipSqlCheck;

		private FileSystemWatcher _fileWatcher;

		public Boolean CheckForZalveroDown(string watcherPath, string filterFile, Boolean SkipSqlCheck = false)
		{
			var isFlagSet = false;

			_skipSqlCheck = SkipSqlCheck;

			// Path and name are joined by plain concatenation, so watcherPath must end with a
			// directory separator. The shut flag is not checked here and is only seen through the
			// watcher.
			if (File.Exists(watcherPath + SoftwareUpdater._zalveroDownFile)) { isFlagSet = true; }
			if (File.Exists(watcherPath + SoftwareUpdater._zalveroUpdateFile)) { isFlagSet = true; }
			if (SkipSqlCheck == false && File.Exists(watcherPath + SoftwareUpdater._zalveroSQLStopFile)) { isFlagSet = true; }

			try
			{
				var fileWatcher = new FileSystemWatcher
					{
						Path = watcherPath,
						Filter = filterFile,
						EnableRaisingEvents = true
					};

				fileWatcher.Changed += FileWatcherOnChanged;
				fileWatcher.Created += FileWatcherOnCreated;
				fileWatcher.Renamed += FileWatcherOnRenamed;
				// The previous watcher is disposed only after its replacement is running, so
				// repeated calls keep one stored watcher.
				if (_fileWatcher != null)
				{
					_fileWatcher.Dispose();
				}
				_fileWatcher = fileWatcher;
			}
			catch
			{
				// A watcher that cannot be created, for example on a missing directory, is
				// reported as a set flag.
				isFlagSet = true;
			}

			return isFlagSet;
		}

		private void FileWatcherOnChanged(Object sender, FileSystemEventArgs e)
		{
			CheckWatchedFile(e.Name);
		}

		private void FileWatcherOnCreated(Object sender, FileSystemEventArgs e)
		{
			CheckWatchedFile(e.Name);
		}

		private void FileWatcherOnRenamed(Object sender, RenamedEventArgs e)
		{
			CheckWatchedFile(e.Name);
		}

		private void CheckWatchedFile(String watchedFileName)
		{
			var isFlagSet = false;

			// Names are trimmed and lowercased before matching, so "IMCDOWN.FLG " matches the
			// lowercase constants.
			switch (watchedFileName.Trim().ToLower())
			{
				case _zalveroDownFile:
					isFlagSet = true;
					break;
				case _zalveroShutFile:
					isFlagSet = true;
					break;
				case _zalveroUpdateFile:
					isFlagSet = true;
					break;
				case _zalveroSQLStopFile:
					if(_skipSqlCheck == false)
					{
						isFlagSet = true;
					}
					break;
			}

			// Handlers run on the watcher's event thread, and IsSoftwareUpdate is always true when
			// the event is raised.
			if (isFlagSet == true && SoftwareUpdateAvailable != null)
			{
				var updateArgs = new SoftwareUpdateAvailableEventArgs();
				updateArgs.IsSoftwareUpdate = isFlagSet;
				SoftwareUpdateAvailable(updateArgs);
			}
		}
	}
}
