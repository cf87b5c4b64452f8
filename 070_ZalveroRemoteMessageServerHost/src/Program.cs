using System;
using System.Diagnostics;
using System.IO;
using System.ServiceModel;
using System.Configuration;
using System.Xml;

using System.Windows.Forms;

using Zalvero.RemoteMessage.Server.Service;
using Zalvero.RemoteMessage.Server.Service.RemoteMessageTunnelService;
using Zalvero.RemoteMessage.Client.Host;

namespace Zalvero.RemoteMessage.Server.Host
{
    /// <summary>
    /// Console host for the remote message server: refuses a second instance or a maintenance
    /// start, watches the CMNData flag files, and stops on a confirmed Q.
    /// </summary>
    class Program
    {
        public static bool debugModeSelected = false;
        public static bool bFileWatchEnabled = true;

        // Configuration variables

        public static int port = 110; // default Remote Message port
        /// <summary>
        /// Static initializers run in textual order: proxy must be created before url reads its
        /// endpoint, and the server below is built from port and url before Main runs, so changing
        /// port later does not affect it.
        /// </summary>
        public static RemoteMessageTunnelServiceClient proxy = new RemoteMessageTunnelServiceClient();
        public static string url = proxy.Endpoint.Address.Uri.ToString();

        // Create our instance of the remote message dispatch service

        public static RemoteMessageServer myRemoteMessageServer = new RemoteMessageServer(port, url);

        public static string strCurrentPath;

        const string cZalveroDownFile = "imcdown.flg";
        const string cZalveroUpdateFile = "imcupdat.flg"; // should coincide with the corresponding file defined in msxCache2::FSaffData
        const string cZalveroShutFile = "imcshut.flg";
        const string cZalveroSQLStopFile = "imcsqldb.flg";
        const string cZalveroFlagFileFilter = "imc*.flg";
        static FileSystemWatcher shutdownWatcher = null;
        static readonly object shutdownLock = new object();
        static bool bServerStopped = false;

        /// <summary>
        /// Order matters: single-instance check, CMNData lookup, flag check and watcher setup, then
        /// server start, then the console loop.
        /// </summary>
        static void Main(string[] args)
        {
            // check to see if app is already running
            if (AppIsAlreadyRunning())
            {
                Environment.Exit(0); // quit
                return;
            }

            // Locate the CMNData folder
            strCurrentPath = getCMNDataFolder();
            // A missing CMNData path is not fatal; the server still starts but cannot react to the
            // flag files.
            if (String.IsNullOrEmpty(strCurrentPath))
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
            // checkForZalveroDown also installs the shutdown watcher, so when the path is unknown
            // the server runs with no watcher at all.
            if (bFileWatchEnabled && checkForZalveroDown(strCurrentPath, cZalveroFlagFileFilter))
            {
                Console.WriteLine("WCF Remote Message Client Server Failed to initialize.");
                Console.WriteLine("Quitting now.");
                // Exits before Start, so the TCP port is never opened while a down or update flag
                // exists.
                Environment.Exit(0);
            }

            Console.WriteLine("Remote Message Tunnel Server");
            Console.WriteLine("======================");
            Console.WriteLine();

            Console.WriteLine("Initializing local tunnel endpoint...");
            Console.WriteLine("- Local Remote Message server listening on TCP port {0}", port);
            Console.WriteLine("- Forwarding to {0}", url);
            Console.WriteLine();

            myRemoteMessageServer.Start();

            Console.WriteLine("Type 'Q' and enter to shut down and quit the paging service");
            bool isRequestForShutdown = true;
            string strResponse = Console.ReadLine();
            while (isRequestForShutdown)
            {
                string strUpperResponse = strResponse.ToUpper();
                if (strUpperResponse == "Q" || strUpperResponse == "q")
                {
                    // The box is top-most so the prompt is not hidden behind other windows. Only
                    // Yes ends the loop; any other answer prompts again.
                    if (TopMostMessageBox.Show("Are you sure that you want to shutdown the Paging Service?", "Paging Service", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        isRequestForShutdown = false;
                    }
                    else
                    {
                        Console.WriteLine("Type 'Q' and enter to shut down and quit the paging service");
                        strResponse = Console.ReadLine();
                    }
                }
                else
                {
                    Console.WriteLine("Type 'Q' and enter to shut down and quit the paging service");
                    strResponse = Console.ReadLine();
                }
            }

            // A flag-file shutdown stops the server from the watcher thread and ends the process;
            // the shared lock keeps Stop from running a second time here.
            lock (shutdownLock)
            {
                if (!bServerStopped)
                {
                    bServerStopped = true;
                    Console.WriteLine("Quitting now.");
                    myRemoteMessageServer.Stop();
                }
            }
        }

        private static string getCMNDataFolder()
        {
            // AppSettings returns null for a missing key; missing and empty are handled alike.
            string CMNData = ConfigurationManager.AppSettings["CMNDataFolder"];

            // If the key was found
            if (!String.IsNullOrEmpty(CMNData))
            {
                return (CMNData);
            }

            // If the key wasn't found in the Config file, 
            // find the base directory from the current path and the current build directory.
            string baseDir = "";
            // Current path would be something like C:\PDM\SubMcBld\Bin\msxCache2\release
            baseDir = Environment.CurrentDirectory;
            // Remove the release/debug directory
            int indexSlash = baseDir.LastIndexOf("\\");
            // Four trailing folders are stripped, e.g. C:\PDM\SubMcBld\Bin\msxCache2\release
            // becomes C:\PDM. With fewer than four backslashes LastIndexOf returns -1 and
            // Substring throws ArgumentOutOfRangeException.
            baseDir = baseDir.Substring(0, indexSlash);
            // Remove the msxCache2 directory
            indexSlash = baseDir.LastIndexOf("\\");
            baseDir = baseDir.Substring(0, indexSlash);
            // Remove the Bin directory
            indexSlash = baseDir.LastIndexOf("\\");
            baseDir = baseDir.Substring(0, indexSlash);
            // Remove the build directory
            indexSlash = baseDir.LastIndexOf("\\");
            baseDir = baseDir.Substring(0, indexSlash);

            if (Directory.Exists(Path.Combine(baseDir, "CMNData")))
            {
                // The trailing backslash matters because callers append file names directly, e.g.
                // C:\PDM\CMNData\ + imcdown.flg.
                CMNData = Path.Combine(baseDir, "CMNData" + "\\");

                // OK, we found it.  NOW, save the value in the Config file for future access.
                System.Configuration.Configuration configFile = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                // Saving the key lets the next start take the early return above; RefreshSection
                // makes later reads in this process see the new value.
                configFile.AppSettings.Settings.Add("CMNDataFolder", CMNData);
                configFile.Save(ConfigurationSaveMode.Modified);

                ConfigurationManager.RefreshSection("appSettings");
            }

            // Returns null or empty when neither the key nor the folder exists, which makes Main
            // disable the flag-file check and the watcher.
            return (CMNData);

        }

        /// <summary>
        /// Reads Cmn.config four folders above the current directory and returns its CmnDataPath
        /// cut back to the last backslash, or empty when the file is absent.
        /// </summary>
        private static string getCurrentPath()
        {
            string strPath = "";

            //Get the config file of this application.
            strPath = Environment.CurrentDirectory;
            int nFind = strPath.LastIndexOf("\\");
            strPath = strPath.Substring(0, nFind);
            nFind = strPath.LastIndexOf("\\");
            strPath = strPath.Substring(0, nFind);
            nFind = strPath.LastIndexOf("\\");
            strPath = strPath.Substring(0, nFind);
            nFind = strPath.LastIndexOf("\\");
            strPath = strPath.Substring(0, nFind);
            strPath = Path.Combine(strPath, "Cmn.config");

            if (File.Exists(strPath))
            {
                XmlDocument xDoc = new XmlDocument();
                xDoc.Load(strPath);


                XmlNodeList xNodeList = xDoc.SelectNodes("/Configuration");
                foreach (XmlNode xNode in xNodeList)
                {
                    // With several Configuration nodes the last one wins.
                    strPath = xNode["CmnDataPath"].InnerText;
                }
                nFind = strPath.LastIndexOf("\\");
                // Keeps everything up to and including the last backslash, e.g. C:\PDM\CMNData\x
                // becomes C:\PDM\CMNData\.
                strPath = strPath.Substring(0, nFind) + "\\";
            }
            else
            {
                strPath = "";
            }

            return strPath;
        }

        private static bool checkForZalveroDown(string watcherPath, string filterFile)
        {
            string MsgToDisplay;
            // Kept separately so the warning below can show the path that was rejected.
            string watchPath = watcherPath; // in case we get a fatal exception, we still have the set of watched files

            // check without waiting for imcdown.flg file changed, created, or renamed event
            if (File.Exists(watcherPath + cZalveroDownFile))
            {
                // This is an attempt to connect during shutdown.
                // Display ZalveroDown message
                MsgToDisplay = String.Format("Msg={0} is currently down for maintenance. Please try your operation at a later time. MsgEnd", "ZALVERO");
                if (File.Exists(strCurrentPath + "ZalveroDown.Exe"))
                {
                    Process.Start(strCurrentPath + "ZalveroDown.Exe", MsgToDisplay);
                }

                // True makes Main exit before the server starts. Unlike LaunchZalveroDown, this
                // launch does not check for an existing ZalveroDown process.
                return true;
            }
            //check for the imcupdate.flg
            else if (File.Exists(watcherPath + cZalveroUpdateFile))
            {
                // This is an attempt to connect during update shutdown.
                // Display update message
                MsgToDisplay = String.Format("Msg={0} is currently down for update. Please try your operation at a later time. MsgEnd", "ZALVERO");
                if (File.Exists(strCurrentPath + "ZalveroDown.Exe"))
                {
                    Process.Start(strCurrentPath + "ZalveroDown.Exe", MsgToDisplay);
                }

                return true;
            }

            // check for any shutdown files
            try
            {
                // Create a new FileSystemWatcher and set its properties.
                shutdownWatcher = new FileSystemWatcher();
                // Setting Path to a nonexistent or malformed directory throws ArgumentException,
                // which is reported below; the method still returns false and the server starts.
                shutdownWatcher.Path = watcherPath;
                shutdownWatcher.Filter = filterFile;

                // Add event handlers.
                shutdownWatcher.Changed += new FileSystemEventHandler(zalveroStopFileWatcher_OnChanged);
                shutdownWatcher.Created += new FileSystemEventHandler(zalveroStopFileWatcher_OnCreated);
                shutdownWatcher.Renamed += new RenamedEventHandler(zalveroStopFileWatcher_OnRenamed);

                // Begin watching.
                shutdownWatcher.EnableRaisingEvents = true;
            }
            // this is a special case exception that needs to be handled.
            catch (ArgumentException)
            { // this is a special case catch for wrongly formed directory strings

                Console.WriteLine();
                Console.WriteLine("*******************************************************");
                Console.WriteLine("* WARNING  WARNING  WARNING  WARNING  WARNING  WARNING ");
                Console.WriteLine("*******************************************************");
                Console.WriteLine("*");
                Console.WriteLine("*   WCF Remote Message Client Server Failed to initialize.");
                Console.WriteLine("*");
                Console.WriteLine("*   The Config file has the wrong CMNData path.");
                Console.WriteLine(string.Format("*   The path is: '{0}'.", watchPath));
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

        private static void zalveroStopFileWatcher_OnRenamed(object sender,
            RenamedEventArgs e)
        {
            // For a rename e.Name is the new name, so renaming a file to one of the flag names
            // triggers shutdown.
            if (checkWatchedFile(e.Name))
                ShutDownApp();
        }

        private static void zalveroStopFileWatcher_OnChanged(object sender,
                FileSystemEventArgs e)
        {
            // These handlers run on thread-pool threads, and one write can raise several Changed
            // events, so ShutDownApp may run more than once.
            if (checkWatchedFile(e.Name))
                ShutDownApp();
        }

        private static void zalveroStopFileWatcher_OnCreated(object sender,
            FileSystemEventArgs e)
        {
            if (checkWatchedFile(e.Name))
                ShutDownApp();
        }

        /// <summary>
        /// Returns true only for the down, shut and update flag names, after showing the matching
        /// message.
        /// </summary>
        private static bool checkWatchedFile(string watchedFileName)
        {
            // Matching ignores case and surrounding spaces, so the flag-name constants must stay
            // lower case for the cases to match.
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
            if (File.Exists(strCurrentPath + "ZalveroDown.Exe"))
            {
                // check to see if process is running already
                Process[] processes = Process.GetProcessesByName("ZalveroDown");

                // Launches only when no ZalveroDown process exists, so repeated watcher events
                // open a single message window.
                if (processes.Length == 0)
                {
                    Process.Start(strCurrentPath + "ZalveroDown.Exe", MsgToDisplay);
                }
            }
        }

        private static void ShutDownApp()
        {
            lock (shutdownLock)
            {
                if (bServerStopped)
                    return;
                bServerStopped = true;

                Console.WriteLine("Quitting now.");

                // Stop the service.
                if (shutdownWatcher != null)
                {
                    // Removing with new delegate instances works because delegates compare equal by
                    // target and method; this stops later events from calling ShutDownApp again.
                    shutdownWatcher.Changed -= new FileSystemEventHandler(zalveroStopFileWatcher_OnChanged);
                    shutdownWatcher.Created -= new FileSystemEventHandler(zalveroStopFileWatcher_OnCreated);
                    shutdownWatcher.Renamed -= new RenamedEventHandler(zalveroStopFileWatcher_OnRenamed);
                }
                myRemoteMessageServer.Stop();
            }
            Environment.Exit(0);
        }

        static bool AppIsAlreadyRunning()
        {
            Process currentPrs = Process.GetCurrentProcess();
            Process[] prss = Process.GetProcessesByName(currentPrs.ProcessName);

            foreach (Process prs in prss)
                if ((prs.Id != currentPrs.Id) &&
                    (prs.MainModule.FileName.ToLower().Equals(currentPrs.MainModule.FileName.ToLower())))
                    return true;

            return false;
        }

        /// <summary>
        /// Show a Message Box as a Top Most Window
        /// </summary>
        public static class TopMostMessageBox
        {
            /// <summary>
            /// Shows the specified message box.
            /// </summary>
            /// <param name="message">The message.</param>
            /// <returns>message result</returns>
            public static DialogResult Show(string message)
            {
                // Uses an empty title and only an OK button.
                return Show(message, string.Empty, MessageBoxButtons.OK);
            }

            /// <summary>
            /// Shows the specified message box.
            /// </summary>
            /// <param name="message">The message.</param>
            /// <param name="title">The title.</param>
            /// <returns>message result</returns>
            public static DialogResult Show(string message, string title)
            {
                return Show(message, title, MessageBoxButtons.OK);
            }


            /// <summary>
            /// Shows the specified message box.
            /// </summary>
            /// <param name="message">The message.</param>
            /// <param name="title">The title.</param>
            /// <param name="buttons">The buttons.</param>
            /// <returns>result</returns>
            public static DialogResult Show(string message, string title, MessageBoxButtons buttons)
            {
                // Create a host form that is a TopMost window which will be the 
                // parent of the MessageBox.
                Form topmostForm = new Form();
                // We do not want anything visible, so set the size to 1
                topmostForm.Size = new System.Drawing.Size(1, 1);
                // Set the start position to manual to allow us to place the form at a 
                // location where it will not be shown.
                topmostForm.StartPosition = FormStartPosition.Manual;
                // Code to move the form away from view.
                System.Drawing.Rectangle rect = SystemInformation.VirtualScreen;
                topmostForm.Location = new System.Drawing.Point(rect.Bottom + 10, rect.Right + 10);
                // Show the from just to set the Windows handle, otherwise a 
                // Win32Exception (no window handle) will occur when trying
                // to access the TopLevel property.
                topmostForm.Show();
                // Make sure the form stays on top of everything else paying 
                // attention to Modal windows and other TopLevelWindows.
                topmostForm.Focus();
                topmostForm.BringToFront();
                topmostForm.TopMost = true;

                // Show the message box, parent it to the top level form just 
                // created, with the users message and options.
                DialogResult result = MessageBox.Show(topmostForm, message, title, buttons);

                // The message box is closed; dispose of the Form.
                topmostForm.Dispose();

                return result;

            }
        }

    }
}
