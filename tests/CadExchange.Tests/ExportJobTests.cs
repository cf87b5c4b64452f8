using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using QuaveVik.Zalvero.CadExchange.Host.Common;
using QuaveVik.Zalvero.CadExchange.Host.Common.Helpers;
using QuaveVik.Zalvero.CadExchange.Host.Managers;
using QuaveVik.Zalvero.CadExchange.Host.Models;
using QuaveVik.Zalvero.CadExchange.Host.Services;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using Xunit;

// 020's interface as DoStartup sets it going just behind the licence check (MainWindowView.StartStopAndEvents.cs, after
// license.UserCount): the triggers manager on the sample, its CAD files holding a call, with one active export.
public class ExportJobTests
{
    // The shipped default configuration with one active export: its folder, its page template, a location trigger.
    private static string WriteConfig(string folder, string exportFolder, bool deleteFile)
    {
        XDocument config = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SavedConfigurationFiles", "CadExChangeConfigSettings.xml.default"));
        config.Descendants("ApplicationSetting").Single(a => a.Attribute("ID").Value == "ExeFileDirectory").SetAttributeValue("Value", folder);
        XElement export = config.Descendants("ExportSetting").Single();
        export.SetAttributeValue("ID", "EXP1");
        export.SetAttributeValue("IsActive", "True");
        export.Descendants("Folder").Single().SetAttributeValue("FilePath", exportFolder);
        export.Descendants("Folder").Single().SetAttributeValue("DeleteFile", deleteFile.ToString());
        export.Descendants("PageTemplate").Single().SetAttributeValue("ID", "EXP1");
        export.Descendants("PageTemplate").Single().SetAttributeValue("FilePath", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StyleSheets", "MDBCall.xsl"));
        export.Descendants("CallTrigger").Single(t => t.Attribute("ID").Value == "CallGeneral").SetAttributeValue("Value", "False");
        export.Descendants("CallTrigger").Single(t => t.Attribute("ID").Value == "CallLocation").SetAttributeValue("Value", "True");
        string file = Path.Combine(folder, "CadExChangeConfigSettings.xml");
        config.Save(file);
        return file;
    }

    // Starts the interface on the sample's CAD files holding call C100, makes the change once the call is held,
    // and returns the document delivered to the export folder.
    private static XDocument Deliver(Action<DataFiles, Sample, EventBoard> change)
    {
        XDocument delivered = null;
        Run("C100", false, (files, sample, board, exportFolder) =>
        {
            change(files, sample, board);
            Assert.True(SpinWait.SpinUntil(() => Directory.GetFiles(exportFolder, "*C100.xml").Any(), 30000));
            delivered = XDocument.Parse(File.ReadAllText(Directory.GetFiles(exportFolder, "*C100.xml").Single()));
        });
        return delivered;
    }

    // Starts the interface on the sample's CAD files holding the call and runs the step once the call is held.
    private static void Run(string callNum, bool deleteFile, Action<DataFiles, Sample, EventBoard, string> step)
    {
        using (var sample = new Sample())
        using (DataFiles files = CadFiles.Create())
        {
            foreach (string file in Directory.GetFileSystemEntries(files.Folder))
                Process.Start("ln", "-s '" + file + "' '" + sample.Environment.Disk(1) + "'").WaitForExit();
            string exportFolder = Path.Combine(sample.Folder, "export") + "/";
            Directory.CreateDirectory(exportFolder);
            string configFile = WriteConfig(sample.Folder, exportFolder, deleteFile);
            files.Insert("DISPATCH", new Dispatch { CallNum = callNum, StreetNum = "12", StreetName = "MAIN", PoliceYN = "Y", CompleteYN = "N" });
            files.Insert("OPENCALL", new OpenCall { CallNum = callNum, PoliceCallYN = "Y" });

            var board = new EventBoard();
            var configManager = new ConfigurationManager(board);
            configManager.SetConfigFile(configFile);
            var dbHelpers = new DBHelpersOutgoing(new Utils(board, sample.Folder, sample.Environment.Disk(1), sample.Folder), board);
            dbHelpers.CreateDataBaseObjects();
            var callManager = new CallManager();
            using (var triggers = new TriggersManager(callManager, new ResponderManager(), board, dbHelpers, configFile, configManager, sample.Environment))
            {
                Assert.True(SpinWait.SpinUntil(() => callManager.ActiveCallList.ContainsKey(callNum), 30000));
                step(files, sample, board, exportFolder);
            }
        }
    }

    private static void UpdateDispatch(DataFiles files, string callNum, Action<Dispatch> change)
    {
        using (var dalc = new DispatchDALC(files.Folder + "DISPATCH.ZUR", " ", false, BtrFileMode.Normal))
        {
            var dispatch = new Dispatch { CallNum = callNum };
            Assert.Equal(BtrStatus.Success, dalc.GetEqual(ref dispatch));
            change(dispatch);
            Assert.Equal(BtrStatus.Success, dalc.Update(ref dispatch));
        }
    }

    [Fact]
    public void ChangedCallLocation_IsSerializedTransformedAndDeliveredToTheExportFolder()
    {
        XDocument delivered = Deliver((files, sample, board) => UpdateDispatch(files, "C100", d => d.StreetName = "ELM"));
        Assert.Equal("ELM", delivered.Descendants("DispatchRec").Elements("STREETNAME").Single().Attribute("Value").Value);
    }

    // The call resubmit screen's service: an unchanged call read again and delivered.
    [Fact]
    public void ResubmittedCall_IsDeliveredWithoutAChange()
    {
        XDocument delivered = Deliver((files, sample, board) =>
            Assert.True(new CallResubmitService(board, sample.Environment).SubmitCalls(new CallResubmitModel { CallNumber = "C100" })));
        Assert.Equal("MAIN", delivered.Descendants("DispatchRec").Elements("STREETNAME").Single().Attribute("Value").Value);
    }

    // With file deletion on, a completed call removes its own export file; that of call C100, whose number holds
    // the completed call's number, stays.
    [Fact]
    public void CompletedCall_DeletesOnlyItsOwnExportFile()
    {
        Run("C10", true, (files, sample, board, exportFolder) =>
        {
            // The code lists the folder as FilePath + "\", which without MONO_IOMAP (the tests' runsettings) is a
            // subfolder named "\".
            string folder = Directory.CreateDirectory(exportFolder + "\\").FullName + "/";
            File.WriteAllText(folder + "C10.xml", "<call/>");
            File.WriteAllText(folder + "C100.xml", "<call/>");
            UpdateDispatch(files, "C10", d => { d.StreetName = "ELM"; d.CompleteYN = "Y"; });
            Assert.True(SpinWait.SpinUntil(() => !File.Exists(folder + "C10.xml"), 30000));
            Thread.Sleep(1000);
            Assert.True(File.Exists(folder + "C100.xml"));
        });
    }
}
