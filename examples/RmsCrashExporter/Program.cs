using System;
using Microsoft.VisualBasic;

namespace QuaveVik.Zalvero.Rms.Crash.Exporter.Example
{
    /// <summary>
    /// Does the VB6 crash screen's part: CreateObject by ProgId, Initialize with the RMS folder (the plug-in follows
    /// the department's state), then prints the case's export errors and export data.
    ///   RmsCrashExporter.Example.exe &lt;RMS folder&gt; &lt;case number&gt;
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            dynamic exporter = Interaction.CreateObject("QuaveVik.Zalvero.Rms.Crash.Exporter.CrashExporter");
            exporter.Initialize(args[0]);
            Console.WriteLine("StateValidationImplemented " + exporter.StateValidationImplemented);
            foreach (string error in exporter.GetCaseExportErrors(args[1]))
            {
                Console.WriteLine("Error: " + error);
            }
            foreach (string line in exporter.GetCaseExportData(args[1]))
            {
                Console.WriteLine(line);
            }
        }
    }
}
