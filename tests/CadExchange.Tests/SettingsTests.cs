using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using QuaveVik.Zalvero.CadExchange.Host.Managers;
using QuaveVik.Zalvero.CadExchange.Host.Models;
using QuaveVik.Zalvero.CadExchange.Host.Services;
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
