using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;
using QuaveVik.Zalvero.InteropUserControlLibrary;
using Xunit;

// 187's toolbar on a form, as the VB6 screens host it; buttons are clicked through the strip the
// control holds. Registration runs the control's ComRegisterFunction the way regasm does, against
// Mono's file registry in a temp folder (MONO_REGISTRY_PATH). Run under xvfb-run.
public class ToolbarTests
{
    static ToolStrip Strip(VB6ZalveroStdToolbar toolbar)
    {
        return (ToolStrip)toolbar.Controls[0];
    }

    [Fact]
    public void HostHidesAndShowsButtonsBeforeTheFormIsShown()
    {
        using (Form form = new Form())
        {
            VB6ZalveroStdToolbar toolbar = new VB6ZalveroStdToolbar();
            form.Controls.Add(toolbar);
            toolbar.DeleteVisible = false;
            toolbar.MapItVisible = true;
            toolbar.ListVisible = false;
            form.Show();
            Application.DoEvents();
            ToolStripItemCollection items = Strip(toolbar).Items;
            Assert.False(items["DeleteToolStripButton"].Visible);
            Assert.True(items["MapItToolStripButton"].Visible);
            Assert.False(items["ListByCodeToolStripButton"].Visible);
            Assert.False(items["ListByDescriptionToolStripButton"].Visible);
            Assert.True(items["SaveToolStripButton"].Visible);
        }
    }

    [Fact]
    public void ButtonClickRaisesItsEventThenFunctionKeyClickAndFreesTheStrip()
    {
        using (Form form = new Form())
        {
            VB6ZalveroStdToolbar toolbar = new VB6ZalveroStdToolbar();
            form.Controls.Add(toolbar);
            form.Show();
            List<string> raised = new List<string>();
            bool stripEnabledInHandler = true;
            toolbar.Save += () => { raised.Add("Save"); stripEnabledInHandler = Strip(toolbar).Enabled; };
            toolbar.FunctionKeyClick += k => raised.Add(k.ToString());
            Strip(toolbar).Items["SaveToolStripButton"].PerformClick();
            Assert.Equal(new[] { "Save", "enfkProcessForm" }, raised);
            Assert.False(stripEnabledInHandler);
            Assert.True(Strip(toolbar).Enabled);
        }
    }

    [Fact]
    public void RegisterWritesTheActiveXKeysThatUnregisterRemoves()
    {
        string dir = Path.Combine(Path.GetTempPath(), "toolbar-reg-" + Guid.NewGuid().ToString("N"));
        Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", dir);
        try
        {
            Type t = typeof(VB6ZalveroStdToolbar);
            MethodInfo[] methods = t.GetMethods(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
            methods.Single(m => m.IsDefined(typeof(ComRegisterFunctionAttribute), false)).Invoke(null, new object[] { t });
            string clsid = @"CLSID\{" + VB6ZalveroStdToolbar.ClassId + "}";
            using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(clsid))
            {
                Assert.NotNull(key);
                string[] names = key.GetSubKeyNames().Select(n => n.ToLowerInvariant()).ToArray();
                foreach (string name in new[] { "control", "miscstatus", "toolboxbitmap32", "version" })
                    Assert.Contains(name, names);
                Assert.Equal("131457", key.OpenSubKey("MiscStatus").GetValue(""));
                Assert.StartsWith(t.Assembly.Location, (string)key.OpenSubKey("ToolboxBitmap32").GetValue(""));
            }
            methods.Single(m => m.IsDefined(typeof(ComUnregisterFunctionAttribute), false)).Invoke(null, new object[] { t });
            Assert.Null(Registry.ClassesRoot.OpenSubKey(clsid));
        }
        finally
        {
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
        }
    }
}
