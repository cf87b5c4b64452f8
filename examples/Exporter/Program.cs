using System;
using Microsoft.VisualBasic;

namespace QuaveVik.Zalvero.Exporter.Example
{
    /// <summary>
    /// Does the VB6 screen's part: CreateObject by ProgId, LoggedInId, Initialize with the RMS folder and the
    /// submission type, then prints the case's export errors and export data.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            dynamic exporter = Interaction.CreateObject("QuaveVik.Zalvero.Exporter.Exporter");
            exporter.LoggedInId = "EXAMPLE";
            exporter.Initialize(args[0], int.Parse(args[1]));
            Console.WriteLine("StateValidationImplemented " + exporter.StateValidationImplemented);
            foreach (string error in exporter.GetCaseExportErrors(args[2]))
            {
                Console.WriteLine("Error: " + error);
            }
            foreach (string line in exporter.GetCaseExportData(args[2]))
            {
                Console.WriteLine(line);
            }
        }
    }
}
