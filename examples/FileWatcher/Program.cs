using System;
using Microsoft.VisualBasic;
using QuaveVik.Zalvero.FileWatcher;

namespace QuaveVik.Zalvero.FileWatcher.Example
{
    /// <summary>
    /// Does the VB6 screen's part: CreateObject by ProgId, set Path, EnableEvents, StartMonitor,
    /// and print each event until Enter is pressed.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            Monitor monitor = (Monitor)Interaction.CreateObject("QuaveVik.Zalvero.FileWatcher.Monitor");
            monitor.FileCreated += (s, e) => Console.WriteLine(e.ChangeType + " " + e.Name);
            monitor.FileDeleted += (s, e) => Console.WriteLine(e.ChangeType + " " + e.Name);
            monitor.FileRenamed += (s, e) => Console.WriteLine(e.ChangeType + " " + e.OldName + " -> " + e.Name);
            monitor.Path = args[0];
            monitor.EnableEvents = true;
            monitor.StartMonitor();
            Console.WriteLine("Watching " + args[0] + " (Enter stops)");
            Console.ReadLine();
            monitor.StopMonitor();
        }
    }
}
