/*
 * Watches one folder for file-name changes and passes each created, changed, renamed or deleted
 * entry on to subscribers as path strings. Setting the private watcher property wires the five
 * FileSystemWatcher events to private relays, which forward to this class's own events. A caller
 * sets FolderToMonitor and optionally IncludeSubfolders, then calls StartWatch, and StopWatch
 * turns raising off again. Start and stop failures, and errors the watcher reports, arrive through
 * FileWatcherError instead of as exceptions.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;

namespace TraCS_Data_Share.ZALVEROFileWatcher
{
    /// <summary>
    /// Wraps one FileSystemWatcher and re-raises its events as plain path strings. Failures from
    /// starting or stopping, and watcher errors, all go out through FileWatcherError with
    /// "ZALVERO_FileWatcher" as the sender.
    /// </summary>
    public class ZALVERO_FileWatcher
    {

        public event FileCreatedEventHandler FileCreated;
        public event  FileDeletedEventHandler FileDeleted;
        public event FileChangedEventHandler FileChanged;
        public event FileRenamedEventHandler FileRenamed;
        public event FileWatcherErrorEventHandler FileWatcherError;

        public delegate void FileCreatedEventHandler(string FullPath);
        public delegate void FileDeletedEventHandler(string FilePath);
        public delegate void FileChangedEventHandler(string FullPath);
        public delegate void FileRenamedEventHandler(string oldFileName, string newFileName);
        public delegate void FileWatcherErrorEventHandler(string sender, string ErrorMessage);
        /// <summary>
        /// The setter detaches the relays from the old watcher before the swap and attaches them to
        /// the new one, so a replaced watcher stops feeding this object and the new one is never
        /// wired twice. Removal works with freshly created delegates because delegates for the same
        /// method on the same instance compare equal.
        /// </summary>
        private FileSystemWatcher _fsWatcher
        {
            get { return __fsWatcher; }

            // Synchronized locks on the instance, so two concurrent assignments cannot interleave
            // their detach and attach steps.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                FileSystemEventHandler ___fsWatcher_Created = new FileSystemEventHandler(_fsWatcher_Created);
                FileSystemEventHandler ___fsWatcher_Changed = new FileSystemEventHandler(_fsWatcher_Changed);
                RenamedEventHandler ___fsWatcher_Renamed = new RenamedEventHandler(_fsWatcher_Renamed);
                FileSystemEventHandler ___fsWatcher_Deleted = new FileSystemEventHandler(_fsWatcher_Deleted);
                ErrorEventHandler ___fsWatcher_Error = new ErrorEventHandler(_fsWatcher_Error);
                if (__fsWatcher != null)
                {
                    __fsWatcher.Created -= ___fsWatcher_Created;
                    __fsWatcher.Changed -= ___fsWatcher_Changed;
                    __fsWatcher.Renamed -= ___fsWatcher_Renamed;
                    __fsWatcher.Deleted -= ___fsWatcher_Deleted;
                    __fsWatcher.Error -= ___fsWatcher_Error;
                }

                __fsWatcher = value;
                if (__fsWatcher != null)
                {
                    __fsWatcher.Created += ___fsWatcher_Created;
                    __fsWatcher.Changed += ___fsWatcher_Changed;
                    __fsWatcher.Renamed += ___fsWatcher_Renamed;
                    __fsWatcher.Deleted += ___fsWatcher_Deleted;
                    __fsWatcher.Error += ___fsWatcher_Error;
                }
            }
        }
        /// <summary>
        /// Backing field; assign through _fsWatcher instead, so the event wiring stays in step with
        /// the watcher held.
        /// </summary>
        private FileSystemWatcher __fsWatcher;

        public ZALVERO_FileWatcher()
        {
            _fsWatcher = new FileSystemWatcher();
            // Only file names are in the notify filter, so content, size and attribute changes are
            // outside what is watched.
            _fsWatcher.NotifyFilter = NotifyFilters.FileName;
        }


        /// <summary>
        /// Returns the watcher's Path as stored, which includes the trailing backslash the setter
        /// adds.
        /// </summary>
        public string FolderToMonitor
        {
            get
            {
                string _FilterToMonitor = _fsWatcher.Path;
                return _FilterToMonitor;
            }
            set
            {
                // Strings.Right takes the last character, e.g. C:\Data becomes C:\Data\ while
                // C:\Data\ is left as it is.
                if (Strings.Right(value, 1) != @"\")
                {
                    value = value + "\\"; //Add a slash to the path, if it doesn't already have one.
                }
                // A folder that does not exist is ignored without any error, and the previous Path
                // stays in place.
                if (System.IO.Directory.Exists(value))
                {
                    _fsWatcher.Path = value;
                }
            }
        }

        /// <summary>
        /// When true, events also come from files in every folder below FolderToMonitor.
        /// </summary>
        public bool IncludeSubfolders
        {

            get
            {
                bool _Recursive = _fsWatcher.IncludeSubdirectories;
                return _Recursive;
            }
            set
            {
                _fsWatcher.IncludeSubdirectories = value;
            }
        }

        /// <summary>
        /// Returns true once raising is enabled. Any exception is reported by its message through
        /// FileWatcherError and false is returned, so callers check the result instead of catching.
        /// </summary>
        public bool StartWatch()
        {
            bool tempStartWatch = false;
            try
            {
                //Enable the FileSystemWatcher events.
                _fsWatcher.EnableRaisingEvents = true;
                tempStartWatch = true;
            }
            catch (Exception ex)
            {
                tempStartWatch = false;
                // The event is copied to a local before the null check, so a handler removed in
                // between cannot cause a null invocation. Every relay below uses the same pattern.
                FileWatcherErrorEventHandler localFileWatcherError = FileWatcherError;
                if (localFileWatcherError != null)
                {
                    localFileWatcherError("ZALVERO_FileWatcher", ex.Message);
                }
            }
            return tempStartWatch;
        }

        public bool StopWatch()
        {
            // Stays false if disabling throws, because the catch only reports the message.
            bool tempStopWatch = false;
            try
            {
                //Disable the FileSystemWatcher events.
                _fsWatcher.EnableRaisingEvents = false;
                tempStopWatch = true;
            }
            catch (Exception ex)
            {
                FileWatcherErrorEventHandler localFileWatcherError = FileWatcherError;
                if (localFileWatcherError != null)
                {
                    localFileWatcherError("ZALVERO_FileWatcher", ex.Message);
                }
            }
            return tempStopWatch;
        }

        /// <summary>
        /// FileSystemWatcher raises its events on thread-pool threads unless a SynchronizingObject
        /// is set, and none is set here. Subscribers to FileCreated and the other events here
        /// therefore run off the UI thread.
        /// </summary>
        private void _fsWatcher_Created(object sender, FileSystemEventArgs e)
        {
            FileCreatedEventHandler localFileCreatedEvent = FileCreated;
            if (localFileCreatedEvent != null)
            {
                localFileCreatedEvent(e.FullPath);
            }
        }

        private void _fsWatcher_Changed(object sender, FileSystemEventArgs e)
        {
            FileChangedEventHandler localFileChangedEvent = FileChanged;
            if (localFileChangedEvent != null)
            {
                localFileChangedEvent(e.FullPath);
            }
        }

        /// <summary>
        /// Passes both full paths, old first. For example, renaming a.txt to b.txt in C:\In\ gives
        /// C:\In\a.txt, then C:\In\b.txt.
        /// </summary>
        private void _fsWatcher_Renamed(object sender, RenamedEventArgs e)
        {
            FileRenamedEventHandler localFileRenamedEvenvt = FileRenamed;
            if (localFileRenamedEvenvt != null)
            {
                localFileRenamedEvenvt(e.OldFullPath, e.FullPath);
            }
        }

        /// <summary>
        /// Subscribers receive the full path, even though the delegate names its parameter
        /// FilePath.
        /// </summary>
        private void _fsWatcher_Deleted(object sender, FileSystemEventArgs e)
        {
            FileDeletedEventHandler localFileDeletedEvent = FileDeleted;
            if (localFileDeletedEvent != null)
            {
                localFileDeletedEvent(e.FullPath);
            }
        }

        /// <summary>
        /// Errors the watcher reports, such as an internal buffer overflow, arrive here. Only the
        /// exception message is passed on, under the same fixed sender string used for start and
        /// stop failures.
        /// </summary>
        private void _fsWatcher_Error(object sender, ErrorEventArgs e)
        {
            FileWatcherErrorEventHandler localFileWatcherError = FileWatcherError;
            if (localFileWatcherError != null)
            {
                localFileWatcherError("ZALVERO_FileWatcher", e.GetException().Message);
            }
        }
    }
}
