using System;
using System.Windows.Forms;

namespace QuaveVik.Zalvero.Export.Service
{
    public partial class PluginList : Form
    {
        #region Constructor
        /// <summary>
        /// Dialog that lists every DLL in the plugin directory holding a type that implements
        /// IExport. The assembly file names of the rows picked by the user end up in
        /// SelectedPlugins.
        /// </summary>
        public PluginList()
        {
            this.InitializeComponent();
        }
        #endregion constructor

        /// <summary>
        /// A list of all Plugin names (assembly file names) that the user
        /// has selected, and which will be returned to the caller.
        /// </summary>
        public System.Collections.Generic.List<string> SelectedPlugins
        {
            get { return this._selectedPlugins; }
        }
        private System.Collections.Generic.List<string> _selectedPlugins = new System.Collections.Generic.List<string>();

        /// <summary>
        /// Set up the DataGridView when the Form is loaded.
        /// </summary>
        private void PluginList_Load(object sender, EventArgs e)
        {
            // Write column headers for grid.
            this.PluginDataGridView.AllowUserToAddRows = false;
            DataGridViewTextBoxColumn sourceColumn1 = new DataGridViewTextBoxColumn();
            sourceColumn1.Name = "Name";
            sourceColumn1.ReadOnly = true;
            this.PluginDataGridView.Columns.Add(sourceColumn1);
            DataGridViewTextBoxColumn sourceColumn2 = new DataGridViewTextBoxColumn();
            sourceColumn2.Name = "Assembly";
            sourceColumn2.ReadOnly = true;
            this.PluginDataGridView.Columns.Add(sourceColumn2);
            DataGridViewTextBoxColumn sourceColumn3 = new DataGridViewTextBoxColumn();
            sourceColumn3.Name = "Description";
            sourceColumn3.ReadOnly = true;
            this.PluginDataGridView.Columns.Add(sourceColumn3);
            DataGridViewTextBoxColumn sourceColumn4 = new DataGridViewTextBoxColumn();
            sourceColumn4.Name = "Version";
            sourceColumn4.ReadOnly = true;
            this.PluginDataGridView.Columns.Add(sourceColumn4);
            this.PluginDataGridView.AutoSize = false;
            this.PluginDataGridView.ColumnHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;

            //------------------------------------------------------------------
            //  Find out what Plugin DLLs are available in the Plugin
            //  directory.
            //
            //  use reflection to see if they implement QuaveVik.Zalvero.ImportExport.Objects.IExport
            //  if so - add it to a grid
            //------------------------------------------------------------------

            System.Reflection.Assembly assembly;
            System.Type classTypeInfo = null;
            int i = 0;
            // The path is relative to the executable's base directory. If the directory is
            // missing, the grid stays empty and no row is selected.
            string pluginDirectory = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Properties.Settings.Default.PluginsDirectory);
            if (System.IO.Directory.Exists(pluginDirectory))
            {
                System.IO.DirectoryInfo dInfo = new System.IO.DirectoryInfo(pluginDirectory);
                foreach (System.IO.FileInfo f in dInfo.GetFiles("*.dll"))
                {
                    try
                    {
                        // Any failure while loading, reflecting or creating an exporter is caught
                        // per file. A message is shown and the scan goes on with the next DLL.
                        // Rows already added for that file remain.
                        assembly = System.Reflection.Assembly.LoadFile(f.FullName);
                        foreach (System.Type class1 in assembly.GetTypes())
                        {
                            // The interface is matched by its full name string, not by type
                            // identity.
                            classTypeInfo = class1.GetInterface("QuaveVik.Zalvero.ImportExport.Objects.IExport");
                            if (null != classTypeInfo)
                            {
                                Common.AssemblyInfo assemblyInfo = new Common.AssemblyInfo(assembly);
                                string pluginId = string.Empty;
                                string description = string.Empty;
                                // If the instance cannot be created as an IExport, plugin is null
                                // and the next line throws into the catch below, before a row is added.
                                ImportExport.Objects.IExport plugin = assembly.CreateInstance(class1.FullName) as ImportExport.Objects.IExport;
                                pluginId = plugin.PluginId;
                                description = plugin.Description;
                                ++i;
                                // i counts the exporters created across all files, and the grid grows
                                // one row per exporter, so row i-1 is always the new one. An assembly
                                // with two exporter types gives two rows with the same file name.
                                this.PluginDataGridView.RowCount = i;
                                // Cell indexes follow the order the columns were added above.
                                // SelectPlugins reads index 1, the file name.
                                this.PluginDataGridView.Rows[i - 1].Cells[0].Value = pluginId;
                                this.PluginDataGridView.Rows[i - 1].Cells[1].Value = f.Name;
                                this.PluginDataGridView.Rows[i - 1].Cells[2].Value = description;
                                this.PluginDataGridView.Rows[i - 1].Cells[3].Value = assemblyInfo.FileVersion;
                            }
                        }
                    }
                    catch
                    {
                        MessageBox.Show("Error loading: " + dInfo.FullName + f.FullName, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
            // Preselecting the first row means OK returns a plugin without any click.
            if (i > 0)
            {
                this.PluginDataGridView.Rows[0].Selected = true;
            }

            return;
        }

        /// <summary>
        /// Adds the list of selected plugins to a Generic.List.
        /// </summary>
        private void SelectPlugins()
        {
            // FullRowSelect lets whole rows be selected. Each selected row adds its file name, so
            // duplicates are possible when rows share a file.
            int selectionCount = this.PluginDataGridView.Rows.GetRowCount(System.Windows.Forms.DataGridViewElementStates.Selected);
            if (selectionCount > 0)
            {
                for (int ctr = 0; ctr < selectionCount; ctr++)
                {
                    this._selectedPlugins.Add(this.PluginDataGridView.SelectedRows[ctr].Cells[1].Value.ToString());
                }
            }
            // Closing a modal form this way reports Cancel. The caller sees the outcome only
            // through SelectedPlugins.
            this.Close();
        }

        #region Button Events.

        private void OK_Click(object sender, EventArgs e)
        {
            this.SelectPlugins();
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        /// <summary>
        /// A double-click anywhere on the grid accepts the current selection.
        /// </summary>
        private void PluginDataGridView_DoubleClick(object sender, EventArgs e)
        {
            this.SelectPlugins();
        }
    }
}
