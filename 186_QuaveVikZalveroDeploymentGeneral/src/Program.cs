using System;
using System.Diagnostics;
using System.ServiceProcess;
using System.Windows.Forms;

namespace QuaveVik.Zalvero.Deployment.GeneralService
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main(string[] argv)
        {
            try
            {
                GeneralService generalService = new GeneralService();

                if (argv.Length == 0)
                {
                    ServiceBase.Run(generalService);
                }
                else
                {
                    SelfInstaller selfInstaller = new SelfInstaller();

                    switch (argv[0].ToLower())
                    {
                        case "/i":
                            try
                            {
                                if (selfInstaller.ServiceInstalled(generalService) == true)
                                {
                                    selfInstaller.UninstallService(generalService);
                                }

                                selfInstaller.InstallService(generalService);
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("Failed to install Zalvero Solutions General Service.\n\n" + ex.ToString());
                            }
                            break;

                        case "/u":
                            try
                            {
                                if (selfInstaller.ServiceInstalled(generalService) == true)
                                {
                                    selfInstaller.UninstallService(generalService);
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("Failed to uninstall Zalvero Solutions General Service.\n\n" + ex.ToString());
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                EventLog.WriteEntry("Zalvero Solutions General Service", ex.ToString(), System.Diagnostics.EventLogEntryType.Error);
            }
        }
    }
}
