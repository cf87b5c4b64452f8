using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ImportService.Tests
{
    public class ConfigurationTests
    {
        /// <summary>The -c window lists the plug-ins of the settings file and deletes the selected one, and adds the
        /// one picked from the plug-ins folder.</summary>
        [Fact]
        public void WindowListsThePluginsOfTheSettingsDeletesOneAndAddsIt()
        {
            using (var sample = new Sample())
            {
                string importFolder;
                Service.Start(sample, "VISICADIMP", "QuaveVik.Zalvero.Import.VisiCAD.Plugin.dll", out importFolder);

                using (var window = new QuaveVik.Zalvero.Import.Service.Configuration())
                {
                    window.Show();
                    Application.DoEvents();
                    var grid = window.Controls.OfType<DataGridView>().Single();
                    Assert.Equal(1, grid.RowCount);
                    Assert.Equal("VISICADIMP", grid.Rows[0].Cells[0].Value);
                    Assert.Equal("QuaveVik.Zalvero.Import.VisiCAD.Plugin.dll", grid.Rows[0].Cells[1].Value);
                    Assert.Equal(true, grid.Rows[0].Cells[3].Value);

                    grid.CurrentCell = grid.Rows[0].Cells[0];
                    window.Controls.OfType<Button>().Single(b => b.Name == "DeleteButton").PerformClick();
                    Assert.Equal(0, grid.RowCount);

                    // Add: the plug-in picked in the Select Plugins dialog (every plug-in of Plugins/) gets a row again.
                    var timer = new Timer { Interval = 500 };
                    timer.Tick += (s, e) =>
                    {
                        var dialog = Application.OpenForms.OfType<QuaveVik.Zalvero.Import.Service.PluginList>().FirstOrDefault();
                        if (dialog == null) return;
                        timer.Stop();
                        var list = dialog.Controls.OfType<DataGridView>().Single();
                        list.ClearSelection();
                        foreach (DataGridViewRow r in list.Rows)
                            r.Selected = (string)r.Cells[1].Value == "QuaveVik.Zalvero.Import.VisiCAD.Plugin.dll";
                        dialog.Controls.OfType<Button>().Single().PerformClick();
                    };
                    timer.Start();
                    window.Controls.OfType<Button>().Single(b => b.Name == "AddButton").PerformClick();
                    Assert.Equal(1, grid.RowCount);
                    Assert.Equal("VISICADIMP", grid.Rows[0].Cells[0].Value);
                    Assert.Equal("QuaveVik.Zalvero.Import.VisiCAD.Plugin.dll", grid.Rows[0].Cells[1].Value);
                }
            }
        }
    }
}
