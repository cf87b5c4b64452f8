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

// 020's interface as DoStartup sets it going just behind the licence check (MainWindowView.4.cs, after
// license.UserCount): the triggers manager on the sample, its CAD files holding a call, with one active export.
public class ExportJobTests
{
    // The shipped default configuration with one active export: its folder, its page template, a location trigger.
    private static string WriteConfig(string folder, string exportFolder)
    {
        XDocument config = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SavedConfigurationFiles", "CadExChangeConfigSettings.xml.default"));
        config.Descendants("ApplicationSetting").Single(a => a.Attribute("ID").Value == "ExeFileDirectory").SetAttributeValue("Value", folder);
        XElement export = config.Descendants("ExportSetting").Single();
        export.SetAttributeValue("ID", "EXP1");
        export.SetAttributeValue("IsActive", "True");
        export.Descendants("Folder").Single().SetAttributeValue("FilePath", exportFolder);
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
        using (var sample = new Sample())
        using (DataFiles files = CadFiles.Create())
        {
            foreach (string file in Directory.GetFileSystemEntries(files.Folder))
                Process.Start("ln", "-s '" + file + "' '" + sample.Environment.Disk(1) + "'").WaitForExit();
            string exportFolder = Path.Combine(sample.Folder, "export") + "/";
            Directory.CreateDirectory(exportFolder);
            string configFile = WriteConfig(sample.Folder, exportFolder);
            files.Insert("DISPATCH", new Dispatch { CallNum = "C100", StreetNum = "12", StreetName = "MAIN", PoliceYN = "Y", CompleteYN = "N" });
            files.Insert("OPENCALL", new OpenCall { CallNum = "C100", PoliceCallYN = "Y" });

            var board = new EventBoard();
            var configManager = new ConfigurationManager(board);
            configManager.SetConfigFile(configFile);
            var dbHelpers = new DBHelpersOutgoing(new Utils(board, sample.Folder, sample.Environment.Disk(1), sample.Folder), board);
            dbHelpers.CreateDataBaseObjects();
            var callManager = new CallManager();
            using (var triggers = new TriggersManager(callManager, new ResponderManager(), board, dbHelpers, configFile, configManager, sample.Environment))
            {
                Assert.True(SpinWait.SpinUntil(() => callManager.ActiveCallList.ContainsKey("C100"), 30000));
                change(files, sample, board);
                Assert.True(SpinWait.SpinUntil(() => Directory.GetFiles(exportFolder, "*C100.xml").Any(), 30000));
                return XDocument.Parse(File.ReadAllText(Directory.GetFiles(exportFolder, "*C100.xml").Single()));
            }
        }
    }

    [Fact]
    public void ChangedCallLocation_IsSerializedTransformedAndDeliveredToTheExportFolder()
    {
        XDocument delivered = Deliver((files, sample, board) =>
        {
            using (var dalc = new DispatchDALC(files.Folder + "DISPATCH.ZUR", " ", false, BtrFileMode.Normal))
            {
                var dispatch = new Dispatch { CallNum = "C100" };
                Assert.Equal(BtrStatus.Success, dalc.GetEqual(ref dispatch));
                dispatch.StreetName = "ELM";
                Assert.Equal(BtrStatus.Success, dalc.Update(ref dispatch));
            }
        });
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
}
