using System;
using System.Windows.Forms;

namespace QuaveVik.Zalvero.AVL.Server
{
    /// <summary>
    /// Entry point for the server. The addresses given here are the ones AVLServer listens on while the
    /// station's AVLSETTINGS hold none; once read from the settings they are kept here.
    /// </summary>
    static class Program
    {
        public static string initialServerIP = string.Empty;
        public static string initialServerIPv6 = string.Empty;
        public static string initialServerPort = string.Empty;
        public static string initialClientIP = string.Empty;
        public static string initialClientPort = string.Empty;

        //argument 1 = disk.dat path
        //argument 2 = IPv4 address (vehicles and clients), argument 3 = vehicle port, argument 4 = client port
        //argument 5 = IPv6 address (vehicles)
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length > 0)
            {
                Environment.SetEnvironmentVariable("ZalveroExeRunningPath", args[0].TrimEnd('\\'));
            }
            if (args.Length > 3)
            {
                initialServerIP = initialClientIP = args[1];
                initialServerPort = args[2];
                initialClientPort = args[3];
            }
            if (args.Length > 4)
            {
                initialServerIPv6 = args[4];
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new AVLServer());
        }
    }
}
