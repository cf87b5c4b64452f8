using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using QuaveVik.Zalvero.Business.Mps;
using QuaveVik.Zalvero.Cad2Cad.Server.Managers;
using QuaveVik.Zalvero.Cad2Cad.Server.Models.Cad2Cad;
using QuaveVik.Zalvero.Mps.ReportObjects.Enumerations;

namespace QuaveVik.Zalvero.Cad2Cad.Server.Views
{
    /// <summary>
    /// The window's start/stop of the exchange, its edit-state and list helpers, and the translation
    /// default and assign filter handlers that InitializeComponent wires (on the pattern of the
    /// jurisdiction default and call filter handlers beside them).
    /// </summary>
    public partial class MainWindowView
    {
        #region Start and stop

        /// <summary>
        /// Creates the managers for the selected API and sets them going: the inbound WCF host (165),
        /// the outbound client (134), the MDB bus and the chat link. False when no API is selected, the
        /// MPS folder is missing or a manager fails.
        /// </summary>
        private bool StartServer()
        {
            try
            {
                if (_currentlySelectedApiItemToEdit == null || _quasaLin == null)
                {
                    return false;
                }
                Api api = _currentlySelectedApiItemToEdit;
                string logonId = api.SystemSettings.LoginID.Value;

                _activeCallList = new ConcurrentDictionary<string, string>();
                _activeResponderList = new ConcurrentDictionary<string, string>();
                _inboundFromCad2CadCalls = new ConcurrentDictionary<string, DateTime>();
                _inboundFromCad2CadResponders = new ConcurrentDictionary<string, DateTime>();

                _submissionMPSManager = new SubmissionMPSManager(_quasaLin, SubmissionMPSType.Cad2Cad);
                _transactionManager = new TransactionManager(_quasaLin);
                _assignTransactionManager = new AssignTransactionManager(_quasaLin);
                _transformManager = new TransformManager(_quasaLin, api);

                _cadPacketManagerOutbound = new CadPacketManagerOutbound(logonId, _quasaLin, _inboundFromCad2CadCalls,
                    _inboundFromCad2CadResponders, _activeCallList, _activeResponderList, _transformManager, api);
                _cadPacketManagerInbound = new CadPacketManagerInbound(logonId, _inboundFromCad2CadCalls,
                    _inboundFromCad2CadResponders, _activeCallList, _activeResponderList, _transformManager, _quasaLin, api,
                    _submissionMPSManager);

                _inboundServiceManager = new InboundServiceManager(_cadPacketManagerInbound, api, _cadPacketManagerOutbound);
                _inboundServiceManager.CreateCad2CadServiceHost();
                _inboundServiceManager.OpenCad2CadServiceHost();

                _outboundServiceManager = new OutboundServiceManager(_cadPacketManagerOutbound, api, _transactionManager,
                    _submissionMPSManager, _assignTransactionManager);
                _outboundServiceManager.OBConnectionStateChanged += (s, e) =>
                    BeginInvoke((Action)(() => lblStatus.Text = e.ConnectionState + " " + e.RemoteServer));
                _outboundServiceManager.CreateCad2CadClientHost();
                _outboundServiceManager.OpenCad2CadClientHost();

                _mdbServiceManager = new MdbServiceManager(_cadPacketManagerOutbound, api, _transactionManager, _assignTransactionManager);

                _tcpClientManager = new TcpClientManager(_cadPacketManagerInbound, _cadPacketManagerOutbound, api);
                _tcpClientManager.StartUp();
                return true;
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "MainWindowView", "MethodName", "StartServer", "Exception", ex.Message);
                return false;
            }
        }

        private void StopServer()
        {
            try
            {
                if (_tcpClientManager != null)
                {
                    _tcpClientManager.Shutdown();
                    _tcpClientManager = null;
                }
                if (_mdbServiceManager != null)
                {
                    _mdbServiceManager.Dispose();
                    _mdbServiceManager = null;
                }
                if (_outboundServiceManager != null)
                {
                    _outboundServiceManager.Dispose();
                    _outboundServiceManager = null;
                }
                if (_inboundServiceManager != null)
                {
                    _inboundServiceManager.CleanUpCad2CadServiceHost(_inboundServiceManager._cad2CadServiceHost);
                    _inboundServiceManager = null;
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "MainWindowView", "MethodName", "StopServer", "Exception", ex.Message);
            }
        }

        private void ToggleStartStop(bool isStarted)
        {
            buttonStartServer.Enabled = !isStarted;
            buttonStopServer.Enabled = isStarted;
            buttonEditApiCodes.Enabled = !isStarted;
        }

        private void EnableStart()
        {
            buttonStartServer.Enabled = true;
            buttonStopServer.Enabled = false;
        }

        /// <summary>
        /// The selected API can start once its login, the three required translation defaults and
        /// all six endpoint fields are set (the rule SaveSettingsRecord counts enabled APIs by).
        /// </summary>
        private bool IsAbleToStart()
        {
            return IsApiComplete(_currentlySelectedApiItemToEdit);
        }

        private static bool IsApiComplete(Api api)
        {
            return api != null
                && !string.IsNullOrEmpty(api.SystemSettings.LoginID.Value)
                && !string.IsNullOrEmpty(api.ApiTranslations.JurisdictionDefault.Value)
                && !string.IsNullOrEmpty(api.ApiTranslations.CallReasonDefault.Value)
                && !string.IsNullOrEmpty(api.ApiTranslations.UnitDefault.Value)
                && !string.IsNullOrEmpty(api.EndPoint.ClientName)
                && !string.IsNullOrEmpty(api.EndPoint.ClientIP)
                && !string.IsNullOrEmpty(api.EndPoint.ClientPort)
                && !string.IsNullOrEmpty(api.EndPoint.ServerName)
                && !string.IsNullOrEmpty(api.EndPoint.ServerIP)
                && !string.IsNullOrEmpty(api.EndPoint.ServerPort);
        }

        /// <summary>
        /// Auto start needs this machine's entry, its EnableAutoStart set and at least one API.
        /// </summary>
        private bool CanAutoStart()
        {
            Machine machine = _cad2CadConfig == null ? null : _cad2CadConfig.Items.Find(m => m.Name == Environment.MachineName);
            return machine != null && machine.Items.Count > 0 && !string.IsNullOrEmpty(machine.EnableAutoStart)
                && IsApiComplete(machine.Items[0]);
        }

        /// <summary>
        /// The MPS installation folder: the ZalveroDataPath environment setting, else the first line of
        /// SYSPATH.ZUR beside the program, else the program's folder.
        /// </summary>
        private void GetMpsFolder()
        {
            mpsFolder = Environment.GetEnvironmentVariable(EnvVarExeDataPath);
            if (string.IsNullOrEmpty(mpsFolder) && File.Exists(_appPath + _systemPathFile))
            {
                mpsFolder = File.ReadAllLines(_appPath + _systemPathFile).FirstOrDefault();
            }
            if (string.IsNullOrEmpty(mpsFolder))
            {
                mpsFolder = _appPath;
            }
        }

        #endregion

        #region Edit state and lists

        private void EnableDisableEditControls(bool enable, string controlName)
        {
            switch (controlName)
            {
                case "Edit":
                    buttonEditApiCodes.Enabled = enable;
                    break;
                case "Delete":
                    buttonDeleteApiCodes.Enabled = enable;
                    break;
                case "Save":
                    buttonSaveApiCodes.Enabled = enable;
                    break;
                case "Cancel":
                    buttonCancelApiCodes.Enabled = enable;
                    break;
                case "ApiGroup":
                    groupBoxAPICode.Enabled = enable;
                    break;
                case "TabControl":
                    tabControlConfigurations.Enabled = enable;
                    break;
            }
        }

        /// <summary>
        /// Marks the selected API's row valid ("Y") or not ("N").
        /// </summary>
        private void IsValidAPI()
        {
            foreach (ListViewItem item in listViewApiCodes.Items)
            {
                if (_currentlySelectedApiItemToEdit != null && (string)item.Tag == _currentlySelectedApiItemToEdit.Name)
                {
                    item.SubItems[0].Text = IsApiComplete(_currentlySelectedApiItemToEdit) ? "Y" : "N";
                }
            }
        }

        /// <summary>
        /// Marks each API row of this machine valid or not; with selectFirst, selects the first row.
        /// </summary>
        private void SetValidApiOnLoad(bool selectFirst)
        {
            Machine machine = _cad2CadConfig.Items.Find(m => m.Name == Environment.MachineName);
            foreach (ListViewItem item in listViewApiCodes.Items)
            {
                Api api = machine == null ? null : machine.Items.Find(a => a.Name == (string)item.Tag);
                item.SubItems[0].Text = IsApiComplete(api) ? "Y" : "N";
            }
            if (selectFirst && listViewApiCodes.Items.Count > 0)
            {
                listViewApiCodes.Items[0].Selected = true;
            }
        }

        /// <summary>
        /// Puts the window into edit mode for the API list.
        /// </summary>
        private void EditApiListBox()
        {
            EnableDisableEditControls(false, "Edit");
            EnableDisableEditControls(true, "Delete");
            EnableDisableEditControls(true, "Save");
            EnableDisableEditControls(true, "Cancel");
            EnableDisableEditControls(true, "ApiGroup");
            EnableDisableEditControls(true, "TabControl");
        }

        /// <summary>
        /// The configuration can be saved when it is loaded and every API of this machine has a name.
        /// </summary>
        private bool ValidateConfiguration()
        {
            Machine machine = _cad2CadConfig == null ? null : _cad2CadConfig.Items.Find(m => m.Name == Environment.MachineName);
            return machine != null && machine.Items.All(a => !string.IsNullOrEmpty(a.Name));
        }

        /// <summary>
        /// Code list items: the code as key, "code description" as the shown value.
        /// </summary>
        private List<KeyValuePair<string, string>> LoadDropdownListItems(Dictionary<string, string> codes)
        {
            return codes.Select(c => new KeyValuePair<string, string>(c.Key, c.Key + " " + c.Value)).ToList();
        }

        private void SetControlDataSource(ComboBox comboBox, List<KeyValuePair<string, string>> items)
        {
            comboBox.DataSource = items;
            comboBox.DisplayMember = "Value";
            comboBox.ValueMember = "Key";
        }

        private void SetCheckboxListControlDataSource(CheckedListBox checkedListBox, List<KeyValuePair<string, string>> items)
        {
            checkedListBox.Items.Clear();
            foreach (KeyValuePair<string, string> item in items)
            {
                checkedListBox.Items.Add(item);
            }
            checkedListBox.DisplayMember = "Value";
        }

        /// <summary>
        /// Shows the default: selects its item when the list holds it, else shows its text.
        /// </summary>
        private void SetDefaultValue(ComboBox comboBox, KeyValuePair<string, string> value)
        {
            int index = comboBox.Items.Cast<object>().ToList().FindIndex(i => i is KeyValuePair<string, string> && ((KeyValuePair<string, string>)i).Key == value.Key);
            if (index >= 0)
            {
                comboBox.SelectedIndex = index;
            }
            else
            {
                comboBox.Text = string.IsNullOrEmpty(value.Key) ? string.Empty : value.Key + " " + value.Value;
            }
        }

        #endregion

        #region Translation defaults

        private void DropDownCodes(object sender, string codeType)
        {
            try
            {
                ComboBox comboBox = (ComboBox)sender;
                object selected = comboBox.SelectedItem;
                SetControlDataSource(comboBox, LoadDropdownListItems(_presenter.GetDefaultDataItems("MPSCODES", codeType, _agencyCode)));
                if (selected != null)
                {
                    comboBox.SelectedItem = selected;
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "MainWindowView", "MethodName", "DropDownCodes " + codeType, "Exception", ex.Message);
            }
        }

        private void SelectDefault(object sender, ref KeyValuePair<string, string> field, Func<ApiTranslations, Translation> translation)
        {
            if (((ComboBox)sender).SelectedItem != null && _currentlySelectedApiItemToEdit != null)
            {
                field = (KeyValuePair<string, string>)((ComboBox)sender).SelectedItem;
                translation(_currentlySelectedApiItemToEdit.ApiTranslations).Value = field.Key;
                translation(_currentlySelectedApiItemToEdit.ApiTranslations).Description = field.Value;
                if (IsAbleToStart())
                {
                    EnableStart();
                }
            }
        }

        private void comboBoxCallActionDefault_DropDown(object sender, EventArgs e) { DropDownCodes(sender, "CA"); }
        private void comboBoxCallActionDefault_SelectedIndexChanged(object sender, EventArgs e) { SelectDefault(sender, ref _callActionDefault, t => t.CallActionDefault); }
        private void comboBoxCallReasonDefault_SelectedIndexChanged(object sender, EventArgs e) { SelectDefault(sender, ref _callReasonDefault, t => t.CallReasonDefault); }
        private void comboBoxUnitDefault_DropDown(object sender, EventArgs e) { DropDownCodes(sender, "CR"); }
        private void comboBoxUnitDefault_SelectedIndexChanged(object sender, EventArgs e) { SelectDefault(sender, ref _unitDefault, t => t.UnitDefault); }
        private void comboBoxPostDefault_DropDown(object sender, EventArgs e) { DropDownCodes(sender, "PA"); }
        private void comboBoxPostDefault_SelectedIndexChanged(object sender, EventArgs e) { SelectDefault(sender, ref _postDefault, t => t.PostDefault); }
        private void comboBoxStateDefault_DropDown(object sender, EventArgs e) { DropDownCodes(sender, "R1050"); }
        private void comboBoxStateDefault_SelectedIndexChanged(object sender, EventArgs e) { SelectDefault(sender, ref _stateDefault, t => t.StateDefault); }
        private void comboBoxPoliceShiftDesignatorDefault_DropDown(object sender, EventArgs e) { DropDownCodes(sender, "SD"); }
        private void comboBoxPoliceShiftDesignatorDefault_SelectedIndexChanged(object sender, EventArgs e) { SelectDefault(sender, ref _policeShiftDesignatorDefault, t => t.PoliceShiftDesignatorDefault); }
        private void comboBoxLawPersonnelDefault_DropDown(object sender, EventArgs e) { DropDownCodes(sender, "PID"); }
        private void comboBoxLawPersonnelDefault_SelectedIndexChanged(object sender, EventArgs e) { SelectDefault(sender, ref _lawPersonnelDefault, t => t.LawPersonnelDefault); }
        private void comboBoxPlateTypeDefault_DropDown(object sender, EventArgs e) { DropDownCodes(sender, "R4400"); }
        private void comboBoxPlateTypeDefault_SelectedIndexChanged(object sender, EventArgs e) { SelectDefault(sender, ref _plateTypeDefault, t => t.PlateTypeDefault); }
        private void comboBoxVehicleMakeDefault_DropDown(object sender, EventArgs e) { DropDownCodes(sender, "R1800"); }
        private void comboBoxVehicleMakeDefault_SelectedIndexChanged(object sender, EventArgs e) { SelectDefault(sender, ref _vehicleMakeDefault, t => t.VehicleMakeDefault); }
        private void comboBoxVehicleSyleDefault_DropDown(object sender, EventArgs e) { DropDownCodes(sender, "R1350"); }
        private void comboBoxVehicleStyleDefault_SelectedIndexChanged(object sender, EventArgs e) { SelectDefault(sender, ref _vehicleStyleDefault, t => t.VehicleStyleDefault); }
        private void comboBoxColorDefault_DropDown(object sender, EventArgs e) { DropDownCodes(sender, "R850"); }
        private void comboBoxColorDefault_SelectedIndexChanged(object sender, EventArgs e) { SelectDefault(sender, ref _colorDefault, t => t.ColorDefault); }
        private void comboBoxTowReasonDefault_DropDown(object sender, EventArgs e) { DropDownCodes(sender, "TR"); }
        private void comboBoxTowReasonDefault_SelectedIndexChanged(object sender, EventArgs e) { SelectDefault(sender, ref _towReasonDefault, t => t.TowReasonDefault); }
        private void comboBoxTowedByDefault_DropDown(object sender, EventArgs e) { DropDownCodes(sender, "R1300"); }
        private void comboBoxTowedByDefault_SelectedIndexChanged(object sender, EventArgs e) { SelectDefault(sender, ref _towedByDefault, t => t.TowedByDefault); }
        private void comboBoxTowedToDefault_DropDown(object sender, EventArgs e) { DropDownCodes(sender, "R1400"); }
        private void comboBoxTowedToDefault_SelectedIndexChanged(object sender, EventArgs e) { SelectDefault(sender, ref _towedToDefault, t => t.TowedToDefault); }
        private void comboBoxFireShiftDesignatorDefault_DropDown(object sender, EventArgs e) { DropDownCodes(sender, "F5200"); }
        private void comboBoxFireShiftDesignatorDefault_SelectedIndexChanged(object sender, EventArgs e) { SelectDefault(sender, ref _fireShiftDesignatorDefault, t => t.FireShiftDesignatorDefault); }
        private void comboBoxFireStationDefault_DropDown(object sender, EventArgs e) { DropDownCodes(sender, "F4850"); }
        private void comboBoxFireStationDefault_SelectedIndexChanged(object sender, EventArgs e) { SelectDefault(sender, ref _fireStationDefault, t => t.FireStationDefault); }
        private void comboBoxFireDistrictDefault_DropDown(object sender, EventArgs e) { DropDownCodes(sender, "FD"); }
        private void comboBoxFireDistrictDefault_SelectedIndexChanged(object sender, EventArgs e) { SelectDefault(sender, ref _fireDistrictDefault, t => t.FireDistrictDefault); }
        private void comboBoxFirePersonnelDefault_DropDown(object sender, EventArgs e) { DropDownCodes(sender, "FID"); }
        private void comboBoxFirePersonnelDefault_SelectedIndexChanged(object sender, EventArgs e) { SelectDefault(sender, ref _firePersonnelDefault, t => t.FirePersonnelDefault); }
        private void comboBoxEMSServiceAreaDefault_DropDown(object sender, EventArgs e) { DropDownCodes(sender, "ES"); }
        private void comboBoxEMSServiceAreaDefault_SelectedIndexChanged(object sender, EventArgs e) { SelectDefault(sender, ref _eMSServiceAreaDefault, t => t.EMSServiceAreaDefault); }
        private void comboBoxDivisionDefault_DropDown(object sender, EventArgs e) { DropDownCodes(sender, "DV"); }
        private void comboBoxDivisionDefault_SelectedIndexChanged(object sender, EventArgs e) { SelectDefault(sender, ref _divisionDefault, t => t.DivisionDefault); }
        private void comboBoxSubDivisionDefault_DropDown(object sender, EventArgs e) { DropDownCodes(sender, "SU"); }
        private void comboBoxSubDivisionDefault_SelectedIndexChanged(object sender, EventArgs e) { SelectDefault(sender, ref _subDivisionDefault, t => t.SubDivisionDefault); }
        private void comboBoxDutyCodeDefault_DropDown(object sender, EventArgs e) { DropDownCodes(sender, "DY"); }
        private void comboBoxDutyCodeDefault_SelectedIndexChanged(object sender, EventArgs e) { SelectDefault(sender, ref _dutyCodeDefault, t => t.DutyCodeDefault); }
        private void comboBoxAssignCodeDefault_DropDown(object sender, EventArgs e) { DropDownCodes(sender, "AS"); }
        private void comboBoxAssignCodeDefault_SelectedIndexChanged(object sender, EventArgs e) { SelectDefault(sender, ref _assignCodeDefault, t => t.AssignCodeDefault); }

        #endregion

        #region Assign filters

        private void buttonAddAssignFilterItem_Click(object sender, EventArgs e)
        {
            var lvitem = new ListViewItem(new string[] { "N", "", "", "", "" }) { Tag = "XXX" + _editSessionAssignFilterCount++ };
            listViewAssignFilters.Items.Add(lvitem);
            _currentlySelectedAssignFilterItemToEdit = lvitem;
            _currentlySelectedApiItemToEdit.Filters.AssignItems.Add(new AssignFilter() { Name = (string)lvitem.Tag, Active = "false", ID = "", AssignCode = "", DutyCode = "" });

            checkBoxActiveAssignFilter.Checked = false;
            textBoxNameAssignFilter.Text = string.Empty;
            SetCheckboxListControlDataSource(checkedListBoxIDAssignFilter, LoadDropdownListItems(_presenter.GetDefaultDataItems("MPSCODES", "CR", _agencyCode)));
            SetCheckboxListControlDataSource(checkedListBoxAssignCode, LoadDropdownListItems(_presenter.GetDefaultDataItems("MPSCODES", "AS", _agencyCode)));
            SetCheckboxListControlDataSource(checkedListBoxDutyCode, LoadDropdownListItems(_presenter.GetDefaultDataItems("MPSCODES", "DY", _agencyCode)));
        }

        private void checkBoxActiveAssignFilter_CheckedChanged(object sender, EventArgs e)
        {
            if (_currentlySelectedAssignFilterItemToEdit != null)
            {
                _currentlySelectedAssignFilterItemToEdit.SubItems[0].Text = checkBoxActiveAssignFilter.Checked ? "Y" : "N";
            }
        }

        private void textBoxNameAssignFilter_TextChanged(object sender, EventArgs e)
        {
            if (_currentlySelectedAssignFilterItemToEdit != null)
            {
                _currentlySelectedAssignFilterItemToEdit.SubItems[1].Text = textBoxNameAssignFilter.Text;
            }
        }

        /// <summary>
        /// Adds or takes out the checked code ("code," each) in the filter row's column.
        /// </summary>
        private void AssignFilterItemCheck(CheckedListBox checkedListBox, ItemCheckEventArgs e, int column)
        {
            KeyValuePair<string, string> item = (KeyValuePair<string, string>)checkedListBox.Items[e.Index];
            if (_currentlySelectedAssignFilterItemToEdit == null || string.IsNullOrEmpty(item.Key) || string.IsNullOrEmpty(item.Value))
            {
                return;
            }
            ListViewItem.ListViewSubItem subItem = _currentlySelectedAssignFilterItemToEdit.SubItems[column];
            if (e.NewValue == CheckState.Checked && !subItem.Text.Contains(item.Value + ","))
            {
                subItem.Text += string.Format("{0},", item.Value);
            }
            else if (e.NewValue == CheckState.Unchecked)
            {
                subItem.Text = subItem.Text.Replace(item.Value + ",", "");
            }
        }

        private void checkedListBoxIDAssignFilter_ItemCheck(object sender, ItemCheckEventArgs e) { AssignFilterItemCheck(checkedListBoxIDAssignFilter, e, 2); }
        private void checkedListBoxAssignCode_ItemCheck(object sender, ItemCheckEventArgs e) { AssignFilterItemCheck(checkedListBoxAssignCode, e, 3); }

        private void ShowSelectAllMenu(object sender, MouseEventArgs e, ContextMenuStrip menu)
        {
            menu.Items.Clear();
            if (e.Button == MouseButtons.Right)
            {
                menu.Items.Add("Select All");
                menu.Items.Add("UnSelect All");
                ((CheckedListBox)sender).ContextMenuStrip = menu;
                menu.Show((CheckedListBox)sender, new Point(e.X, e.Y));
            }
        }

        private static void SelectAll(CheckedListBox checkedListBox, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Text == "Select All" || e.ClickedItem.Text == "UnSelect All")
            {
                for (int index = 0; index < checkedListBox.Items.Count; index++)
                {
                    checkedListBox.SetItemChecked(index, e.ClickedItem.Text == "Select All");
                }
            }
        }

        private void checkedListBoxIDAssignFilter_MouseDown(object sender, MouseEventArgs e) { ShowSelectAllMenu(sender, e, _assignIDSelectAllMenu); }
        private void checkedListBoxAssignCode_MouseDown(object sender, MouseEventArgs e) { ShowSelectAllMenu(sender, e, _assignCodeSelectAllMenu); }
        private void checkedListBoxDutyCode_MouseDown(object sender, MouseEventArgs e) { ShowSelectAllMenu(sender, e, _assignDutySelectAllMenu); }
        private void _assignIDSelectAllMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e) { SelectAll(checkedListBoxIDAssignFilter, e); }
        private void _assignCodeSelectAllMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e) { SelectAll(checkedListBoxAssignCode, e); }
        private void _assignDutySelectAllMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e) { SelectAll(checkedListBoxDutyCode, e); }

        private void listViewAssignFilters_MouseDown(object sender, MouseEventArgs e)
        {
            _assignFiltersMenu.Items.Clear();
            ListView listView = (ListView)sender;
            listView.ContextMenuStrip = null;
            ListViewItem row = listView.Items.Cast<ListViewItem>().FirstOrDefault(i => i.Bounds.Contains(new Point(e.X, e.Y)));
            if (e.Button == MouseButtons.Right && row != null)
            {
                _currentlySelectedAssignFilterItemToEdit = row;
                _assignFiltersMenu.Items.Add("Edit Filter");
                _assignFiltersMenu.Items.Add("Delete Filter");
                listView.ContextMenuStrip = _assignFiltersMenu;
                _assignFiltersMenu.Show(listView, new Point(e.X, e.Y));
            }
        }

        private void _assignFiltersMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ListViewItem row = _currentlySelectedAssignFilterItemToEdit;
            switch (e.ClickedItem.Text)
            {
                case "Edit Filter":
                    checkBoxActiveAssignFilter.Checked = row.SubItems[0].Text == "Y";
                    textBoxNameAssignFilter.Text = row.SubItems[1].Text;
                    CheckCodes(checkedListBoxIDAssignFilter, row.SubItems[2].Text);
                    CheckCodes(checkedListBoxAssignCode, row.SubItems[3].Text);
                    CheckCodes(checkedListBoxDutyCode, row.SubItems[4].Text);
                    break;
                case "Delete Filter":
                    listViewAssignFilters.Items.Remove(row);
                    _currentlySelectedApiItemToEdit.Filters.AssignItems.RemoveAll(f => f.Name == (string)row.Tag);
                    _currentlySelectedAssignFilterItemToEdit = null;
                    break;
            }
        }

        private static void CheckCodes(CheckedListBox checkedListBox, string codes)
        {
            List<string> list = codes.Split(',').ToList();
            for (int index = 0; index < checkedListBox.Items.Count; index++)
            {
                checkedListBox.SetItemChecked(index, list.Contains(((KeyValuePair<string, string>)checkedListBox.Items[index]).Value));
            }
        }

        #endregion
    }
}
