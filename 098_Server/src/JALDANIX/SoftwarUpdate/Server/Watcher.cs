using System.Collections.Generic;
using System.IO;
using System.Security.Permissions;

namespace JALDANIX.SoftwarUpdate.Server
{
    public class Watcher
    {
        // Holds every watcher started by Run, so none is collected while the server runs.
        private static readonly List<FileSystemWatcher> _watchers = new List<FileSystemWatcher>();

        /// <summary>
        /// Only starts watching; the instance itself keeps no state.
        /// </summary>
        public Watcher(string sFilePath)
        {
            Run(sFilePath);
        }

        /// <summary>
        /// Callers lacking full trust get a SecurityException before watching starts.
        /// </summary>
        [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
        public static void Run(string sFilePath)
        {
            // Create a new FileSystemWatcher and set its properties.
            FileSystemWatcher watcher = new FileSystemWatcher();
            // sFilePath must name a file in an existing directory; setting Path to a missing
            // directory throws.
            watcher.Path = Path.GetDirectoryName(sFilePath);

            /* Watch for changes in LastAccess and LastWrite times, and
               the renaming of files or directories. */
            watcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.DirectoryName | NotifyFilters.LastWrite | NotifyFilters.LastAccess;
            
            // Only watch filename and type of extension.
            watcher.Filter = Path.GetFileName(sFilePath);
           
            // Add event handlers.
            if (sFilePath.IndexOf("UpdateServer.stp") != -1)
            {
                // Any path containing UpdateServer.stp gets the stop handlers; every other path is
                // treated as the schedule file.
                watcher.Changed += new FileSystemEventHandler(Form1.FileWatcherServerStop_OnChanged);
                watcher.Created += new FileSystemEventHandler(Form1.FileWatcherServerStop_OnChanged);
                watcher.Deleted += new FileSystemEventHandler(Form1.FileWatcherServerStop_OnChanged);
                watcher.Renamed += new RenamedEventHandler(Form1.FileWatcherServerStop_OnRenamed);
            } 
            else
            {
                watcher.Changed += new FileSystemEventHandler(Form1.FileWatcherZSchedule_OnChanged);
                watcher.Created += new FileSystemEventHandler(Form1.FileWatcherZSchedule_OnChanged);
                watcher.Deleted += new FileSystemEventHandler(Form1.FileWatcherZSchedule_OnChanged);
                watcher.Renamed += new RenamedEventHandler(Form1.FileWatcherZSchedule_OnRenamed);
            }

            // Begin watching.
            watcher.EnableRaisingEvents = true;
            _watchers.Add(watcher);
        }
    }
}
