/*
 * Chooses how the process runs from its command-line switches. With -d it starts the crash export
 * service in-process instead of under the service manager. With -c it opens the Configuration
 * window, and with neither it hands the service to the service manager.
 */
using System;
using System.ServiceProcess;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace QuaveVik.Zalvero.Rms.Crash.Export
{
  static class Program
  {
    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    [STAThread()]
    static void Main(string[] args)
    {
      bool bDebug = false;
      bool bConfig = false;

      if (args.Length > 0)
      {
        foreach (string arg in args)
        {
          // Switches match case-insensitively and in any order, and unknown ones are ignored; -d
          // wins over -c when both appear.
          switch (arg.ToLower())
          {
            case "-c": //Configuration
              bConfig = true;

              break;

            case "-d": //Debug/Log
              bDebug = true;

              break;

            default: //Out of args, ignore
              break;
          }
        }
      }

      if (bDebug)
      {
        CrashExportService CrashExportService = new CrashExportService();

        CrashExportService.RunAsService = false;

        // Added for plugin support
        if (!System.Environment.CurrentDirectory.EndsWith(@"\bin\debug", StringComparison.OrdinalIgnoreCase) || !System.Environment.CurrentDirectory.EndsWith(@"\bin\release", StringComparison.OrdinalIgnoreCase))
          System.AppDomain.CurrentDomain.SetData("APPBASE", System.Environment.CurrentDirectory);
        
        CrashExportService.Start(new string[] { "", "" });
      }
      else if (bConfig)
      {
        System.Windows.Forms.Application.EnableVisualStyles();
        System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
        System.Windows.Forms.Application.Run(new Configuration());
      }
      else
      {//Normal
        ServiceBase[] ServicesToRun;

        ServicesToRun = new ServiceBase[] { new CrashExportService() };
        // Run blocks until the service manager stops the service.
        ServiceBase.Run(ServicesToRun);
      }
    }
  }
}
