#region Using Directives

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Windows.Forms;
using QuaveVik.Zalvero.Cad2Cad.Server.Views.Interfaces;

#endregion


// ReSharper disable CheckNamespace
namespace QuaveVik.Zalvero.Cad2Cad.Server.Views
{
public partial class MainWindowView : Form, IMainWindowView
{
#region Windows Form Designer generated code

/// <summary>
/// Required method for Designer support - do not modify
/// the contents of this method with the code editor.
/// </summary>
private void InitializeComponent()
{
components = new System.ComponentModel.Container();
System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindowView));
this.groupBoxCadExSetup = new System.Windows.Forms.GroupBox();
this.buttonCancelApiCodes = new System.Windows.Forms.Button();
this.buttonDeleteApiCodes = new System.Windows.Forms.Button();
this.groupBoxAPICode = new System.Windows.Forms.GroupBox();
this.listViewApiCodes = new System.Windows.Forms.ListView();
this.columnHeaderIsValid = new System.Windows.Forms.ColumnHeader();
this.columnHeaderApi = new System.Windows.Forms.ColumnHeader();
this.buttonSaveApiCodes = new System.Windows.Forms.Button();
this.buttonEditApiCodes = new System.Windows.Forms.Button();
this.buttonTestResync = new System.Windows.Forms.Button();
this.labelMachine = new System.Windows.Forms.Label();
this.labelMachineName = new System.Windows.Forms.Label();
this.groupBoxServer = new System.Windows.Forms.GroupBox();
this.buttonStopServer = new System.Windows.Forms.Button();
this.buttonStartServer = new System.Windows.Forms.Button();
this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
this.tabControlConfigurations = new System.Windows.Forms.TabControl();
this.tabPageSystemSettings = new System.Windows.Forms.TabPage();
this.checkBoxIsChatDebug = new System.Windows.Forms.CheckBox();
this.groupBoxDebug = new System.Windows.Forms.GroupBox();
this.checkBoxIsInboundDebug = new System.Windows.Forms.CheckBox();
this.checkBoxIsOutboundDebug = new System.Windows.Forms.CheckBox();
this.checkBoxIsMdbDebug = new System.Windows.Forms.CheckBox();
this.textBoxLogonID = new System.Windows.Forms.TextBox();
this.labelLogonID = new System.Windows.Forms.Label();
this.tabPageAPITranslationDefaults = new System.Windows.Forms.TabPage();
this.comboBoxAssignCodeDefault = new System.Windows.Forms.ComboBox();
this.labelAssignCodeDefault = new System.Windows.Forms.Label();
this.comboBoxDutyCodeDefault = new System.Windows.Forms.ComboBox();
this.labelDutyCodeDefault = new System.Windows.Forms.Label();
this.comboBoxSubDivisionDefault = new System.Windows.Forms.ComboBox();
this.labelSubDivisionDefault = new System.Windows.Forms.Label();
this.comboBoxDivisionDefault = new System.Windows.Forms.ComboBox();
this.labelDivisionDefault = new System.Windows.Forms.Label();
this.comboBoxStateDefault = new System.Windows.Forms.ComboBox();
this.comboBoxFirePersonnelDefault = new System.Windows.Forms.ComboBox();
this.comboBoxLawPersonnelDefault = new System.Windows.Forms.ComboBox();
this.comboBoxFireShiftDesignatorDefault = new System.Windows.Forms.ComboBox();
this.comboBoxPoliceShiftDesignatorDefault = new System.Windows.Forms.ComboBox();
this.comboBoxFireDistrictDefault = new System.Windows.Forms.ComboBox();
this.comboBoxFireStationDefault = new System.Windows.Forms.ComboBox();
this.comboBoxPostDefault = new System.Windows.Forms.ComboBox();
this.comboBoxEMSServiceAreaDefault = new System.Windows.Forms.ComboBox();
this.comboBoxColorDefault = new System.Windows.Forms.ComboBox();
this.comboBoxVehicleStyleDefault = new System.Windows.Forms.ComboBox();
this.comboBoxVehicleMakeDefault = new System.Windows.Forms.ComboBox();
this.comboBoxPlateTypeDefault = new System.Windows.Forms.ComboBox();
this.comboBoxTowedToDefault = new System.Windows.Forms.ComboBox();
this.comboBoxTowedByDefault = new System.Windows.Forms.ComboBox();
this.comboBoxTowReasonDefault = new System.Windows.Forms.ComboBox();
this.comboBoxSpecialReportingAreaDefault = new System.Windows.Forms.ComboBox();
this.comboBoxJurisdictionDefault = new System.Windows.Forms.ComboBox();
this.comboBoxDispatchZoneDefault = new System.Windows.Forms.ComboBox();
this.comboBoxCallReasonDefault = new System.Windows.Forms.ComboBox();
this.comboBoxUnitDefault = new System.Windows.Forms.ComboBox();
this.comboBoxCallActionDefault = new System.Windows.Forms.ComboBox();
this.labelColorDefault = new System.Windows.Forms.Label();
this.labelVehicleStyleDefault = new System.Windows.Forms.Label();
this.labelVehicleMakeDefault = new System.Windows.Forms.Label();
this.labelEMSServiceAreaDefault = new System.Windows.Forms.Label();
this.labelPlateTypeDefault = new System.Windows.Forms.Label();
this.labelStateDefault = new System.Windows.Forms.Label();
this.labelFirePersonnelDefault = new System.Windows.Forms.Label();
this.labelLawPersonnelDefault = new System.Windows.Forms.Label();
this.labelFireShiftDesignatorDefault = new System.Windows.Forms.Label();
this.labelPoliceShiftDesignator = new System.Windows.Forms.Label();
this.labelFireDistrictDefault = new System.Windows.Forms.Label();
this.labelFireStationDefault = new System.Windows.Forms.Label();
this.labelPostDefault = new System.Windows.Forms.Label();
this.labelTowedToDefault = new System.Windows.Forms.Label();
this.labelTowedByDefault = new System.Windows.Forms.Label();
this.labelTowReasonDefault = new System.Windows.Forms.Label();
this.labelSpecialReportingAreaDefault = new System.Windows.Forms.Label();
this.labelJurisdictionDefault = new System.Windows.Forms.Label();
this.labelDispatchZoneDefault = new System.Windows.Forms.Label();
this.textBoxSiteDefault = new System.Windows.Forms.TextBox();
this.labelSiteDefault = new System.Windows.Forms.Label();
this.labelCallReasonDefault = new System.Windows.Forms.Label();
this.labelUnitDefault = new System.Windows.Forms.Label();
this.labelCallActionDefault = new System.Windows.Forms.Label();
this.tabPageFilters = new System.Windows.Forms.TabPage();
this.buttonAddFilterItem = new System.Windows.Forms.Button();
this.groupBoxFilterList = new System.Windows.Forms.GroupBox();
this.labelFilterList = new System.Windows.Forms.Label();
this.listViewFilters = new System.Windows.Forms.ListView();
this.columnHeaderFilterActive = new System.Windows.Forms.ColumnHeader();
this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
this.columnHeaderJurisdiction = new System.Windows.Forms.ColumnHeader();
this.columnHeaderCallReason = new System.Windows.Forms.ColumnHeader();
this.columnHeaderUnit = new System.Windows.Forms.ColumnHeader();
this.groupBoxFilterEdit = new System.Windows.Forms.GroupBox();
this.checkedListBoxFilterUnit = new System.Windows.Forms.CheckedListBox();
this.checkedListBoxFilterReason = new System.Windows.Forms.CheckedListBox();
this.checkedListBoxFilterJurisdiction = new System.Windows.Forms.CheckedListBox();
this.labelFilterOR = new System.Windows.Forms.Label();
this.labelFilterAND = new System.Windows.Forms.Label();
this.checkBoxFilterActive = new System.Windows.Forms.CheckBox();
this.labelFilterName = new System.Windows.Forms.Label();
this.textBoxFilterName = new System.Windows.Forms.TextBox();
this.labelFilterUnit = new System.Windows.Forms.Label();
this.labelFilterJurisdiction = new System.Windows.Forms.Label();
this.labelFilterCallReason = new System.Windows.Forms.Label();
this.tabPageAssignFilters = new System.Windows.Forms.TabPage();
this.buttonAddAssignFilter = new System.Windows.Forms.Button();
this.groupBox1 = new System.Windows.Forms.GroupBox();
this.labelAssignFilters = new System.Windows.Forms.Label();
this.listViewAssignFilters = new System.Windows.Forms.ListView();
this.columnHeaderAssignActive = new System.Windows.Forms.ColumnHeader();
this.columnHeaderAssignName = new System.Windows.Forms.ColumnHeader();
this.columnHeaderAssignID = new System.Windows.Forms.ColumnHeader();
this.columnHeaderAssignCode = new System.Windows.Forms.ColumnHeader();
this.columnHeaderAssignDuty = new System.Windows.Forms.ColumnHeader();
this.groupBox2 = new System.Windows.Forms.GroupBox();
this.checkedListBoxDutyCode = new System.Windows.Forms.CheckedListBox();
this.checkedListBoxAssignCode = new System.Windows.Forms.CheckedListBox();
this.checkedListBoxIDAssignFilter = new System.Windows.Forms.CheckedListBox();
this.labelORAssignFilter = new System.Windows.Forms.Label();
this.labelANDAssignFilter = new System.Windows.Forms.Label();
this.checkBoxActiveAssignFilter = new System.Windows.Forms.CheckBox();
this.labelNameAssignFilter = new System.Windows.Forms.Label();
this.textBoxNameAssignFilter = new System.Windows.Forms.TextBox();
this.labelDutyCodeAssignFilter = new System.Windows.Forms.Label();
this.labelIDAssignFilter = new System.Windows.Forms.Label();
this.labelAssignCodeAssignFilter = new System.Windows.Forms.Label();
this.tabPageEndPoint = new System.Windows.Forms.TabPage();
this.textBoxServerEndpointName = new System.Windows.Forms.TextBox();
this.labelServerIP = new System.Windows.Forms.Label();
this.labelSeverEndpointName = new System.Windows.Forms.Label();
this.textBoxServerIP = new System.Windows.Forms.TextBox();
this.labelServerPort = new System.Windows.Forms.Label();
this.textBoxServerPort = new System.Windows.Forms.TextBox();
this.labelServerEndpoint = new System.Windows.Forms.Label();
this.labelClientEndpoint = new System.Windows.Forms.Label();
this.textBoxClientEndpointName = new System.Windows.Forms.TextBox();
this.labelClientPort = new System.Windows.Forms.Label();
this.labelClientIP = new System.Windows.Forms.Label();
this.labelClientEndpointName = new System.Windows.Forms.Label();
this.textBoxClientPort = new System.Windows.Forms.TextBox();
this.textBoxClientIP = new System.Windows.Forms.TextBox();
this.checkBoxEnableAutoStart = new System.Windows.Forms.CheckBox();
this.contextMenuStripFilters = new System.Windows.Forms.ContextMenuStrip(this.components);
this.toolStripMenuItemAddFilter = new System.Windows.Forms.ToolStripMenuItem();
this.toolStripMenuItemDeleteFilter = new System.Windows.Forms.ToolStripMenuItem();
this.buttonInbound = new System.Windows.Forms.Button();
this.buttonTestAssign = new System.Windows.Forms.Button();
this.contextMenuStripSelectAll = new System.Windows.Forms.ContextMenuStrip(this.components);
this.label1 = new System.Windows.Forms.Label();
this.lblStatus = new System.Windows.Forms.Label();
this.groupBoxCadExSetup.SuspendLayout();
this.groupBoxAPICode.SuspendLayout();
this.groupBoxServer.SuspendLayout();
this.tabControlConfigurations.SuspendLayout();
this.tabPageSystemSettings.SuspendLayout();
this.groupBoxDebug.SuspendLayout();
this.tabPageAPITranslationDefaults.SuspendLayout();
this.tabPageFilters.SuspendLayout();
this.groupBoxFilterList.SuspendLayout();
this.groupBoxFilterEdit.SuspendLayout();
this.tabPageAssignFilters.SuspendLayout();
this.groupBox1.SuspendLayout();
this.groupBox2.SuspendLayout();
this.tabPageEndPoint.SuspendLayout();
this.contextMenuStripFilters.SuspendLayout();
this.SuspendLayout();
//
// groupBoxCadExSetup
//
this.groupBoxCadExSetup.Controls.Add(this.buttonCancelApiCodes);
this.groupBoxCadExSetup.Controls.Add(this.buttonDeleteApiCodes);
this.groupBoxCadExSetup.Controls.Add(this.groupBoxAPICode);
this.groupBoxCadExSetup.Controls.Add(this.buttonSaveApiCodes);
this.groupBoxCadExSetup.Controls.Add(this.buttonEditApiCodes);
this.groupBoxCadExSetup.Location = new System.Drawing.Point(7, 12);
this.groupBoxCadExSetup.Name = "groupBoxCadExSetup";
this.groupBoxCadExSetup.Size = new System.Drawing.Size(426, 200);
this.groupBoxCadExSetup.TabIndex = 0;
this.groupBoxCadExSetup.TabStop = false;
this.groupBoxCadExSetup.Text = "Setup";
//
// buttonCancelApiCodes
//
this.buttonCancelApiCodes.Location = new System.Drawing.Point(208, 164);
this.buttonCancelApiCodes.Name = "buttonCancelApiCodes";
this.buttonCancelApiCodes.Size = new System.Drawing.Size(88, 25);
this.buttonCancelApiCodes.TabIndex = 10;
this.buttonCancelApiCodes.Text = "Cancel Edit";
this.buttonCancelApiCodes.UseVisualStyleBackColor = true;
this.buttonCancelApiCodes.Click += new System.EventHandler(this.buttonCancelApiCodes_Click);
//
// buttonDeleteApiCodes
//
this.buttonDeleteApiCodes.Location = new System.Drawing.Point(20, 164);
this.buttonDeleteApiCodes.Name = "buttonDeleteApiCodes";
this.buttonDeleteApiCodes.Size = new System.Drawing.Size(88, 25);
this.buttonDeleteApiCodes.TabIndex = 8;
this.buttonDeleteApiCodes.Text = "Delete API";
this.buttonDeleteApiCodes.UseVisualStyleBackColor = true;
this.buttonDeleteApiCodes.Click += new System.EventHandler(this.buttonDeleteApiCodes_Click);
//
// groupBoxAPICode
//
this.groupBoxAPICode.Controls.Add(this.listViewApiCodes);
this.groupBoxAPICode.Location = new System.Drawing.Point(18, 19);
this.groupBoxAPICode.Name = "groupBoxAPICode";
this.groupBoxAPICode.Size = new System.Drawing.Size(281, 139);
this.groupBoxAPICode.TabIndex = 76;
this.groupBoxAPICode.TabStop = false;
this.groupBoxAPICode.Text = " API Code";
//
// listViewApiCodes
//
this.listViewApiCodes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.listViewApiCodes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
this.columnHeaderIsValid,
this.columnHeaderApi});
this.listViewApiCodes.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.listViewApiCodes.FullRowSelect = true;
this.listViewApiCodes.GridLines = true;
this.listViewApiCodes.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
this.listViewApiCodes.HideSelection = false;
this.listViewApiCodes.LabelWrap = false;
this.listViewApiCodes.Location = new System.Drawing.Point(8, 19);
this.listViewApiCodes.MultiSelect = false;
this.listViewApiCodes.Name = "listViewApiCodes";
this.listViewApiCodes.Size = new System.Drawing.Size(267, 114);
this.listViewApiCodes.Sorting = System.Windows.Forms.SortOrder.Ascending;
this.listViewApiCodes.TabIndex = 4;
this.listViewApiCodes.UseCompatibleStateImageBehavior = false;
this.listViewApiCodes.View = System.Windows.Forms.View.Details;
this.listViewApiCodes.SelectedIndexChanged += new System.EventHandler(this.listViewApiCodes_SelectedIndexChanged);
//
// columnHeaderIsValid
//
this.columnHeaderIsValid.Text = "Valid";
this.columnHeaderIsValid.Width = 50;
//
// columnHeaderApi
//
this.columnHeaderApi.Text = "API";
this.columnHeaderApi.Width = 150;
//
// buttonSaveApiCodes
//
this.buttonSaveApiCodes.Location = new System.Drawing.Point(114, 164);
this.buttonSaveApiCodes.Name = "buttonSaveApiCodes";
this.buttonSaveApiCodes.Size = new System.Drawing.Size(88, 25);
this.buttonSaveApiCodes.TabIndex = 9;
this.buttonSaveApiCodes.Text = "Save API";
this.buttonSaveApiCodes.UseVisualStyleBackColor = true;
this.buttonSaveApiCodes.Click += new System.EventHandler(this.buttonSaveApiCodes_Click);
//
// buttonEditApiCodes
//
this.buttonEditApiCodes.Location = new System.Drawing.Point(318, 31);
this.buttonEditApiCodes.Name = "buttonEditApiCodes";
this.buttonEditApiCodes.Size = new System.Drawing.Size(88, 25);
this.buttonEditApiCodes.TabIndex = 7;
this.buttonEditApiCodes.Text = "Edit";
this.buttonEditApiCodes.UseVisualStyleBackColor = true;
this.buttonEditApiCodes.Click += new System.EventHandler(this.buttonEditApiCodes_Click);
//
// buttonTestResync
//
this.buttonTestResync.Location = new System.Drawing.Point(571, 12);
this.buttonTestResync.Name = "buttonTestResync";
this.buttonTestResync.Size = new System.Drawing.Size(88, 25);
this.buttonTestResync.TabIndex = 77;
this.buttonTestResync.Text = "Test ReSync";
this.buttonTestResync.UseVisualStyleBackColor = true;
this.buttonTestResync.Visible = false;
this.buttonTestResync.Click += new System.EventHandler(this.buttonTestResync_Click);
//
// labelMachine
//
this.labelMachine.AutoSize = true;
this.labelMachine.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.labelMachine.ForeColor = System.Drawing.SystemColors.HotTrack;
this.labelMachine.Location = new System.Drawing.Point(597, 50);
this.labelMachine.Name = "labelMachine";
this.labelMachine.Size = new System.Drawing.Size(77, 15);
this.labelMachine.TabIndex = 73;
this.labelMachine.Text = "10MACH123";
//
// labelMachineName
//
this.labelMachineName.AutoSize = true;
this.labelMachineName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.labelMachineName.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
this.labelMachineName.Location = new System.Drawing.Point(492, 50);
this.labelMachineName.Name = "labelMachineName";
this.labelMachineName.Size = new System.Drawing.Size(92, 15);
this.labelMachineName.TabIndex = 72;
this.labelMachineName.Text = "Machine Name";
this.labelMachineName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
//
// groupBoxServer
//
this.groupBoxServer.Controls.Add(this.buttonStopServer);
this.groupBoxServer.Controls.Add(this.buttonStartServer);
this.groupBoxServer.Location = new System.Drawing.Point(518, 127);
this.groupBoxServer.Name = "groupBoxServer";
this.groupBoxServer.Size = new System.Drawing.Size(203, 85);
this.groupBoxServer.TabIndex = 0;
this.groupBoxServer.TabStop = false;
this.groupBoxServer.Text = "Server";
//
// buttonStopServer
//
this.buttonStopServer.Location = new System.Drawing.Point(105, 31);
this.buttonStopServer.Name = "buttonStopServer";
this.buttonStopServer.Size = new System.Drawing.Size(88, 25);
this.buttonStopServer.TabIndex = 2;
this.buttonStopServer.Text = "Stop Server";
this.buttonStopServer.UseVisualStyleBackColor = true;
this.buttonStopServer.Click += new System.EventHandler(this.buttonStopServer_Click);
//
// buttonStartServer
//
this.buttonStartServer.Location = new System.Drawing.Point(10, 31);
this.buttonStartServer.Name = "buttonStartServer";
this.buttonStartServer.Size = new System.Drawing.Size(88, 25);
this.buttonStartServer.TabIndex = 1;
this.buttonStartServer.Text = "Start Server";
this.buttonStartServer.UseVisualStyleBackColor = true;
this.buttonStartServer.Click += new System.EventHandler(this.buttonStartServer_Click);
//
// folderBrowserDialog
//
this.folderBrowserDialog.RootFolder = System.Environment.SpecialFolder.MyComputer;
this.folderBrowserDialog.ShowNewFolderButton = false;
//
// tabControlConfigurations
//
this.tabControlConfigurations.Controls.Add(this.tabPageSystemSettings);
this.tabControlConfigurations.Controls.Add(this.tabPageAPITranslationDefaults);
this.tabControlConfigurations.Controls.Add(this.tabPageFilters);
this.tabControlConfigurations.Controls.Add(this.tabPageAssignFilters);
this.tabControlConfigurations.Controls.Add(this.tabPageEndPoint);
this.tabControlConfigurations.Location = new System.Drawing.Point(7, 218);
this.tabControlConfigurations.Name = "tabControlConfigurations";
this.tabControlConfigurations.SelectedIndex = 0;
this.tabControlConfigurations.Size = new System.Drawing.Size(768, 424);
this.tabControlConfigurations.TabIndex = 2;
this.tabControlConfigurations.Visible = false;
//
// tabPageSystemSettings
//
this.tabPageSystemSettings.Controls.Add(this.checkBoxIsChatDebug);
this.tabPageSystemSettings.Controls.Add(this.groupBoxDebug);
this.tabPageSystemSettings.Controls.Add(this.textBoxLogonID);
this.tabPageSystemSettings.Controls.Add(this.labelLogonID);
this.tabPageSystemSettings.Location = new System.Drawing.Point(4, 22);
this.tabPageSystemSettings.Name = "tabPageSystemSettings";
this.tabPageSystemSettings.Padding = new System.Windows.Forms.Padding(3);
this.tabPageSystemSettings.Size = new System.Drawing.Size(760, 398);
this.tabPageSystemSettings.TabIndex = 0;
this.tabPageSystemSettings.Text = "System Settings";
this.tabPageSystemSettings.UseVisualStyleBackColor = true;
//
// checkBoxIsChatDebug
//
this.checkBoxIsChatDebug.AutoSize = true;
this.checkBoxIsChatDebug.Location = new System.Drawing.Point(297, 288);
this.checkBoxIsChatDebug.Name = "checkBoxIsChatDebug";
this.checkBoxIsChatDebug.Size = new System.Drawing.Size(160, 17);
this.checkBoxIsChatDebug.TabIndex = 6;
this.checkBoxIsChatDebug.Text = "Enable Internal Chat  Debug";
this.checkBoxIsChatDebug.UseVisualStyleBackColor = true;
this.checkBoxIsChatDebug.Visible = false;
//
// groupBoxDebug
//
this.groupBoxDebug.BackColor = System.Drawing.Color.White;
this.groupBoxDebug.Controls.Add(this.checkBoxIsInboundDebug);
this.groupBoxDebug.Controls.Add(this.checkBoxIsOutboundDebug);
this.groupBoxDebug.Controls.Add(this.checkBoxIsMdbDebug);
this.groupBoxDebug.Location = new System.Drawing.Point(268, 165);
this.groupBoxDebug.Name = "groupBoxDebug";
this.groupBoxDebug.Size = new System.Drawing.Size(222, 80);
this.groupBoxDebug.TabIndex = 3;
this.groupBoxDebug.TabStop = false;
//
// checkBoxIsInboundDebug
//
this.checkBoxIsInboundDebug.AutoSize = true;
this.checkBoxIsInboundDebug.Location = new System.Drawing.Point(29, 18);
this.checkBoxIsInboundDebug.Name = "checkBoxIsInboundDebug";
this.checkBoxIsInboundDebug.Size = new System.Drawing.Size(136, 17);
this.checkBoxIsInboundDebug.TabIndex = 3;
this.checkBoxIsInboundDebug.Text = "Enable Inbound Debug";
this.checkBoxIsInboundDebug.UseVisualStyleBackColor = true;
//
// checkBoxIsOutboundDebug
//
this.checkBoxIsOutboundDebug.AutoSize = true;
this.checkBoxIsOutboundDebug.Location = new System.Drawing.Point(29, 34);
this.checkBoxIsOutboundDebug.Name = "checkBoxIsOutboundDebug";
this.checkBoxIsOutboundDebug.Size = new System.Drawing.Size(144, 17);
this.checkBoxIsOutboundDebug.TabIndex = 4;
this.checkBoxIsOutboundDebug.Text = "Enable Outbound Debug";
this.checkBoxIsOutboundDebug.UseVisualStyleBackColor = true;
//
// checkBoxIsMdbDebug
//
this.checkBoxIsMdbDebug.AutoSize = true;
this.checkBoxIsMdbDebug.Location = new System.Drawing.Point(29, 50);
this.checkBoxIsMdbDebug.Name = "checkBoxIsMdbDebug";
this.checkBoxIsMdbDebug.Size = new System.Drawing.Size(118, 17);
this.checkBoxIsMdbDebug.TabIndex = 5;
this.checkBoxIsMdbDebug.Text = "Enable Mdb Debug";
this.checkBoxIsMdbDebug.UseVisualStyleBackColor = true;
//
// textBoxLogonID
//
this.textBoxLogonID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.textBoxLogonID.Location = new System.Drawing.Point(268, 130);
this.textBoxLogonID.Name = "textBoxLogonID";
this.textBoxLogonID.Size = new System.Drawing.Size(132, 20);
this.textBoxLogonID.TabIndex = 11;
this.textBoxLogonID.TextChanged += new System.EventHandler(this.textBoxLogonID_TextChanged);
//
// labelLogonID
//
this.labelLogonID.AutoSize = true;
this.labelLogonID.ForeColor = System.Drawing.Color.Red;
this.labelLogonID.Location = new System.Drawing.Point(208, 134);
this.labelLogonID.Name = "labelLogonID";
this.labelLogonID.Size = new System.Drawing.Size(58, 13);
this.labelLogonID.TabIndex = 26;
this.labelLogonID.Text = "Logon ID *";
//
// tabPageAPITranslationDefaults
//
this.tabPageAPITranslationDefaults.Controls.Add(this.comboBoxAssignCodeDefault);
this.tabPageAPITranslationDefaults.Controls.Add(this.labelAssignCodeDefault);
this.tabPageAPITranslationDefaults.Controls.Add(this.comboBoxDutyCodeDefault);
this.tabPageAPITranslationDefaults.Controls.Add(this.labelDutyCodeDefault);
this.tabPageAPITranslationDefaults.Controls.Add(this.comboBoxSubDivisionDefault);
this.tabPageAPITranslationDefaults.Controls.Add(this.labelSubDivisionDefault);
this.tabPageAPITranslationDefaults.Controls.Add(this.comboBoxDivisionDefault);
this.tabPageAPITranslationDefaults.Controls.Add(this.labelDivisionDefault);
this.tabPageAPITranslationDefaults.Controls.Add(this.comboBoxStateDefault);
this.tabPageAPITranslationDefaults.Controls.Add(this.comboBoxFirePersonnelDefault);
this.tabPageAPITranslationDefaults.Controls.Add(this.comboBoxLawPersonnelDefault);
this.tabPageAPITranslationDefaults.Controls.Add(this.comboBoxFireShiftDesignatorDefault);
this.tabPageAPITranslationDefaults.Controls.Add(this.comboBoxPoliceShiftDesignatorDefault);
this.tabPageAPITranslationDefaults.Controls.Add(this.comboBoxFireDistrictDefault);
this.tabPageAPITranslationDefaults.Controls.Add(this.comboBoxFireStationDefault);
this.tabPageAPITranslationDefaults.Controls.Add(this.comboBoxPostDefault);
this.tabPageAPITranslationDefaults.Controls.Add(this.comboBoxEMSServiceAreaDefault);
this.tabPageAPITranslationDefaults.Controls.Add(this.comboBoxColorDefault);
this.tabPageAPITranslationDefaults.Controls.Add(this.comboBoxVehicleStyleDefault);
this.tabPageAPITranslationDefaults.Controls.Add(this.comboBoxVehicleMakeDefault);
this.tabPageAPITranslationDefaults.Controls.Add(this.comboBoxPlateTypeDefault);
this.tabPageAPITranslationDefaults.Controls.Add(this.comboBoxTowedToDefault);
this.tabPageAPITranslationDefaults.Controls.Add(this.comboBoxTowedByDefault);
this.tabPageAPITranslationDefaults.Controls.Add(this.comboBoxTowReasonDefault);
this.tabPageAPITranslationDefaults.Controls.Add(this.comboBoxSpecialReportingAreaDefault);
this.tabPageAPITranslationDefaults.Controls.Add(this.comboBoxJurisdictionDefault);
this.tabPageAPITranslationDefaults.Controls.Add(this.comboBoxDispatchZoneDefault);
this.tabPageAPITranslationDefaults.Controls.Add(this.comboBoxCallReasonDefault);
this.tabPageAPITranslationDefaults.Controls.Add(this.comboBoxUnitDefault);
this.tabPageAPITranslationDefaults.Controls.Add(this.comboBoxCallActionDefault);
this.tabPageAPITranslationDefaults.Controls.Add(this.labelColorDefault);
this.tabPageAPITranslationDefaults.Controls.Add(this.labelVehicleStyleDefault);
this.tabPageAPITranslationDefaults.Controls.Add(this.labelVehicleMakeDefault);
this.tabPageAPITranslationDefaults.Controls.Add(this.labelEMSServiceAreaDefault);
this.tabPageAPITranslationDefaults.Controls.Add(this.labelPlateTypeDefault);
this.tabPageAPITranslationDefaults.Controls.Add(this.labelStateDefault);
this.tabPageAPITranslationDefaults.Controls.Add(this.labelFirePersonnelDefault);
this.tabPageAPITranslationDefaults.Controls.Add(this.labelLawPersonnelDefault);
this.tabPageAPITranslationDefaults.Controls.Add(this.labelFireShiftDesignatorDefault);
this.tabPageAPITranslationDefaults.Controls.Add(this.labelPoliceShiftDesignator);
this.tabPageAPITranslationDefaults.Controls.Add(this.labelFireDistrictDefault);
this.tabPageAPITranslationDefaults.Controls.Add(this.labelFireStationDefault);
this.tabPageAPITranslationDefaults.Controls.Add(this.labelPostDefault);
this.tabPageAPITranslationDefaults.Controls.Add(this.labelTowedToDefault);
this.tabPageAPITranslationDefaults.Controls.Add(this.labelTowedByDefault);
this.tabPageAPITranslationDefaults.Controls.Add(this.labelTowReasonDefault);
this.tabPageAPITranslationDefaults.Controls.Add(this.labelSpecialReportingAreaDefault);
this.tabPageAPITranslationDefaults.Controls.Add(this.labelJurisdictionDefault);
this.tabPageAPITranslationDefaults.Controls.Add(this.labelDispatchZoneDefault);
this.tabPageAPITranslationDefaults.Controls.Add(this.textBoxSiteDefault);
this.tabPageAPITranslationDefaults.Controls.Add(this.labelSiteDefault);
this.tabPageAPITranslationDefaults.Controls.Add(this.labelCallReasonDefault);
this.tabPageAPITranslationDefaults.Controls.Add(this.labelUnitDefault);
this.tabPageAPITranslationDefaults.Controls.Add(this.labelCallActionDefault);
this.tabPageAPITranslationDefaults.Location = new System.Drawing.Point(4, 22);
this.tabPageAPITranslationDefaults.Name = "tabPageAPITranslationDefaults";
this.tabPageAPITranslationDefaults.Padding = new System.Windows.Forms.Padding(3);
this.tabPageAPITranslationDefaults.Size = new System.Drawing.Size(760, 398);
this.tabPageAPITranslationDefaults.TabIndex = 1;
this.tabPageAPITranslationDefaults.Text = "API Translation Defaults";
this.tabPageAPITranslationDefaults.UseVisualStyleBackColor = true;
//
// comboBoxAssignCodeDefault
//
this.comboBoxAssignCodeDefault.CausesValidation = false;
this.comboBoxAssignCodeDefault.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.comboBoxAssignCodeDefault.DropDownWidth = 200;
this.comboBoxAssignCodeDefault.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.comboBoxAssignCodeDefault.FormattingEnabled = true;
this.comboBoxAssignCodeDefault.Location = new System.Drawing.Point(167, 364);
this.comboBoxAssignCodeDefault.MaxLength = 10;
this.comboBoxAssignCodeDefault.Name = "comboBoxAssignCodeDefault";
this.comboBoxAssignCodeDefault.Size = new System.Drawing.Size(200, 22);
this.comboBoxAssignCodeDefault.Sorted = true;
this.comboBoxAssignCodeDefault.TabIndex = 120;
this.comboBoxAssignCodeDefault.DropDown += new System.EventHandler(this.comboBoxAssignCodeDefault_DropDown);
this.comboBoxAssignCodeDefault.SelectedIndexChanged += new System.EventHandler(this.comboBoxAssignCodeDefault_SelectedIndexChanged);
//
// labelAssignCodeDefault
//
this.labelAssignCodeDefault.AutoSize = true;
this.labelAssignCodeDefault.Location = new System.Drawing.Point(65, 370);
this.labelAssignCodeDefault.Name = "labelAssignCodeDefault";
this.labelAssignCodeDefault.Size = new System.Drawing.Size(100, 13);
this.labelAssignCodeDefault.TabIndex = 121;
this.labelAssignCodeDefault.Text = "AssignCode Default";
//
// comboBoxDutyCodeDefault
//
this.comboBoxDutyCodeDefault.CausesValidation = false;
this.comboBoxDutyCodeDefault.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.comboBoxDutyCodeDefault.DropDownWidth = 200;
this.comboBoxDutyCodeDefault.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.comboBoxDutyCodeDefault.FormattingEnabled = true;
this.comboBoxDutyCodeDefault.Location = new System.Drawing.Point(529, 334);
this.comboBoxDutyCodeDefault.MaxLength = 10;
this.comboBoxDutyCodeDefault.Name = "comboBoxDutyCodeDefault";
this.comboBoxDutyCodeDefault.Size = new System.Drawing.Size(200, 22);
this.comboBoxDutyCodeDefault.Sorted = true;
this.comboBoxDutyCodeDefault.TabIndex = 118;
this.comboBoxDutyCodeDefault.DropDown += new System.EventHandler(this.comboBoxDutyCodeDefault_DropDown);
this.comboBoxDutyCodeDefault.SelectedIndexChanged += new System.EventHandler(this.comboBoxDutyCodeDefault_SelectedIndexChanged);
//
// labelDutyCodeDefault
//
this.labelDutyCodeDefault.AutoSize = true;
this.labelDutyCodeDefault.Location = new System.Drawing.Point(436, 340);
this.labelDutyCodeDefault.Name = "labelDutyCodeDefault";
this.labelDutyCodeDefault.Size = new System.Drawing.Size(91, 13);
this.labelDutyCodeDefault.TabIndex = 119;
this.labelDutyCodeDefault.Text = "DutyCode Default";
//
// comboBoxSubDivisionDefault
//
this.comboBoxSubDivisionDefault.CausesValidation = false;
this.comboBoxSubDivisionDefault.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.comboBoxSubDivisionDefault.DropDownWidth = 200;
this.comboBoxSubDivisionDefault.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.comboBoxSubDivisionDefault.FormattingEnabled = true;
this.comboBoxSubDivisionDefault.Location = new System.Drawing.Point(167, 337);
this.comboBoxSubDivisionDefault.MaxLength = 10;
this.comboBoxSubDivisionDefault.Name = "comboBoxSubDivisionDefault";
this.comboBoxSubDivisionDefault.Size = new System.Drawing.Size(200, 22);
this.comboBoxSubDivisionDefault.Sorted = true;
this.comboBoxSubDivisionDefault.TabIndex = 116;
this.comboBoxSubDivisionDefault.DropDown += new System.EventHandler(this.comboBoxSubDivisionDefault_DropDown);
this.comboBoxSubDivisionDefault.SelectedIndexChanged += new System.EventHandler(this.comboBoxSubDivisionDefault_SelectedIndexChanged);
//
// labelSubDivisionDefault
//
this.labelSubDivisionDefault.AutoSize = true;
this.labelSubDivisionDefault.Location = new System.Drawing.Point(65, 343);
this.labelSubDivisionDefault.Name = "labelSubDivisionDefault";
this.labelSubDivisionDefault.Size = new System.Drawing.Size(100, 13);
this.labelSubDivisionDefault.TabIndex = 117;
this.labelSubDivisionDefault.Text = "SubDivision Default";
//
// comboBoxDivisionDefault
//
this.comboBoxDivisionDefault.CausesValidation = false;
this.comboBoxDivisionDefault.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.comboBoxDivisionDefault.DropDownWidth = 200;
this.comboBoxDivisionDefault.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.comboBoxDivisionDefault.FormattingEnabled = true;
this.comboBoxDivisionDefault.Location = new System.Drawing.Point(167, 310);
this.comboBoxDivisionDefault.MaxLength = 10;
this.comboBoxDivisionDefault.Name = "comboBoxDivisionDefault";
this.comboBoxDivisionDefault.Size = new System.Drawing.Size(200, 22);
this.comboBoxDivisionDefault.Sorted = true;
this.comboBoxDivisionDefault.TabIndex = 114;
this.comboBoxDivisionDefault.DropDown += new System.EventHandler(this.comboBoxDivisionDefault_DropDown);
this.comboBoxDivisionDefault.SelectedIndexChanged += new System.EventHandler(this.comboBoxDivisionDefault_SelectedIndexChanged);
//
// labelDivisionDefault
//
this.labelDivisionDefault.AutoSize = true;
this.labelDivisionDefault.Location = new System.Drawing.Point(84, 316);
this.labelDivisionDefault.Name = "labelDivisionDefault";
this.labelDivisionDefault.Size = new System.Drawing.Size(81, 13);
this.labelDivisionDefault.TabIndex = 115;
this.labelDivisionDefault.Text = "Division Default";
//
// comboBoxStateDefault
//
this.comboBoxStateDefault.CausesValidation = false;
this.comboBoxStateDefault.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.comboBoxStateDefault.DropDownWidth = 200;
this.comboBoxStateDefault.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.comboBoxStateDefault.FormattingEnabled = true;
this.comboBoxStateDefault.Location = new System.Drawing.Point(167, 201);
this.comboBoxStateDefault.MaxLength = 2;
this.comboBoxStateDefault.Name = "comboBoxStateDefault";
this.comboBoxStateDefault.Size = new System.Drawing.Size(200, 22);
this.comboBoxStateDefault.Sorted = true;
this.comboBoxStateDefault.TabIndex = 25;
this.comboBoxStateDefault.DropDown += new System.EventHandler(this.comboBoxStateDefault_DropDown);
this.comboBoxStateDefault.SelectedIndexChanged += new System.EventHandler(this.comboBoxStateDefault_SelectedIndexChanged);
//
// comboBoxFirePersonnelDefault
//
this.comboBoxFirePersonnelDefault.CausesValidation = false;
this.comboBoxFirePersonnelDefault.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.comboBoxFirePersonnelDefault.DropDownWidth = 200;
this.comboBoxFirePersonnelDefault.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.comboBoxFirePersonnelDefault.FormattingEnabled = true;
this.comboBoxFirePersonnelDefault.Location = new System.Drawing.Point(530, 255);
this.comboBoxFirePersonnelDefault.MaxLength = 7;
this.comboBoxFirePersonnelDefault.Name = "comboBoxFirePersonnelDefault";
this.comboBoxFirePersonnelDefault.Size = new System.Drawing.Size(200, 22);
this.comboBoxFirePersonnelDefault.Sorted = true;
this.comboBoxFirePersonnelDefault.TabIndex = 38;
this.comboBoxFirePersonnelDefault.DropDown += new System.EventHandler(this.comboBoxFirePersonnelDefault_DropDown);
this.comboBoxFirePersonnelDefault.SelectedIndexChanged += new System.EventHandler(this.comboBoxFirePersonnelDefault_SelectedIndexChanged);
//
// comboBoxLawPersonnelDefault
//
this.comboBoxLawPersonnelDefault.CausesValidation = false;
this.comboBoxLawPersonnelDefault.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.comboBoxLawPersonnelDefault.DropDownWidth = 200;
this.comboBoxLawPersonnelDefault.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.comboBoxLawPersonnelDefault.FormattingEnabled = true;
this.comboBoxLawPersonnelDefault.Location = new System.Drawing.Point(167, 255);
this.comboBoxLawPersonnelDefault.MaxLength = 7;
this.comboBoxLawPersonnelDefault.Name = "comboBoxLawPersonnelDefault";
this.comboBoxLawPersonnelDefault.Size = new System.Drawing.Size(200, 22);
this.comboBoxLawPersonnelDefault.Sorted = true;
this.comboBoxLawPersonnelDefault.TabIndex = 27;
this.comboBoxLawPersonnelDefault.DropDown += new System.EventHandler(this.comboBoxLawPersonnelDefault_DropDown);
this.comboBoxLawPersonnelDefault.SelectedIndexChanged += new System.EventHandler(this.comboBoxLawPersonnelDefault_SelectedIndexChanged);
//
// comboBoxFireShiftDesignatorDefault
//
this.comboBoxFireShiftDesignatorDefault.CausesValidation = false;
this.comboBoxFireShiftDesignatorDefault.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.comboBoxFireShiftDesignatorDefault.DropDownWidth = 200;
this.comboBoxFireShiftDesignatorDefault.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.comboBoxFireShiftDesignatorDefault.FormattingEnabled = true;
this.comboBoxFireShiftDesignatorDefault.Location = new System.Drawing.Point(530, 174);
this.comboBoxFireShiftDesignatorDefault.MaxLength = 1;
this.comboBoxFireShiftDesignatorDefault.Name = "comboBoxFireShiftDesignatorDefault";
this.comboBoxFireShiftDesignatorDefault.Size = new System.Drawing.Size(200, 22);
this.comboBoxFireShiftDesignatorDefault.Sorted = true;
this.comboBoxFireShiftDesignatorDefault.TabIndex = 35;
this.comboBoxFireShiftDesignatorDefault.DropDown += new System.EventHandler(this.comboBoxFireShiftDesignatorDefault_DropDown);
this.comboBoxFireShiftDesignatorDefault.SelectedIndexChanged += new System.EventHandler(this.comboBoxFireShiftDesignatorDefault_SelectedIndexChanged);
//
// comboBoxPoliceShiftDesignatorDefault
//
this.comboBoxPoliceShiftDesignatorDefault.CausesValidation = false;
this.comboBoxPoliceShiftDesignatorDefault.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.comboBoxPoliceShiftDesignatorDefault.DropDownWidth = 200;
this.comboBoxPoliceShiftDesignatorDefault.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.comboBoxPoliceShiftDesignatorDefault.FormattingEnabled = true;
this.comboBoxPoliceShiftDesignatorDefault.Location = new System.Drawing.Point(167, 228);
this.comboBoxPoliceShiftDesignatorDefault.MaxLength = 1;
this.comboBoxPoliceShiftDesignatorDefault.Name = "comboBoxPoliceShiftDesignatorDefault";
this.comboBoxPoliceShiftDesignatorDefault.Size = new System.Drawing.Size(200, 22);
this.comboBoxPoliceShiftDesignatorDefault.Sorted = true;
this.comboBoxPoliceShiftDesignatorDefault.TabIndex = 26;
this.comboBoxPoliceShiftDesignatorDefault.DropDown += new System.EventHandler(this.comboBoxPoliceShiftDesignatorDefault_DropDown);
this.comboBoxPoliceShiftDesignatorDefault.SelectedIndexChanged += new System.EventHandler(this.comboBoxPoliceShiftDesignatorDefault_SelectedIndexChanged);
//
// comboBoxFireDistrictDefault
//
this.comboBoxFireDistrictDefault.CausesValidation = false;
this.comboBoxFireDistrictDefault.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.comboBoxFireDistrictDefault.DropDownWidth = 200;
this.comboBoxFireDistrictDefault.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.comboBoxFireDistrictDefault.FormattingEnabled = true;
this.comboBoxFireDistrictDefault.Location = new System.Drawing.Point(530, 228);
this.comboBoxFireDistrictDefault.MaxLength = 6;
this.comboBoxFireDistrictDefault.Name = "comboBoxFireDistrictDefault";
this.comboBoxFireDistrictDefault.Size = new System.Drawing.Size(200, 22);
this.comboBoxFireDistrictDefault.Sorted = true;
this.comboBoxFireDistrictDefault.TabIndex = 37;
this.comboBoxFireDistrictDefault.DropDown += new System.EventHandler(this.comboBoxFireDistrictDefault_DropDown);
this.comboBoxFireDistrictDefault.SelectedIndexChanged += new System.EventHandler(this.comboBoxFireDistrictDefault_SelectedIndexChanged);
//
// comboBoxFireStationDefault
//
this.comboBoxFireStationDefault.CausesValidation = false;
this.comboBoxFireStationDefault.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.comboBoxFireStationDefault.DropDownWidth = 200;
this.comboBoxFireStationDefault.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.comboBoxFireStationDefault.FormattingEnabled = true;
this.comboBoxFireStationDefault.Location = new System.Drawing.Point(530, 201);
this.comboBoxFireStationDefault.MaxLength = 6;
this.comboBoxFireStationDefault.Name = "comboBoxFireStationDefault";
this.comboBoxFireStationDefault.Size = new System.Drawing.Size(200, 22);
this.comboBoxFireStationDefault.Sorted = true;
this.comboBoxFireStationDefault.TabIndex = 36;
this.comboBoxFireStationDefault.DropDown += new System.EventHandler(this.comboBoxFireStationDefault_DropDown);
this.comboBoxFireStationDefault.SelectedIndexChanged += new System.EventHandler(this.comboBoxFireStationDefault_SelectedIndexChanged);
//
// comboBoxPostDefault
//
this.comboBoxPostDefault.CausesValidation = false;
this.comboBoxPostDefault.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.comboBoxPostDefault.DropDownWidth = 200;
this.comboBoxPostDefault.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.comboBoxPostDefault.FormattingEnabled = true;
this.comboBoxPostDefault.Location = new System.Drawing.Point(167, 174);
this.comboBoxPostDefault.MaxLength = 6;
this.comboBoxPostDefault.Name = "comboBoxPostDefault";
this.comboBoxPostDefault.Size = new System.Drawing.Size(200, 22);
this.comboBoxPostDefault.Sorted = true;
this.comboBoxPostDefault.TabIndex = 24;
this.comboBoxPostDefault.DropDown += new System.EventHandler(this.comboBoxPostDefault_DropDown);
this.comboBoxPostDefault.SelectedIndexChanged += new System.EventHandler(this.comboBoxPostDefault_SelectedIndexChanged);
//
// comboBoxEMSServiceAreaDefault
//
this.comboBoxEMSServiceAreaDefault.CausesValidation = false;
this.comboBoxEMSServiceAreaDefault.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.comboBoxEMSServiceAreaDefault.DropDownWidth = 200;
this.comboBoxEMSServiceAreaDefault.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.comboBoxEMSServiceAreaDefault.FormattingEnabled = true;
this.comboBoxEMSServiceAreaDefault.Location = new System.Drawing.Point(530, 282);
this.comboBoxEMSServiceAreaDefault.MaxLength = 6;
this.comboBoxEMSServiceAreaDefault.Name = "comboBoxEMSServiceAreaDefault";
this.comboBoxEMSServiceAreaDefault.Size = new System.Drawing.Size(200, 22);
this.comboBoxEMSServiceAreaDefault.Sorted = true;
this.comboBoxEMSServiceAreaDefault.TabIndex = 39;
this.comboBoxEMSServiceAreaDefault.DropDown += new System.EventHandler(this.comboBoxEMSServiceAreaDefault_DropDown);
this.comboBoxEMSServiceAreaDefault.SelectedIndexChanged += new System.EventHandler(this.comboBoxEMSServiceAreaDefault_SelectedIndexChanged);
//
// comboBoxColorDefault
//
this.comboBoxColorDefault.CausesValidation = false;
this.comboBoxColorDefault.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.comboBoxColorDefault.DropDownWidth = 200;
this.comboBoxColorDefault.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.comboBoxColorDefault.FormattingEnabled = true;
this.comboBoxColorDefault.Location = new System.Drawing.Point(530, 66);
this.comboBoxColorDefault.MaxLength = 3;
this.comboBoxColorDefault.Name = "comboBoxColorDefault";
this.comboBoxColorDefault.Size = new System.Drawing.Size(200, 22);
this.comboBoxColorDefault.Sorted = true;
this.comboBoxColorDefault.TabIndex = 31;
this.comboBoxColorDefault.DropDown += new System.EventHandler(this.comboBoxColorDefault_DropDown);
this.comboBoxColorDefault.SelectedIndexChanged += new System.EventHandler(this.comboBoxColorDefault_SelectedIndexChanged);
//
// comboBoxVehicleStyleDefault
//
this.comboBoxVehicleStyleDefault.CausesValidation = false;
this.comboBoxVehicleStyleDefault.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.comboBoxVehicleStyleDefault.DropDownWidth = 200;
this.comboBoxVehicleStyleDefault.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.comboBoxVehicleStyleDefault.FormattingEnabled = true;
this.comboBoxVehicleStyleDefault.Location = new System.Drawing.Point(530, 39);
this.comboBoxVehicleStyleDefault.MaxLength = 2;
this.comboBoxVehicleStyleDefault.Name = "comboBoxVehicleStyleDefault";
this.comboBoxVehicleStyleDefault.Size = new System.Drawing.Size(200, 22);
this.comboBoxVehicleStyleDefault.Sorted = true;
this.comboBoxVehicleStyleDefault.TabIndex = 30;
this.comboBoxVehicleStyleDefault.DropDown += new System.EventHandler(this.comboBoxVehicleSyleDefault_DropDown);
this.comboBoxVehicleStyleDefault.SelectedIndexChanged += new System.EventHandler(this.comboBoxVehicleStyleDefault_SelectedIndexChanged);
//
// comboBoxVehicleMakeDefault
//
this.comboBoxVehicleMakeDefault.CausesValidation = false;
this.comboBoxVehicleMakeDefault.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.comboBoxVehicleMakeDefault.DropDownWidth = 200;
this.comboBoxVehicleMakeDefault.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.comboBoxVehicleMakeDefault.FormattingEnabled = true;
this.comboBoxVehicleMakeDefault.Location = new System.Drawing.Point(530, 12);
this.comboBoxVehicleMakeDefault.MaxLength = 4;
this.comboBoxVehicleMakeDefault.Name = "comboBoxVehicleMakeDefault";
this.comboBoxVehicleMakeDefault.Size = new System.Drawing.Size(200, 22);
this.comboBoxVehicleMakeDefault.Sorted = true;
this.comboBoxVehicleMakeDefault.TabIndex = 29;
this.comboBoxVehicleMakeDefault.DropDown += new System.EventHandler(this.comboBoxVehicleMakeDefault_DropDown);
this.comboBoxVehicleMakeDefault.SelectedIndexChanged += new System.EventHandler(this.comboBoxVehicleMakeDefault_SelectedIndexChanged);
//
// comboBoxPlateTypeDefault
//
this.comboBoxPlateTypeDefault.CausesValidation = false;
this.comboBoxPlateTypeDefault.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.comboBoxPlateTypeDefault.DropDownWidth = 200;
this.comboBoxPlateTypeDefault.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.comboBoxPlateTypeDefault.FormattingEnabled = true;
this.comboBoxPlateTypeDefault.Location = new System.Drawing.Point(167, 283);
this.comboBoxPlateTypeDefault.MaxLength = 10;
this.comboBoxPlateTypeDefault.Name = "comboBoxPlateTypeDefault";
this.comboBoxPlateTypeDefault.Size = new System.Drawing.Size(200, 22);
this.comboBoxPlateTypeDefault.Sorted = true;
this.comboBoxPlateTypeDefault.TabIndex = 28;
this.comboBoxPlateTypeDefault.DropDown += new System.EventHandler(this.comboBoxPlateTypeDefault_DropDown);
this.comboBoxPlateTypeDefault.SelectedIndexChanged += new System.EventHandler(this.comboBoxPlateTypeDefault_SelectedIndexChanged);
//
// comboBoxTowedToDefault
//
this.comboBoxTowedToDefault.CausesValidation = false;
this.comboBoxTowedToDefault.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.comboBoxTowedToDefault.DropDownWidth = 200;
this.comboBoxTowedToDefault.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.comboBoxTowedToDefault.FormattingEnabled = true;
this.comboBoxTowedToDefault.Location = new System.Drawing.Point(530, 147);
this.comboBoxTowedToDefault.MaxLength = 5;
this.comboBoxTowedToDefault.Name = "comboBoxTowedToDefault";
this.comboBoxTowedToDefault.Size = new System.Drawing.Size(200, 22);
this.comboBoxTowedToDefault.Sorted = true;
this.comboBoxTowedToDefault.TabIndex = 34;
this.comboBoxTowedToDefault.DropDown += new System.EventHandler(this.comboBoxTowedToDefault_DropDown);
this.comboBoxTowedToDefault.SelectedIndexChanged += new System.EventHandler(this.comboBoxTowedToDefault_SelectedIndexChanged);
//
// comboBoxTowedByDefault
//
this.comboBoxTowedByDefault.CausesValidation = false;
this.comboBoxTowedByDefault.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.comboBoxTowedByDefault.DropDownWidth = 200;
this.comboBoxTowedByDefault.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.comboBoxTowedByDefault.FormattingEnabled = true;
this.comboBoxTowedByDefault.Location = new System.Drawing.Point(530, 120);
this.comboBoxTowedByDefault.MaxLength = 5;
this.comboBoxTowedByDefault.Name = "comboBoxTowedByDefault";
this.comboBoxTowedByDefault.Size = new System.Drawing.Size(200, 22);
this.comboBoxTowedByDefault.Sorted = true;
this.comboBoxTowedByDefault.TabIndex = 33;
this.comboBoxTowedByDefault.DropDown += new System.EventHandler(this.comboBoxTowedByDefault_DropDown);
this.comboBoxTowedByDefault.SelectedIndexChanged += new System.EventHandler(this.comboBoxTowedByDefault_SelectedIndexChanged);
//
// comboBoxTowReasonDefault
//
this.comboBoxTowReasonDefault.CausesValidation = false;
this.comboBoxTowReasonDefault.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.comboBoxTowReasonDefault.DropDownWidth = 200;
this.comboBoxTowReasonDefault.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.comboBoxTowReasonDefault.FormattingEnabled = true;
this.comboBoxTowReasonDefault.Location = new System.Drawing.Point(530, 93);
this.comboBoxTowReasonDefault.MaxLength = 1;
this.comboBoxTowReasonDefault.Name = "comboBoxTowReasonDefault";
this.comboBoxTowReasonDefault.Size = new System.Drawing.Size(200, 22);
this.comboBoxTowReasonDefault.Sorted = true;
this.comboBoxTowReasonDefault.TabIndex = 32;
this.comboBoxTowReasonDefault.DropDown += new System.EventHandler(this.comboBoxTowReasonDefault_DropDown);
this.comboBoxTowReasonDefault.SelectedIndexChanged += new System.EventHandler(this.comboBoxTowReasonDefault_SelectedIndexChanged);
//
// comboBoxSpecialReportingAreaDefault
//
this.comboBoxSpecialReportingAreaDefault.CausesValidation = false;
this.comboBoxSpecialReportingAreaDefault.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.comboBoxSpecialReportingAreaDefault.DropDownWidth = 200;
this.comboBoxSpecialReportingAreaDefault.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.comboBoxSpecialReportingAreaDefault.FormattingEnabled = true;
this.comboBoxSpecialReportingAreaDefault.Location = new System.Drawing.Point(167, 66);
this.comboBoxSpecialReportingAreaDefault.MaxLength = 5;
this.comboBoxSpecialReportingAreaDefault.Name = "comboBoxSpecialReportingAreaDefault";
this.comboBoxSpecialReportingAreaDefault.Size = new System.Drawing.Size(200, 22);
this.comboBoxSpecialReportingAreaDefault.Sorted = true;
this.comboBoxSpecialReportingAreaDefault.TabIndex = 20;
this.comboBoxSpecialReportingAreaDefault.DropDown += new System.EventHandler(this.comboBoxSpecialReportingAreaDefault_DropDown);
this.comboBoxSpecialReportingAreaDefault.SelectedIndexChanged += new System.EventHandler(this.comboBoxSpecialReportingAreaDefault_SelectedIndexChanged);
//
// comboBoxJurisdictionDefault
//
this.comboBoxJurisdictionDefault.CausesValidation = false;
this.comboBoxJurisdictionDefault.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.comboBoxJurisdictionDefault.DropDownWidth = 200;
this.comboBoxJurisdictionDefault.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.comboBoxJurisdictionDefault.FormattingEnabled = true;
this.comboBoxJurisdictionDefault.Location = new System.Drawing.Point(167, 12);
this.comboBoxJurisdictionDefault.Name = "comboBoxJurisdictionDefault";
this.comboBoxJurisdictionDefault.Size = new System.Drawing.Size(200, 22);
this.comboBoxJurisdictionDefault.Sorted = true;
this.comboBoxJurisdictionDefault.TabIndex = 18;
this.comboBoxJurisdictionDefault.DropDown += new System.EventHandler(this.comboBoxJurisdictionDefault_DropDown);
this.comboBoxJurisdictionDefault.SelectedIndexChanged += new System.EventHandler(this.comboBoxJurisdictionDefault_SelectedIndexChanged);
//
// comboBoxDispatchZoneDefault
//
this.comboBoxDispatchZoneDefault.CausesValidation = false;
this.comboBoxDispatchZoneDefault.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.comboBoxDispatchZoneDefault.DropDownWidth = 200;
this.comboBoxDispatchZoneDefault.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.comboBoxDispatchZoneDefault.FormattingEnabled = true;
this.comboBoxDispatchZoneDefault.Location = new System.Drawing.Point(167, 39);
this.comboBoxDispatchZoneDefault.MaxLength = 6;
this.comboBoxDispatchZoneDefault.Name = "comboBoxDispatchZoneDefault";
this.comboBoxDispatchZoneDefault.Size = new System.Drawing.Size(200, 22);
this.comboBoxDispatchZoneDefault.Sorted = true;
this.comboBoxDispatchZoneDefault.TabIndex = 19;
this.comboBoxDispatchZoneDefault.DropDown += new System.EventHandler(this.comboBoxDispatchZoneDefault_DropDown);
this.comboBoxDispatchZoneDefault.SelectedIndexChanged += new System.EventHandler(this.comboBoxDispatchZoneDefault_SelectedIndexChanged);
//
// comboBoxCallReasonDefault
//
this.comboBoxCallReasonDefault.CausesValidation = false;
this.comboBoxCallReasonDefault.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.comboBoxCallReasonDefault.DropDownWidth = 200;
this.comboBoxCallReasonDefault.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.comboBoxCallReasonDefault.FormattingEnabled = true;
this.comboBoxCallReasonDefault.Location = new System.Drawing.Point(167, 93);
this.comboBoxCallReasonDefault.MaxLength = 4;
this.comboBoxCallReasonDefault.Name = "comboBoxCallReasonDefault";
this.comboBoxCallReasonDefault.Size = new System.Drawing.Size(200, 22);
this.comboBoxCallReasonDefault.Sorted = true;
this.comboBoxCallReasonDefault.TabIndex = 21;
this.comboBoxCallReasonDefault.DropDown += new System.EventHandler(this.comboBoxCallReasonDefault_DropDown);
this.comboBoxCallReasonDefault.SelectedIndexChanged += new System.EventHandler(this.comboBoxCallReasonDefault_SelectedIndexChanged);
//
// comboBoxUnitDefault
//
this.comboBoxUnitDefault.CausesValidation = false;
this.comboBoxUnitDefault.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.comboBoxUnitDefault.DropDownWidth = 200;
this.comboBoxUnitDefault.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.comboBoxUnitDefault.FormattingEnabled = true;
this.comboBoxUnitDefault.Location = new System.Drawing.Point(167, 147);
this.comboBoxUnitDefault.MaxLength = 7;
this.comboBoxUnitDefault.Name = "comboBoxUnitDefault";
this.comboBoxUnitDefault.Size = new System.Drawing.Size(200, 22);
this.comboBoxUnitDefault.Sorted = true;
this.comboBoxUnitDefault.TabIndex = 23;
this.comboBoxUnitDefault.DropDown += new System.EventHandler(this.comboBoxUnitDefault_DropDown);
this.comboBoxUnitDefault.SelectedIndexChanged += new System.EventHandler(this.comboBoxUnitDefault_SelectedIndexChanged);
//
// comboBoxCallActionDefault
//
this.comboBoxCallActionDefault.CausesValidation = false;
this.comboBoxCallActionDefault.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.comboBoxCallActionDefault.DropDownWidth = 200;
this.comboBoxCallActionDefault.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.comboBoxCallActionDefault.FormattingEnabled = true;
this.comboBoxCallActionDefault.Location = new System.Drawing.Point(167, 120);
this.comboBoxCallActionDefault.MaxLength = 2;
this.comboBoxCallActionDefault.Name = "comboBoxCallActionDefault";
this.comboBoxCallActionDefault.Size = new System.Drawing.Size(200, 22);
this.comboBoxCallActionDefault.Sorted = true;
this.comboBoxCallActionDefault.TabIndex = 22;
this.comboBoxCallActionDefault.DropDown += new System.EventHandler(this.comboBoxCallActionDefault_DropDown);
this.comboBoxCallActionDefault.SelectedIndexChanged += new System.EventHandler(this.comboBoxCallActionDefault_SelectedIndexChanged);
//
// labelColorDefault
//
this.labelColorDefault.AutoSize = true;
this.labelColorDefault.Location = new System.Drawing.Point(422, 72);
this.labelColorDefault.Name = "labelColorDefault";
this.labelColorDefault.Size = new System.Drawing.Size(106, 13);
this.labelColorDefault.TabIndex = 113;
this.labelColorDefault.Text = "Vehicle Color Default";
//
// labelVehicleStyleDefault
//
this.labelVehicleStyleDefault.AutoSize = true;
this.labelVehicleStyleDefault.Location = new System.Drawing.Point(423, 45);
this.labelVehicleStyleDefault.Name = "labelVehicleStyleDefault";
this.labelVehicleStyleDefault.Size = new System.Drawing.Size(105, 13);
this.labelVehicleStyleDefault.TabIndex = 112;
this.labelVehicleStyleDefault.Text = "Vehicle Style Default";
//
// labelVehicleMakeDefault
//
this.labelVehicleMakeDefault.AutoSize = true;
this.labelVehicleMakeDefault.Location = new System.Drawing.Point(419, 18);
this.labelVehicleMakeDefault.Name = "labelVehicleMakeDefault";
this.labelVehicleMakeDefault.Size = new System.Drawing.Size(109, 13);
this.labelVehicleMakeDefault.TabIndex = 111;
this.labelVehicleMakeDefault.Text = "Vehicle Make Default";
//
// labelEMSServiceAreaDefault
//
this.labelEMSServiceAreaDefault.AutoSize = true;
this.labelEMSServiceAreaDefault.Location = new System.Drawing.Point(397, 288);
this.labelEMSServiceAreaDefault.Name = "labelEMSServiceAreaDefault";
this.labelEMSServiceAreaDefault.Size = new System.Drawing.Size(131, 13);
this.labelEMSServiceAreaDefault.TabIndex = 110;
this.labelEMSServiceAreaDefault.Text = "EMS Service Area Default";
//
// labelPlateTypeDefault
//
this.labelPlateTypeDefault.AutoSize = true;
this.labelPlateTypeDefault.Location = new System.Drawing.Point(70, 289);
this.labelPlateTypeDefault.Name = "labelPlateTypeDefault";
this.labelPlateTypeDefault.Size = new System.Drawing.Size(95, 13);
this.labelPlateTypeDefault.TabIndex = 109;
this.labelPlateTypeDefault.Text = "Plate Type Default";
//
// labelStateDefault
//
this.labelStateDefault.AutoSize = true;
this.labelStateDefault.Location = new System.Drawing.Point(96, 207);
this.labelStateDefault.Name = "labelStateDefault";
this.labelStateDefault.Size = new System.Drawing.Size(69, 13);
this.labelStateDefault.TabIndex = 108;
this.labelStateDefault.Text = "State Default";
//
// labelFirePersonnelDefault
//
this.labelFirePersonnelDefault.AutoSize = true;
this.labelFirePersonnelDefault.Location = new System.Drawing.Point(417, 261);
this.labelFirePersonnelDefault.Name = "labelFirePersonnelDefault";
this.labelFirePersonnelDefault.Size = new System.Drawing.Size(111, 13);
this.labelFirePersonnelDefault.TabIndex = 107;
this.labelFirePersonnelDefault.Text = "Fire Personnel Default";
//
// labelLawPersonnelDefault
//
this.labelLawPersonnelDefault.AutoSize = true;
this.labelLawPersonnelDefault.ForeColor = System.Drawing.Color.Red;
this.labelLawPersonnelDefault.Location = new System.Drawing.Point(40, 261);
this.labelLawPersonnelDefault.Name = "labelLawPersonnelDefault";
this.labelLawPersonnelDefault.Size = new System.Drawing.Size(121, 13);
this.labelLawPersonnelDefault.TabIndex = 106;
this.labelLawPersonnelDefault.Text = "Law Personnel Default *";
//
// labelFireShiftDesignatorDefault
//
this.labelFireShiftDesignatorDefault.AutoSize = true;
this.labelFireShiftDesignatorDefault.Location = new System.Drawing.Point(389, 180);
this.labelFireShiftDesignatorDefault.Name = "labelFireShiftDesignatorDefault";
this.labelFireShiftDesignatorDefault.Size = new System.Drawing.Size(139, 13);
this.labelFireShiftDesignatorDefault.TabIndex = 105;
this.labelFireShiftDesignatorDefault.Text = "Fire Shift Designator Default";
//
// labelPoliceShiftDesignator
//
this.labelPoliceShiftDesignator.AutoSize = true;
this.labelPoliceShiftDesignator.Location = new System.Drawing.Point(14, 234);
this.labelPoliceShiftDesignator.Name = "labelPoliceShiftDesignator";
this.labelPoliceShiftDesignator.Size = new System.Drawing.Size(151, 13);
this.labelPoliceShiftDesignator.TabIndex = 104;
this.labelPoliceShiftDesignator.Text = "Police Shift Designator Default";
//
// labelFireDistrictDefault
//
this.labelFireDistrictDefault.AutoSize = true;
this.labelFireDistrictDefault.Location = new System.Drawing.Point(432, 234);
this.labelFireDistrictDefault.Name = "labelFireDistrictDefault";
this.labelFireDistrictDefault.Size = new System.Drawing.Size(96, 13);
this.labelFireDistrictDefault.TabIndex = 103;
this.labelFireDistrictDefault.Text = "Fire District Default";
//
// labelFireStationDefault
//
this.labelFireStationDefault.AutoSize = true;
this.labelFireStationDefault.Location = new System.Drawing.Point(431, 207);
this.labelFireStationDefault.Name = "labelFireStationDefault";
this.labelFireStationDefault.Size = new System.Drawing.Size(97, 13);
this.labelFireStationDefault.TabIndex = 102;
this.labelFireStationDefault.Text = "Fire Station Default";
//
// labelPostDefault
//
this.labelPostDefault.AutoSize = true;
this.labelPostDefault.Location = new System.Drawing.Point(100, 180);
this.labelPostDefault.Name = "labelPostDefault";
this.labelPostDefault.Size = new System.Drawing.Size(65, 13);
this.labelPostDefault.TabIndex = 101;
this.labelPostDefault.Text = "Post Default";
//
// labelTowedToDefault
//
this.labelTowedToDefault.AutoSize = true;
this.labelTowedToDefault.Location = new System.Drawing.Point(447, 153);
this.labelTowedToDefault.Name = "labelTowedToDefault";
this.labelTowedToDefault.Size = new System.Drawing.Size(81, 13);
this.labelTowedToDefault.TabIndex = 100;
this.labelTowedToDefault.Text = "Tow To Default";
//
// labelTowedByDefault
//
this.labelTowedByDefault.AutoSize = true;
this.labelTowedByDefault.Location = new System.Drawing.Point(448, 126);
this.labelTowedByDefault.Name = "labelTowedByDefault";
this.labelTowedByDefault.Size = new System.Drawing.Size(80, 13);
this.labelTowedByDefault.TabIndex = 99;
this.labelTowedByDefault.Text = "Tow By Default";
//
// labelTowReasonDefault
//
this.labelTowReasonDefault.AutoSize = true;
this.labelTowReasonDefault.Location = new System.Drawing.Point(423, 99);
this.labelTowReasonDefault.Name = "labelTowReasonDefault";
this.labelTowReasonDefault.Size = new System.Drawing.Size(105, 13);
this.labelTowReasonDefault.TabIndex = 98;
this.labelTowReasonDefault.Text = "Tow Reason Default";
//
// labelSpecialReportingAreaDefault
//
this.labelSpecialReportingAreaDefault.AutoSize = true;
this.labelSpecialReportingAreaDefault.Location = new System.Drawing.Point(12, 72);
this.labelSpecialReportingAreaDefault.Name = "labelSpecialReportingAreaDefault";
this.labelSpecialReportingAreaDefault.Size = new System.Drawing.Size(153, 13);
this.labelSpecialReportingAreaDefault.TabIndex = 97;
this.labelSpecialReportingAreaDefault.Text = "Special Reporting Area Default";
//
// labelJurisdictionDefault
//
this.labelJurisdictionDefault.AutoSize = true;
this.labelJurisdictionDefault.ForeColor = System.Drawing.Color.Red;
this.labelJurisdictionDefault.Location = new System.Drawing.Point(62, 18);
this.labelJurisdictionDefault.Name = "labelJurisdictionDefault";
this.labelJurisdictionDefault.Size = new System.Drawing.Size(103, 13);
this.labelJurisdictionDefault.TabIndex = 96;
this.labelJurisdictionDefault.Text = "Jurisdiction Default *";
//
// labelDispatchZoneDefault
//
this.labelDispatchZoneDefault.AutoSize = true;
this.labelDispatchZoneDefault.Location = new System.Drawing.Point(51, 45);
this.labelDispatchZoneDefault.Name = "labelDispatchZoneDefault";
this.labelDispatchZoneDefault.Size = new System.Drawing.Size(114, 13);
this.labelDispatchZoneDefault.TabIndex = 95;
this.labelDispatchZoneDefault.Text = "Dispatch Zone Default";
//
// textBoxSiteDefault
//
this.textBoxSiteDefault.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.textBoxSiteDefault.Location = new System.Drawing.Point(529, 309);
this.textBoxSiteDefault.Name = "textBoxSiteDefault";
this.textBoxSiteDefault.Size = new System.Drawing.Size(200, 20);
this.textBoxSiteDefault.TabIndex = 40;
//
// labelSiteDefault
//
this.labelSiteDefault.AutoSize = true;
this.labelSiteDefault.Location = new System.Drawing.Point(465, 313);
this.labelSiteDefault.Name = "labelSiteDefault";
this.labelSiteDefault.Size = new System.Drawing.Size(62, 13);
this.labelSiteDefault.TabIndex = 94;
this.labelSiteDefault.Text = "Site Default";
//
// labelCallReasonDefault
//
this.labelCallReasonDefault.AutoSize = true;
this.labelCallReasonDefault.ForeColor = System.Drawing.Color.Red;
this.labelCallReasonDefault.Location = new System.Drawing.Point(57, 99);
this.labelCallReasonDefault.Name = "labelCallReasonDefault";
this.labelCallReasonDefault.Size = new System.Drawing.Size(108, 13);
this.labelCallReasonDefault.TabIndex = 93;
this.labelCallReasonDefault.Text = "Call Reason Default *";
//
// labelUnitDefault
//
this.labelUnitDefault.AutoSize = true;
this.labelUnitDefault.ForeColor = System.Drawing.Color.Red;
this.labelUnitDefault.Location = new System.Drawing.Point(95, 153);
this.labelUnitDefault.Name = "labelUnitDefault";
this.labelUnitDefault.Size = new System.Drawing.Size(70, 13);
this.labelUnitDefault.TabIndex = 92;
this.labelUnitDefault.Text = "Unit Default *";
//
// labelCallActionDefault
//
this.labelCallActionDefault.AutoSize = true;
this.labelCallActionDefault.Location = new System.Drawing.Point(71, 126);
this.labelCallActionDefault.Name = "labelCallActionDefault";
this.labelCallActionDefault.Size = new System.Drawing.Size(94, 13);
this.labelCallActionDefault.TabIndex = 91;
this.labelCallActionDefault.Text = "Call Action Default";
//
// tabPageFilters
//
this.tabPageFilters.Controls.Add(this.buttonAddFilterItem);
this.tabPageFilters.Controls.Add(this.groupBoxFilterList);
this.tabPageFilters.Controls.Add(this.groupBoxFilterEdit);
this.tabPageFilters.Location = new System.Drawing.Point(4, 22);
this.tabPageFilters.Name = "tabPageFilters";
this.tabPageFilters.Size = new System.Drawing.Size(760, 398);
this.tabPageFilters.TabIndex = 3;
this.tabPageFilters.Text = "Filters";
this.tabPageFilters.UseVisualStyleBackColor = true;
//
// buttonAddFilterItem
//
this.buttonAddFilterItem.Location = new System.Drawing.Point(646, 165);
this.buttonAddFilterItem.Name = "buttonAddFilterItem";
this.buttonAddFilterItem.Size = new System.Drawing.Size(88, 25);
this.buttonAddFilterItem.TabIndex = 20;
this.buttonAddFilterItem.Text = "Add Filter";
this.buttonAddFilterItem.UseVisualStyleBackColor = true;
this.buttonAddFilterItem.Click += new System.EventHandler(this.buttonAddFilterItem_Click);
//
// groupBoxFilterList
//
this.groupBoxFilterList.Controls.Add(this.labelFilterList);
this.groupBoxFilterList.Controls.Add(this.listViewFilters);
this.groupBoxFilterList.Location = new System.Drawing.Point(6, 9);
this.groupBoxFilterList.Name = "groupBoxFilterList";
this.groupBoxFilterList.Size = new System.Drawing.Size(749, 153);
this.groupBoxFilterList.TabIndex = 19;
this.groupBoxFilterList.TabStop = false;
//
// labelFilterList
//
this.labelFilterList.AutoSize = true;
this.labelFilterList.Location = new System.Drawing.Point(10, 16);
this.labelFilterList.Name = "labelFilterList";
this.labelFilterList.Size = new System.Drawing.Size(88, 13);
this.labelFilterList.TabIndex = 12;
this.labelFilterList.Text = "Configured Filters";
//
// listViewFilters
//
this.listViewFilters.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.listViewFilters.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
this.columnHeaderFilterActive,
this.columnHeaderName,
this.columnHeaderJurisdiction,
this.columnHeaderCallReason,
this.columnHeaderUnit});
this.listViewFilters.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.listViewFilters.FullRowSelect = true;
this.listViewFilters.GridLines = true;
this.listViewFilters.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
this.listViewFilters.HideSelection = false;
this.listViewFilters.LabelWrap = false;
this.listViewFilters.Location = new System.Drawing.Point(10, 32);
this.listViewFilters.MultiSelect = false;
this.listViewFilters.Name = "listViewFilters";
this.listViewFilters.Size = new System.Drawing.Size(733, 115);
this.listViewFilters.TabIndex = 41;
this.listViewFilters.UseCompatibleStateImageBehavior = false;
this.listViewFilters.View = System.Windows.Forms.View.Details;
this.listViewFilters.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listViewFilters_MouseDown);
//
// columnHeaderFilterActive
//
this.columnHeaderFilterActive.Text = "Active";
//
// columnHeaderName
//
this.columnHeaderName.Text = "Name";
this.columnHeaderName.Width = 80;
//
// columnHeaderJurisdiction
//
this.columnHeaderJurisdiction.Text = "Jurisdiction";
this.columnHeaderJurisdiction.Width = 185;
//
// columnHeaderCallReason
//
this.columnHeaderCallReason.Text = "Call Reason";
this.columnHeaderCallReason.Width = 185;
//
// columnHeaderUnit
//
this.columnHeaderUnit.Text = "Unit";
this.columnHeaderUnit.Width = 185;
//
// groupBoxFilterEdit
//
this.groupBoxFilterEdit.Controls.Add(this.checkedListBoxFilterUnit);
this.groupBoxFilterEdit.Controls.Add(this.checkedListBoxFilterReason);
this.groupBoxFilterEdit.Controls.Add(this.checkedListBoxFilterJurisdiction);
this.groupBoxFilterEdit.Controls.Add(this.labelFilterOR);
this.groupBoxFilterEdit.Controls.Add(this.labelFilterAND);
this.groupBoxFilterEdit.Controls.Add(this.checkBoxFilterActive);
this.groupBoxFilterEdit.Controls.Add(this.labelFilterName);
this.groupBoxFilterEdit.Controls.Add(this.textBoxFilterName);
this.groupBoxFilterEdit.Controls.Add(this.labelFilterUnit);
this.groupBoxFilterEdit.Controls.Add(this.labelFilterJurisdiction);
this.groupBoxFilterEdit.Controls.Add(this.labelFilterCallReason);
this.groupBoxFilterEdit.Location = new System.Drawing.Point(7, 188);
this.groupBoxFilterEdit.Name = "groupBoxFilterEdit";
this.groupBoxFilterEdit.Size = new System.Drawing.Size(748, 202);
this.groupBoxFilterEdit.TabIndex = 18;
this.groupBoxFilterEdit.TabStop = false;
//
// checkedListBoxFilterUnit
//
this.checkedListBoxFilterUnit.FormattingEnabled = true;
this.checkedListBoxFilterUnit.Location = new System.Drawing.Point(552, 42);
this.checkedListBoxFilterUnit.Name = "checkedListBoxFilterUnit";
this.checkedListBoxFilterUnit.Size = new System.Drawing.Size(160, 154);
this.checkedListBoxFilterUnit.TabIndex = 51;
this.checkedListBoxFilterUnit.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBoxFilterUnit_ItemCheck);
this.checkedListBoxFilterUnit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.checkedListBoxFilterUnit_MouseDown);
//
// checkedListBoxFilterReason
//
this.checkedListBoxFilterReason.FormattingEnabled = true;
this.checkedListBoxFilterReason.Location = new System.Drawing.Point(356, 42);
this.checkedListBoxFilterReason.Name = "checkedListBoxFilterReason";
this.checkedListBoxFilterReason.Size = new System.Drawing.Size(160, 154);
this.checkedListBoxFilterReason.TabIndex = 50;
this.checkedListBoxFilterReason.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBoxFilterReason_ItemCheck);
this.checkedListBoxFilterReason.MouseDown += new System.Windows.Forms.MouseEventHandler(this.checkedListBoxFilterReason_MouseDown);
//
// checkedListBoxFilterJurisdiction
//
this.checkedListBoxFilterJurisdiction.FormattingEnabled = true;
this.checkedListBoxFilterJurisdiction.Location = new System.Drawing.Point(151, 42);
this.checkedListBoxFilterJurisdiction.Name = "checkedListBoxFilterJurisdiction";
this.checkedListBoxFilterJurisdiction.Size = new System.Drawing.Size(160, 154);
this.checkedListBoxFilterJurisdiction.TabIndex = 49;
this.checkedListBoxFilterJurisdiction.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBoxFilterJurisdiction_ItemCheck);
this.checkedListBoxFilterJurisdiction.MouseDown += new System.Windows.Forms.MouseEventHandler(this.checkedListBoxFilterJurisdiction_MouseDown);
//
// labelFilterOR
//
this.labelFilterOR.AutoSize = true;
this.labelFilterOR.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.labelFilterOR.Location = new System.Drawing.Point(521, 49);
this.labelFilterOR.Name = "labelFilterOR";
this.labelFilterOR.Size = new System.Drawing.Size(25, 13);
this.labelFilterOR.TabIndex = 48;
this.labelFilterOR.Text = "OR";
//
// labelFilterAND
//
this.labelFilterAND.AutoSize = true;
this.labelFilterAND.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.labelFilterAND.Location = new System.Drawing.Point(317, 49);
this.labelFilterAND.Name = "labelFilterAND";
this.labelFilterAND.Size = new System.Drawing.Size(33, 13);
this.labelFilterAND.TabIndex = 47;
this.labelFilterAND.Text = "AND";
//
// checkBoxFilterActive
//
this.checkBoxFilterActive.AutoSize = true;
this.checkBoxFilterActive.Location = new System.Drawing.Point(670, 16);
this.checkBoxFilterActive.Name = "checkBoxFilterActive";
this.checkBoxFilterActive.Size = new System.Drawing.Size(56, 17);
this.checkBoxFilterActive.TabIndex = 46;
this.checkBoxFilterActive.Text = "Active";
this.checkBoxFilterActive.UseVisualStyleBackColor = true;
this.checkBoxFilterActive.CheckedChanged += new System.EventHandler(this.checkBoxFilterActive_CheckedChanged);
//
// labelFilterName
//
this.labelFilterName.AutoSize = true;
this.labelFilterName.Location = new System.Drawing.Point(38, 27);
this.labelFilterName.Name = "labelFilterName";
this.labelFilterName.Size = new System.Drawing.Size(35, 13);
this.labelFilterName.TabIndex = 17;
this.labelFilterName.Text = "Name";
//
// textBoxFilterName
//
this.textBoxFilterName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.textBoxFilterName.Location = new System.Drawing.Point(35, 42);
this.textBoxFilterName.Name = "textBoxFilterName";
this.textBoxFilterName.Size = new System.Drawing.Size(96, 20);
this.textBoxFilterName.TabIndex = 42;
this.textBoxFilterName.TextChanged += new System.EventHandler(this.textBoxFilterName_TextChanged);
//
// labelFilterUnit
//
this.labelFilterUnit.AutoSize = true;
this.labelFilterUnit.Location = new System.Drawing.Point(549, 27);
this.labelFilterUnit.Name = "labelFilterUnit";
this.labelFilterUnit.Size = new System.Drawing.Size(26, 13);
this.labelFilterUnit.TabIndex = 15;
this.labelFilterUnit.Text = "Unit";
//
// labelFilterJurisdiction
//
this.labelFilterJurisdiction.AutoSize = true;
this.labelFilterJurisdiction.Location = new System.Drawing.Point(148, 27);
this.labelFilterJurisdiction.Name = "labelFilterJurisdiction";
this.labelFilterJurisdiction.Size = new System.Drawing.Size(59, 13);
this.labelFilterJurisdiction.TabIndex = 13;
this.labelFilterJurisdiction.Text = "Jurisdiction";
//
// labelFilterCallReason
//
this.labelFilterCallReason.AutoSize = true;
this.labelFilterCallReason.Location = new System.Drawing.Point(353, 27);
this.labelFilterCallReason.Name = "labelFilterCallReason";
this.labelFilterCallReason.Size = new System.Drawing.Size(64, 13);
this.labelFilterCallReason.TabIndex = 14;
this.labelFilterCallReason.Text = "Call Reason";
//
// tabPageAssignFilters
//
this.tabPageAssignFilters.Controls.Add(this.buttonAddAssignFilter);
this.tabPageAssignFilters.Controls.Add(this.groupBox1);
this.tabPageAssignFilters.Controls.Add(this.groupBox2);
this.tabPageAssignFilters.Location = new System.Drawing.Point(4, 22);
this.tabPageAssignFilters.Name = "tabPageAssignFilters";
this.tabPageAssignFilters.Size = new System.Drawing.Size(760, 398);
this.tabPageAssignFilters.TabIndex = 4;
this.tabPageAssignFilters.Text = "Assignment Filters";
this.tabPageAssignFilters.UseVisualStyleBackColor = true;
//
// buttonAddAssignFilter
//
this.buttonAddAssignFilter.Location = new System.Drawing.Point(646, 165);
this.buttonAddAssignFilter.Name = "buttonAddAssignFilter";
this.buttonAddAssignFilter.Size = new System.Drawing.Size(88, 25);
this.buttonAddAssignFilter.TabIndex = 22;
this.buttonAddAssignFilter.Text = "Add Filter";
this.buttonAddAssignFilter.UseVisualStyleBackColor = true;
this.buttonAddAssignFilter.Click += new System.EventHandler(this.buttonAddAssignFilterItem_Click);
//
// groupBox1
//
this.groupBox1.Controls.Add(this.labelAssignFilters);
this.groupBox1.Controls.Add(this.listViewAssignFilters);
this.groupBox1.Location = new System.Drawing.Point(6, 9);
this.groupBox1.Name = "groupBox1";
this.groupBox1.Size = new System.Drawing.Size(749, 153);
this.groupBox1.TabIndex = 21;
this.groupBox1.TabStop = false;
//
// labelAssignFilters
//
this.labelAssignFilters.AutoSize = true;
this.labelAssignFilters.Location = new System.Drawing.Point(10, 16);
this.labelAssignFilters.Name = "labelAssignFilters";
this.labelAssignFilters.Size = new System.Drawing.Size(88, 13);
this.labelAssignFilters.TabIndex = 12;
this.labelAssignFilters.Text = "Configured Filters";
//
// listViewAssignFilters
//
this.listViewAssignFilters.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.listViewAssignFilters.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
this.columnHeaderAssignActive,
this.columnHeaderAssignName,
this.columnHeaderAssignID,
this.columnHeaderAssignCode,
this.columnHeaderAssignDuty});
this.listViewAssignFilters.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.listViewAssignFilters.FullRowSelect = true;
this.listViewAssignFilters.GridLines = true;
this.listViewAssignFilters.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
this.listViewAssignFilters.HideSelection = false;
this.listViewAssignFilters.LabelWrap = false;
this.listViewAssignFilters.Location = new System.Drawing.Point(10, 32);
this.listViewAssignFilters.MultiSelect = false;
this.listViewAssignFilters.Name = "listViewAssignFilters";
this.listViewAssignFilters.Size = new System.Drawing.Size(733, 115);
this.listViewAssignFilters.TabIndex = 41;
this.listViewAssignFilters.UseCompatibleStateImageBehavior = false;
this.listViewAssignFilters.View = System.Windows.Forms.View.Details;
this.listViewAssignFilters.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listViewAssignFilters_MouseDown);
//
// columnHeaderAssignActive
//
this.columnHeaderAssignActive.Text = "Active";
//
// columnHeaderAssignName
//
this.columnHeaderAssignName.Text = "Name";
this.columnHeaderAssignName.Width = 80;
//
// columnHeaderAssignID
//
this.columnHeaderAssignID.Text = "ID";
this.columnHeaderAssignID.Width = 175;
//
// columnHeaderAssignCode
//
this.columnHeaderAssignCode.Text = "Assignment Code";
this.columnHeaderAssignCode.Width = 175;
//
// columnHeaderAssignDuty
//
this.columnHeaderAssignDuty.Text = "DutyCode";
this.columnHeaderAssignDuty.Width = 175;
//
// groupBox2
//
this.groupBox2.Controls.Add(this.checkedListBoxDutyCode);
this.groupBox2.Controls.Add(this.checkedListBoxAssignCode);
this.groupBox2.Controls.Add(this.checkedListBoxIDAssignFilter);
this.groupBox2.Controls.Add(this.labelORAssignFilter);
this.groupBox2.Controls.Add(this.labelANDAssignFilter);
this.groupBox2.Controls.Add(this.checkBoxActiveAssignFilter);
this.groupBox2.Controls.Add(this.labelNameAssignFilter);
this.groupBox2.Controls.Add(this.textBoxNameAssignFilter);
this.groupBox2.Controls.Add(this.labelDutyCodeAssignFilter);
this.groupBox2.Controls.Add(this.labelIDAssignFilter);
this.groupBox2.Controls.Add(this.labelAssignCodeAssignFilter);
this.groupBox2.Location = new System.Drawing.Point(7, 188);
this.groupBox2.Name = "groupBox2";
this.groupBox2.Size = new System.Drawing.Size(748, 202);
this.groupBox2.TabIndex = 20;
this.groupBox2.TabStop = false;
//
// checkedListBoxDutyCode
//
this.checkedListBoxDutyCode.FormattingEnabled = true;
this.checkedListBoxDutyCode.Location = new System.Drawing.Point(552, 42);
this.checkedListBoxDutyCode.Name = "checkedListBoxDutyCode";
this.checkedListBoxDutyCode.Size = new System.Drawing.Size(160, 154);
this.checkedListBoxDutyCode.TabIndex = 51;
this.checkedListBoxDutyCode.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBoxDutyCode_ItemCheck);
this.checkedListBoxDutyCode.MouseDown += new System.Windows.Forms.MouseEventHandler(this.checkedListBoxDutyCode_MouseDown);
//
// checkedListBoxAssignCode
//
this.checkedListBoxAssignCode.FormattingEnabled = true;
this.checkedListBoxAssignCode.Location = new System.Drawing.Point(356, 42);
this.checkedListBoxAssignCode.Name = "checkedListBoxAssignCode";
this.checkedListBoxAssignCode.Size = new System.Drawing.Size(160, 154);
this.checkedListBoxAssignCode.TabIndex = 50;
this.checkedListBoxAssignCode.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBoxAssignCode_ItemCheck);
this.checkedListBoxAssignCode.MouseDown += new System.Windows.Forms.MouseEventHandler(this.checkedListBoxAssignCode_MouseDown);
//
// checkedListBoxIDAssignFilter
//
this.checkedListBoxIDAssignFilter.FormattingEnabled = true;
this.checkedListBoxIDAssignFilter.Location = new System.Drawing.Point(151, 42);
this.checkedListBoxIDAssignFilter.Name = "checkedListBoxIDAssignFilter";
this.checkedListBoxIDAssignFilter.Size = new System.Drawing.Size(160, 154);
this.checkedListBoxIDAssignFilter.TabIndex = 49;
this.checkedListBoxIDAssignFilter.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBoxIDAssignFilter_ItemCheck);
this.checkedListBoxIDAssignFilter.MouseDown += new System.Windows.Forms.MouseEventHandler(this.checkedListBoxIDAssignFilter_MouseDown);
//
// labelORAssignFilter
//
this.labelORAssignFilter.AutoSize = true;
this.labelORAssignFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.labelORAssignFilter.Location = new System.Drawing.Point(521, 49);
this.labelORAssignFilter.Name = "labelORAssignFilter";
this.labelORAssignFilter.Size = new System.Drawing.Size(25, 13);
this.labelORAssignFilter.TabIndex = 48;
this.labelORAssignFilter.Text = "OR";
//
// labelANDAssignFilter
//
this.labelANDAssignFilter.AutoSize = true;
this.labelANDAssignFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.labelANDAssignFilter.Location = new System.Drawing.Point(317, 49);
this.labelANDAssignFilter.Name = "labelANDAssignFilter";
this.labelANDAssignFilter.Size = new System.Drawing.Size(33, 13);
this.labelANDAssignFilter.TabIndex = 47;
this.labelANDAssignFilter.Text = "AND";
//
// checkBoxActiveAssignFilter
//
this.checkBoxActiveAssignFilter.AutoSize = true;
this.checkBoxActiveAssignFilter.Location = new System.Drawing.Point(670, 16);
this.checkBoxActiveAssignFilter.Name = "checkBoxActiveAssignFilter";
this.checkBoxActiveAssignFilter.Size = new System.Drawing.Size(56, 17);
this.checkBoxActiveAssignFilter.TabIndex = 46;
this.checkBoxActiveAssignFilter.Text = "Active";
this.checkBoxActiveAssignFilter.UseVisualStyleBackColor = true;
this.checkBoxActiveAssignFilter.CheckedChanged += new System.EventHandler(this.checkBoxActiveAssignFilter_CheckedChanged);
//
// labelNameAssignFilter
//
this.labelNameAssignFilter.AutoSize = true;
this.labelNameAssignFilter.Location = new System.Drawing.Point(38, 27);
this.labelNameAssignFilter.Name = "labelNameAssignFilter";
this.labelNameAssignFilter.Size = new System.Drawing.Size(35, 13);
this.labelNameAssignFilter.TabIndex = 17;
this.labelNameAssignFilter.Text = "Name";
//
// textBoxNameAssignFilter
//
this.textBoxNameAssignFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.textBoxNameAssignFilter.Location = new System.Drawing.Point(35, 42);
this.textBoxNameAssignFilter.Name = "textBoxNameAssignFilter";
this.textBoxNameAssignFilter.Size = new System.Drawing.Size(96, 20);
this.textBoxNameAssignFilter.TabIndex = 42;
this.textBoxNameAssignFilter.TextChanged += new System.EventHandler(this.textBoxNameAssignFilter_TextChanged);
//
// labelDutyCodeAssignFilter
//
this.labelDutyCodeAssignFilter.AutoSize = true;
this.labelDutyCodeAssignFilter.Location = new System.Drawing.Point(555, 27);
this.labelDutyCodeAssignFilter.Name = "labelDutyCodeAssignFilter";
this.labelDutyCodeAssignFilter.Size = new System.Drawing.Size(57, 13);
this.labelDutyCodeAssignFilter.TabIndex = 15;
this.labelDutyCodeAssignFilter.Text = "Duty Code";
//
// labelIDAssignFilter
//
this.labelIDAssignFilter.AutoSize = true;
this.labelIDAssignFilter.Location = new System.Drawing.Point(154, 27);
this.labelIDAssignFilter.Name = "labelIDAssignFilter";
this.labelIDAssignFilter.Size = new System.Drawing.Size(18, 13);
this.labelIDAssignFilter.TabIndex = 13;
this.labelIDAssignFilter.Text = "ID";
//
// labelAssignCodeAssignFilter
//
this.labelAssignCodeAssignFilter.AutoSize = true;
this.labelAssignCodeAssignFilter.Location = new System.Drawing.Point(359, 27);
this.labelAssignCodeAssignFilter.Name = "labelAssignCodeAssignFilter";
this.labelAssignCodeAssignFilter.Size = new System.Drawing.Size(89, 13);
this.labelAssignCodeAssignFilter.TabIndex = 14;
this.labelAssignCodeAssignFilter.Text = "Assignment Code";
//
// tabPageEndPoint
//
this.tabPageEndPoint.Controls.Add(this.textBoxServerEndpointName);
this.tabPageEndPoint.Controls.Add(this.labelServerIP);
this.tabPageEndPoint.Controls.Add(this.labelSeverEndpointName);
this.tabPageEndPoint.Controls.Add(this.textBoxServerIP);
this.tabPageEndPoint.Controls.Add(this.labelServerPort);
this.tabPageEndPoint.Controls.Add(this.textBoxServerPort);
this.tabPageEndPoint.Controls.Add(this.labelServerEndpoint);
this.tabPageEndPoint.Controls.Add(this.labelClientEndpoint);
this.tabPageEndPoint.Controls.Add(this.textBoxClientEndpointName);
this.tabPageEndPoint.Controls.Add(this.labelClientPort);
this.tabPageEndPoint.Controls.Add(this.labelClientIP);
this.tabPageEndPoint.Controls.Add(this.labelClientEndpointName);
this.tabPageEndPoint.Controls.Add(this.textBoxClientPort);
this.tabPageEndPoint.Controls.Add(this.textBoxClientIP);
this.tabPageEndPoint.Location = new System.Drawing.Point(4, 22);
this.tabPageEndPoint.Name = "tabPageEndPoint";
this.tabPageEndPoint.Size = new System.Drawing.Size(760, 398);
this.tabPageEndPoint.TabIndex = 2;
this.tabPageEndPoint.Text = "End Point";
this.tabPageEndPoint.UseVisualStyleBackColor = true;
//
// textBoxServerEndpointName
//
this.textBoxServerEndpointName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.textBoxServerEndpointName.Location = new System.Drawing.Point(301, 249);
this.textBoxServerEndpointName.Name = "textBoxServerEndpointName";
this.textBoxServerEndpointName.Size = new System.Drawing.Size(190, 20);
this.textBoxServerEndpointName.TabIndex = 50;
this.textBoxServerEndpointName.TextChanged += new System.EventHandler(this.textBoxServerEndpointName_TextChanged);
//
// labelServerIP
//
this.labelServerIP.AutoSize = true;
this.labelServerIP.ForeColor = System.Drawing.Color.Red;
this.labelServerIP.Location = new System.Drawing.Point(201, 285);
this.labelServerIP.Name = "labelServerIP";
this.labelServerIP.Size = new System.Drawing.Size(98, 13);
this.labelServerIP.TabIndex = 21;
this.labelServerIP.Text = "Local Listening IP *";
//
// labelSeverEndpointName
//
this.labelSeverEndpointName.AutoSize = true;
this.labelSeverEndpointName.ForeColor = System.Drawing.Color.Red;
this.labelSeverEndpointName.Location = new System.Drawing.Point(183, 253);
this.labelSeverEndpointName.Name = "labelSeverEndpointName";
this.labelSeverEndpointName.Size = new System.Drawing.Size(116, 13);
this.labelSeverEndpointName.TabIndex = 20;
this.labelSeverEndpointName.Text = "Local Endpoint Name *";
//
// textBoxServerIP
//
this.textBoxServerIP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.textBoxServerIP.Location = new System.Drawing.Point(301, 281);
this.textBoxServerIP.Name = "textBoxServerIP";
this.textBoxServerIP.Size = new System.Drawing.Size(126, 20);
this.textBoxServerIP.TabIndex = 51;
this.textBoxServerIP.TextChanged += new System.EventHandler(this.textBoxServerIP_TextChanged);
//
// labelServerPort
//
this.labelServerPort.AutoSize = true;
this.labelServerPort.ForeColor = System.Drawing.Color.Red;
this.labelServerPort.Location = new System.Drawing.Point(192, 318);
this.labelServerPort.Name = "labelServerPort";
this.labelServerPort.Size = new System.Drawing.Size(107, 13);
this.labelServerPort.TabIndex = 18;
this.labelServerPort.Text = "Local Listening Port *";
//
// textBoxServerPort
//
this.textBoxServerPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.textBoxServerPort.Location = new System.Drawing.Point(301, 314);
this.textBoxServerPort.Name = "textBoxServerPort";
this.textBoxServerPort.Size = new System.Drawing.Size(98, 20);
this.textBoxServerPort.TabIndex = 52;
this.textBoxServerPort.TextChanged += new System.EventHandler(this.textBoxServerPort_TextChanged);
//
// labelServerEndpoint
//
this.labelServerEndpoint.AutoSize = true;
this.labelServerEndpoint.ForeColor = System.Drawing.Color.Black;
this.labelServerEndpoint.Location = new System.Drawing.Point(207, 217);
this.labelServerEndpoint.Name = "labelServerEndpoint";
this.labelServerEndpoint.Size = new System.Drawing.Size(340, 13);
this.labelServerEndpoint.TabIndex = 16;
this.labelServerEndpoint.Text = "Local Server Listening Endpont (Inbound from Remote Client Endpoint)";
//
// labelClientEndpoint
//
this.labelClientEndpoint.AutoSize = true;
this.labelClientEndpoint.ForeColor = System.Drawing.Color.Black;
this.labelClientEndpoint.Location = new System.Drawing.Point(207, 68);
this.labelClientEndpoint.Name = "labelClientEndpoint";
this.labelClientEndpoint.Size = new System.Drawing.Size(338, 13);
this.labelClientEndpoint.TabIndex = 15;
this.labelClientEndpoint.Text = "Connect To Remote Endpont (Outbound to Remote Service Endpoint)";
//
// textBoxClientEndpointName
//
this.textBoxClientEndpointName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.textBoxClientEndpointName.Location = new System.Drawing.Point(301, 98);
this.textBoxClientEndpointName.Name = "textBoxClientEndpointName";
this.textBoxClientEndpointName.Size = new System.Drawing.Size(190, 20);
this.textBoxClientEndpointName.TabIndex = 47;
this.textBoxClientEndpointName.TextChanged += new System.EventHandler(this.textBoxClientEndpointName_TextChanged);
//
// labelClientPort
//
this.labelClientPort.AutoSize = true;
this.labelClientPort.ForeColor = System.Drawing.Color.Red;
this.labelClientPort.Location = new System.Drawing.Point(207, 166);
this.labelClientPort.Name = "labelClientPort";
this.labelClientPort.Size = new System.Drawing.Size(92, 13);
this.labelClientPort.TabIndex = 13;
this.labelClientPort.Text = "Connect To Port *";
//
// labelClientIP
//
this.labelClientIP.AutoSize = true;
this.labelClientIP.ForeColor = System.Drawing.Color.Red;
this.labelClientIP.Location = new System.Drawing.Point(216, 134);
this.labelClientIP.Name = "labelClientIP";
this.labelClientIP.Size = new System.Drawing.Size(83, 13);
this.labelClientIP.TabIndex = 12;
this.labelClientIP.Text = "Connect To IP *";
//
// labelClientEndpointName
//
this.labelClientEndpointName.AutoSize = true;
this.labelClientEndpointName.ForeColor = System.Drawing.Color.Red;
this.labelClientEndpointName.Location = new System.Drawing.Point(153, 102);
this.labelClientEndpointName.Name = "labelClientEndpointName";
this.labelClientEndpointName.Size = new System.Drawing.Size(146, 13);
this.labelClientEndpointName.TabIndex = 11;
this.labelClientEndpointName.Text = "Connect To Endpoint Name *";
//
// textBoxClientPort
//
this.textBoxClientPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.textBoxClientPort.Location = new System.Drawing.Point(301, 162);
this.textBoxClientPort.Name = "textBoxClientPort";
this.textBoxClientPort.Size = new System.Drawing.Size(98, 20);
this.textBoxClientPort.TabIndex = 49;
this.textBoxClientPort.TextChanged += new System.EventHandler(this.textBoxClientPort_TextChanged);
//
// textBoxClientIP
//
this.textBoxClientIP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.textBoxClientIP.Location = new System.Drawing.Point(301, 130);
this.textBoxClientIP.Name = "textBoxClientIP";
this.textBoxClientIP.Size = new System.Drawing.Size(126, 20);
this.textBoxClientIP.TabIndex = 48;
this.textBoxClientIP.TextChanged += new System.EventHandler(this.textBoxClientIP_TextChanged);
//
// checkBoxEnableAutoStart
//
this.checkBoxEnableAutoStart.AutoSize = true;
this.checkBoxEnableAutoStart.Location = new System.Drawing.Point(495, 100);
this.checkBoxEnableAutoStart.Name = "checkBoxEnableAutoStart";
this.checkBoxEnableAutoStart.Size = new System.Drawing.Size(109, 17);
this.checkBoxEnableAutoStart.TabIndex = 7;
this.checkBoxEnableAutoStart.Text = "Enable Auto Start";
this.checkBoxEnableAutoStart.UseVisualStyleBackColor = true;
this.checkBoxEnableAutoStart.CheckedChanged += new System.EventHandler(this.checkBoxEnableAutoStart_CheckedChanged);
//
// contextMenuStripFilters
//
this.contextMenuStripFilters.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
this.toolStripMenuItemAddFilter,
this.toolStripMenuItemDeleteFilter});
this.contextMenuStripFilters.Name = "contextMenuStripFilters";
this.contextMenuStripFilters.ShowImageMargin = false;
this.contextMenuStripFilters.Size = new System.Drawing.Size(112, 48);
//
// toolStripMenuItemAddFilter
//
this.toolStripMenuItemAddFilter.Name = "toolStripMenuItemAddFilter";
this.toolStripMenuItemAddFilter.Size = new System.Drawing.Size(111, 22);
this.toolStripMenuItemAddFilter.Text = "Add Filter";
//
// toolStripMenuItemDeleteFilter
//
this.toolStripMenuItemDeleteFilter.Name = "toolStripMenuItemDeleteFilter";
this.toolStripMenuItemDeleteFilter.Size = new System.Drawing.Size(111, 22);
this.toolStripMenuItemDeleteFilter.Text = "Delete Filter";
//
// buttonInbound
//
this.buttonInbound.Location = new System.Drawing.Point(477, 12);
this.buttonInbound.Name = "buttonInbound";
this.buttonInbound.Size = new System.Drawing.Size(88, 25);
this.buttonInbound.TabIndex = 78;
this.buttonInbound.Text = "Test Inbound";
this.buttonInbound.UseVisualStyleBackColor = true;
this.buttonInbound.Visible = false;
this.buttonInbound.Click += new System.EventHandler(this.buttonInbound_Click);
//
// buttonTestAssign
//
this.buttonTestAssign.Location = new System.Drawing.Point(665, 12);
this.buttonTestAssign.Name = "buttonTestAssign";
this.buttonTestAssign.Size = new System.Drawing.Size(88, 25);
this.buttonTestAssign.TabIndex = 79;
this.buttonTestAssign.Text = "Test Assign";
this.buttonTestAssign.UseVisualStyleBackColor = true;
this.buttonTestAssign.Visible = false;
this.buttonTestAssign.Click += new System.EventHandler(this.buttonTestAssign_Click);
//
// contextMenuStripSelectAll
//
this.contextMenuStripSelectAll.Name = "contextMenuStripSelectAll";
this.contextMenuStripSelectAll.Size = new System.Drawing.Size(61, 4);
//
// label1
//
this.label1.AutoSize = true;
this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.label1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
this.label1.Location = new System.Drawing.Point(492, 73);
this.label1.Name = "label1";
this.label1.Size = new System.Drawing.Size(41, 15);
this.label1.TabIndex = 80;
this.label1.Text = "Status";
this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
//
// lblStatus
//
this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.lblStatus.ForeColor = System.Drawing.SystemColors.HotTrack;
this.lblStatus.Location = new System.Drawing.Point(539, 73);
this.lblStatus.Name = "lblStatus";
this.lblStatus.Size = new System.Drawing.Size(228, 15);
this.lblStatus.TabIndex = 81;
this.lblStatus.Text = "DISCONNECTED - ";
//
// MainWindowView
//
this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
this.AutoSize = true;
this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
this.BackColor = System.Drawing.Color.White;
this.ClientSize = new System.Drawing.Size(779, 649);
this.Controls.Add(this.lblStatus);
this.Controls.Add(this.label1);
this.Controls.Add(this.checkBoxEnableAutoStart);
this.Controls.Add(this.buttonTestAssign);
this.Controls.Add(this.tabControlConfigurations);
this.Controls.Add(this.groupBoxServer);
this.Controls.Add(this.buttonTestResync);
this.Controls.Add(this.groupBoxCadExSetup);
this.Controls.Add(this.buttonInbound);
this.Controls.Add(this.labelMachine);
this.Controls.Add(this.labelMachineName);
this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
this.MaximizeBox = false;
this.Name = "MainWindowView";
this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
this.Text = "Cad2Cad Server";
this.groupBoxCadExSetup.ResumeLayout(false);
this.groupBoxAPICode.ResumeLayout(false);
this.groupBoxServer.ResumeLayout(false);
this.tabControlConfigurations.ResumeLayout(false);
this.tabPageSystemSettings.ResumeLayout(false);
this.tabPageSystemSettings.PerformLayout();
this.groupBoxDebug.ResumeLayout(false);
this.groupBoxDebug.PerformLayout();
this.tabPageAPITranslationDefaults.ResumeLayout(false);
this.tabPageAPITranslationDefaults.PerformLayout();
this.tabPageFilters.ResumeLayout(false);
this.groupBoxFilterList.ResumeLayout(false);
this.groupBoxFilterList.PerformLayout();
this.groupBoxFilterEdit.ResumeLayout(false);
this.groupBoxFilterEdit.PerformLayout();
this.tabPageAssignFilters.ResumeLayout(false);
this.groupBox1.ResumeLayout(false);
this.groupBox1.PerformLayout();
this.groupBox2.ResumeLayout(false);
this.groupBox2.PerformLayout();
this.tabPageEndPoint.ResumeLayout(false);
this.tabPageEndPoint.PerformLayout();
this.contextMenuStripFilters.ResumeLayout(false);
this.ResumeLayout(false);
this.PerformLayout();
}
#endregion
}
}
