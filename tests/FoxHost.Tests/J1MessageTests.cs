using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.ConfigProfilerExt;
using QuaveVik.Zalvero.Fox.Host;
using QuaveVik.Zalvero.Fox.Host.Views;
using QuaveVik.Zalvero.FoxTalk;
using Xunit;

// 014's host program as its README starts it (auto start from XmlConfig.xml), connected to the FoxTalk stand-in,
// which pushes a J1 court message holding two charges.
public class J1MessageTests
{
    private const string J1 = "<PELDEVEXMessage xmlns=\"http://www.nh.gov/rms/1.0\"><J1Body><J1CAAFF>"
        + "<ChargeFiling><SIN>100001</SIN></ChargeFiling><ChargeFiling><SIN>100002</SIN></ChargeFiling></J1CAAFF></J1Body></PELDEVEXMessage>";

    [Fact]
    public void J1Message_IsSplitPerChargeIntoDropFilesAndSubmitRows()
    {
        using (var sample = new Sample())
        using (var server = new FoxTalkServer(7711, new string[0]))
        {
            string data = Path.Combine(sample.Folder, "DATA"), drop = Path.Combine(sample.Folder, "drop");
            File.Copy(Path.Combine(data, "SUBMIT.ZUR"), Path.Combine(data, "Submit.ZUR"));
            Directory.CreateDirectory(Path.Combine(drop, "received"));
            Directory.CreateDirectory(Path.Combine(sample.Folder, "watch"));
            new XElement("Settings", new XElement("AutoStart", "True"), new XElement("RemoteIPAddress", "127.0.0.1"),
                new XElement("RemotePort", "7711"), new XElement("NextExchangeID", "1"), new XElement("MajorVersion", "7"),
                new XElement("MinorVersion", "0"), new XElement("RmsDataPath", data), new XElement("RmsExePath", sample.Folder),
                new XElement("WatcherFolder", Path.Combine(sample.Folder, "watch")), new XElement("FileDropFolder", drop),
                new XElement("TraceLogFolder", sample.Folder)).Save(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XmlConfig.xml"));
            bool connected = false;
            server.Log = s => connected |= s.StartsWith("connect");
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QuaveVik.Zalvero.Fox.Host.exe") + "\"") { UseShellExecute = false, WorkingDirectory = sample.Folder };
            using (Process host = Process.Start(start))
            {
                try
                {
                    Assert.True(SpinWait.SpinUntil(() => connected, 60000));
                    server.SendAdmin("STATE", J1, 'M', "J1CAAFF");
                    Assert.True(SpinWait.SpinUntil(() => Directory.GetFiles(Path.Combine(drop, "received")).Length == 2, 30000));
                }
                finally { host.Kill(); }
            }
            string[] files = Directory.GetFiles(drop, "*.xml");
            Assert.Equal(new[] { "100001", "100002" }, files.Select(f => XDocument.Load(f).Descendants().Where(e => e.Name.LocalName == "SIN").Single().Value).OrderBy(s => s));
            using (var submits = new SubmitDALC(Path.Combine(data, "Submit.ZUR")))
                foreach (string file in files)
                {
                    var submit = new Submit { SubmissionId = Path.GetFileNameWithoutExtension(file) };
                    Assert.True(submits.Get(ref submit));
                    Assert.Equal(((int)SubmissionType.JONECAAFF).ToString(), submit.SubmissionType.Trim());
                }
        }
    }

    [Fact]
    public void InputConfig_TypedFileDropFolderIsSaved()
    {
        string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XmlConfig.xml");
        new XElement("Settings", new XElement("FileDropFolder", "/old")).Save(file);
        using (var view = new InputConfigView(null, false, new ConfigSettings(new XmlConfig())))
        {
            view.Controls.Find("textBoxFileDrop", true)[0].Text = "/new";
            Assert.Equal("/new", XElement.Load(file).Element("FileDropFolder").Value);
        }
    }
}
