/*
 * Shows a dialog listing each class in the Plugins folder's DLLs that implements the crash export
 * interface, one grid row per class, and records the file names of the rows the user picks. On
 * load it builds four read-only columns, scans the folder and preselects the first row. OK, Enter
 * or a double-click copies the selected file names into SelectedPlugins and closes. Cancel or
 * Escape closes and leaves that list empty.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Reflection;

using QuaveVik.Zalvero.ImportExport.Objects;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;

namespace QuaveVik.Zalvero.Rms.Crash.Export
{
  /// <summary>
  /// Self-contained crash plugin list selection control
  /// </summary>
  public partial class PluginList : Form
  {
    private System.ComponentModel.IContainer components = null;

    #region Forms Controls

    internal System.Windows.Forms.Button Cancel;
    internal System.Windows.Forms.Button OK;
    private System.Windows.Forms.DataGridView PluginDataGridView;

    #endregion

    /// <summary>
    /// Filled only by SelectPlugins and read by callers after the dialog closes; an empty list
    /// means nothing was chosen.
    /// </summary>
    private System.Collections.Generic.List<string> _selectedPlugins = new System.Collections.Generic.List<string>();

    public System.Collections.Generic.List<string> SelectedPlugins
    {
      get { return this._selectedPlugins; }
    }

    public PluginList()
    {
      this.InitializeComponent();
    }

    private void PluginList_Load(System.Object sender, System.EventArgs e)
    {
      // The load loop writes cells by index 0 to 3 in the order these columns are added, so adding
      // or reordering a column means changing those indexes too.
      System.Windows.Forms.DataGridViewTextBoxColumn plugin = new System.Windows.Forms.DataGridViewTextBoxColumn();
      plugin.Name = "Assembly";
      plugin.ReadOnly = true;
      this.PluginDataGridView.Columns.Add(plugin);

      System.Windows.Forms.DataGridViewTextBoxColumn desc = new System.Windows.Forms.DataGridViewTextBoxColumn();
      desc.Name = "Description";
      desc.ReadOnly = true;
      this.PluginDataGridView.Columns.Add(desc);

      System.Windows.Forms.DataGridViewTextBoxColumn prod = new System.Windows.Forms.DataGridViewTextBoxColumn();
      prod.Name = "Version";
      prod.ReadOnly = true;
      this.PluginDataGridView.Columns.Add(prod);

      System.Windows.Forms.DataGridViewComboBoxColumn subm = new System.Windows.Forms.DataGridViewComboBoxColumn();
      subm.Name = "Submission";
      subm.ReadOnly = true;

      // Each item is the Description text of one SubmissionType value, so any value written to
      // this column must be one of these strings.
      foreach (int foo in System.Enum.GetValues(typeof(SubmissionType)))
        subm.Items.Add(EnumExtensions.GetAttribute<SubmissionType>(PerformEnumerationAttributeField.Description, (SubmissionType)foo));

      this.PluginDataGridView.Columns.Add(subm);

      this.PluginDataGridView.AutoSize = false;
      // With no placeholder new row, RowCount equals the number of plugin rows, so Rows[i-1] below
      // is the row just added.
      this.PluginDataGridView.AllowUserToAddRows = false;
      this.PluginDataGridView.ColumnHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      
      // Added to support plugin subsystem
      Assembly assembly = null;
      Type type = null;
      int i = 0;

      string plugins = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Plugins");

      if (Directory.Exists(plugins))
      {
        DirectoryInfo dir = new DirectoryInfo(plugins);

        foreach (FileInfo f in dir.GetFiles("*.dll"))
        {
          Type[] types;

          // A file that is not a managed assembly, or whose types cannot load, lists no plugins.
          try
          {
            assembly = Assembly.LoadFile(f.FullName);
            types = assembly.GetTypes();
          }
          catch (BadImageFormatException)
          {
            continue;
          }
          catch (ReflectionTypeLoadException)
          {
            continue;
          }
          catch (IOException)
          {
            continue;
          }

          foreach (Type t in types)
          {
            // Each matching type adds its own row, so an assembly with two such types appears
            // twice under the same file name.
            type = t.GetInterface("QuaveVik.Zalvero.ImportExport.Objects.ICrashExport");

            if (null != type)
            {
              AssemblyInfo info = new AssemblyInfo(assembly);

              i++;
              // Growing RowCount by one appends an empty row for the next lines to fill; the third
              // match sets RowCount to 3 and writes into Rows[2].
              this.PluginDataGridView.RowCount = i;
              this.PluginDataGridView.Rows[i-1].Cells[0].Value = f.Name;
              this.PluginDataGridView.Rows[i-1].Cells[1].Value = info.Description;
              this.PluginDataGridView.Rows[i-1].Cells[2].Value = info.FileVersion;
              this.PluginDataGridView.Rows[i-1].Cells[3].Value = EnumExtensions.GetAttribute<SubmissionType>(PerformEnumerationAttributeField.Description, SubmissionType.CrashReport);
            }
          }
        }
      }

      // Preselecting the first row lets OK or Enter return that plugin without a click.
      if (i > 0)
        this.PluginDataGridView.Rows[0].Selected = true;
    }

    /// <summary>
    /// Adds column 0, the DLL file name, of each selected row and closes; with nothing selected it
    /// only closes.
    /// </summary>
    private void SelectPlugins()
    {
      int rows = this.PluginDataGridView.Rows.GetRowCount(System.Windows.Forms.DataGridViewElementStates.Selected);

      if (rows > 0)
      {
        for (int i = 0; i < rows; i++)
          this._selectedPlugins.Add(this.PluginDataGridView.SelectedRows[i].Cells[0].Value.ToString());
      }

      this.Close();
    }

    private void OK_Click(System.Object sender, System.EventArgs e)
    {
      this.SelectPlugins();
    }

    private void Cancel_Click(System.Object sender, System.EventArgs e)
    {
      this.Close();
    }

    private void PluginDataGridView_DoubleClick(object sender, System.EventArgs e)
    {
      this.SelectPlugins();
    }
  }
}
