/*
 * Runs the service manager either as an ordinary Windows service or, when the command line
 * contains "-d", as a plain process for debugging. In the debug case the same ServiceManager
 * object is started directly instead of through the Service Control Manager (SCM).
 */
using System;
using System.ServiceProcess;

namespace QuaveVik.Zalvero.WindowsServices.ServiceManager.Service
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main(string[] args)
        {
            bool isDebug = false;

            if (args.Length > 0)
            {
                foreach (string arg in args)
                {
                    // The argument is lower-cased before comparing, so "-D" also turns on debug
                    // mode. Every other argument is ignored, and so is its position on the command
                    // line.
                    if (arg.ToLower() == "-d")
                    {
                        isDebug = true;
                        continue;
                    }
                }
            }

            if (isDebug)
            {
                QuaveVik.Zalvero.WindowsServices.ServiceManager.Service.ServiceManager myService = new QuaveVik.Zalvero.WindowsServices.ServiceManager.Service.ServiceManager();
                myService.RunAsService = false; //instruct the service to run like an .exe and not into a service
                // Start forwards to OnStart. Because RunAsService is false, that call never
                // returns, which keeps the process alive while the background setup runs.
                myService.Start(new string[] { "", "" });
            }
            else
            {
                System.ServiceProcess.ServiceBase[] ServicesToRun;
                ServicesToRun = new ServiceBase[] 
                { 
                    new QuaveVik.Zalvero.WindowsServices.ServiceManager.Service.ServiceManager() 
                };
                System.ServiceProcess.ServiceBase.Run(ServicesToRun);
            }
        }
    }
}
