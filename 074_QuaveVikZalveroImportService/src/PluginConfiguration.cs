using System;
using System.Collections.Generic;
using System.Windows.Forms;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.ImportExport.Objects;

namespace QuaveVik.Zalvero.Import.Service
{
    /// <summary>
    /// Dialog that edits a web-service import plugin's editable settings and saves them for the agency
    /// where Configuration.GetPluginDeliveryMethod reads them back.
    /// </summary>
    public class PluginConfiguration : Form
    {
        private ImportWebServiceSettings _options;
        private DBHelper _dbHelper;
        private IImport _plugin;
        private DataGridView SettingsDataGridView = new DataGridView();
        private Button OK = new Button();

        public PluginConfiguration(ImportWebServiceSettings options, List<ImportDeliveryMethod> availableDeliveryMethods, string deliveryType, DBHelper dbHelper, IImport plugin)
        {
            _options = options;
            _dbHelper = dbHelper;
            _plugin = plugin;
            SettingsDataGridView.SetBounds(12, 12, 508, 200);
            SettingsDataGridView.AllowUserToAddRows = false;
            SettingsDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            SettingsDataGridView.Columns.Add("Setting", "Setting");
            SettingsDataGridView.Columns.Add("Value", "Value");
            SettingsDataGridView.Columns[0].ReadOnly = true;
            foreach (string name in options.EditableSettings)
            {
                if (options.WebServiceSettingsCollection.ContainsKey(name))
                {
                    SettingsDataGridView.Rows.Add(name, options.WebServiceSettingsCollection[name].Value);
                }
            }
            OK.SetBounds(426, 218, 94, 23);
            OK.Text = "OK";
            OK.DialogResult = DialogResult.OK;
            AcceptButton = OK;
            ClientSize = new System.Drawing.Size(532, 253);
            Controls.Add(SettingsDataGridView);
            Controls.Add(OK);
            Text = deliveryType + " - " + plugin.PluginId;
        }

        /// <summary>
        /// Shows the dialog; on OK the edited settings are saved and returned as XML.
        /// </summary>
        public DialogResult ShowDialog(out string returnValue)
        {
            returnValue = string.Empty;
            DialogResult result = ShowDialog();
            if (result == DialogResult.OK)
            {
                foreach (DataGridViewRow row in SettingsDataGridView.Rows)
                {
                    ImportExportSetting setting = _options.WebServiceSettingsCollection[row.Cells[0].Value.ToString()];
                    _options.WebServiceSettingsCollection[row.Cells[0].Value.ToString()] = new ImportExportSetting(Convert.ToString(row.Cells[1].Value), setting.Type);
                }
                returnValue = _options.WriteXml();
                _dbHelper.SaveSetting(_plugin.PluginId, returnValue, _plugin.ZalveroSystem, "#AGENCY", "#CURRENT AGENCY#");
            }
            return result;
        }
    }
}
