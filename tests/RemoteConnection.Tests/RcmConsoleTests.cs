using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using RemoteConnectionManager.Console;
using RemoteConnectionManager.Connections.ExtSerialPort;
using Xunit;

namespace RemoteConnection.Tests
{
    /// <summary>
    /// The file upgrade that the console runs first at start (cleanupXMLFiles), on a folder tree of its own beside
    /// the exe: the path settings are pointed at it for the run and set back after.
    /// </summary>
    public class RcmConsoleTests
    {
        static readonly string[] Folders = { "DefaultDevice", "DefaultParser", "DefaultTable", "DefaultDatabase", "CustomDevice", "CustomParser", "CustomTable", "CustomDatabase" };

        /// <summary>A Custom\Device file whose root is not a ConnectionGroup is passed by; the group beside it is upgraded.</summary>
        [Fact]
        public void DeviceFileWithAnotherRootIsPassedByAndTheGroupBesideItUpgraded()
        {
            var settings = (ApplicationSettingsBase)typeof(ExtSerialPort).Assembly.GetType("RemoteConnectionManager.Properties.Settings").GetProperty("Default").GetValue(null);
            string root = "RcmCleanup" + Guid.NewGuid().ToString("N");
            var old = Folders.ToDictionary(f => f, f => settings[f + "Path"]);
            try
            {
                foreach (string f in Folders)
                {
                    Directory.CreateDirectory(Path.Combine(Application.StartupPath, root, f));
                    settings[f + "Path"] = "\\" + root + "\\" + f + "\\";
                }
                string device = Path.Combine(Application.StartupPath, root, "CustomDevice");
                File.WriteAllText(Path.Combine(device, "Notes.xml"), "<Notes>not a connection</Notes>");
                File.WriteAllText(Path.Combine(device, "Serial1.xml"), "<ConnectionGroup Name=\"Serial1\" />");

                RCMConsole.cleanupXMLFiles();

                var group = new XmlDocument();
                group.Load(Path.Combine(device, "Serial1.xml"));
                Assert.Equal("Serial1", group.DocumentElement.GetAttribute("ID"));
                Assert.Equal("E911Connection", group.DocumentElement.GetAttribute("Type"));
                Assert.Equal("false", group.DocumentElement.GetAttribute("AutoStart"));
                Assert.Equal("<Notes>not a connection</Notes>", File.ReadAllText(Path.Combine(device, "Notes.xml")));
            }
            finally
            {
                foreach (string f in Folders)
                    settings[f + "Path"] = old[f];
                Directory.Delete(Path.Combine(Application.StartupPath, root), true);
            }
        }
    }
}
