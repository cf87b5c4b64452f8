using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using QuaveVik.Zalvero.Business.Common.InterfaceStatus;
using QuaveVik.Zalvero.CadExchange.Host.Views;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Objects;
using Xunit;

// 020's window on its second start: the configuration saved on the first (login, folders of the sample) lies in the
// exe folder's SavedConfigurationFiles, named as the README's links name it; the window reads its own product and file
// version and reports itself RUNNING with that version (INTSTAT).
public class MainWindowTests
{
    [Fact]
    public void SecondStartOnASavedConfiguration_ReportsRunningWithItsFileVersion()
    {
        using (var sample = new Sample())
        {
            sample.AddFile<Rmtables, RmtablesDALC>("RMTABLES", "Table+KeyCode", "ModifiedDate+ModifiedTime*");
            string bin = AppDomain.CurrentDomain.BaseDirectory, saved = Path.Combine(bin, "SavedConfigurationFiles", "CadExChangeConfigSettings.xml");
            XDocument config = XDocument.Load(Path.Combine(bin, "SavedConfigurationFiles", "CadExChangeConfigSettings.xml.default"));
            foreach (var setting in new[] { "LoginID=SAMPLE", "ExeFileDirectory=" + sample.Folder, "MpsDataDirectory=" + sample.Environment.Disk(1), "DepFileDirectory=" + sample.Environment.Disk(1) })
            {
                config.Descendants("ApplicationSetting").Single(a => a.Attribute("ID").Value == setting.Split('=')[0]).SetAttributeValue("Value", setting.Split('=')[1]);
            }
            config.Save(saved);
            // The window names the folder as the exe folder + "\SavedConfigurationFiles" and the file within it by "\".
            string folderLink = bin + "\\SavedConfigurationFiles", fileLink = folderLink + "\\CadExChangeConfigSettings.xml";
            Process.Start("ln", "-sfn '" + Path.GetDirectoryName(saved) + "' '" + folderLink + "'").WaitForExit();
            Process.Start("ln", "-sf '" + saved + "' '" + fileLink + "'").WaitForExit();

            // The window shows any failure of its start in a message box: closed here and counted.
            var messages = new List<string>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => { messages.Add(f.Text + ": " + f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f)); f.Close(); });
            timer.Start();
            MainWindowView view = null;
            try
            {
                view = new MainWindowView();
            }
            finally
            {
                timer.Stop();
                File.Delete(fileLink);
                File.Delete(folderLink);
                File.Delete(saved);
            }
            ((IDisposable)typeof(MainWindowView).GetField("_interfacePoller", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view))?.Dispose();
            view.Dispose();

            Assert.True(messages.Count == 0, string.Join("\n", messages));
            using (var status = new InterfaceStatusManager(sample.Environment))
            {
                IntStat running = status.GetInterfaceStatus(enInterfaceType.CadExchange, NetworkHelper.GetLocalHostName().Trim());
                Assert.Equal(((int)enInterfaceStatus.RUNNING).ToString(), running.InterfaceStatus.Trim());
                Assert.Equal("1.0.0.0", running.Version.Trim());
            }
        }
    }
}
