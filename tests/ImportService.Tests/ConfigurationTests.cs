using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ImportService.Tests
{
    public class ConfigurationTests
    {
        /// <summary>The -c window lists the plug-ins of the settings file and deletes the selected one.</summary>
        [Fact]
        public void WindowListsThePluginsOfTheSettingsAndDeletesOne()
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
                }
            }
        }
    }
}
