// Program: the start of the state-mainframe gateway, which nothing in the repository holds: the ZALVERO interface
// connection on the state plug's address and port (as its constructor takes them) and the status window over it.
// VelnoLix.exe [interface address [interface port [common data folder]]]; the state host and its sign-on arrive
// from the state plug in its PARAMETERS message.
using System;
using System.Windows.Forms;
using VelnoLix.Classes;
using VelnoLix.Forms;

namespace VelnoLix
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            string address = args.Length > 0 ? args[0] : "127.0.0.1";
            int port = args.Length > 1 ? int.Parse(args[1]) : 9925;
            string commonDataPath = args.Length > 2 ? args[2] : "";
            Application.EnableVisualStyles();
            Application.Run(new frmStatus(new TCP_ZALVERO_Connection(address, port), commonDataPath));
        }
    }
}
