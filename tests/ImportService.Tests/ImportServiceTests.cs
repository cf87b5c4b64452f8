using System;
using System.IO;
using System.Threading;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Import.Service;
using Xunit;

namespace ImportService.Tests
{
    /// <summary>
    /// The Import service (074) started on a sample, with the settings file beside it naming one plug-in.
    /// </summary>
    internal static class Service
    {
        public static QuaveVik.Zalvero.Import.Service.ImportService Start(Sample sample, string pluginId, string assemblyName, out string importFolder, bool enabled = true)
        {
            importFolder = Path.Combine(sample.Folder, "Import", pluginId);
            Directory.CreateDirectory(importFolder);
            string config = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config");
            Directory.CreateDirectory(config);
            File.WriteAllText(Path.Combine(config, "settings.xml"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><Settings><ExeFolder>" + sample.Folder + "</ExeFolder><Username>IMPORT</Username>" +
                "<Password>IMPORT</Password><WriteToLogFile>False</WriteToLogFile><Plugins><Plugin Name=\"" + pluginId + "\" AssemblyName=\"" +
                assemblyName + "\" ImportFolder=\"" + importFolder + "\" Enabled=\"" + enabled + "\" /></Plugins></Settings>");
            var service = new QuaveVik.Zalvero.Import.Service.ImportService();
            service.Start(new string[0]);
            return service;
        }

        /// <summary>Drops a file into the import folder whole (written beside it, then moved in), as a sender does.</summary>
        public static void Drop(string importFolder, string name, string text)
        {
            string file = Path.Combine(Path.GetDirectoryName(importFolder), name);
            File.WriteAllText(file, text);
            File.Move(file, Path.Combine(importFolder, name));
        }

        /// <summary>Waits until the file appears in the folder (the plug-in moved it there).</summary>
        public static bool Arrives(string file, int seconds = 60)
        {
            for (int i = 0; i < seconds * 4 && !File.Exists(file); i++)
            {
                Thread.Sleep(250);
            }
            return File.Exists(file);
        }
    }

    public class ServiceTests
    {
        [Fact]
        public void ServiceDoesNotStartWithoutAnEnabledPlugin()
        {
            using (var sample = new Sample())
            {
                string importFolder;
                var error = Assert.Throws<Exception>(() => Service.Start(sample, "VISICADIMP", "QuaveVik.Zalvero.Import.VisiCAD.Plugin.dll", out importFolder, false));
                Assert.StartsWith("No plugins are configured", error.Message);
            }
        }
    }

    public class ZenlaVelTests
    {
        private static void AddCallFiles(Sample sample)
        {
            sample.AddFile<Dispatch, DispatchDALC>("DISPATCH", "CallNum");
            sample.AddFile<Callprty, CallprtyDALC>("CALLPRTY", "CallNum+CreatedDate+CreatedTime+CreatedSec+CreatedID");
            sample.AddFile<Callnarr, CallnarrDALC>("CALLNARR", "CallNum+CreatedDate+CreatedTime+CreatedSec+CreatedID");
            sample.AddFile<Callveh, CallvehDALC>("CALLVEH", "CallNum+CreatedDate+CreatedTime+CreatedSec+CreatedID");
            sample.AddFile<Calllink, CalllinkDALC>("CALLLINK", "CallNum+ControlNum");
            sample.AddFile<Poudisp, PoudispDALC>("POUDISP", "CallNum+Seq");
        }

        // An HTE basic record: call 240000123, 2024-05-02 14:15, police call type YTHEFT at 100 MAIN ST.
        private const string Basic = "01240000123" + "20240502" + "141500" + "20240502" + "153000" + "4" + "YTHEFT  " + "1" + "PHON" + "P"
            + "JSMITH    " + "JSMITH    " + "A" + "000100" + "  " + "MAIN                          " + "ST  " + "SAMPLETOWN        " + "PA" + "          ";
        // A reporting party, person 001: her created key is the call start plus one second.
        private const string Person = "02240000123" + "RPRT" + "001" + "DOE            " + "JANE           " + "               " + "000200" + "  "
            + "ELM                           " + "ST  " + "          " + "SAMPLETOWN        " + "17101    " + "PA" + "555" + "5550100"
            + "                      " + "         " + "19800101" + "W" + "F";
        private const string Comment = "05240000123" + "001" + "CALLER REPORTS A STOLEN BICYCLE                             " + "20240502" + "141712";

        [Fact]
        public void HteCallFileIsImportedIntoDispatchRecords()
        {
            using (var sample = new Sample())
            {
                AddCallFiles(sample);
                string importFolder;
                var service = Service.Start(sample, "ZENLAVELIMP", "QuaveVik.Zalvero.Import.ZenlaVel.Plugin.dll", out importFolder);
                Assert.Single(service.Plugins);

                Service.Drop(importFolder, "call.txt", Basic + "\r\n" + Person + "\r\n" + Comment + "\r\n");
                Assert.True(Service.Arrives(Path.Combine(importFolder, "Completed", "call.txt")));

                using (var dalc = new DispatchDALC(sample.Environment.DataFilePath("DISPATCH")))
                {
                    var call = new Dispatch { CallNum = "24-0000123" };
                    Assert.True(dalc.Get(ref call));
                    Assert.Equal("20240502", call.CallDate);
                    Assert.Equal("MAIN", call.StreetName.Trim());
                    Assert.Equal("Y", call.PoliceYN);
                }
                using (var dalc = new CallprtyDALC(sample.Environment.DataFilePath("CALLPRTY")))
                {
                    var party = dalc.GetList(new Callprty { CallNum = "24-0000123" }, 0);
                    Assert.Equal("DOE", party[0].LastName.Trim());
                    Assert.Equal("20240502" + "1415" + "01", party[0].CreatedDate + party[0].CreatedTime + party[0].CreatedSec);
                }
                using (var dalc = new CallnarrDALC(sample.Environment.DataFilePath("CALLNARR")))
                {
                    var notes = dalc.GetList(new Callnarr { CallNum = "24-0000123" }, 0);
                    Assert.Single(notes);
                    Assert.Equal("CALLER REPORTS A STOLEN BICYCLE", notes[0].VarPortion.Trim());
                }
            }
        }

        [Fact]
        public void UnreadableFileGoesToErrors()
        {
            using (var sample = new Sample())
            {
                AddCallFiles(sample);
                string importFolder;
                Service.Start(sample, "ZENLAVELIMP", "QuaveVik.Zalvero.Import.ZenlaVel.Plugin.dll", out importFolder);

                Service.Drop(importFolder, "bad.txt", "XX not an HTE record\r\n");
                Assert.True(Service.Arrives(Path.Combine(importFolder, "Errors", "bad.txt")));
            }
        }
    }
}
