/*
 * Wraps a single FileSystemWatcher and raises its created, deleted and renamed notifications again
 * as its own events, for .NET callers and for COM clients listening through IMonitorEvents. Path,
 * Filter and EnableEvents are stored locally and passed on to the watcher as they are set.
 * StartMonitor attaches the three watcher handlers and StopMonitor detaches them. The watcher
 * raises nothing until EnableEvents is true, so both steps are needed. Each handler builds the
 * matching args object, converts the change type with GetChangeType, and raises the event with a
 * null sender.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;

namespace QuaveVik.Zalvero.FileWatcher
{
    /// <summary>
    /// The ProgId and Guid let COM clients create this class by name or by class ID.
    /// ComSourceInterfaces exposes the three events as COM connection-point events.
    /// </summary>
    [ProgId("QuaveVik.Zalvero.FileWatcher.Monitor")]
    [Guid("FE9E959D-CECF-4859-B3AB-F22D40D6C90E")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    [ComSourceInterfaces(typeof(IMonitorEvents))]
    public class Monitor : IMonitor
    {
        #region Private Members
        /// <summary>
        /// The only watcher; it is assigned in the constructor and no code here reassigns it.
        /// </summary>
        private FileSystemWatcher localFileSystemWatcher;
        private string filter; 
        private bool enableEvents;
        private string path;
        #endregion

        #region Constructors

        public Monitor()
        {
            this.localFileSystemWatcher = new FileSystemWatcher();
        }
        #endregion

        #region Properties

        [ComVisible(true)]
        public string Filter
        {
            get { return filter; }
            // A null or empty value is stored and returned by the getter but is not passed on, so
            // the watcher keeps its previous filter.
            set
            {
                filter = value;
                if (!string.IsNullOrEmpty(filter) && localFileSystemWatcher != null)
                {
                    localFileSystemWatcher.Filter = filter;
                }
            }
        }

        [ComVisible(true)]
        public bool EnableEvents
        {
            get
            {
                return enableEvents;
            }
            // Always passed on to the watcher. While false, no events arrive even after
            // StartMonitor.
            set
            {
                enableEvents = value;

                if (localFileSystemWatcher != null)
                {
                    localFileSystemWatcher.EnableRaisingEvents = enableEvents;
                }
            }
        }

        [ComVisible(true)]
        public string Path
        {
            get
            {
                return path;
            }
            // Null or empty is stored but not passed on, leaving the watcher's previous path.
            // FileSystemWatcher throws on a directory that does not exist, and that exception
            // reaches the caller.
            set
            {
                path = value;

                if (!string.IsNullOrEmpty(Path) && localFileSystemWatcher != null)
                {
                    localFileSystemWatcher.Path = path;
                }
            }
        }


        #endregion

        #region Public Methods
        /// <summary>
        /// Returns true whenever the watcher exists, which is always after construction. Each call
        /// attaches another set of handlers, so two calls without StopMonitor deliver every event
        /// twice.
        /// </summary>
        [ComVisible(true)]
        public bool StartMonitor()
        {
            bool result = false;

            if (localFileSystemWatcher != null)
            {
                SetUpWatcherEvents();
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Detaches the handlers and returns true. EnableEvents is left unchanged, so the watcher
        /// keeps running but its notifications reach no event.
        /// </summary>
        [ComVisible(true)]
        public bool StopMonitor()
        {

            bool result = false;
            if (localFileSystemWatcher != null)
            {
                TearDownWatcherEvents();
                result = true;
            }

            return result;
        }
        #endregion

        #region Events

        public event FileRenamedEventHandler FileRenamed;
        public event FileCreatedEventHandler FileCreated;
        public event FileDeletedEventHandler FileDeleted;
        #endregion

        #region Event Methods

        private void SetUpWatcherEvents()
        {
            if (localFileSystemWatcher != null)
            {
                localFileSystemWatcher.Renamed += new RenamedEventHandler(localFileSystemWatcher_Renamed);
                localFileSystemWatcher.Deleted += new FileSystemEventHandler(localFileSystemWatcher_Deleted);
                localFileSystemWatcher.Created += new FileSystemEventHandler(localFileSystemWatcher_Created);
            }
        }

        /// <summary>
        /// Each removal uses a new delegate, which still matches the attached one because delegates
        /// compare by target and method. Removing a handler that was never added does nothing. Each
        /// removal has its own try block, so a failure in one does not stop the others.
        /// </summary>
        private void TearDownWatcherEvents()
        {
            if (localFileSystemWatcher != null)
            {
                try
                {
                    localFileSystemWatcher.Renamed -= new RenamedEventHandler(localFileSystemWatcher_Renamed);
                }
                catch
                { }
                try
                {
                    localFileSystemWatcher.Deleted -= new FileSystemEventHandler(localFileSystemWatcher_Deleted);
                }
                catch
                { }
                try
                {
                    localFileSystemWatcher.Created -= new FileSystemEventHandler(localFileSystemWatcher_Created);
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Builds the args only when the event has subscribers. It copies both the new and the old
        /// name and path, and passes null as the sender instead of this Monitor or the watcher.
        /// </summary>
        protected void localFileSystemWatcher_Renamed(object sender, RenamedEventArgs e)
        {
            if (FileRenamed != null)
            {
                FileRenamedEventArgs renamedEventArgs = new FileRenamedEventArgs();
                renamedEventArgs.IsRenamed = true;
                renamedEventArgs.Name = e.Name;
                renamedEventArgs.ChangeType = GetChangeType(e.ChangeType);
                renamedEventArgs.FullPath = e.FullPath;
                renamedEventArgs.OldName = e.OldName;
                renamedEventArgs.OldFullPath = e.OldFullPath;

                this.FileRenamed(null, renamedEventArgs);
            }
        }

        /// <summary>
        /// For a deletion, e.ChangeType is Deleted, so GetChangeType returns the text "Deleted".
        /// </summary>
        protected void localFileSystemWatcher_Deleted(object sender, FileSystemEventArgs e)
        {
            if (FileDeleted != null)
            {
                FileDeletedEventArgs deletedEventArgs = new FileDeletedEventArgs();
                deletedEventArgs.IsDeleted = true;
                deletedEventArgs.Name = e.Name;
                deletedEventArgs.ChangeType = GetChangeType(e.ChangeType);
                deletedEventArgs.FullPath = e.FullPath;

                this.FileDeleted(null, deletedEventArgs);
            }
        }

        /// <summary>
        /// Created notifications map the same way: ChangeType becomes "Created", and Name holds the
        /// path relative to the watched directory.
        /// </summary>
        protected void localFileSystemWatcher_Created(object sender, FileSystemEventArgs e)
        {
            if (FileCreated != null)
            {
                FileCreatedEventArgs createdEventArgs = new FileCreatedEventArgs();
                createdEventArgs.IsCreated = true;
                createdEventArgs.Name = e.Name;
                createdEventArgs.ChangeType = GetChangeType(e.ChangeType);
                createdEventArgs.FullPath = e.FullPath;

                this.FileCreated(null, createdEventArgs);
            }
        }

        /// <summary>
        /// Converts WatcherChangeTypes to string, covering only the items of interest for this application.
        /// </summary>
        /// <param name="e">the default watcher change types</param>
        /// <returns>the name of the change type, or an empty string for other values</returns>
        private string GetChangeType(WatcherChangeTypes e)
        {
            string result = string.Empty;

            // A value matches a case only if it equals one enum member exactly. A combined value
            // such as Created|Deleted (3) matches no case and yields the empty string.
            switch (e)
            {
                case WatcherChangeTypes.Changed:
                    result = WatcherChangeTypes.Changed.ToString();
                    break;
                case WatcherChangeTypes.Created:
                    result = WatcherChangeTypes.Created.ToString();
                    break;
                case WatcherChangeTypes.Deleted:
                    result = WatcherChangeTypes.Deleted.ToString();
                    break;
                case WatcherChangeTypes.Renamed:
                    result = WatcherChangeTypes.Renamed.ToString();
                    break;
                case WatcherChangeTypes.All:
                    result = WatcherChangeTypes.All.ToString();
                    break;
            }

            return result;
        }

        #endregion
    }
}
