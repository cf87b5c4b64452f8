/*
 * Shows a dialog for editing one export plugin's configuration. It reads the plugin's settings XML
 * through DBHelper and builds ExportServicePluginSettings from it, seeding defaults for some
 * plugin ids when nothing is stored. Common settings go into the combo box and text boxes, and
 * dynamic settings become rows of a DataSet table bound to the grid. Grid edits flow through
 * OnCellValueChanged, which writes each value back into the dynamic settings collection,
 * type-checks it and records failing row indexes in _validationErrors; OnCellFormatting paints
 * those rows red. Save is refused while that list is non-empty; otherwise the common settings are
 * rebuilt from the controls and the full XML is stored.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.ImportExport.Objects;

namespace QuaveVik.Zalvero.Export.Service
{
    public class DynamicPluginConfiguration : Form
    {
        #region Fields

        /// <summary>
        /// Holds both the common and the dynamic settings. SetupForm assigns it on every branch, so
        /// the Settings property and all handlers can use it once the constructor returns.
        /// </summary>
        private ExportServicePluginSettings _pluginSettings;
        /// <summary>
        /// Holds the single "SettingsTable" the grid is bound to. Each row is linked back to a
        /// dynamic setting only through its Setting text with the spaces removed.
        /// </summary>
        private DataSet ds;
        /// <summary>
        /// Grid row indexes whose current value failed a check; an index is added only if it is not
        /// already present. Any entry here blocks ButtonSave_Click.
        /// </summary>
        private List<int> _validationErrors;
        private DBHelper _dbHelper;
        private IExport _plugin;

        private IContainer components;
        private Button ButtonSave;
        private Button ButtonCancel;
        private ToolTip toolTip;
        internal GroupBox CommonSettingsGroupBox;
        internal TextBox TimeDelayUpdateTextBox;
        internal Label TimeDelayUpdateLabel;
        internal TextBox TimeDelayInsertTextBox;
        internal Label TimeDelayInsertLabel;
        private ComboBox DeliveryTypeComboBox;
        private Label DeliveryTypeLabel;
        private GroupBox DynamicSettingsGroupBox;
        private DataGridView SettingsDataGridView;
        private ErrorProvider errorProvider;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// InitializeComponent must run before SetupForm, because SetupForm fills the combo box,
        /// text boxes and grid it creates. The title gets the plugin id in front, e.g. "AUDITRPT
        /// Plugin Configuration Settings".
        /// </summary>
        public DynamicPluginConfiguration(IExport plugin, DBHelper dbHelper)
        {
            InitializeComponent();
            this._plugin = plugin;
            this._dbHelper = dbHelper;

            if (this._plugin != null)
            {
                this.Text = this._plugin.PluginId + " " + this.Text;
            }

            // Loads stored settings, or defaults, and fills every control through PopulateForm.
            this.SetupForm(this._plugin.DeliveryMethodsAvailable);
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Exposes only the dynamic part of the settings. The setter casts, so assigning any other
        /// type throws InvalidCastException.
        /// </summary>
        public object Settings
        {
            get
            {
                return this._pluginSettings.DynamicSettings;
            }
            set
            {
                this._pluginSettings.DynamicSettings = (ExportServiceDynamicPluginSettings)value;
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Builds the grid's table, fills the delivery combo box, then loads or creates
        /// _pluginSettings and ends by calling PopulateForm, which relies on ds and _pluginSettings
        /// both being set.
        /// </summary>
        private void SetupForm(List<ExportDeliveryMethod> availableDeliveryMethods)
        {
            using (DataTable table = new DataTable("SettingsTable"))
            {
                // Setting and Type are read-only, so Value is the only column a user can change;
                // Value accepts DBNull.
                table.Columns.Add("Setting", typeof(string)).ReadOnly = true;
                table.Columns.Add("Type", typeof(string)).ReadOnly = true;
                table.Columns.Add("Value", typeof(string)).AllowDBNull = true;

                // Hidden mapping keeps Type out of the DataSet's XML output. The column still
                // carries the type name that OnCellValueChanged switches on.
                table.Columns["Type"].ColumnMapping = MappingType.Hidden;

                ds = new DataSet("Settings");
                ds.Tables.Add(table);
            }

            DeliveryTypeComboBox.Items.Clear();

            // Populate the DeliveryType combo box based on the list of available delivery methods.
            // The combo box will only be populated with the available methods provided, rather
            // that the entire ExportDeliveryType enum values.
            foreach (ExportDeliveryMethod availableDeliveryMethod in availableDeliveryMethods)
            {
                // The combo box holds enum Description texts, not enum values. ButtonSave_Click
                // maps the chosen text back with GetValue, so both calls must use the same
                // attribute field.
                string method = EnumExtensions.GetAttribute<ExportDeliveryType>(PerformEnumerationAttributeField.Description, availableDeliveryMethod.Type);

                DeliveryTypeComboBox.Items.Add(method);
            }

            //Get Settings
            string xml = this._dbHelper.GetSetting(this._plugin.PluginId, this._plugin.ZalveroSystem, "#AGENCY", "#CURRENT AGENCY#");
            // Stored XML is parsed; a missing or whitespace-only value falls to the else branch,
            // which creates defaults instead.
            if (!string.IsNullOrWhiteSpace(xml))
            {
                try
                {
                    // For ELVETRO, a Dynamic section lacking SubmissionCJISOri gets that element
                    // added, with a Type attribute and the trimmed InterfaceOri from the MASQCON
                    // setting. The change is saved right away, before the user presses OK. If the
                    // document has no Dynamic node, dynamicNode is null, and the exception goes to
                    // the catch below.
                    if (this._plugin.PluginId == "ELVETRO")
                    {
                        //this code is intended to capture an upgrade scenario in which the End User previously configured their plugin
                        //and therefore would have a settings file that was missing value(s) that are required for process which
                        //would generate an exception and disrupt process.
                        XmlDocument xd = new XmlDocument();
                        xd.LoadXml(xml);
                        XmlNode dynamicNode = xd.DocumentElement.SelectSingleNode("Dynamic");
                        if (dynamicNode.SelectSingleNode("SubmissionCJISOri") == null)
                        {
                            // Create a node
                            XmlElement newElem = xd.CreateElement("SubmissionCJISOri");
                            XmlAttribute newAtt = xd.CreateAttribute("Type");
                            newAtt.Value = "System.String";

                            // Add the attribute
                            newElem.Attributes.Append(newAtt);

                            SettingsMaQryString smqs = new SettingsMaQryString();
                            // InterfaceOri is read only after tRecBuffer has been assigned from
                            // the MASQCON setting.
                            smqs.tRecBuffer = this._dbHelper.GetSetting("MASQCON", "ALL", "#AGENCY", "#CURRENT AGENCY#");

                            // Add the contents
                            newElem.InnerText = smqs.InterfaceOri.Trim();

                            //append the node to the dynamic node.
                            dynamicNode.AppendChild(newElem);
                            // Replaces xml so the settings object built below sees the added
                            // element.
                            xml = xd.InnerXml;

                            //save the updated dynamic settings combined with the common settings.
                            this._dbHelper.SaveSetting(this._plugin.PluginId, xml, this._plugin.ZalveroSystem, "#AGENCY", "#CURRENT AGENCY#");
                        }
                    }

                    // Any exception from parsing here, or from the ELVETRO step above, goes to the
                    // catch.
                    this._pluginSettings = new ExportServicePluginSettings(this._plugin, xml);
                }
                catch (Exception)
                {
                    // After the message, xml is emptied and fresh settings are built as if nothing
                    // was stored. The AUDITRPT and ELVETRO defaults in the else branch are not
                    // applied on this path.
                    MessageBox.Show(this._plugin.PluginId + " plugin settings are invalid.  Please reconfigure the plugin.");
                    xml = "";
                    this._pluginSettings = new ExportServicePluginSettings(this._plugin, xml);
                }
            }
            else
            {
                // Create new settings object if not found
                this._pluginSettings = new ExportServicePluginSettings(this._plugin, xml);

                #region Plugin-specific Changes

                // AUDITRPT takes its dictionary from the plugin and gets a ReportStartTime of
                // "03:00". It stays in memory until the user saves.
                if (this._plugin.PluginId == "AUDITRPT")
                {
                    this._pluginSettings.SettingsDictionary = this._plugin.Settings;
                    this._pluginSettings.SetDictionarySetting("ReportStartTime", "03:00");
                }

                #endregion Plugin-specific Changes
                else if (this._plugin.PluginId == "ELVETRO")
                {
                    // ELVETRO defaults: throttle, service addresses, a retry interval of 90 and a
                    // count of 9, the ORI from the MASQCON setting and EmailWithAttachment
                    // delivery. None of these is written to the database unless Save succeeds.
                    SettingsMaQryString smqs = new SettingsMaQryString();
                    smqs.tRecBuffer = this._dbHelper.GetSetting("MASQCON", "ALL", "#AGENCY", "#CURRENT AGENCY#");

                    this._pluginSettings.SettingsDictionary = this._plugin.Settings;
                    this._pluginSettings.SetDictionarySetting("SubmissionThrottleValue", "2");
                    this._pluginSettings.SetDictionarySetting("CJISIncomingInternalWebServiceURL", "http://YourServerCJISIP:6060/CJISService/CJISService.asmx");
                    this._pluginSettings.SetDictionarySetting("CJISOutgoingWebServiceURL", "http://203.0.113.10:6060/CJISService");
                    this._pluginSettings.SetDictionarySetting("SubmissionRetryInterval", "90");
                    this._pluginSettings.SetDictionarySetting("SubmissionRetryCount", "9");
                    this._pluginSettings.SetDictionarySetting("SubmissionCJISOri", smqs.InterfaceOri.Trim());
                    this._pluginSettings.CommonSettings.DeliveryType = ExportDeliveryType.EmailWithAttachment;
                }
            }

            // Runs after _pluginSettings is assigned on every branch above.
            this.PopulateForm();

        }

        /// <summary>
        /// Copies _pluginSettings into the controls and the grid table, then binds the grid. The
        /// binding comes last so the grid sees all rows at once.
        /// </summary>
        void PopulateForm()
        {
            //first, clear any validation errors from saved configurations
            _validationErrors = new List<int>();
            bool editableOnly = false;

            // Populate common settings
            if (this._pluginSettings.CommonSettings != null)
            {
                // Convert the numeric value passed in as the Delivery Type to the Description defined in the
                // enum to display in the Delivery Type combo box.
                this.DeliveryTypeComboBox.Text = EnumExtensions.GetAttribute<ExportDeliveryType>(PerformEnumerationAttributeField.Description, _pluginSettings.CommonSettings.DeliveryType);
                // The numeric delays are shown as plain text; OnValidating later checks that they
                // parse back as int.
                this.TimeDelayInsertTextBox.Text = this._pluginSettings.CommonSettings.TimeDelayAfterInsert.ToString();
                this.TimeDelayUpdateTextBox.Text = this._pluginSettings.CommonSettings.TimeDelayAfterUpdate.ToString();
            }

            // Populate plugin-specific settings
            if ((this._pluginSettings.DynamicSettings != null) && (this._pluginSettings.DynamicSettings.PluginSettingsCollection != null) && (this._pluginSettings.DynamicSettings.PluginSettingsCollection.Count > 0))
            {
                // The collection is copied into an array, and rows are built from this snapshot.
                KeyValuePair<string, ImportExportSetting>[] settings = new KeyValuePair<string, ImportExportSetting>[this._pluginSettings.DynamicSettings.PluginSettingsCollection.Count];

                this._pluginSettings.DynamicSettings.PluginSettingsCollection.CopyTo(settings, 0);

                // A non-empty EditableSettings list switches the grid to show only the keys it
                // names; otherwise every setting is shown.
                if (this._pluginSettings.DynamicSettings.EditableSettings != null && this._pluginSettings.DynamicSettings.EditableSettings.Count > 0)
                {
                    editableOnly = true;
                }

                foreach (KeyValuePair<string, ImportExportSetting> setting in settings)
                {
                    DataRow newRow = this.ds.Tables["SettingsTable"].NewRow();
                    // The key is shown with spaces inserted. OnCellValueChanged recovers the key
                    // by removing all spaces, so a key that itself contains spaces would not map
                    // back.
                    newRow["Setting"] = StringHelper.SplitCamelCaseString(setting.Key);
                    newRow["Type"] = setting.Value.Type.ToString();

                    // Null or empty values become string.Empty, so rows built here never hold
                    // DBNull in Value.
                    if ((setting.Value.Value != null) && (setting.Value.Value != string.Empty))
                    {
                        newRow["Value"] = setting.Value.Value;
                    }
                    else
                    {
                        newRow["Value"] = string.Empty;
                    }

                    // Because filtered settings are skipped, grid row indexes need not match
                    // positions in the settings collection; _validationErrors uses grid indexes.
                    if (editableOnly == false || this._pluginSettings.DynamicSettings.EditableSettings.Contains(setting.Key))
                    {
                        this.ds.Tables["SettingsTable"].Rows.Add(newRow);
                    }
                }
            }

            this.SettingsDataGridView.DataSource = this.ds;
            this.SettingsDataGridView.DataMember = "SettingsTable";
        }

        /// <summary>
        /// Shows a control's Tag as its tooltip. Tag is dereferenced, so every control wired to
        /// this handler needs a non-null Tag; all the ones wired in InitializeComponent have one.
        /// </summary>
        private void OnMouseHover(object sender, EventArgs e)
        {
            Control ctrl = (Control)sender;

            if (!string.IsNullOrWhiteSpace(ctrl.Tag.ToString()))
            {
                this.toolTip.SetToolTip(ctrl, ctrl.Tag.ToString());
            }
        }

        /// <summary>
        /// Trims surrounding spaces when focus leaves a TextBox; InitializeComponent wires it only
        /// to TimeDelayInsertTextBox.
        /// </summary>
        private void OnLeave(object sender, EventArgs e)
        {
            if (sender.GetType() == typeof(TextBox))
            {
                TextBox txtbox = (TextBox)sender;
                txtbox.Text = txtbox.Text.Trim();
            }
        }

        /// <summary>
        /// The exact-type check means only plain TextBox senders are validated. Cancelling keeps
        /// focus in the box until it holds an int, e.g. "15" passes and "15m" is flagged. A blank
        /// box clears the error and is saved as 0 by ButtonSave_Click.
        /// </summary>
        private void OnValidating(object sender, CancelEventArgs e)
        {
            if (sender.GetType() == typeof(TextBox))
            {
                Control ctrl = (Control)sender;

                // Check for a valid entry in time delay textboxes
                if (!string.IsNullOrWhiteSpace(ctrl.Text))
                {
                    switch (ctrl.Name)
                    {
                        case "TimeDelayInsertTextBox":
                        case "TimeDelayUpdateTextBox":
                            int value;
                            if (!int.TryParse(ctrl.Text, out value))  // Validate the value is numeric
                            {
                                this.errorProvider.SetError(ctrl, "Time delay must be numeric.");
                                e.Cancel = true;
                            }
                            else
                            {
                                this.errorProvider.SetError(ctrl, "");
                            }
                            break;
                    }
                }
                else
                {
                    this.errorProvider.SetError(ctrl, "");
                }
            }
        }

        private void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Only cells in the column named "Value" get error coloring and password masking; all
            // other columns just get a regular font.
            if (this.SettingsDataGridView.Columns[e.ColumnIndex].Name.Equals("Value"))
            {
                // When any error is recorded, a cell whose row index is in the list is painted
                // red; other cells keep the style the grid passed in.
                if (this._validationErrors.Count > 0) // There are validation errors recorded in the _validationErrors collection
                {
                    foreach (int err in this._validationErrors) // Loop through each error's row index to find the correct row
                    {
                        if (e.RowIndex == err) // Compare the row index of the current row (returned from the event arguments) with
                        // the error's row index returned from the collection
                        {
                            e.CellStyle.ForeColor = Color.Red; // Show it as invalid
                        }
                    }
                }
                else
                {
                    // With no errors left, the fore color goes back to the grid default, clearing
                    // earlier red cells.
                    e.CellStyle.ForeColor = this.SettingsDataGridView.DefaultCellStyle.ForeColor; // If no errors are recorded, reset the row to the default state
                }

                if ((e.ColumnIndex == 1) && (e.Value != null)) // Column index 1 corresponds to the Value field, which is the only editable field in
                // the grid. So the password is only masked in this field. The value is actually unmasked and
                // returned when settings are saved.
                {
                    // A value is masked when its row's first cell contains "PASSWORD" in any case,
                    // e.g. "secret" is shown as "******". Only the displayed text changes, not the
                    // DataRow value.
                    if (this.SettingsDataGridView.Rows[e.RowIndex].Cells[0].Value.ToString().ToUpper().Contains("PASSWORD"))
                    {
                        e.Value = new string('*', e.Value.ToString().Length);
                    }
                }
            }
            else
            {
                // Sets the font to regular, so these cells do not pick up the bold font set on
                // DynamicSettingsGroupBox.
                e.CellStyle.Font = new Font(this.SettingsDataGridView.DefaultCellStyle.Font, FontStyle.Regular);
            }
        }

        /// <summary>
        /// When an editable cell is left with leading or trailing spaces, the trimmed text is
        /// written straight to the row's Value column, e.g. " abc " becomes "abc".
        /// </summary>
        private void OnCellLeave(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewCell cell = ((DataGridView)sender).CurrentCell;

            if (!cell.ReadOnly)
            {
                if ((cell.EditedFormattedValue.ToString().StartsWith(" ")) || ((cell.EditedFormattedValue.ToString().EndsWith(" "))))
                {
                    ((DataRowView)cell.OwningRow.DataBoundItem).Row["Value"] = cell.EditedFormattedValue.ToString().Trim();
                }
            }
        }

        /// <summary>
        /// Copies the edited Value into the matching dynamic setting, normalizes and checks it by
        /// its Type, then adds or removes the row in _validationErrors. The row comes from
        /// CurrentCell, not from e.
        /// </summary>
        private void OnCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            bool validValue = false;
            bool boxRequired = false;
            bool passwordRequired = false;
            short shortValue;
            int intValue;
            long longValue;
            DateTime dateValue;
            string tempTime = string.Empty;

            // Nothing is checked when there are no dynamic settings or no grid rows.
            if (this._pluginSettings.DynamicSettings.PluginSettingsCollection == null)
            {
                return;
            }

            if (this._pluginSettings.DynamicSettings.PluginSettingsCollection.Count <= 0)
            {
                return;
            }

            if (this.ds.Tables["SettingsTable"].Rows.Count <= 0)
            {
                return;
            }

            DataGridViewCell cell = ((DataGridView)sender).CurrentCell;

            DataRow dr = ((DataRowView)cell.OwningRow.DataBoundItem).Row;

            // Check to see if this setting exists in the collection
            // build spaces out of the camelcase setting and remove any spaces the end user may have added to their entry.
            if (this._pluginSettings.DynamicSettings.PluginSettingsCollection.ContainsKey(dr["Setting"].ToString().Replace(" ", "")))
            {
                ImportExportSetting setting = null;

                this._pluginSettings.DynamicSettings.PluginSettingsCollection.TryGetValue(dr["Setting"].ToString().Replace(" ", ""), out setting);

                // Populate its value in the collection
                if (setting != null)
                {
                    // The value is stored before it is checked, so a bad entry still reaches the
                    // collection; only Save is blocked.
                    setting.Value = dr["Value"].ToString();
                }

                // Validate all setting types
                validValue = false;

                switch (Type.GetType(dr["Type"].ToString()).ToString())
                {
                    case "System.Int16":
                        // TryParse fails on text out of range as well as non-numeric text, e.g.
                        // "70000" is flagged as Int16. The same holds for the Int32 and Int64
                        // cases below.
                        if (!Int16.TryParse(dr["Value"].ToString(), out shortValue))
                        {
                            validValue = true;
                        }
                        break;

                    case "System.Int32":
                        if (!Int32.TryParse(dr["Value"].ToString(), out intValue))
                        {
                            validValue = true;
                        }
                        break;

                    case "System.Int64":
                        if (!Int64.TryParse(dr["Value"].ToString(), out longValue))
                        {
                            validValue = true;
                        }
                        break;

                    // Yes/no forms are rewritten to "true" or "false" ignoring case, e.g. "Y"
                    // becomes "true". An empty value passes, and any other text such as "maybe" is
                    // flagged.
                    case "System.Boolean":
                        // Normalize the entry to "true" or "false"
                        switch (dr["Value"].ToString().ToLower())
                        {
                            case "yes":
                            case "y":
                            case "true":
                            case "t":
                                dr["Value"] = "true";
                                break;

                            case "no":
                            case "n":
                            case "false":
                            case "f":
                                dr["Value"] = "false";
                                break;
                        }

                        // Validate the input again
                        if (!string.IsNullOrWhiteSpace(dr["Value"].ToString()))
                        {
                            if ((dr["Value"].ToString() != "true") && (dr["Value"].ToString() != "false"))
                            {
                                validValue = true;
                            }
                        }

                        break;

                    case "System.DateTime":
                        tempTime = dr["Value"].ToString();

                        // Correct any time values entered in 24-hour format that are missing
                        // the hours digit or leading zero
                        if (tempTime.Length == 3)
                        {
                            // Convert "800" to "08:00"
                            tempTime = "0" + tempTime.Substring(0, 1) + ":" + tempTime.Substring(1,2);
                        }

                        // Four digits without a colon get a colon: "0800" becomes "08:00". "8:00"
                        // already contains a colon and is left alone.
                        if (tempTime.Length == 4 && !tempTime.Contains(":"))
                        {
                            // Convert "0800" to "08:00"
                            tempTime = tempTime.Substring(0, 2) + ":" + tempTime.Substring(2, 2);
                        }

                        dr["Value"] = tempTime;

                        // Now populate it in the collection
                        setting.Value = dr["Value"].ToString();

                        if (!DateTime.TryParse(dr["Value"].ToString(), out dateValue))
                        {
                            validValue = true;
                        }

                        break;
                }

                //this is only needed as the Required Hours setting is limited to 1-99 hours and 2 digit entries, the OUTWASTS schema has defined that value gerater than 2 digits will kick back an error in import.
                if (this._plugin.PluginId == "NHJ1CITEXP" && dr.ItemArray[0].ToString() == "Required Retention Hours" && Int16.TryParse(dr.ItemArray[2].ToString(), out shortValue))
                {
                    if (shortValue < 1 || shortValue > 99)
                        validValue = true;
                }

                // Add or remove from the validation error array based on the error count
                if (validValue || boxRequired || passwordRequired)
                {
                    if (!_validationErrors.Contains(cell.RowIndex))
                    {
                        this._validationErrors.Add(cell.RowIndex);
                    }
                }
                else
                {
                    if (this._validationErrors.Count > 0 && this._validationErrors.Contains(cell.RowIndex))
                    {
                        this._validationErrors.Remove(cell.RowIndex);
                    }
                }
            }// end of if contain values
        }

        private void OnEditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
        }

        /// <summary>
        /// Saves only while no row is flagged. Common settings are rebuilt from the controls, and
        /// the dynamic values are already in _pluginSettings from OnCellValueChanged.
        /// </summary>
        private void ButtonSave_Click(object sender, EventArgs e)
        {
            if (_validationErrors.Count == 0)
            {
                using (ExportServiceCommonPluginSettings commonSettings = new ExportServiceCommonPluginSettings())
                {
                    // Convert the Delivery Type Description value to a numeric value so that the run-time does not
                    // have to know the definition.
                    commonSettings.DeliveryType = EnumExtensions.GetValue<ExportDeliveryType>(PerformEnumerationAttributeField.Description, this.DeliveryTypeComboBox.Text);

                    // A failed parse leaves value at 0, so an empty delay box is saved as 0
                    // minutes.
                    int value;
                    int.TryParse(this.TimeDelayInsertTextBox.Text, out value);
                    commonSettings.TimeDelayAfterInsert = value;

                    int.TryParse(this.TimeDelayUpdateTextBox.Text, out value);
                    commonSettings.TimeDelayAfterUpdate = value;

                    this._pluginSettings.CommonSettings = commonSettings;
                }

                // Writes the combined common and dynamic XML under the same keys SetupForm read
                // from; the form closes only after this call.
                this._dbHelper.SaveSetting(this._plugin.PluginId, this._pluginSettings.GetSettingsXml(), this._plugin.ZalveroSystem, "#AGENCY", "#CURRENT AGENCY#", true);

                this.Close();
            }
            else
            {
                MessageBox.Show("Please correct the invalid value(s) before saving.", "Invalid Plugin Configuration", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Closes without saving. An ELVETRO upgrade already saved in SetupForm stays in place.
        /// </summary>
        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Disposes the components container, which owns the tooltip and the error provider.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and wires the controls. Both delay boxes validate, only the insert box trims on
        /// Leave, and the grid sends formatting, leave and value-change events to the handlers
        /// above. AcceptButton and CancelButton link Enter to Save and Esc to Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DynamicPluginConfiguration));
            this.ButtonSave = new Button();
            this.ButtonCancel = new Button();
            this.toolTip = new ToolTip(this.components);
            this.CommonSettingsGroupBox = new GroupBox();
            this.DeliveryTypeComboBox = new ComboBox();
            this.DeliveryTypeLabel = new Label();
            this.TimeDelayUpdateTextBox = new TextBox();
            this.TimeDelayUpdateLabel = new Label();
            this.TimeDelayInsertTextBox = new TextBox();
            this.TimeDelayInsertLabel = new Label();
            this.DynamicSettingsGroupBox = new GroupBox();
            this.SettingsDataGridView = new DataGridView();
            this.errorProvider = new ErrorProvider(this.components);
            this.CommonSettingsGroupBox.SuspendLayout();
            this.DynamicSettingsGroupBox.SuspendLayout();
            ((ISupportInitialize)(this.SettingsDataGridView)).BeginInit();
            ((ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            //
            // ButtonSave
            //
            this.ButtonSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ButtonSave.Location = new Point(273, 424);
            this.ButtonSave.Name = "ButtonSave";
            this.ButtonSave.Size = new Size(75, 23);
            this.ButtonSave.TabIndex = 2;
            this.ButtonSave.Tag = "Click to save your changes.";
            this.ButtonSave.Text = "OK";
            this.ButtonSave.UseVisualStyleBackColor = true;
            this.ButtonSave.Click += new EventHandler(this.ButtonSave_Click);
            this.ButtonSave.MouseHover += new EventHandler(this.OnMouseHover);
            //
            // ButtonCancel
            //
            this.ButtonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ButtonCancel.DialogResult = DialogResult.Cancel;
            this.ButtonCancel.Location = new Point(354, 424);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new Size(75, 23);
            this.ButtonCancel.TabIndex = 3;
            this.ButtonCancel.Tag = "Click to cancel your changes.";
            this.ButtonCancel.Text = "Cancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            this.ButtonCancel.Click += new EventHandler(this.ButtonCancel_Click);
            this.ButtonCancel.MouseHover += new EventHandler(this.OnMouseHover);
            //
            // CommonSettingsGroupBox
            //
            this.CommonSettingsGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.CommonSettingsGroupBox.Controls.Add(this.DeliveryTypeComboBox);
            this.CommonSettingsGroupBox.Controls.Add(this.DeliveryTypeLabel);
            this.CommonSettingsGroupBox.Controls.Add(this.TimeDelayUpdateTextBox);
            this.CommonSettingsGroupBox.Controls.Add(this.TimeDelayUpdateLabel);
            this.CommonSettingsGroupBox.Controls.Add(this.TimeDelayInsertTextBox);
            this.CommonSettingsGroupBox.Controls.Add(this.TimeDelayInsertLabel);
            this.CommonSettingsGroupBox.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.CommonSettingsGroupBox.Location = new Point(12, 12);
            this.CommonSettingsGroupBox.Name = "CommonSettingsGroupBox";
            this.CommonSettingsGroupBox.Size = new Size(417, 100);
            this.CommonSettingsGroupBox.TabIndex = 0;
            this.CommonSettingsGroupBox.TabStop = false;
            this.CommonSettingsGroupBox.Text = "Common Settings";
            //
            // DeliveryTypeComboBox
            //
            this.DeliveryTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.DeliveryTypeComboBox.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.DeliveryTypeComboBox.FormattingEnabled = true;
            this.DeliveryTypeComboBox.Location = new Point(215, 17);
            this.DeliveryTypeComboBox.Name = "DeliveryTypeComboBox";
            this.DeliveryTypeComboBox.Size = new Size(121, 21);
            this.DeliveryTypeComboBox.TabIndex = 1;
            this.DeliveryTypeComboBox.Tag = "Select the delivery type from the available option(s)";
            this.DeliveryTypeComboBox.MouseHover += new EventHandler(this.OnMouseHover);
            //
            // DeliveryTypeLabel
            //
            this.DeliveryTypeLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.DeliveryTypeLabel.Location = new Point(15, 16);
            this.DeliveryTypeLabel.Name = "DeliveryTypeLabel";
            this.DeliveryTypeLabel.Size = new Size(96, 20);
            this.DeliveryTypeLabel.TabIndex = 0;
            this.DeliveryTypeLabel.Text = "Delivery Type:";
            this.DeliveryTypeLabel.TextAlign = ContentAlignment.MiddleLeft;
            //
            // TimeDelayUpdateTextBox
            //
            this.TimeDelayUpdateTextBox.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.TimeDelayUpdateTextBox.Location = new Point(215, 71);
            this.TimeDelayUpdateTextBox.MaxLength = 6;
            this.TimeDelayUpdateTextBox.Name = "TimeDelayUpdateTextBox";
            this.TimeDelayUpdateTextBox.Size = new Size(50, 20);
            this.TimeDelayUpdateTextBox.TabIndex = 5;
            this.TimeDelayUpdateTextBox.Tag = "Enter the number of minutes from case modification after which a case is ready to be exported.";
            this.TimeDelayUpdateTextBox.MouseHover += new EventHandler(this.OnMouseHover);
            this.TimeDelayUpdateTextBox.Validating += new CancelEventHandler(this.OnValidating);
            //
            // TimeDelayUpdateLabel
            //
            this.TimeDelayUpdateLabel.AutoSize = true;
            this.TimeDelayUpdateLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TimeDelayUpdateLabel.Location = new Point(15, 74);
            this.TimeDelayUpdateLabel.Name = "TimeDelayUpdateLabel";
            this.TimeDelayUpdateLabel.Size = new Size(170, 13);
            this.TimeDelayUpdateLabel.TabIndex = 4;
            this.TimeDelayUpdateLabel.Text = "Time delay after case modification:";
            //
            // TimeDelayInsertTextBox
            //
            this.TimeDelayInsertTextBox.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.TimeDelayInsertTextBox.Location = new Point(215, 44);
            this.TimeDelayInsertTextBox.MaxLength = 6;
            this.TimeDelayInsertTextBox.Name = "TimeDelayInsertTextBox";
            this.TimeDelayInsertTextBox.Size = new Size(50, 20);
            this.TimeDelayInsertTextBox.TabIndex = 3;
            this.TimeDelayInsertTextBox.Tag = "Enter the number of minutes from case creation after which a case is ready to be exported.";
            this.TimeDelayInsertTextBox.Leave += new EventHandler(this.OnLeave);
            this.TimeDelayInsertTextBox.MouseHover += new EventHandler(this.OnMouseHover);
            this.TimeDelayInsertTextBox.Validating += new CancelEventHandler(this.OnValidating);
            //
            // TimeDelayInsertLabel
            //
            this.TimeDelayInsertLabel.AutoSize = true;
            this.TimeDelayInsertLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TimeDelayInsertLabel.Location = new Point(15, 47);
            this.TimeDelayInsertLabel.Name = "TimeDelayInsertLabel";
            this.TimeDelayInsertLabel.Size = new Size(152, 13);
            this.TimeDelayInsertLabel.TabIndex = 2;
            this.TimeDelayInsertLabel.Text = "Time delay after case creation:";
            //
            // DynamicSettingsGroupBox
            //
            this.DynamicSettingsGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.DynamicSettingsGroupBox.Controls.Add(this.SettingsDataGridView);
            this.DynamicSettingsGroupBox.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.DynamicSettingsGroupBox.Location = new Point(13, 118);
            this.DynamicSettingsGroupBox.Name = "DynamicSettingsGroupBox";
            this.DynamicSettingsGroupBox.Size = new Size(416, 300);
            this.DynamicSettingsGroupBox.TabIndex = 1;
            this.DynamicSettingsGroupBox.TabStop = false;
            this.DynamicSettingsGroupBox.Text = "Dynamic Settings";
            //
            // SettingsDataGridView
            //
            this.SettingsDataGridView.AllowUserToAddRows = false;
            this.SettingsDataGridView.AllowUserToDeleteRows = false;
            this.SettingsDataGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.SettingsDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.SettingsDataGridView.BackgroundColor = SystemColors.Window;
            this.SettingsDataGridView.BorderStyle = BorderStyle.None;
            this.SettingsDataGridView.Location = new Point(3, 16);
            this.SettingsDataGridView.Name = "SettingsDataGridView";
            this.SettingsDataGridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.SettingsDataGridView.Size = new Size(410, 281);
            this.SettingsDataGridView.TabIndex = 0;
            this.SettingsDataGridView.CellFormatting += new DataGridViewCellFormattingEventHandler(this.OnCellFormatting);
            this.SettingsDataGridView.CellLeave += new DataGridViewCellEventHandler(this.OnCellLeave);
            this.SettingsDataGridView.CellValueChanged += new DataGridViewCellEventHandler(this.OnCellValueChanged);
            this.SettingsDataGridView.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.OnEditingControlShowing);
            //
            // errorProvider
            //
            this.errorProvider.ContainerControl = this;
            //
            // DynamicPluginConfiguration
            //
            this.AcceptButton = this.ButtonSave;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new Size(442, 458);
            this.Controls.Add(this.DynamicSettingsGroupBox);
            this.Controls.Add(this.CommonSettingsGroupBox);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonSave);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DynamicPluginConfiguration";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Plugin Configuration Settings";
            this.CommonSettingsGroupBox.ResumeLayout(false);
            this.CommonSettingsGroupBox.PerformLayout();
            this.DynamicSettingsGroupBox.ResumeLayout(false);
            ((ISupportInitialize)(this.SettingsDataGridView)).EndInit();
            ((ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion Methods
    }
}
