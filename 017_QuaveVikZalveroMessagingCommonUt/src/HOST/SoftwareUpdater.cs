using System;
using System.IO;
using System.Linq;


namespace QuaveVik.Zalvero.Messaging.Common.Utils.HOST
{
    /// <summary>
    /// SoftwareUpdater class watches for indications from the ZALVERO software that it is about to shutdown for an update/upgrade to the software.
    /// </summary>
    public class SoftwareUpdater
    {
        #region Constants
        private const string _zalveroDownFile = "ZalveroDown.flg";
        private const string _zalveroUpdateFile = "ZalveroUpdat.flg";
        private const string _zalveroShutFile = "ZalveroShut.flg";
        private const string _zalveroSQLStopFile = "ZalveroSqlDb.flg";
        private const string _zalveroFlagFile = "Zalvero*.flg";
        #endregion

        private FileSystemWatcher _zalveroWatcher;

        #region Delegates
        public delegate void SoftwareUpdateEventHandler(SoftwareUpdateAvailableEventArgs e);
        #endregion

        #region Events
        /// <summary>
        /// Event indicates the software is about to shutdown as a result of an ZALVERO Software Error or ZALVERO Software Update/Upgrade taking place.
        /// </summary>
        public event SoftwareUpdateEventHandler SoftwareUpdateAvailable;
        #endregion

        /// <summary>
        /// Method checks for and sets a file system watcher for the non-standard ZALVERO Shutdown flag files.
        /// </summary>
        public bool CheckForZalveroDown(string watcherPath, string filterFile)
        {
            // Returns true when a Down, Update or SqlDb flag file already exists, or when the
            // watcher cannot be created. watcherPath is joined to the file names with no
            // separator, so it must end with one, e.g. @"C:\Flags\".
            var retVal = false;
            if (File.Exists(watcherPath + _zalveroDownFile))
            {
                retVal = true;
            }
            if (File.Exists(watcherPath + _zalveroUpdateFile))
            {
                retVal = true;
            }
            if (File.Exists(watcherPath + _zalveroSQLStopFile))
            {
                retVal = true;
            }
            // The watcher is attached even when a flag file already exists. The Shut flag is
            // noticed only through the watcher, never by this startup check.
            try
            {
                var zalveroWatcher = new FileSystemWatcher
                {
                    Path = watcherPath,
                    Filter = filterFile,
                    EnableRaisingEvents = true
                };
                // Changed can fire more than once for one write, so subscribers may get repeated
                // events for the same flag.
                zalveroWatcher.Changed += FileWatcherOnChanged;
                zalveroWatcher.Created += FileWatcherOnCreated;
                zalveroWatcher.Renamed += FileWatcherOnRenamed;
                if (_zalveroWatcher != null)
                {
                    _zalveroWatcher.Dispose();
                }
                _zalveroWatcher = zalveroWatcher;
            }
            catch
            {
                retVal = true;
            }

            return retVal;
        }

        #region File System Watchers for immediate and non-standard ZALVERO shutdown
        private void FileWatcherOnChanged(object sender, FileSystemEventArgs e)
        {
            CheckWatchedFile(e.Name);
        }

        private void FileWatcherOnCreated(object sender, FileSystemEventArgs e)
        {
            CheckWatchedFile(e.Name);
        }

        private void FileWatcherOnRenamed(object sender, RenamedEventArgs e)
        {
            // e.Name holds the new name, so renaming any file to a flag name triggers the check.
            CheckWatchedFile(e.Name);
        }

        /// <summary>
        /// Names are trimmed and then matched ordinally and case-sensitively, so "zalverodown.flg"
        /// raises nothing. This runs on the watcher's thread-pool thread, and so do the
        /// subscribers.
        /// </summary>
        private void CheckWatchedFile(string watchedFileName)
        {
            bool doShutdown = false;
            switch (watchedFileName.Trim())
            {
                case _zalveroDownFile:
                    {
                        doShutdown = true;
                    }
                    break;
                case _zalveroShutFile:
                    {
                        doShutdown = true;
                    }
                    break;
                case _zalveroUpdateFile:
                    {
                        doShutdown = true;
                    }
                    break;
                case _zalveroSQLStopFile:
                    {
                        doShutdown = true;
                    }
                    break;
            }

            if (doShutdown)
            {
                if (SoftwareUpdateAvailable != null)
                {
                    SoftwareUpdateAvailableEventArgs e = new SoftwareUpdateAvailableEventArgs();
                    // Always true here, because the event is raised only when doShutdown is set.
                    e.IsSoftwareUpdate = doShutdown;
                    SoftwareUpdateAvailable(e);
                }
            }
        }
        #endregion

        #region EventArgs
        public class SoftwareUpdateAvailableEventArgs : EventArgs
        {
            public bool IsSoftwareUpdate { get; set; }
        }
        #endregion
    }
}
