using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using QuaveVik.Zalvero.CadExchange.Host.Common.EventArgs;
using QuaveVik.Zalvero.CadExchange.Host.Managers;
using QuaveVik.Zalvero.CadExchange.Host.Models;
using QuaveVik.Zalvero.CadExchange.Host.Services;
using QuaveVik.Zalvero.CadExchange.Host.Views;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using Xunit;

// The settings screens' services as their presenters call them on Save (with the template and folder nodes that
// the transform and delivery views make for an export) and on Initialize: written into the configuration file through the configuration manager, then read back by a manager that loads the file anew.
public class SettingsTests : IDisposable
{
    private readonly string _folder = Path.Combine(Path.GetTempPath(), "cadexchange-" + Guid.NewGuid().ToString("N"));
    private readonly string _config;
    private readonly EventBoard _board = new EventBoard();

    public SettingsTests()
    {
        Directory.CreateDirectory(_folder);
        XDocument config = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SavedConfigurationFiles", "CadExChangeConfigSettings.xml.default"));
        config.Descendants("ExportSetting").Single().SetAttributeValue("ID", "EXP1");
        _config = Path.Combine(_folder, "CadExChangeConfigSettings.xml");
        config.Save(_config);
    }

    private ConfigurationManager Load()
    {
        var manager = new ConfigurationManager(_board);
        manager.SetConfigFile(_config);
        return manager;
    }

    [Fact]
    public void TriggerTransformAndDeliveryScreens_SavedAndReadBack()
    {
        ConfigurationManager saving = Load();
        new CallTriggerService(_board).SaveCallTriggers(new CallTriggerModel { CallNarrative = true, CallCreated = false }, saving, saving.GetCallTriggers("EXP1"), "EXP1");
        new ResponderTriggerService(_board).SaveResponderTriggers(new ResponderTriggerModel { ResponderArrive = true, FIREResponder = true }, saving, saving.GetResponderTriggers("EXP1"), "EXP1");
        new TransformService(_board).SavePageTemplate(new TransformModel { PageTemplate = "/opt/cad/Call.xsl" }, saving, new XElement("PageTemplate", new XAttribute("ID", "EXP1"), new XAttribute("FilePath", "")), "EXP1");
        new ExportDeliveryService(_board).SaveFolderOptions(new ExportDeliveryModel { FilePath = "/opt/cad/out", FileNamePrefix = "CAD", DeleteFile = true }, saving, new XElement("Folder", new XAttribute("ID", "EXP1"), new XAttribute("FileNamePrefix", ""), new XAttribute("FilePath", ""), new XAttribute("DeleteFile", "False")), "EXP1");

        ConfigurationManager reading = Load();
        var callTriggers = new CallTriggerService(_board);
        Assert.True(callTriggers.GetCallTrigger("CallNarrative", reading.GetCallTriggers("EXP1")));
        Assert.False(callTriggers.GetCallTrigger("CallCreated", reading.GetCallTriggers("EXP1")));
        var responderTriggers = new ResponderTriggerService(_board);
        Assert.True(responderTriggers.GetResponderTrigger("ResponderArrive", reading.GetResponderTriggers("EXP1")));
        Assert.True(responderTriggers.GetResponderTrigger("ResponderFIRE", reading.GetResponderTriggers("EXP1")));
        Assert.False(responderTriggers.GetResponderTrigger("ResponderClear", reading.GetResponderTriggers("EXP1")));
        Assert.Equal("/opt/cad/Call.xsl", new TransformService(_board).GetPageTemplate("FilePath", reading.GetPageTemplates("EXP1").Descendants("PageTemplate").Single()));
        XElement folder = reading.GetFolders("EXP1").Descendants("Folder").Single();
        var delivery = new ExportDeliveryService(_board);
        Assert.Equal("/opt/cad/out", delivery.GetFilePath("FilePath", folder));
        Assert.Equal("CAD", delivery.GetFileNamePrefix("FileNamePrefix", folder));
    }

    // The call trigger screen with the installation the window hands it (made from the configured folders): Save asks
    // for the logon (CanSaveSettings), checks it and the operator's department-file right there, and writes the triggers.
    [Fact]
    public void TriggerScreenSavesAfterTheLogonOfAnOperatorWithTheRight()
    {
        using (var sample = new Sample())
        {
            sample.AddFile<FFCodes, FFCodesDALC>("FFCODES", "ID", "LastName*", "Troop+Barracks*", "MobileID*", "ModifiedDate+ModifiedTime*", "LogOnID*");
            sample.AddFile<LogOnLog, LogOnLogDALC>("LOGONLOG", "LogOnId+LogonType+NetworkId+CreatedDate+CreatedTime+CreatedSec");
            sample.AddFile<USR2GRP, USR2GRPDALC>("USR2GRP", "ID+GroupID", "GroupID+ID*", "ID+GroupID*");
            using (var logons = new LOGONDALC(sample.Environment.DataFilePath("LOGON")))
            using (var officers = new FFCodesDALC(sample.Environment.DataFilePath("FFCODES")))
            using (var security = new SecurityDALC(sample.Environment.DataFilePath("SECURITY")))
            {
                var logon = new LOGON { LogOnID = "CLERK", Password = "CLERKPW", ExpDate = "99999999", ActiveYN = "Y", EnabledYN = "Y", NumberOfConsecutiveFailures = "0" };
                var officer = new FFCodes { ID = "CLERK", LogOnID = "CLERK", LastName = "CLERK" };
                var all = new Security { ID = "CLERK", SysType = "*" };
                var mps = new Security { ID = "CLERK", SysType = "D", SecString = "Y" };
                Assert.Equal(BtrStatus.OK, logons.Insert(ref logon));
                Assert.Equal(BtrStatus.OK, officers.Insert(ref officer));
                Assert.Equal(BtrStatus.OK, security.Insert(ref all));
                Assert.Equal(BtrStatus.OK, security.Insert(ref mps));
            }
            ConfigurationManager manager = Load();

            var messages = new List<string>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    var fields = dialog.Controls.OfType<TextBox>().ToList();
                    if (fields.Count == 2)
                    {
                        fields[0].Text = "CLERK";
                        fields[1].Text = "CLERKPW";
                        dialog.Controls.OfType<Button>().Single().PerformClick();
                    }
                    else
                    {
                        messages.Add(dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(dialog) as string);
                        dialog.Close();
                    }
                }
            };
            using (var screen = new CallTriggerView(manager, _board, new QuaveVik.Zalvero.Common.QuasaLin(sample.Folder)))
            {
                _board.PostEvent(this, new XmlUpdatedEventArgs("EXP1", manager.GetExportSettings(), "callTriggersView1"));
                screen.CallNarrative = true;
                timer.Start();
                typeof(CallTriggerView).GetMethod("buttonSave_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(screen, new object[] { null, EventArgs.Empty });
                timer.Stop();
            }

            Assert.Equal(new[] { "Call triggers successfully saved." }, messages);
            Assert.True(new CallTriggerService(_board).GetCallTrigger("CallNarrative", Load().GetCallTriggers("EXP1")));
        }
    }

    // The interface settings screen stores its intervals as ints: a one-minute polling interval (60000 ms) comes back
    // as saved, not as the 3000 default.
    [Fact]
    public void InterfaceSettingsScreen_OneMinutePollingIntervalSavedAndReadBack()
    {
        ConfigurationManager saving = Load();
        var model = new InterfaceSettingsModel { PollingInterval = 60000, InitializeInterval = 10, LoginID = "SAMPLE", MpsDataDirectory = "/opt/mps", DepFileDirectory = "/opt/dep", ExeFileDirectory = "/opt/exe" };
        new InterfaceSettingsService(_board).SaveInterfaceSettings(model, saving, saving.GetApplicationSettings());

        Assert.Equal(60000, new InterfaceSettingsService(_board).GetPollingInterval("PollingInterval", Load().GetApplicationSettings()));
        Assert.Equal(60000, new ApplicationService(_board).GetPollingInterval("PollingInterval", Load().GetApplicationSettings()));
    }

    // The interface starts only from a file holding every section; the shipped default is one.
    [Fact]
    public void ValidateXML_ShippedDefaultPasses_FileMissingASectionFails()
    {
        Assert.True(Load().ValidateXML());
        XDocument config = XDocument.Load(_config);
        config.Descendants("CallTriggers").Remove();
        config.Save(_config);
        Assert.False(Load().ValidateXML());
    }

    public void Dispose()
    {
        Directory.Delete(_folder, true);
    }
}
