/*
 * Picks how the export service runs from its command-line switches: by default as a Windows
 * service, with -d inside this process without the service controller, or with -c as the
 * Configuration form. Switches are matched case-insensitively and unknown ones are ignored, so -d
 * wins when both are given.
 */
using System;
using System.ServiceProcess;
using System.Windows.Forms;

namespace QuaveVik.Zalvero.Export.Service
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            #region CheckMode

            //  Specified command-line?
            bool asService = true;
            bool asConsole = false;

            if (args.Length > 0)
            {
                foreach (string commandOption in args)
                {
                    switch (commandOption.ToLower())
                    {
                        #region Configuration
                        case "-c":
                            {
                                asConsole = true;
                                break;
                            }
                        #endregion
                        #region Debug
                        case "-d":
                            {
                                asService = false;
                                break;
                            }
                        #endregion
                        default:
                            continue;
                    }
                }
            }

            if (asService == false)
            {
                // Runs the service object directly with two empty arguments, and Main returns once
                // Start returns.
                new ExportService() { RunAsService = false }.Start(new[] { "", "" });

                return;
            }
            #endregion CheckMode

            if (asConsole)
            {
                // These must be set before Application.Run creates the first window.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                Application.Run(new Configuration());
                return;
            }

            // With neither switch, the service is handed to the Windows service control manager.
            ServiceBase[] serviceCollection = new ServiceBase[] { new ExportService()};
            ServiceBase.Run(serviceCollection);
        }
    }
}
