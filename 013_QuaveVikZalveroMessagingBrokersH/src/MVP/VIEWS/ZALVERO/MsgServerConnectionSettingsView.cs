/*
 * Provides a WinForms control for editing one message-server connection record, with the presenter
 * doing the loading, saving and deleting. The constructor builds the controls, subscribes to the
 * event board, creates a presenter with a new model and a service built from the same utils, event
 * board and settings struct, and then sets up the ID combo. The presenter pushes values in through
 * the property setters, which go through ExecuteSecure so they can be called from any thread, and
 * reads them back through getters that read the controls directly. Button clicks and combo events
 * are forwarded to the presenter. The two connection checkboxes show or hide their address and
 * port fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO.Helpers;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.ZALVERO;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.PRESENTERS.ZALVERO;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.SERVICES.ZALVERO;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.VIEWS.ZALVERO.INTERFACES;
using QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs;
using QuaveVik.Zalvero.Messaging.Common.Utils.COMMON;
using QuaveVik.Zalvero.Messaging.Common.Utils.COMMON.Controls.MultiCombo;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.VIEWS.ZALVERO
{
    public partial class MsgServerConnectionSettingsView : UserControl, IMsgServerConnectionSettingsView, IEventBoardSubscriber
    {
        #region CLASS FIELDS
        /// <summary>
        /// Set once in SetupMsgServerConnectionSettingsPresenter; the Save, Delete, defaults and
        /// combo handlers below all forward to it.
        /// </summary>
        private QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.PRESENTERS.ZALVERO.MsgServerConnectionSettingsPresenter _presenter;
        private QuaveVik.Zalvero.Messaging.Common.WeakEvents.EventBoard _eventBoard;
        private Utils _utils;
        /// <summary>
        /// Used only to build the service in SetupMsgServerConnectionSettingsPresenter.
        /// </summary>
        private ZalveroInterfaceSettingsStruct _zalveroInterfaceSettingsStruct;
        /// <summary>
        /// Updated by OnTraceOn whenever a TraceOnEventArgs is posted on the event board.
        /// </summary>
        private bool _traceOn = false;
        private bool _isDirty;
        #endregion CLASS FIELDS
        #region CONSTRUCTOR



        /// <summary>
        /// InitializeComponent must run first so the controls exist, and _utils and the settings
        /// struct must be assigned before InitializeView, because the service is built from them.
        /// </summary>
        public MsgServerConnectionSettingsView(Utils utils, EventBoard eventBoard, ZalveroInterfaceSettingsStruct zalveroInterfaceSettingsStruct)
        {
            this.InitializeComponent();
            this._eventBoard = eventBoard;
            // Registers this control so EventBoard_EventPosted receives the board's posts.
            this._eventBoard.AddSubscriber(this);
            this._utils = utils;
            this._zalveroInterfaceSettingsStruct = zalveroInterfaceSettingsStruct;
            // The bool result is not checked here; a presenter failure surfaces only through the
            // TraceWriteEventArgs that the setup method posts.
            this.InitializeView();
        }

        /// <summary>
        /// Replaced by the MessageServerIDList setter; CreateWorkstationList copies its rows into
        /// the combo.
        /// </summary>
        private List<string[]> messageServerIDList = new List<string[]>();
        #endregion CONSTRUCTOR
        #region WEAK EVENT HANDLING

        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            // Only TraceOnEventArgs is acted on; every other event type posted on the board is
            // ignored.
            if (e is TraceOnEventArgs) { OnTraceOn(sender, (TraceOnEventArgs)e); }
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        #endregion

        #region METHODS
        private bool InitializeView()
        {
            // The presenter is set up first, and if that fails the combo is left unconfigured.
            if (!SetupMsgServerConnectionSettingsPresenter()) return false;
            if (!SetupMultiCombo1()) return false;
            return true;
        }

        /// <summary>
        /// Any exception from building the presenter or from the first load is posted as an
        /// Error-level trace and turned into a false result.
        /// </summary>
        private bool SetupMsgServerConnectionSettingsPresenter()
        {
            bool success = true;

            try
            {
                this._presenter = new MsgServerConnectionSettingsPresenter(this, new MsgServerConnectionSettingsModel(),
                    new MsgServerConnectionSettingsService(this._utils, this._eventBoard, this._zalveroInterfaceSettingsStruct),
                    this._utils, this._eventBoard);

                // Asks the presenter to load the record for an empty key.
                this._presenter.LoadRecord("");
            }
            catch (Exception e)
            {
                if (this._eventBoard != null)
                {
                    this._eventBoard.PostEvent(this, new TraceWriteEventArgs("MsgServerConnectionSettingsView",
                        "SetupMsgServerConnectionSettingsPresenter - Exception",
                        e.ToString(),
                        System.Diagnostics.TraceLevel.Error));
                }

                success = false;
            }

            return success;
        }

        /// <summary>
        /// Called once during construction; AddRange appends, so a second call would add a second
        /// set of headers and widths.
        /// </summary>
        private bool SetupMultiCombo1()
        {
            var success = true;
            this.multiColumnComboBoxMsgSvrID.ListTitle = "Message Server ID";
            string[] headers = { "Server Code", "Server Desc", "Server Mobile IP Address" };
            this.multiColumnComboBoxMsgSvrID.ColumnHeaders.AddRange(headers);
            // Widths pair with the headers by position: 100 for the code, 150 for the description
            // and 100 for the IP address.
            int[] widths = { 100, 150, 100 };
            this.multiColumnComboBoxMsgSvrID.ColumnWidths.AddRange(widths);
            this.multiColumnComboBoxMsgSvrID.DisplayContinue = true;
            // Overrides the designer's DisplaySelectAll and MuliSelect values of true, so only one
            // server row can be picked at a time.
            this.multiColumnComboBoxMsgSvrID.DisplaySelectAll = false;
            this.multiColumnComboBoxMsgSvrID.MuliSelect = false;
            CreateWorkstationList();
            return success;
        }

        /// <summary>
        /// this method loads the message server ID list into the combo box
        /// </summary>
        private void CreateWorkstationList()
        {
            // Both the display items and the loaded rows are cleared, so a null or empty list
            // leaves the combo with nothing to show.
            this.multiColumnComboBoxMsgSvrID.Items.Clear();
            this.multiColumnComboBoxMsgSvrID.LoadedRecordItems.Clear();

            if (this.messageServerIDList != null && this.messageServerIDList.Count > 0)
            {
                foreach (string[] item in this.messageServerIDList)
                {
                    // Each add is routed through ExecuteSecure; the foreach variable is fresh on
                    // each pass, so each queued add carries its own row.
                    this.ExecuteSecure(() => { this.multiColumnComboBoxMsgSvrID.LoadedRecordItems.Add(item); });
                }
            }
        }
        /// <summary>
        /// this method checks if we need to invoke on a different thread or not
        /// </summary>
        /// <param name="action">an event based action</param>
        private void ExecuteSecure(Action action)
        {
            // InvokeRequired is true off the thread that created the control; BeginInvoke then
            // queues the action and returns at once, so the control changes later, in the order
            // the actions were posted.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(action);
            }
            else
            {
                action.Invoke();
            }
        }
        #endregion METHODS
        #region INTERFACE IMPLEMENTATION


        /// <summary>
        /// The getter builds a new list from the combo's loaded rows; the string arrays inside are
        /// the same objects, not copies.
        /// </summary>
        public List<string[]> MessageServerIDList
        {
            get
            {
                var retval = new List<string[]>();
                foreach (var item in this.multiColumnComboBoxMsgSvrID.LoadedRecordItems) 
                {
                    retval.Add(item);
                }
                return retval;
            }
            set
            {
                // The value must not be null, since the foreach below would throw on it.
                this.messageServerIDList = value;
                // The clear is queued before the adds, so when called off the UI thread the rows
                // still land after it, in order.
                ExecuteSecure(() => { 
                    this.multiColumnComboBoxMsgSvrID.LoadedRecordItems.Clear(); });

                foreach (string[] item in value)
                {
                    this.ExecuteSecure(() => {this.multiColumnComboBoxMsgSvrID.LoadedRecordItems.Add(item);});
                };
            }
        }

        public string MessageServerIDSelected
        {
            // Returns the combo text as typed, without trimming.
            get { return this.multiColumnComboBoxMsgSvrID.Text; }
            set { ExecuteSecure(() => { this.multiColumnComboBoxMsgSvrID.Text = value; }); }
        }

        public string MessageServerIDDescription
        {
            get { return this.textBoxMsgServerDescription.Text; }
            set { ExecuteSecure(() => { this.textBoxMsgServerDescription.Text = value; }); }
        }

        public string ServerSideMobileIPAddress
        {
            get { return this.textBoxServerSideMobileIPAddress.Text; }
            set { ExecuteSecure(() => { this.textBoxServerSideMobileIPAddress.Text = value; }); }
        }

        public string ServerSideMobilePortNumber
        {
            get { return this.textBoxServerSideMobilePort.Text; }
            set { ExecuteSecure(() => { this.textBoxServerSideMobilePort.Text = value; }); }
        }

        public string MobileSideServerIPAddress
        {
            get { return this.textBoxMobileSideServerIPAddress.Text; }
            set { ExecuteSecure(() => { this.textBoxMobileSideServerIPAddress.Text = value; }); }
        }

        /// <summary>
        /// From here down the getters trim surrounding whitespace, so " 8080 " is read as "8080";
        /// the getters above return Text unchanged.
        /// </summary>
        public string MobileSideServerPortNumber
        {
            get { return this.textBoxMobileSideServerPort.Text.Trim(); }
            set { ExecuteSecure(() => { this.textBoxMobileSideServerPort.Text = value; }); }
        }

        public string ServerLanIPAddress
        {
            get { return this.textBoxServerLanIPAddress.Text.Trim(); }
            set { ExecuteSecure(() => { this.textBoxServerLanIPAddress.Text = value; }); }
        }

        public string ServerLanPortNumber
        {
            get { return this.textBoxServerLanPortNumber.Text.Trim(); }
            set { ExecuteSecure(() => { this.textBoxServerLanPortNumber.Text = value; }); }
        }

        public string ServerModuleIPAddress
        {
            get { return this.textBoxServerModuleIPAddress.Text.Trim(); }
            set { ExecuteSecure(() => { this.textBoxServerModuleIPAddress.Text = value; }); }
        }

        public string ServerModulePortNumber
        {
            get { return this.textBoxServerModulePortNumber.Text.Trim(); }
            set { ExecuteSecure(() => { this.textBoxServerModulePortNumber.Text = value; }); }
        }

        public string ListenForConnectIPAddress
        {
            get { return this.textBoxServerListenIPAddress.Text.Trim(); }
            set { ExecuteSecure(() => { this.textBoxServerListenIPAddress.Text = value; }); }
        }

        public string ListenForConnectPortNumber
        {
            get { return this.textBoxServerListenPortNumber.Text.Trim(); }
            set { ExecuteSecure(() => { this.textBoxServerListenPortNumber.Text = value; }); }
        }

        public string ConnectToHubIPAddress
        {
            get { return this.textBoxConnectToIPAddress.Text.Trim(); }
            set { ExecuteSecure(() => { this.textBoxConnectToIPAddress.Text = value; }); }
        }

        public string ConnectToHubPortNumber
        {
            get { return this.textBoxConnectToPortNumber.Text.Trim(); }
            set { ExecuteSecure(() => { this.textBoxConnectToPortNumber.Text = value; }); }
        }

        /// <summary>
        /// Its text box is read-only in the designer, so this date and the time below change only
        /// through the setters.
        /// </summary>
        public string LastModifiedDate
        {
            get { return this.textBoxLastModifiedDate.Text.Trim(); }
            set { ExecuteSecure(() => { this.textBoxLastModifiedDate.Text = value; }); }
        }

        public string LastModifiedTime
        {
            get { return this.textBoxLastModifiedTime.Text.Trim(); }
            set { ExecuteSecure(() => { this.textBoxLastModifiedTime.Text = value; }); }
        }
        /// <summary>
        /// The backing field is refreshed from the checkbox on every get, so the checkbox, not the
        /// field, holds the real state.
        /// </summary>
        bool setAsHubServer;
        public bool SetAsHubServer
        {
            get { this.setAsHubServer = this.checkBoxSetAsHubServer.Checked; return this.setAsHubServer; }
            // If the value changes, setting Checked to true fires
            // checkBoxSetAsHubServer_CheckedChanged, which blanks ten address and port fields;
            // setting this after those fields would wipe them.
            set { this.setAsHubServer = value; ExecuteSecure(() => { this.checkBoxSetAsHubServer.Checked = this.setAsHubServer; }); }
        }
        bool isHubServerVisible;
        public bool IsHubServerVisible
        {
            // WinForms Visible reads false while any parent is hidden, so this can return false
            // even after being set to true.
            get { this.isHubServerVisible = this.checkBoxSetAsHubServer.Visible; return this.isHubServerVisible; }
            set { this.isHubServerVisible = value; ExecuteSecure(() => { this.checkBoxSetAsHubServer.Visible = this.isHubServerVisible; }); }
        }
        bool allowOtherServersToConnect;
        public bool AllowOtherServersToConnect
        {
            get { this.allowOtherServersToConnect = this.checkBoxAllowOtherMsgSvrToConnect.Checked; return this.allowOtherServersToConnect; }
            set {
                // Changing Checked also fires the CheckedChanged handler; the explicit call sets
                // the prompts when the value is unchanged and no event fires.
                this.allowOtherServersToConnect = value; ExecuteSecure(() => { this.checkBoxAllowOtherMsgSvrToConnect.Checked = this.allowOtherServersToConnect; 
                    SetUpServerListenPrompts(this.allowOtherServersToConnect);
                });
            }
        }

        bool connectToHubServer;
        public bool ConnectToHubServer
        {
            get { this.connectToHubServer = this.checkBoxConnectToAnotherMsgServer.Checked; return this.connectToHubServer; }
            set {
                this.connectToHubServer = value; 
                // Same pattern as AllowOtherServersToConnect: the explicit call keeps the
                // connect-to prompts in step even when Checked does not change.
                ExecuteSecure(() => { this.checkBoxConnectToAnotherMsgServer.Checked = this.connectToHubServer;
                    SetUpConnectToServerPrompts(this.connectToHubServer); });
            }
        }

        public bool IsDirty { get { return this._isDirty; } }



        #endregion INTERFACE IMPLEMENTATION
        #region EVENT HANDLERS

        private void buttonSetToDefaults_Click(object sender, System.EventArgs e)
        {
            // The presenter supplies the default values and is expected to set them back through
            // the property setters.
            this._presenter.LoadDefaults();
        }

        /// <summary>
        /// When a row was picked, the first column of the first selected row becomes the key and
        /// the combo text. The record is reloaded only if that key differs from the selected text
        /// held before. For example, going from "A1" to a row keyed "B2" loads "B2", while picking
        /// "A1" again loads nothing.
        /// </summary>
        private void PopupListClosed(object sender, string var)
        {
            string _recordKey = String.Empty;
            string _selection = String.Empty;

            MultiColumnComboBox combo = sender as MultiColumnComboBox;
            if (combo != null)
            {
                if (combo.SelectedRecordItems.Count() > 0)
                {
                    _selection = combo.SelectedText;
                    // The selected text is cleared before the key is written, so the key replaces
                    // the old selection instead of being inserted into it.
                    combo.SelectedText = string.Empty;
                    _recordKey = combo.SelectedRecordItems[0];
                    combo.Items.Add(_recordKey);
                    combo.SelectedText = _recordKey;
                    combo.Text = _recordKey;

                    if (combo.Text != _selection)
                    {
                        this._presenter.LoadRecord(combo.Text);
                    }
                }
                else
                {
                    // With nothing selected, the fallback text passed by the caller is shown and
                    // no record is loaded.
                    _recordKey = var;
                    combo.Items.Add(_recordKey);
                    combo.SelectedText = _recordKey;
                }
            }
        }
        private void multiColumnComboBoxMsgSvrID_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Spaces become character 0 and every other key is upper-cased, so typing "ab1" enters
            // "AB1".
            if (e.KeyChar == ' ')
            {
                e.KeyChar = (char)0;
            }
            else
                e.KeyChar = char.ToUpper(e.KeyChar);
        }

        private void multiColumnComboBoxMsgSvrID_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        private void multiColumnComboBoxMsgSvrID_PopupListClosed(object sender, EventArgs e)
        {
            // "Default" is the fallback key used when the popup closes with no row selected.
            this.PopupListClosed(sender, "Default");
        }

        private void checkBoxAllowOtherMsgSvrToConnect_CheckedChanged(object sender, EventArgs e)
        {
            // Only visibility changes; text already typed in the hidden fields is kept.
            var isVisible = this.checkBoxAllowOtherMsgSvrToConnect.Checked;
            SetUpServerListenPrompts(isVisible);
        }

        private void checkBoxConnectToAnotherMsgServer_CheckedChanged(object sender, EventArgs e)
        {
            var isVisible = this.checkBoxConnectToAnotherMsgServer.Checked;
            SetUpConnectToServerPrompts(isVisible);
        }

        /// <summary>
        /// Hides or shows the listen address and port labels and boxes together, leaving their text
        /// as it is.
        /// </summary>
        private void SetUpServerListenPrompts(bool isVisible)
        {
            this.labelServerListenIPAddress.Visible = isVisible;
            this.labelServerListenPortNumber.Visible = isVisible;
            this.textBoxServerListenIPAddress.Visible = isVisible;
            this.textBoxServerListenPortNumber.Visible = isVisible;
        }
        /// <summary>
        /// Hides or shows the connect-to address and port labels and boxes as a group, without
        /// clearing them.
        /// </summary>
        private void SetUpConnectToServerPrompts(bool isVisible)
        {
            this.labelConnectToIPAddress.Visible = isVisible;
            this.labelConnectToPortNumber.Visible = isVisible;
            this.textBoxConnectToIPAddress.Visible = isVisible;
            this.textBoxConnectToPortNumber.Visible = isVisible;
        
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            this._presenter.Save();
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            this._presenter.Delete();
        }

        private void multiColumnComboBoxMsgSvrID_DropDown(object sender, EventArgs e)
        {
            // The list is asked for again each time the combo opens, so rows saved or deleted
            // since the last opening can be reflected.
            this._presenter.LoadMsgSvrIDList();
        }

        private void checkBoxSetAsHubServer_CheckedChanged(object sender, EventArgs e)
        {
            // Only checking blanks the fields; unchecking restores nothing. The description and
            // the connect-to address and port are not cleared.
            if (this.checkBoxSetAsHubServer.Checked)
            {
                this.textBoxMobileSideServerIPAddress.Text = string.Empty;
                this.textBoxMobileSideServerPort.Text = string.Empty;
                this.textBoxServerLanIPAddress.Text = string.Empty;
                this.textBoxServerLanPortNumber.Text = string.Empty;
                this.textBoxServerListenIPAddress.Text = string.Empty;
                this.textBoxServerListenPortNumber.Text = string.Empty;
                this.textBoxServerModuleIPAddress.Text = String.Empty;
                this.textBoxServerModulePortNumber.Text = string.Empty;
                this.textBoxServerSideMobileIPAddress.Text = string.Empty;
                this.textBoxServerSideMobilePort.Text = string.Empty;
            }
        }
        #endregion EVENT HANDLERS
    }
}
