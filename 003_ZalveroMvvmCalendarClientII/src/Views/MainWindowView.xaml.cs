/*
 * Main window that reads the launch arguments, checks for system flag files and watches for them,
 * then builds the main view model from the user's credentials. Startup ends when a down, update or
 * SQL-stop flag file already exists, or when the version argument is not the expected marker.
 * Afterwards, a watched flag file that is created, changed or renamed shuts the application down
 * through the dispatcher. Popup views are registered with the UI visualizer service before the
 * markup is loaded.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.IO;

using QuaveVik.Zalvero.InstallationConfig;

using Zalvero.Mvvm.Core;
using Zalvero.Mvvm.Calendar.ClientII;
using Zalvero.Mvvm.Calendar.ClientII.ViewModels;
using Zalvero.Mvvm.Calendar.ClientII.Popups;
using Zalvero.DataModel.Calendar;
using Microsoft.Win32;
using Zalvero.Mvvm.Calendar.ClientII.CommandLineHelpers;
using Zalvero.Mvvm.Calendar.ClientII.UIModels;
using System.Diagnostics;



namespace Zalvero.Mvvm.Calendar.ClientII.Views
{
    /// <summary>
    /// Interaction logic for MainWindowView.xaml
    /// </summary>
    public partial class MainWindowView : Window
    {
        private const string _zalveroDownFile = "imcdown.flg";
        private const string _zalveroUpdateFile = "imcupdat.flg";
        private const string _zalveroShutFile = "imcshut.flg";
        private const string _zalveroSQLStopFile = "imcsqldb.flg";
        /// <summary>
        /// A wildcard that makes the watcher report every "imc*.flg" file; checkWatchedFile then
        /// narrows this to the four known names.
        /// </summary>
        private const string _zalveroFlagFile   = "imc*.flg";
        private const string _zalveroMailServiceOnFile = "MailService.On";
        private CommandLine cmdLine;
        private UserCredential user;
        private UserCredentialModel userCredentialModel;
        private FileSystemWatcher shutdownWatcher = new FileSystemWatcher();
        private TraceSource TS = new TraceSource("myTraceSrc", System.Diagnostics.SourceLevels.All);


        /// <summary>
        /// Returns true when a down, update or SQL-stop flag already exists in watcherPath; the
        /// shut flag is not checked here, only by the watcher. Otherwise it starts the watcher and
        /// returns false. The path is joined to file names with no separator, so it must end with
        /// one.
        /// </summary>
        private bool checkForZalveroDown(string watcherPath, string filterFile)
        {
            if (File.Exists(watcherPath + _zalveroDownFile)) { return true; }
            if (File.Exists(watcherPath + _zalveroUpdateFile)) { return true; }
            if (File.Exists(watcherPath + _zalveroSQLStopFile)) { return true; }

            // At this point, we have not terminated.
            // Set up a filesystemwatcher to also trap for ZALVERO Down...
            shutdownWatcher.Path = watcherPath;
            shutdownWatcher.Filter = filterFile;
            shutdownWatcher.Changed += new FileSystemEventHandler(zalveroStopFileWatcher_OnChanged);
            shutdownWatcher.Created += new FileSystemEventHandler(zalveroStopFileWatcher_OnCreated);
            shutdownWatcher.Renamed += new RenamedEventHandler(zalveroStopFileWatcher_OnRenamed);
            shutdownWatcher.EnableRaisingEvents = true;
            return false;
        }
        private void zalveroStopFileWatcher_OnRenamed(object sender, System.IO.RenamedEventArgs e)
        {
            if (checkWatchedFile(e.Name))
            {
                // Watcher events arrive off the UI thread, so the shutdown is queued on the
                // application's dispatcher.
                System.Windows.Application.Current.Dispatcher.BeginInvokeShutdown(System.Windows.Threading.DispatcherPriority.Normal);
            }

        }
        private void zalveroStopFileWatcher_OnChanged(object sender, System.IO.FileSystemEventArgs e)
        {
            if (checkWatchedFile(e.Name))
            {
                System.Windows.Application.Current.Dispatcher.BeginInvokeShutdown(System.Windows.Threading.DispatcherPriority.Normal);
            }
        }
        private void zalveroStopFileWatcher_OnCreated(object sender, System.IO.FileSystemEventArgs e)
        {
            if (checkWatchedFile(e.Name))
            {
                System.Windows.Application.Current.Dispatcher.BeginInvokeShutdown(System.Windows.Threading.DispatcherPriority.Normal);
            }
        }
        private bool checkWatchedFile(string watchedFileName)
        {
            // Names are trimmed and lower-cased before matching, so "IMCDOWN.FLG" counts as a stop
            // flag.
            switch (watchedFileName.Trim().ToLower())
            {
                case _zalveroDownFile: return true;
                case _zalveroShutFile: return true;
                case _zalveroUpdateFile: return true;        
                case _zalveroSQLStopFile: return true;
                default: return false;
            }
        }
        /// <summary>
        /// Reads DISK.DAT the same way as the helper method: the 1-based line, the last line when
        /// the file is shorter, and "" when LineNumber is 0 or less.
        /// </summary>
        private static string GetDiskDatLine(string DiskDatPath, int LineNumber)
        {
            StreamReader DiskData = new StreamReader(DiskDatPath + "\\DISK.DAT");

            string strLine = "";

            try
            {
                for (int i = 0; i < LineNumber; i++)
                {
                    if (DiskData.Peek() != -1)
                    {
                        strLine = DiskData.ReadLine();
                    }
                }
            }
            catch
            {
                // Unable to Read From Disk.DAT!
            }
            finally
            {
                DiskData.Close();
            }
            return strLine;
        }
        public MainWindowView()
        {
            try
            {
                cmdLine = new CommandLine(App.CommandLineArgs);

                string zalveroDirectory = cmdLine.DiskDatDirectory;


                if (checkForZalveroDown(GetDiskDatLine(zalveroDirectory, 15), _zalveroFlagFile))
                {
                    Application.Current.Shutdown(0);
                }

                // The version argument must equal the one-character string made from char 251. Any
                // other value shows a message and ends the application.
                if (cmdLine.Version != ((char)251).ToString())
                {
                    MessageBox.Show(string.Format("The Calendar cannot be started directly.  You must log into {0} and launch the calendar from there.", "ZALVERO"));
                    Application.Current.Shutdown(0);
                    return;
                }
                
                user = ZalveroConfigHelper.GetUserCredential(cmdLine);
                userCredentialModel = UserCredentialModel.UserCredentialToUserCredentialModel(user);
                // The view model receives the credential model and the fire path taken from the
                // command line.
                this.DataContext = new MainWindowViewModel(userCredentialModel,cmdLine.FirePath);
            }
            catch (Exception ex)
            {
                // Any startup failure is written to the trace source and swallowed, so the window
                // can go on with no DataContext.
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", "Error Message",  ex.ToString());
            }

            // The registration keys are the names later used to open each popup through the
            // service, and this runs even when setup above failed.
            IUIVisualizerService sv = ViewModelBase.ServiceProvider.Resolve<IUIVisualizerService>();
            // The first param represent what will be the key used later when calling the service
            // The second is the view type to register against it.
            sv.Register("FiltersPopupView", typeof(FiltersPopupView));
            sv.Register("AboutPopupView", typeof(AboutPopupView));
            sv.Register("DailyEntryPopupView", typeof(DailyEntryPopupView));
            sv.Register("PrintPopupView", typeof(PrintPopupView));
            sv.Register("SystemIsBusyPopupView", typeof(SystemIsBusyPopupView));

            // The view model is assigned before the markup loads.
            InitializeComponent();
        }
    }

}
