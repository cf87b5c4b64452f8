/*
 * Registers or unregisters an assembly for COM through RegistrationServices, taking a /r or /u
 * switch and an assembly path as its two arguments. Failures, bad arguments and exceptions go to
 * the Windows event log, and the exit code is 0 only on success.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;

namespace QuaveVik.Zalvero.Deployment.AutoRegAsm
{
  static class Program
  {
    private const string _eventLogSourceConstant = "Zalvero AutoRegAsm";

    static int Main(string[] argv)
    {
      bool success = false;

      try
      {
        if (argv.Length == 2)
        {
          // The path is made absolute before loading so a relative argument resolves against the
          // current directory; a missing or unloadable file throws and is logged by the catch
          // below.
          Assembly ZalveroInterfaceAssm = Assembly.LoadFrom(Path.GetFullPath(argv[1]));
          RegistrationServices x = new System.Runtime.InteropServices.RegistrationServices();

          switch (argv[0].ToLower())
          {
            case "/r":
              // SetCodeBase records the assembly's file location in the registry, so COM clients
              // can locate it outside the global assembly cache.
              if (x.RegisterAssembly(ZalveroInterfaceAssm, AssemblyRegistrationFlags.SetCodeBase))
                success = true;
              else 
                EventLog.WriteEntry(_eventLogSourceConstant, "Failed to register assembly.  RegistrationServices.RegisterAssembly() returned false.  Command line: " + Environment.CommandLine, EventLogEntryType.Error);
              break;
            case "/u":
              if (!x.UnregisterAssembly(ZalveroInterfaceAssm))
                EventLog.WriteEntry(_eventLogSourceConstant, "Failed to unregister assembly.  RegistrationServices.UnregisterAssembly() returned false.  Command line: " + Environment.CommandLine, EventLogEntryType.Error);
              else
                success = true;
              break;
            default:
              EventLog.WriteEntry(_eventLogSourceConstant, "Invalid arguments specified.  Command line: " + Environment.CommandLine, EventLogEntryType.Warning);
              break;
          }
        }
        else
        {
          EventLog.WriteEntry(_eventLogSourceConstant, "Invalid arguments specified.  Command line: " + Environment.CommandLine, EventLogEntryType.Warning);
        }
      }
      catch (Exception ex)
      {
        EventLog.WriteEntry(_eventLogSourceConstant, "Exception error encountered processing command line: " + Environment.CommandLine + "\n\n" + ex.ToString(), EventLogEntryType.Error);
        success = false;
      }

      if (success)
        return (0);
      else
        return (1);
    }
  }
}
