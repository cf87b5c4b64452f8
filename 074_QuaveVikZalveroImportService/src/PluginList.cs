using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using QuaveVik.Zalvero.ImportExport.Objects;
using QuaveVik.Zalvero.Import.Service.Properties;

namespace QuaveVik.Zalvero.Import.Service
{
    /// <summary>
    /// Dialog that lists every DLL in the plugin directory holding a type that implements IImport.
    /// The assembly file names of the rows picked by the user end up in SelectedPlugins.
    /// </summary>
    public class PluginList : Form
    {
        private DataGridView PluginDataGridView = new DataGridView();
        private Button OK = new Button();
        private List<string> _selectedPlugins = new List<string>();

        public PluginList()
        {
            PluginDataGridView.SetBounds(12, 12, 508, 106);
            PluginDataGridView.AllowUserToAddRows = false;
            PluginDataGridView.RowHeadersVisible = false;
            PluginDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            PluginDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            PluginDataGridView.Columns.Add("Name", "Name");
            PluginDataGridView.Columns.Add("Assembly", "Assembly");
            PluginDataGridView.Columns.Add("Description", "Description");
            OK.SetBounds(426, 124, 94, 23);
            OK.Text = "OK";
            OK.Click += OK_Click;
            AcceptButton = OK;
            ClientSize = new System.Drawing.Size(532, 159);
            Controls.Add(PluginDataGridView);
            Controls.Add(OK);
            Text = "Select Plugins";
            Load += PluginList_Load;
        }

        /// <summary>
        /// The plugin assembly file names that the user has selected.
        /// </summary>
        public List<string> SelectedPlugins
        {
            get { return _selectedPlugins; }
        }

        private void PluginList_Load(object sender, EventArgs e)
        {
            string pluginDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Settings.Default.PluginsDirectory);
            if (!Directory.Exists(pluginDirectory))
            {
                return;
            }
            foreach (FileInfo f in new DirectoryInfo(pluginDirectory).GetFiles("*.dll"))
            {
                try
                {
                    Assembly assembly = Assembly.LoadFile(f.FullName);
                    foreach (Type t in assembly.GetTypes())
                    {
                        if (t.GetInterface("QuaveVik.Zalvero.ImportExport.Objects.IImport") != null)
                        {
                            IImport plugin = assembly.CreateInstance(t.FullName) as IImport;
                            PluginDataGridView.Rows.Add(plugin.PluginId, f.Name, plugin.Description);
                        }
                    }
                }
                catch
                {
                    // Assemblies that cannot be loaded or hold no plugin are not listed.
                }
            }
        }

        private void OK_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in PluginDataGridView.SelectedRows)
            {
                _selectedPlugins.Add(row.Cells[1].Value.ToString());
            }
            Close();
        }
    }
}
