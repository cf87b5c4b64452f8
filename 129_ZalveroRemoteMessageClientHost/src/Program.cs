/*
 * Hosts the remote message WCF service in a console process and stops it when maintenance flag
 * files appear. Main refuses to run a second copy of the same executable, resolves the CMNData
 * folder, and exits at once if a down or update flag already exists there; otherwise it leaves a
 * FileSystemWatcher running on that folder. It then opens the shared MyServiceHost and reads
 * console commands until the user confirms shutdown. Both the console path and the watcher path
 * end in MyServiceHost.StopService, which closes or aborts the host and then ends the process with
 * Environment.Exit(0).
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.Configuration;
using System.Xml;

using System.Windows.Forms;

using System.Diagnostics;
using System.IO;
using System.Xml.XPath;

namespace Zalvero.RemoteMessage.Client.Host
{
    class Program
    {
        /// <summary>
        /// Flag file names are appended directly to the CMNData path, so that path must end with a
        /// backslash. They are lowercase because checkWatchedFile lowercases event names before
        /// comparing them.
        /// </summary>
        private const string cZalveroDownFile = @"imcdown.flg";
        private const string cZalveroUpdateFile = @"imcupdat.flg";
        private const string cZalveroShutFile = @"imcshut.flg";
        private const string cZalveroSQLStopFile = @"imcsqldb.flg";
        /// <summary>
        /// This pattern also matches imcsqldb.flg, but checkWatchedFile returns false for it, so
        /// that file never stops the service.
        /// </summary>
        private const string cZalveroFlagFileFilter = "imc*.flg";
        public static bool debugModeSelected = false;
        public static string strCurrentPath;
        /// <summary>
        /// Cleared when no CMNData path is found; Main then skips both the startup flag check and
        /// the watcher setup.
        /// </summary>
        public static bool bFileWatchEnabled = true;
        /// <summary>
        /// Kept in a static field so the watcher stays referenced for the life of the process and
        /// ShutDownApp can detach its handlers.
        /// </summary>
        private static FileSystemWatcher shutdownWatcher = null;

        static void Main(string[] args)
        {
            // A second copy of the same executable path leaves before touching the service host,
            // so its static constructor never runs and no endpoints are opened.
            if (AppIsAlreadyRunning())
            {
                Application.Exit();
                return;
            }

            // Either the configured CMNData path or one derived from the working directory; an
            // empty result disables flag watching below.
            strCurrentPath = getCMNDataFolder();
            if (strCurrentPath == "")
            {
                Console.WriteLine();
                Console.WriteLine("*******************************************************");
                Console.WriteLine("* WARNING  WARNING  WARNING  WARNING  WARNING  WARNING ");
                Console.WriteLine("*******************************************************");
                Console.WriteLine("*");
                Console.WriteLine("*   WCF Remote Message Client Server Failed to initialize correctly.");
                Console.WriteLine("*");
                Console.WriteLine("*   The Config file is missing the CMNData path.");
                Console.WriteLine("*   This file needs to be fixed manually.");
                Console.WriteLine("*");
                Console.WriteLine("*   This service will not be able to shut down when updates are performed.");
                Console.WriteLine("*");
                Console.WriteLine("*******************************************************");
                Console.WriteLine("* WARNING  WARNING  WARNING  WARNING  WARNING  WARNING ");
                Console.WriteLine("*******************************************************");
                Console.WriteLine();
                bFileWatchEnabled = false;
            }
            if (bFileWatchEnabled)
                if (checkForZalveroDown(strCurrentPath, cZalveroFlagFileFilter))
                {
                    Console.WriteLine("WCF Remote Message Client Server Failed to initialize.");
                    Console.WriteLine("Quitting now.");
                    Environment.Exit(0);
                }
            Console.WriteLine("WCF Remote Message Client Server");
            Console.WriteLine("======================");
            Console.WriteLine("\n");
            Console.WriteLine("Initializing server endpoint... Listening on:");

            // This is the first use of MyServiceHost, so its static constructor creates the
            // ServiceHost here. No base addresses are passed in code, so the ones listed come from
            // the service configuration.
            foreach (Uri baseAddress in MyServiceHost.myServiceHost.BaseAddresses)
            {
                Console.WriteLine("- {0}", baseAddress.ToString());
            }

            Console.WriteLine("\n");
            MyServiceHost.StartService();

            Console.WriteLine("Type 'Q' and enter to shut down and quit the paging service... \nor type 'D' and enter to turn debug on/off");
            bool bWaitingToQuit = true;
            string tmpResult = Console.ReadLine();
            // Each pass handles exactly one line of input. "D" breaks out of the switch and reads
            // again at the bottom, while the other branches read their own next line and use
            // continue to skip that bottom read.
            while (bWaitingToQuit)
            {
                switch (tmpResult.ToUpper())
                {
                    case "D":
                        if (debugModeSelected)
                        {
                            debugModeSelected = false;
                            Console.WriteLine("Debug Mode Off");
                            Console.WriteLine("Type 'Q' and enter to shut down and quit the paging service... \nor type 'D' and enter to turn debug on/off");
                            break;
                        }
                        else
                        {
                            debugModeSelected = true;
                            Console.WriteLine("Debug Mode On");
                            Console.WriteLine("Type 'Q' and enter to shut down and quit the paging service... \nor type 'D' and enter to turn debug on/off");
                            break;
                        }
                    case "Q":
                        {
                            // The box is owned by a hidden top-most form, so the confirmation
                            // appears above other windows even though this is a console process.
                            DialogResult shutDownResult = TopMostMessageBox.Show("Are you sure that you want to shutdown the Paging Service?", "Paging Service", MessageBoxButtons.YesNo);
                            if (shutDownResult == DialogResult.Yes)
                            {
                                bWaitingToQuit = false;
                                continue;
                            }
                            else
                            {
                                Console.WriteLine("Type 'Q' and enter to shut down and quit the paging service... \nor type 'D' and enter to turn debug on/off");
                                tmpResult = Console.ReadLine();
                                continue;
                            }
                        }
                    default:
                        Console.WriteLine("Type 'Q' and enter to shut down and quit the paging service... \nor type 'D' and enter to turn debug on/off");
                        tmpResult = Console.ReadLine();
                        continue;
                }

                tmpResult = Console.ReadLine();
            }
            // Close the ServiceHostBase to shutdown the service.
            Console.WriteLine("Quitting now.");
            // StopService ends the process with Environment.Exit, so nothing after this call runs.
            MyServiceHost.StopService();
        }

        private static string getCMNDataFolder()
        {
            // A non-empty setting wins outright and is returned unchanged, so it must already end
            // with a backslash.
            string tmpCmnDataPath = ConfigurationManager.AppSettings["CMNDataFolder"];
            if ((tmpCmnDataPath != null) && (tmpCmnDataPath != ""))
                return tmpCmnDataPath;
            string tmpCurDir = "";
            tmpCurDir = Environment.CurrentDirectory;
            // Strips the last four segments of the working directory, e.g. C:\A\B\C\D\E becomes
            // C:\A\, then looks for C:\A\CMNData\. With fewer than four backslashes there is
            // nothing to strip, so "" is returned.
            if (tmpCurDir.Split('\\').Length < 5)
                return "";
            int i = tmpCurDir.LastIndexOf(@"\");
            tmpCurDir = tmpCurDir.Substring(0, i);
            i = tmpCurDir.LastIndexOf(@"\");
            tmpCurDir = tmpCurDir.Substring(0, i);
            i = tmpCurDir.LastIndexOf(@"\");
            tmpCurDir = tmpCurDir.Substring(0, i);
            i = tmpCurDir.LastIndexOf(@"\");
            tmpCurDir = tmpCurDir.Substring(0, i);
            tmpCurDir = tmpCurDir + @"\";
            // The derived folder is used only if it exists. It is then written back to the exe's
            // config file, and the appSettings section is refreshed so later reads in this run see
            // the saved value.
            if (Directory.Exists(tmpCurDir + "CMNData"))
            {
                tmpCmnDataPath = tmpCurDir + @"CMNData\";
                //Save Config File
                Configuration configFile = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                configFile.AppSettings.Settings.Remove("CMNDataFolder");
                configFile.AppSettings.Settings.Add("CMNDataFolder", tmpCmnDataPath);
                configFile.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection("appSettings");
            }
            // If no CMNData folder was found, this returns the original setting value, which at
            // this point is null or empty.
            return tmpCmnDataPath;
        }

        // Look for the path of the cmndata folder in Cmn.config.
        private static string getCurrentPath()
        {
            string tmpCurDir = "";
            tmpCurDir = Environment.CurrentDirectory;
            int i = tmpCurDir.LastIndexOf(@"\");
            tmpCurDir = tmpCurDir.Substring(0, i);
            i = tmpCurDir.LastIndexOf(@"\");
            tmpCurDir = tmpCurDir.Substring(0, i);
            i = tmpCurDir.LastIndexOf(@"\");
            tmpCurDir = tmpCurDir.Substring(0, i);
            i = tmpCurDir.LastIndexOf(@"\");
            tmpCurDir = tmpCurDir.Substring(0, i);

            // The directory four levels above the working directory is searched for Cmn.config,
            // for example C:\A\B\C\D\E gives C:\A\Cmn.config.
            tmpCurDir = Path.Combine(tmpCurDir, "Cmn.config");
            if (File.Exists(tmpCurDir))
            {
                XmlDocument tmpXmlDoc = new XmlDocument();
                tmpXmlDoc.Load(tmpCurDir);

                // If several /Configuration nodes match, the CmnDataPath of the last one is kept.
                foreach (XmlNode tmpNode in tmpXmlDoc.SelectNodes("/Configuration"))
                {
                    tmpCurDir = tmpNode["CmnDataPath"].InnerText;
                }
                // The path is cut after its last backslash. "X:\Data\CMNData\" stays the same, but
                // "X:\Data\CMNData" becomes "X:\Data\".
                i = tmpCurDir.LastIndexOf(@"\");
                tmpCurDir = tmpCurDir.Substring(0, i) + @"\";
            }
            else
            {
                tmpCurDir = "";
            }
            return tmpCurDir;
        }

        /// <summary>
        /// Returns true only when a down or update flag already exists, which makes Main exit. The
        /// shut flag is not checked at startup and only takes effect through the watcher.
        /// </summary>
        private static bool checkForZalveroDown(string watcherPath, string filterFile)
        {
            string tmpWatchPath = watcherPath;
            if (File.Exists(watcherPath + cZalveroDownFile))
            {
                LaunchZalveroDown(String.Format("Msg={0} is currently down for maintenance. Please try your operation at a later time. MsgEnd", "ZALVERO"));
                return true;
            }
            if (File.Exists(watcherPath + cZalveroUpdateFile))
            {
                LaunchZalveroDown(String.Format("Msg={0} is currently down for update. Please try your operation at a later time. MsgEnd", "ZALVERO"));
                return true;
            }
            try
            {
                // watch for the Down flag file!
                shutdownWatcher = new FileSystemWatcher();
                // FileSystemWatcher.Path throws ArgumentException when the directory does not
                // exist. That case prints the warning below and still returns false, so the
                // service runs without flag watching.
                shutdownWatcher.Path = watcherPath;
                // Watch for the flag files.  If detected, then shut down this service.
                shutdownWatcher.Filter = filterFile;
                // These handlers run on thread-pool threads while Main is blocked in
                // Console.ReadLine. A matching flag therefore ends the process from that thread
                // through ShutDownApp.
                shutdownWatcher.Changed += new FileSystemEventHandler(zalveroStopFileWatcher_OnChanged);
                shutdownWatcher.Created += new FileSystemEventHandler(zalveroStopFileWatcher_OnCreated);
                shutdownWatcher.Renamed += new RenamedEventHandler(zalveroStopFileWatcher_OnRenamed);

                // Begin watching.
                shutdownWatcher.EnableRaisingEvents = true;
            }
            catch (ArgumentException)
            {
                Console.WriteLine();
                Console.WriteLine("*******************************************************");
                Console.WriteLine("* WARNING  WARNING  WARNING  WARNING  WARNING  WARNING ");
                Console.WriteLine("*******************************************************");
                Console.WriteLine("*");
                Console.WriteLine("*   WCF Remote Message Client Server Failed to initialize.");
                Console.WriteLine("*");
                Console.WriteLine("*   The Config file has the wrong CMNData path.");
                Console.WriteLine(String.Format("*   The path is: '{0}'.", tmpWatchPath));
                Console.WriteLine("*   This file needs to be fixed manually.");
                Console.WriteLine("*");
                Console.WriteLine("*   This service will not be able to shut down when updates are performed.");
                Console.WriteLine("*");
                Console.WriteLine("*******************************************************");
                Console.WriteLine("* WARNING  WARNING  WARNING  WARNING  WARNING  WARNING ");
                Console.WriteLine("*******************************************************");
                Console.WriteLine();
            }
            catch (Exception)
            {
            }
            return false;
        }


        static void zalveroStopFileWatcher_OnRenamed(object sender, RenamedEventArgs e)
        {
            // For a rename, e.Name is the new name, so renaming a file to a flag name triggers
            // shutdown.
            if (checkWatchedFile(e.Name) == true)
                ShutDownApp();
        }

        static void zalveroStopFileWatcher_OnChanged(object sender, FileSystemEventArgs e)
        {
            if (checkWatchedFile(e.Name) == true)
                ShutDownApp();
        }

        static void zalveroStopFileWatcher_OnCreated(object sender, FileSystemEventArgs e)
        {
            if (checkWatchedFile(e.Name) == true)
                ShutDownApp();
        }

        static bool checkWatchedFile(string watchedFileName)
        {
            // e.Name is relative to the watched folder. It is trimmed and lowercased so that, for
            // example, "IMCSHUT.FLG " matches cZalveroShutFile.
            switch (watchedFileName.Trim().ToLower())
            {
                case cZalveroDownFile:
                    LaunchZalveroDown(String.Format("Msg={0} is currently down for maintenance. Please try your operation at a later time. MsgEnd", "ZALVERO"));
                    return true;
                case cZalveroShutFile:
                    LaunchZalveroDown(String.Format("Msg={0} is coming down for maintenance. Please try your operation at a later time. MsgEnd", "ZALVERO"));
                    return true;
                case cZalveroUpdateFile:
                    LaunchZalveroDown(String.Format("Msg={0} is being updated. Please try your operation at a later time. MsgEnd", "ZALVERO"));
                    return true;
                default:
                    return false;
            }
        }

        private static void LaunchZalveroDown(string MsgToDisplay)
        {
            // The ZalveroDown helper is started from the CMNData folder with the message as its
            // argument. It is started only if it exists and no process with that name is running,
            // so repeated watcher events, such as a Created followed by a Changed, launch at most
            // one copy.
            if (File.Exists(strCurrentPath + @"ZalveroDown.Exe"))
                if (Process.GetProcessesByName("ZalveroDown").Length == 0)
                    Process.Start(strCurrentPath + @"ZalveroDown.Exe", MsgToDisplay);
        }

        private static void ShutDownApp()
        {
            Console.WriteLine("Quitting now.");
            // Shutdown FileWatchers...
            if (shutdownWatcher != null)
            {
                // Removing a newly built delegate works because delegates compare equal when they
                // wrap the same target and method. This stops further flag events from re-entering
                // shutdown.
                shutdownWatcher.Changed -= new FileSystemEventHandler(zalveroStopFileWatcher_OnChanged);
                shutdownWatcher.Created -= new FileSystemEventHandler(zalveroStopFileWatcher_OnCreated);
                shutdownWatcher.Renamed -= new RenamedEventHandler(zalveroStopFileWatcher_OnRenamed);
            }
            // Unlike the console path, this shuts down without asking for confirmation.
            MyServiceHost.StopService();
        }

        private static bool AppIsAlreadyRunning()
        {
            Process currentProcess = Process.GetCurrentProcess();

            // Only processes with the same name are checked. A match also needs the same full
            // executable path, compared case-insensitively, so a copy in another folder does not
            // count.
            foreach (Process process in Process.GetProcessesByName(currentProcess.ProcessName))
            {
                try
                {
                    // Reading MainModule can fail for processes this user cannot inspect or that
                    // have already exited. Those exceptions are caught and the process is skipped.
                    if (process.Id != currentProcess.Id &&
                        process.MainModule.FileName.ToLower().Equals(currentProcess.MainModule.FileName.ToLower()))
                        return true;
                }
                catch (System.ComponentModel.Win32Exception)
                {
                }
                catch (InvalidOperationException)
                {
                }
            }

            return false;
        }
    }
}
