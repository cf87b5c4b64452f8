using System;
using System.Windows.Forms;
using QuaveVik.Zalvero.InstallationConfig;
using QuaveVik.Zalvero.Mail.MailBLClient;
using System.IO;
using QuaveVik.Zalvero.Mail.MailBLClient.Business.Interfaces;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel;
using QuaveVik.Zalvero.Mail.MailBLClient.UIState;
using QuaveVik.Zalvero.Mail.MailBLClient.UIState.Interfaces;
using QuaveVik.Zalvero.Mail.MailBLClient.UIAddressBook;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Security;
using QuaveVik.Zalvero.Dto.Mail;
using QuaveVik.Zalvero.Dto.AddressBook;
using QuaveVik.Zalvero.Mail.UI.Properties;
using System.Diagnostics;
using QuaveVik.Zalvero.WinF;
using QuaveVik.Zalvero.Mail.UI.Views;


namespace QuaveVik.Zalvero.Mail.UI
{
    static class Program
    {
        const int SW_SHOW = 5;
        const int SW_MINIMIZE = 6;
        const int SW_RESTORE = 9;
        
        [System.Runtime.InteropServices.DllImport("User32",
           EntryPoint = "SetForegroundWindow")]
        private static extern int SetForegroundWindow(IntPtr hwnd);

        [System.Runtime.InteropServices.DllImport("User32.DLL",
            EntryPoint = "ShowWindow")]
        static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        /// <summary>
        ///  TT2323 - trigger off when imcdown.flg file added
        /// </summary>
        private static FileSystemWatcher shutdownWatcher = new FileSystemWatcher();
        /// <summary>
        /// Exits before anything is watched if a down, update or SQL-stop flag already exists, and
        /// otherwise subscribes the three handlers. watcherPath is joined to the flag name with no
        /// separator, so it must end in one, e.g. "C:\data\" + "imcdown.flg".
        /// </summary>
        private static void checkForZalveroDown(string watcherPath, string filterFile)
        {
            // 03/21/2012 - TT5985 - ensure there are no app flags that might cause
            // us to shut the app down.
            if (File.Exists(watcherPath + _zalveroDownFile))
            {
                Environment.Exit(0);
                return;
            }
            else if (File.Exists(watcherPath + _zalveroUpdateFile))
            {
                Environment.Exit(0);
                return;
            }
            else if (File.Exists(watcherPath + _zalveroSQLStopFile))
            {
                Environment.Exit(0);
                return;
            }

            shutdownWatcher.Path = watcherPath;
            // The filter only narrows which names raise events; checkWatchedFile still compares
            // the exact name, so a matching file such as imcother.flg raises an event but changes
            // nothing.
            shutdownWatcher.Filter = filterFile; // TT5985 - NOT default of "*.*"

            shutdownWatcher.Changed += new FileSystemEventHandler(zalveroStopFileWatcher_OnChanged);
            shutdownWatcher.Created += new FileSystemEventHandler(zalveroStopFileWatcher_OnCreated);
            shutdownWatcher.Renamed += new RenamedEventHandler(zalveroStopFileWatcher_OnRenamed);

            // Events start only here, after Path, Filter and the handlers are set. They arrive on
            // a thread-pool thread, so a shutdown runs off the UI thread.
            shutdownWatcher.EnableRaisingEvents = true;
        }
        private static void zalveroStopFileWatcher_OnRenamed(object sender, FileSystemEventArgs e)
        {
            // The Renamed event carries RenamedEventArgs, and its Name is the new name, so
            // renaming a file to a flag name triggers the same check as creating it.
            RenamedEventArgs renameSource = (RenamedEventArgs)e;
            checkWatchedFile(renameSource.Name);
        }
        private static void zalveroStopFileWatcher_OnChanged(object sender, FileSystemEventArgs e)
        {
            checkWatchedFile(e.Name); //#TT5665
        }
        private static void zalveroStopFileWatcher_OnCreated(object sender, FileSystemEventArgs e)
        {
            checkWatchedFile(e.Name); //#TT5665
        }

        private static void checkWatchedFile(string watchedFileName)
        {
            // Matching ignores surrounding spaces and case, so "IMCDOWN.FLG" is treated like
            // _zalveroDownFile; names outside the listed constants fall through with no action.
            switch (watchedFileName.Trim().ToLower())
            {
                case _zalveroDownFile:  // + TT5985 - No broadcast filter.
                {
                    ShutDownApp();
                    break;
                }

                case _zalveroShutFile:
                {
                    break;
                }

                case _zalveroUpdateFile:
                {
                    ShutDownApp();
                    break;
                }

                case _zalveroSQLStopFile:   // + TT5454
                {
                    ShutDownApp();
                    break;
                }
            }
        }

        /// <summary>
        /// Detaches the handlers so that no further flag events call back while the process exits
        /// with code 0. Removing newly created delegates works because delegates compare by target
        /// and method.
        /// </summary>
        private static void ShutDownApp()
        {
            if (shutdownWatcher != null)
            {
                shutdownWatcher.Changed -= new FileSystemEventHandler(zalveroStopFileWatcher_OnChanged);
                shutdownWatcher.Created -= new FileSystemEventHandler(zalveroStopFileWatcher_OnCreated);
                shutdownWatcher.Renamed -= new RenamedEventHandler(zalveroStopFileWatcher_OnRenamed);
            }
            System.Environment.Exit(0);
        }

        // TT2323 - flag file names
        private const string _zalveroDownFile = "imcdown.flg";
        private const string _zalveroUpdateFile = "imcupdat.flg";   // TT2383
        private const string _zalveroShutFile = "imcshut.flg";
        private const string _zalveroSQLStopFile = "imcsqldb.flg";  // + TT5454
        /// <summary>
        /// Wildcard pattern handed to the watcher as its filter, while the other names are matched
        /// exactly.
        /// </summary>
        private const string _zalveroFlagFile = "imc*.flg";
        private const string _zalveroMailServiceOnFile = "MailService.On";   // + 09/15/10 - case 548

        private static QuaveVik.Zalvero.WinF.SplashScreen splash;
        private static string LoggedInID;

        /// <summary>
        /// Get one line from the file DISK.dat.
        /// </summary>
        /// <param name="DiskDatPath"></param>
        /// <param name="LineNumber"></param>
        /// <returns></returns>
        private static string GetDiskDatLine(string DiskDatPath, int LineNumber)
        {
            // DISK.DAT is opened outside the try, so a missing file or directory propagates to
            // Main's catch rather than yielding an empty string.
            StreamReader sr = new StreamReader(DiskDatPath + "\\DISK.DAT");

            string sLine = "";

            try
            {
                for (int i = 0; i < LineNumber; i++)
                {
                    if (sr.Peek() != -1)
                    {
                        sLine = sr.ReadLine();
                    }
                }
            }
            catch
            {
                // Exception in reading the disk.dat file.
            }
            finally
            {
                sr.Close();
            }

            return sLine;
        }

        /// <summary>
        /// Multiple instances of the mail application are allowed, so no running instance is reported.
        /// </summary>
        /// <returns></returns>
        private static bool AppIsAlreadyRunning()
        {
            return false;
        }

        /// <summary>
        /// This is the start of the application.
        /// </summary>
        [STAThread]
        static void Main(string[] argv)
        {
            try
            {
                if (AppIsAlreadyRunning())
                {
                    Environment.Exit(0);
                }
                else
                {
                    // Enables visual styles for all forms on init
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);

                    // The splash is shown before any slow work, and DoEvents lets it paint before
                    // command-line parsing and the security calls block the UI thread.
                    splash = new SplashScreen();
                    splash.ShowSplash("Secure Mail", Resources.Secure_Talk);
                    Application.DoEvents();

                    CommandLine CmdLine = new CommandLine(argv);
                    QuaveVik.Zalvero.Mail.MailBLClient.MailBLClientFactory clientFactory = new QuaveVik.Zalvero.Mail.MailBLClient.MailBLClientFactory();
                    LoggedInID = CmdLine.LogonID;

                    // This line of DISK.DAT is both given to the client factory as the common data
                    // path and watched for flag files.
                    string diskpath = GetDiskDatLine(CmdLine.DiskDatDirectory, 15);
                    clientFactory.CmnDataPath = diskpath;

                    // 03/02/2012 - TT5985 - Be sure application stop signal not already set.
                    checkForZalveroDown(diskpath, _zalveroFlagFile);
                    // We need to watch for imcdown flag with the "imc" file prefix, so we need to pass a filter to checkForZalveroDown().

                    ISecurityBusiness securityBusiness = clientFactory.NewSecurityBusiness();
                    CredentialUIModel credential = null;

                    // Verify the Mail Second Login Password.
                    if (CmdLine.CheckSecondLogonYN != "Y" && CmdLine.LogonID != null)
                    {
                        credential = securityBusiness.GetUserCredential(CmdLine.LogonID, "*_LegacyPassword_*", CmdLine.System, CmdLine.DiskDatDirectory, CmdLine.AgencyCode);

                    }
                    // If the user is not found in the mail db, start the logon app to present a login dialog.
                    if (credential == null)
                    {
                        // The splash is closed while the login form runs its own message loop,
                        // because Application.Run blocks until that form closes. The splash is
                        // shown again afterwards for the rest of startup.
                        Login loginForm = new Login(securityBusiness, CmdLine.System, CmdLine.DiskDatDirectory, CmdLine.AgencyCode);
                        splash.CloseSplash();
                        Application.Run(loginForm);
                        splash.ShowSplash("Secure Mail", Resources.Secure_Talk);

                        credential = loginForm.Credential;
                    }

                    // If login an went succefully and the application login permission has been confirmed (see Login.CheckPermissions())
                    if (credential != null && credential.User.UserName != string.Empty) // 03/16/11 - TT1071 - An empty user name indicates that the user is not found in the mail db.
                    {
                        // Get the user permissions.
                        IUserPermissions userPermissions = clientFactory.NewUserPermissions(credential.Permissions);

                        // The permissions are built by the factory from the credential; without
                        // UseMail the user gets a message box and Main returns.
                        if (userPermissions.UseMail)
                        {
                            IMailBusiness mailBusiness = clientFactory.NewMailBusiness(credential);
                            IAddressBookBusiness addressBookBusiness = clientFactory.NewAddressBookBusiness(credential);

                            UIFormsFactory formsFactory = new UIFormsFactory(mailBusiness, addressBookBusiness, userPermissions,
                                credential.User.Organization, credential, new MailDtoFactory(), new AddressBookDtoFactory(), diskpath);

                            Form mainForm = formsFactory.NewMainWindow();

                            splash.CloseSplash();

                            // Note: after this line of code Main() execution pauses and does
                            // not return until the application is shut down/closed.
                            Application.Run(mainForm);
                        }
                        else
                        {
                            splash.CloseSplash();
                            MessageBox.Show("You do not have the security right necessary to use mail.");
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                try
                {
                    // Closing is wrapped so that any error while closing the splash is ignored and
                    // the original exception is still reported.
                    splash.CloseSplash();
                }
                catch { }

                // Matching on the full type name selects only those exact types, so a derived
                // exception type goes to the default branch. Each branch traces the full
                // exception, shows its MessageForm modally, and exits with code 0.
                switch (exception.GetType().FullName)
                {
                    case "System.IO.FileNotFoundException":
                        {
                            WriteToTrace("Login failed. See Internal error for details :" + exception.ToString());
                            MessageForm form1 = new MessageForm("Configuration error : installation.config file is missing", exception.ToString());
                            form1.ShowDialog();
                            form1.Close();
                            System.Environment.Exit(0);
                            break;
                        }
                    case "System.Xml.XmlException":
                        {
                            WriteToTrace("Login failed. See Internal error for details :" + exception.ToString());
                            MessageForm form2 = new MessageForm("Configuration error : installation.config file is corrupt", exception.ToString());
                            form2.ShowDialog();
                            form2.Close();
                            System.Environment.Exit(0);
                            break;
                        }
                    default:
                        {
                            WriteToTrace("Login failed. See Internal error for details :" + exception.ToString());
                            MessageForm form3 = new MessageForm(exception.Message, exception.ToString());
                            form3.ShowDialog();
                            form3.Close();
                            System.Environment.Exit(0);
                            break;
                        }
                }
            }
        }
        /// <summary>
        /// All levels are enabled, and where the output goes depends on the listeners configured
        /// for "myTraceSrc" in the application configuration.
        /// </summary>
        static TraceSource TS = new TraceSource("myTraceSrc", SourceLevels.All);

        static void WriteToTrace(string message)
        {
            // Writes an Error event with id 1, formatted as "Error Message:" followed by the
            // message text.
            TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", "Error Message", message);
        }
    }
 }
