/*
 * Starts the paging client: it parses name=value startup arguments, refuses to run unless a launch
 * marker is present, then opens the main window and starts loading contacts and groups in the
 * background. Before showing the window it checks the Zalvero directory for down or update flag
 * files. If neither exists, it keeps a FileSystemWatcher on the flag files and shuts the
 * application down when a down, shut or update flag is created, changed or renamed into place.
 * Stop conditions are reported by starting a separate ZalveroDown executable with a tagged
 * message. A static diagnostic log buffers lines in a bounded queue and appends them to
 * PagingLogSpecial.txt once it is switched on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows;
using System.Windows.Threading;
using Zalvero.DataModel.Common;
using Zalvero.Mvvm.Paging.ClientII.HelperClasses;
using Zalvero.Mvvm.Paging.ClientII.ViewModels;
using QuaveVik.Zalvero.Common;
using System.Collections.ObjectModel;
using Zalvero.DataModel.Message;
using Thread = System.Threading.Thread;
using QuaveVik.Zalvero.InstallationConfig;

namespace Zalvero.Mvvm.Paging.ClientII
{
	/// <summary>
	/// Interaction logic for App.xaml
	/// </summary>
	public partial class App : Application
	{
		#region Fields (16)

		/// <summary>
		/// Raw startup arguments keyed by the text before the first '='; filled in OnStartup and
		/// handed to CommandLine.
		/// </summary>
		private static Hashtable CommandLineArgs = new Hashtable();

		public static UserCredential      myUserCredential;
		public static ObservableCollection<ContactForPages>   dataContacts;
		public static ObservableCollection<PagingContactGroup> dataGroups;
		public static CommandLine	CommandLine;
		public static ZalveroDiskDat DiskDat;
		public static int		  visibleErrorCount;
		public static	QuasaLin	quasaLin;
		/// <summary>
		/// Switched on by a DoSpecialLogging.ON file beside the executable, or forced on after a
		/// watcher or flag-check error so the failure gets recorded.
		/// </summary>
		private static bool doSpecialLogging = false;
		/// <summary>
		/// Pending log lines, oldest first; WriteItSpecial keeps it near 500 entries and empties it
		/// into the log file.
		/// </summary>
		private static Queue specialLoggingQueue = new Queue();
		/// <summary>
		/// Kept in a field so the watcher created in checkForZalveroDown stays referenced and keeps
		/// raising events.
		/// </summary>
		private FileSystemWatcher zalveroStopFileWatcher;

		// Constant fields
		private const string cZalveroDownFile = "imcdown.flg";
		private const string cZalveroUpdateFile = "imcupdat.flg";
		private const string cZalveroShutFile = "imcshut.flg";
		private const string cZalveroSQLStopFile = "imcsqldb.flg";
		/// <summary>
		/// Wildcard that limits the watcher to the imc*.flg family, which covers all four flag
		/// names above.
		/// </summary>
		private const string cZalveroFlagFileFilter = "imc*.flg";

		#endregion Fields


        #region All methods

		private void Application_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs args)
		{
			System.Exception ex = args.Exception;

			// Handled is left unset, so after the box is dismissed the exception carries on as
			// unhandled.
			MessageBox.Show("unhandled application error caught : " + ex.ToString());
		}

		static App()
		{
			// WPF elements otherwise default to en-US for formatting; this makes every
			// FrameworkElement use the current culture unless it sets Language itself.
			FrameworkElement.LanguageProperty.OverrideMetadata(
					typeof(FrameworkElement),
					new FrameworkPropertyMetadata(
							System.Windows.Markup.XmlLanguage.GetLanguage(
									System.Globalization.CultureInfo.CurrentCulture.IetfLanguageTag)));
		}


		protected override void OnStartup(StartupEventArgs e)
		{
			base.OnStartup(e);

            string curDir = AppDomain.CurrentDomain.BaseDirectory;

            // The marker file only has to exist; its contents are never read.
            if (File.Exists(Path.Combine(curDir, "DoSpecialLogging.ON")))
            {
                doSpecialLogging = true;
            }

            WriteItSpecial("OnStartup", "Starting Paging application (entry point)");

			if(e.Args.Length != 0)
			{
				foreach(string s in e.Args)
				{
					// Arguments without '=' are skipped; the split is on the first '=', so "a=b=c"
					// stores key "a" with value "b=c", and a repeated key keeps the last value.
					if (s.IndexOf("=") < 0) continue;
					CommandLineArgs[s.Substring(0, s.IndexOf("="))] = s.Substring(s.IndexOf("=") + 1);
				}
			}
			CommandLine = new CommandLine(CommandLineArgs);

			// The Version argument must equal the one-character string built from code 251; a
			// direct launch without it gets the message below and a shutdown.
			char headChar = (char)251;
            if (CommandLine.Version != headChar.ToString())
            {
                MessageBox.Show(string.Format("The Pager cannot be started directly. You must log into {0} and launch the Pager from there.", "ZALVERO"),
                    string.Format("{0} Paging Application", "ZALVERO"));

                // Shutdown is queued on the dispatcher; the else branch is skipped, so no window
                // is created before the app ends.
                Current.Shutdown(0);
            }
			else	// Launch normally
			{
				// Both objects read from the DiskDat directory given on the command line, so they
				// are built only after the launch marker has been accepted.
				quasaLin = new QuasaLin(CommandLine.DiskDatDirectory, false);
				quasaLin.LoggedInID = CommandLine.OfficerID;
                DiskDat = new ZalveroDiskDat(CommandLine.DiskDatDirectory);

                // The stored Zalvero path is used as a plain prefix for the flag file names, so it
                // must end with a directory separator.
                if (checkForZalveroDown(DiskDat.Disk.GetValue((int)ZalveroDiskDat.DiskFile.ZalveroPath).ToString(), cZalveroFlagFileFilter + ""))
                {
                    // Exits with code 1 when a down or update flag was found or the check itself
                    // failed.
                    Environment.Exit(1);
                }

                MainWindow wnd = new MainWindow();
                wnd.QuasaLin = quasaLin;

                // The window and the view model share the same QuasaLin instance created above.
                var vm = new MainWindowViewModel(quasaLin);
                wnd.DataContext = vm;
                
                WriteItSpecial("OnStartup", "Window.Show");
				wnd.Show();

                // put this in the background, so it loads while the user is pondering logging in
                vm.LoadContactsAndGroupsOnceInTheBackground();
			}
		}

		/// <summary>
		/// Tests if imcdown.flg or imcupdat.flg exists and if it does invokes ZalveroDown.exe to inform the user,
		/// otherwise starts watching the flag files for changes
		/// </summary>
		/// <returns>true if the application has to leave, false if the flag files are being watched</returns>
		private bool checkForZalveroDown(string watcherPath, string filterFile)
		{
			// Returns true to make OnStartup exit: if a flag file is present, or if any step
			// throws.
			try
			{
                // The down flag is tested first, so when both flags exist the maintenance message
                // wins.
                if (File.Exists(watcherPath + cZalveroDownFile))
                {
                    string MsgToDisplay = String.Format("Msg={0} is currently down for maintenance. Please try your operation at a later time. MsgEnd", "ZALVERO");
                    LaunchZalveroDown(MsgToDisplay);
                    return true;	// Info was displayed, we can leave now
                }
                else if (File.Exists(watcherPath + cZalveroUpdateFile))
                {
                    string MsgToDisplay = String.Format("Msg={0} is currently down for update. Please try your operation at a later time. MsgEnd", "ZALVERO");
                    LaunchZalveroDown(MsgToDisplay);
					return true;	// Info was displayed, we can leave now
				}
			
				// Now we will use our file system watcher in case somethlng changes later
				var watcher = new FileSystemWatcher
				{
					Path = watcherPath,

					Filter = filterFile
				};

				// Changed, Created and Renamed all go through checkWatchedFile, so a stop flag is
				// caught however it appears.
				watcher.Changed += zalveroStopFileWatcher_OnChanged;
				watcher.Created += zalveroStopFileWatcher_OnCreated;
				watcher.Renamed += zalveroStopFileWatcher_OnRenamed;
				watcher.Error	+= zalveroStopFileWatcher_OnError;

				// Events start flowing only here, after every handler is attached.
				watcher.EnableRaisingEvents = true;
				zalveroStopFileWatcher = watcher;

				return false;	// We didn't leave so watcher is looking for changes
			}
			catch (Exception ex)
			{
                // Logging is forced on so the exception is written even without the marker file.
                doSpecialLogging = true;
                WriteItSpecial("CheckForZalveroDown", ex.ToString());
				return true;	// Something wrong, Leave Paging ASAP
			}
		}

		/// <summary>
		/// Determines if the file being watched has been modified in a way that requires
		/// the paging client to seek shelter and close
		/// </summary>
		/// <param name="watchedFileName">The name of the file being watched</param>
		/// <returns>true if we need to leave, false if nothing was outstanding</returns>
		private bool checkWatchedFile(string watchedFileName)
		{
			// Matching ignores case and surrounding spaces, so " IMCSHUT.FLG" selects the shut
			// message; any other name that passes the filter returns false and the app keeps
			// running.
			switch (watchedFileName.Trim().ToLower())
			{
				case cZalveroDownFile:
					string MsgToDisplay = String.Format("Msg={0} is currently down for maintenance. Please try your operation at a later time. MsgEnd", "ZALVERO");
					LaunchZalveroDown(MsgToDisplay);
					return true;

				case cZalveroShutFile:
					string msgToDisplay = String.Format("Msg={0} is coming down for maintenance. Please try your operation at a later time. MsgEnd", "ZALVERO");
					LaunchZalveroDown(msgToDisplay);
					return true;

				case cZalveroUpdateFile:
					string msgToDisplay2 = String.Format("Msg={0} is being updated. Please try your operation at a later time. MsgEnd", "ZALVERO");
					LaunchZalveroDown(msgToDisplay2);
					return true;

				default:
					return false;
			}
		}


        /// <summary>
        /// Launches ZalveroDown.exe whit the supplied message
        /// </summary>
        /// <param name="MsgToDisplay">Message with full formatting and tags that ZalveroDown will parse correctly</param>
        private void LaunchZalveroDown(string MsgToDisplay)
        {
            // Nothing is started if the executable is missing; the caller still shuts down.
            if (File.Exists(DiskDat.Disk.GetValue((int)ZalveroDiskDat.DiskFile.ZalveroExePath).ToString() + "ZalveroDown.Exe"))
            {
                // Skips launching while any process named ZalveroDown is already running, so
                // repeated watcher events do not open several copies.
                Process[] Curr = Process.GetProcessesByName("ZalveroDown");
                if (Curr.Length == 0)
                {
                    Process.Start(DiskDat.Disk.GetValue((int)ZalveroDiskDat.DiskFile.ZalveroExePath).ToString() + "ZalveroDown.Exe", MsgToDisplay);
                }
            }
        }

		/// <summary>
		/// Watcher failures are only logged; the watcher is not rebuilt.
		/// </summary>
		private void zalveroStopFileWatcher_OnError(object sender, ErrorEventArgs e)
		{
            doSpecialLogging = true;
            WriteItSpecial("zalveroStopFileWatcher_OnError", e.GetException().ToString());
		}

		private void zalveroStopFileWatcher_OnRenamed(object sender, RenamedEventArgs e)
		{
			if (checkWatchedFile(e.Name))
			{
                // Watcher events arrive on a worker thread, so shutdown is queued on the UI
                // dispatcher instead of being called directly.
                Application.Current.Dispatcher.BeginInvokeShutdown(System.Windows.Threading.DispatcherPriority.Normal);
			}
		}

		private void zalveroStopFileWatcher_OnChanged(object sender, FileSystemEventArgs e)
		{
			if (checkWatchedFile(e.Name))
			{
                Application.Current.Dispatcher.BeginInvokeShutdown(System.Windows.Threading.DispatcherPriority.Normal);
			}
		}

		private void zalveroStopFileWatcher_OnCreated(object sender, FileSystemEventArgs e)
		{
			if (checkWatchedFile(e.Name))
			{
                Application.Current.Dispatcher.BeginInvokeShutdown(System.Windows.Threading.DispatcherPriority.Normal);
			}
		}

        /// <summary>
        /// Instance shortcut that tags each entry with this module's name.
        /// </summary>
        private void WriteItSpecial(string thisMethod, string thisText)
        {
            string thisModule = " :: (App.xaml) - ";
            
            WriteItSpecial(thisModule, thisMethod, thisText);
        }


        /// <summary>
        /// Writes to the file at once, with no buffer-only step.
        /// </summary>
        public static void WriteItSpecial(string thisModule, string thisMethod, string thisText)
        {
            WriteItSpecial(thisModule, thisMethod, thisText, false);
        }


        /// <summary>
        /// Does nothing while logging is off; the queue and the file are touched only when
        /// doSpecialLogging is true.
        /// </summary>
        public static void WriteItSpecial(string thisModule, string thisMethod, string thisText, bool bufferOnly)
        {
			if (doSpecialLogging)
			{
				// Drops one oldest entry once more than 500 are queued, so the queue holds at most
				// 501 lines after the new one is added.
				if (specialLoggingQueue.Count > 500) specialLoggingQueue.Dequeue();
                
				string SId = string.Empty; 
				// CommandLine is null before argument parsing, so early entries carry an empty
				// session ID.
				if (CommandLine != null)
                {
                    SId = CommandLine.SessionID;
                }

				specialLoggingQueue.Enqueue( DateTime.Now.ToString()
                                            + " [" + Environment.MachineName + "] [" + SId + "]"
                                            + thisModule + thisMethod + " --> " + thisText);

                // Buffer-only calls leave the line queued; the next call that writes to the file
                // flushes it along with the rest.
                if (bufferOnly) return;  // Allow part of call to be buffered (for adding to text log)

				try
				{
                    // Opened in append mode on every flush, and closed again by the using block
                    // before the method returns.
                    string curDir = AppDomain.CurrentDomain.BaseDirectory;
                    //we have to append because other applications may write to this file
                    using (StreamWriter sw = new StreamWriter(Path.Combine(curDir, "PagingLogSpecial.txt"), true))
                    {
                        // Flushes at most 500 lines, oldest first, dequeuing each one; with 501
                        // queued, one line stays for the next call.
                        for (int ii = 500; ii > 0; ii--)
                        {
                            if (specialLoggingQueue.Count < 1)
                            {
                                break;
                            }
                            sw.WriteLine((string)specialLoggingQueue.Dequeue());
                        }
                    }

				}
				catch (IOException)
				{
				}
                catch (Exception)
                {
                }
			}
		}

	    #endregion
	}
}
