using System;
using System.ServiceProcess;
using System.Windows.Forms;

namespace QuaveVik.Zalvero.Import.Service
{
    static class Program
    {
        /// <summary>
        /// The main entry point: -d runs the service in-process, -c opens the configuration window,
        /// else the service control manager runs it.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            bool asService = true;
            bool asConsole = false;

            foreach (string commandOption in args)
            {
                switch (commandOption.ToLower())
                {
                    case "-c":
                        asConsole = true;
                        break;
                    case "-d":
                        asService = false;
                        break;
                }
            }

            if (asService == false)
            {
                new ImportService() { RunAsService = false }.Start(args);
                return;
            }

            if (asConsole)
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                Application.Run(new Configuration());
                return;
            }

            ServiceBase.Run(new ServiceBase[] { new ImportService() });
        }
    }
}
