/*
 * Starts the AVL client: it installs exception logging, refuses to run a second copy of the same
 * executable, reads configuration and runs the main form. Command-line arguments give the disk.dat
 * folder and a series of T/F switches stored on _secMobile and in bUseGoogleMapping. The disk.dat
 * file supplies the common executable path and the department file that sets map city and state.
 * Other classes read these static fields, such as the frame delimiters for socket data and the
 * location used to centre the map.
 */
using System;
using System.Threading;
using System.Windows.Forms;

using QuaveVik.Zalvero.AVL.Client.Forms;
using QuaveVik.Zalvero.AVL.Tools;
using QuaveVik.Zalvero.AVL.Tools.Utility;
using System.Diagnostics;
using QuaveVik.Zalvero.AVL.Tools.DBHelper;
using System.Runtime.InteropServices;
using Coplink_Interface.Utility;

namespace QuaveVik.Zalvero.AVL.Client
{
    static class Program
    {
        private const string EnvVarExeRunningPath = "ZalveroExeRunningPath";
        /// <summary>
        /// ClientSocketManager searches received text for these two strings to cut out complete
        /// messages.
        /// </summary>
        public const string AVLSOM = "<AVLMSG>";
        public const string AVLEOM = "</AVLMSG>";

        public static string diskDatPath = string.Empty;
        public static string cmnExePath = string.Empty;

        public static string mapCity = string.Empty;
        public static string mapState = string.Empty;
        public static bool bUseGoogleMapping = false;
        public static string mapSolutionsTitle = string.Empty;

        public static bool bShowErrors = false;
        public static bool bLogErrors = false;
        public static bool bLogAVLData = false;
        public static bool bLogGPSData = false;

        /// <summary>
        /// Feature switches filled from the command-line flags below.
        /// </summary>
        public static SecMobile _secMobile = new SecMobile();


        //argument 1 = disk.dat path
        //argument 2 = T/F - setUpAVL
        //argument 3 = T/F - viewMobileMap

        [DllImport("User32.dll")]
        private static extern IntPtr SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// The main entry point for the application.
        /// </summary> 
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                // Installed first so failures in the rest of startup are logged as well.
                Application.ThreadException += new ThreadExceptionEventHandler(OnThreadException);
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(AppDomainUnhandledExceptionEvent);

                // A second copy only brings the first copy's window forward and exits.
                if(AppIsAlreadyRunning())
                {
                    Application.Exit();
                }
                else if(args.Length > 0)
                {
                    diskDatPath = args[0].ToString();
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);

                    string path = diskDatPath.ToString();
                    // Trailing backslashes are stripped, e.g. "C:\Zal\" becomes "C:\Zal", before
                    // the path is exported and used to read disk.dat.
                    while (path.EndsWith("\\"))
                    {
                        path = path.Substring(0, path.Length - 1);
                    }

                    Environment.SetEnvironmentVariable(EnvVarExeRunningPath, path);
                    // Entry 16 read from disk.dat is the common executable path the map uses;
                    // entry 10 names the department file whose city and state centre the map.
                    cmnExePath = ZalveroConfigHelper.GetDiskDatLine(path, 16);
                    ZalveroDepartmentFile zalveroDepartmentFile = new ZalveroDepartmentFile(ZalveroConfigHelper.GetDiskDatLine(path, 10));
                    
                    mapCity = zalveroDepartmentFile.City.Trim();
                    mapState = zalveroDepartmentFile.State.Trim();
                    mapSolutionsTitle = "ZALVERO";

                    // Each switch is true only for an exact "T"; a missing argument or any other
                    // text, including "t", leaves it false. args[3] to args[5] set ShutDownAVL,
                    // ConfigureMobileMap and AVLLoggingTracing, and args[6] sets
                    // bUseGoogleMapping.
                    if (args.Length > 1)
                    {
                        if (args[1].ToString() == "T")
                        { _secMobile.SetUpAVL = true; }
                    }
                    if (args.Length > 2)
                    {
                        if (args[2].ToString() == "T")
                        { _secMobile.ViewMobileMap = true; }
                    }
                    if(args.Length > 3)
                    {
                        if (args[3].ToString() == "T")
                        { _secMobile.ShutDownAVL = true; }
                    }

                    if (args.Length > 4)
                    {
                        if (args[4].ToString() == "T")
                        { _secMobile.ConfigureMobileMap = true; }
                    }
                    if (args.Length > 5)
                    {
                        if (args[5].ToString() == "T")
                        { _secMobile.AVLLoggingTracing = true; }
                    }
                    if (args.Length > 6)
                    {
                        if (args[6].ToString() == "T")
                        { bUseGoogleMapping = true; }
                    }
                    
                    Application.Run(new AVLClientForm());
                }
                else
                {
                    // Without arguments the form runs with empty paths and location and every
                    // switch false.
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    Application.Run(new AVLClientForm());
                }
                
                                
            }
            catch (Exception e)
            {
                // Startup failures are logged, not shown; an inner exception is logged together
                // with the outer exception's stack trace.
                ErrorLog.LogError(" Startup error " + e.TargetSite.DeclaringType.Name, e.TargetSite.Name, e.GetType().ToString(), e.ToString());

                if (e.InnerException != null)
                {
                    ErrorLog.LogError(" startup", "Inner", "additional", " inner " + e.InnerException.ToString() + " stack " + e.StackTrace);
                }
            }
        }
        private static bool AppIsAlreadyRunning()
        {
            Process ThisAppProc = Process.GetCurrentProcess();
            Process[] Procs = Process.GetProcessesByName(ThisAppProc.ProcessName);
            foreach (Process Proc in Procs)
            {
                if (Proc.Id != ThisAppProc.Id)
                {
                    // A match needs another process with the same name and the same executable
                    // path, compared case-insensitively, so a copy run from another folder is
                    // allowed.
                    if (Proc.MainModule.FileName.ToLower().Equals(ThisAppProc.MainModule.FileName.ToLower()))
                    {
                        SetForegroundWindow(Proc.MainWindowHandle);
                        return true;
                    }
                }
            }
            return false;
        }

        private static void OnThreadException( object sender, ThreadExceptionEventArgs t )
		{
            // Exceptions on the UI thread are logged with their source and target method.
            ErrorLog.LogError(" Thread Exception " + t.Exception.Source, t.Exception.TargetSite.ToString(), t.GetType().ToString(), t.Exception.ToString() );
		}

        private static void AppDomainUnhandledExceptionEvent(object sender, UnhandledExceptionEventArgs args)
        {
            ErrorLog.LogError("Program", "Main", args.ExceptionObject.GetType().ToString(), args.ExceptionObject.ToString());
        }
    }
}
