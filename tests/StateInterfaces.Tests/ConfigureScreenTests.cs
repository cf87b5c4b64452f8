using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using QuaveVik.Zalvero.State.Interfaces.API.Entry;
using Xunit;

// 062's configuration screens as the VB6 client opens them (Configure shows the window modal): the test types a value,
// clicks Save, closes the "saved" message box and the window as a user would (a timer on the window's thread), then
// opens the screen again and reads the value back from the settings it loads.
public class ConfigureScreenTests : IDisposable
{
    readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "configure-" + Guid.NewGuid().ToString("N"))).FullName;

    public void Dispose()
    {
        Directory.Delete(folder, true);
    }

    string Disk()
    {
        return string.Join("|", folder, folder, folder + Path.DirectorySeparatorChar, "", "", "", "", "", "", "", folder, "", "", "", "", folder);
    }

    // Runs configure while a timer hands each open form to step; step closes the window to end it.
    static void Drive(Action configure, Action<Form> step)
    {
        using (Timer timer = new Timer { Interval = 250 })
        {
            timer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) step(f); };
            timer.Start();
            configure();
        }
    }

    // Types value into field on the window, saves, and returns the value the reopened window shows (null when the
    // "saved" message box never came).
    static string SaveAndReadBack(Action configure, string window, string savedCaption, string field, string value)
    {
        bool clicked = false, saved = false;
        Drive(configure, f =>
        {
            if (f.Text == savedCaption) { saved = true; f.Close(); }
            else if (f.Text == window && saved) { f.Close(); }
            else if (f.Text == window && !clicked)
            {
                clicked = true;
                f.Controls.Find(field, true)[0].Text = value;
                f.BeginInvoke((Action)(() => ((Button)f.Controls.Find("buttonSave", true)[0]).PerformClick()));
            }
        });
        if (!saved) { return null; }
        string shown = null;
        Drive(configure, f => { if (f.Text == window) { shown = f.Controls.Find(field, true)[0].Text; f.Close(); } });
        return shown;
    }

    [Fact]
    public void FoxTalkScreenSavesTheServerPort()
    {
        ProtocolFoxTalk fox = (ProtocolFoxTalk)Interaction.CreateObject("QuaveVik.Zalvero.State.Interfaces.API.Entry.ProtocolFoxTalk");
        Assert.True(fox.InitSession(Disk(), "Cmn", false, "TEST", false, true, false, "ID", "AGENCY"));
        Assert.Equal("7799", SaveAndReadBack(fox.Configure, "Configure FoxTalk", "FoxTalk Interface", "textBoxRemotePort", "7799"));
        fox.Dispose();
    }

    [Fact]
    public void MessageBrokerScreenSavesTheTenant()
    {
        ProtocolTTMB ttmb = (ProtocolTTMB)Interaction.CreateObject("QuaveVik.Zalvero.State.Interfaces.API.Entry.ProtocolTTMB");
        Assert.True(ttmb.InitSession(Disk(), "Cmn", false, "TEST", false, true, false, "MA", "AGENCY"));
        Assert.Equal("ZALVERO2", SaveAndReadBack(ttmb.Configure, "Configure Message Broker", "TTMB Interface", "textBoxTenantName", "ZALVERO2"));
    }
}
