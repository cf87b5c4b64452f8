/*
 * Provides a WinForms control where the user picks a message server ID from a multi-column
 * drop-down, types a hub designation and saves both through a presenter. The constructor joins the
 * shared event board, then builds the presenter with this view, a new model and a service. Trace
 * and login events arriving from the board set flags that decide whether saving runs. Assigning
 * MessageServerID reloads the combo's records, and opening the drop-down asks the presenter for
 * that list. The properties read straight from the controls, and their setters marshal writes onto
 * the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Forms;
using QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO.Helpers;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MANAGERS.EventArgs;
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
    public partial class XAgencyHubIDView : UserControl, IXAgencyHubIDView, IEventBoardSubscriber
    {
        #region Data Members

        /// <summary>
        /// Created in SetupSupportedXAgencyHubIDPresenter; Save, LoadDefaults and
        /// GetMsgServerIDList are all delegated to it.
        /// </summary>
        private XAgencyHubIDPresenter _presenter;
        private EventBoard _eventBoard;
        private Utils _utils;
        private ZalveroInterfaceSettingsStruct _zalveroInterfaceSettingsStruct;
        /// <summary>
        /// Mirrors the flag carried by the last TraceOnEventArgs posted on the event board.
        /// </summary>
        private bool _traceOn;
        /// <summary>
        /// Set to true just before the presenter saves and cleared only when that save returns
        /// true, so a failed or throwing save leaves it true.
        /// </summary>
        private bool _isDirty;
        /// <summary>
        /// While true, Save returns at once; it is true during construction and whenever the last
        /// login event reported logged out.
        /// </summary>
        private bool _suppressEvents;
        /// <summary>
        /// Decides whether the Save button saves or asks the event board to show the logon prompt.
        /// </summary>
        private bool _isLoggedIn;

        #endregion

        #region Public Properties

        private List<string[]> _messageServerID;
        public List<string[]> MessageServerID
        {
            get
            {
                return _messageServerID;
            }
            set
            {
                _messageServerID = value;
                // Reloads the combo only when the new list is non-empty; assigning null or an
                // empty list leaves the previously loaded records in place.
                LoadMsgServerIDList();
            }
        }

        private List<string[]> _hubDesignations;
        public List<string[]> HubDesignations
        {
            get
            {
                return _hubDesignations;
            }
            set
            {
                _hubDesignations = value;
            }
        }

        public string MessageServerIDSelected
        {
            get
            {
                // Prefers the first selected record in the combo; with no selection it returns
                // whatever was last assigned, which starts as an empty string.
                if (multiColumnComboBoxMsgServerID.SelectedRecordItems != null
                    && multiColumnComboBoxMsgServerID.SelectedRecordItems.Count() > 0)
                {
                    _messageServerIDSelected = multiColumnComboBoxMsgServerID.SelectedRecordItems[0];
                }

                return _messageServerIDSelected;
            }
            set
            {
                _messageServerIDSelected = value;

                if (_messageServerIDSelected != null)
                {
                    // A null value only updates the backing field, leaving the combo text
                    // unchanged; from a worker thread the text changes asynchronously, after the
                    // setter returns.
                    ExecuteSecure(() =>
                    {
                        multiColumnComboBoxMsgServerID.Text = _messageServerIDSelected;
                    }
                    );
                }
            }
        }
        /// <summary>
        /// Fallback text that PopupListClosed re-adds when the popup closes with no record
        /// selected.
        /// </summary>
        private string _comboBoxMessageServerIDText = string.Empty;
        private string _messageServerIDSelected = string.Empty;

        public string HubDesignation
        {
            get
            {
                // The getter re-reads the control each time and trims it, so text "  AB1 " yields
                // "AB1".
                _hubDesignation = textBoxHubDesignation.Text.Trim();
                return _hubDesignation;
            }
            set
            {
                _hubDesignation = value;

                if (_hubDesignation != null)
                {
                    ExecuteSecure(() =>
                    {
                        textBoxHubDesignation.Text = _hubDesignation;
                    }
                    );
                }
            }
        }
        private string _hubDesignation = string.Empty;

        /// <summary>
        /// Replaces a typed space with the null character and upper-cases everything else, so 'a'
        /// arrives as 'A'.
        /// </summary>
        private void textBoxHubDesignation_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == ' ')
            {
                e.KeyChar = (char)0;
                return;
            }

            e.KeyChar = char.ToUpper(e.KeyChar);
        }

        public bool IsDirty
        {
            get
            {
                return _isDirty;
            }
        }
        #endregion

        #region Constructor

        public XAgencyHubIDView(Utils utils, EventBoard eventBoard, ZalveroInterfaceSettingsStruct zalveroInterfaceSettingsStruct)
        {
            InitializeComponent();

            // Keeps Save inert until initialization has finished.
            _suppressEvents = true;

            _eventBoard = eventBoard;
            // Subscribing first means the board already holds this view when the presenter and its
            // service are constructed.
            _eventBoard.AddSubscriber(this);

            _utils = utils;
            _zalveroInterfaceSettingsStruct = zalveroInterfaceSettingsStruct;

            // On failure the constructor returns with _suppressEvents still true, so saving stays
            // disabled until a login event clears it.
            if (!InitializeView())
                return;

            _suppressEvents = false;
        }


        #endregion

        #region Event Handlers

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            // Only trace and login events are handled; any other event type is ignored.
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
                return;
            }

            if (e is Hub2HubLoginEventArgs)
            {
                OnLoginEvent(sender, (Hub2HubLoginEventArgs)e);
                return;
            }
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        protected void OnLoginEvent(object sender, Hub2HubLoginEventArgs e)
        {
            _isLoggedIn = e.IsLoggedIn;
            // A login re-enables saving even if initialization had failed; a logout suppresses it
            // again.
            _suppressEvents = !e.IsLoggedIn;
        }
        #endregion

        #region Initialization

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private bool InitializeView()
        {
            // SetupMultiCombo's own result is ignored, so a combo setup failure does not fail
            // initialization.
            if (!SetupSupportedXAgencyHubIDPresenter())
                return false;

            SetupMultiCombo();

            return true;
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private bool SetupSupportedXAgencyHubIDPresenter()
        {
            bool result = true;

            try
            {
                _presenter = new XAgencyHubIDPresenter(this,
                                                    new XAgencyHubIDModel(),
                                                    new XAgencyHubIDService(_utils, _eventBoard, _zalveroInterfaceSettingsStruct),
                                                    _utils,
                                                    _eventBoard);
                _presenter.Initialize();
            }
            catch (Exception e)
            {
                // Presenter construction or Initialize errors are logged to the board at Error
                // level instead of propagating.
                if (_eventBoard != null)
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("XAgencyHubIDView", "SetupSupportedXAgencyHubIDPresenter - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));

                result = false;
            }

            return result;
        }

        #endregion

        #region Private/Protected Methods

        private delegate void LoadMsgServerIDListDelegate();

        /// <summary>
        /// On the UI thread the action runs synchronously; from any other thread it is queued with
        /// BeginInvoke and this method returns immediately.
        /// </summary>
        private void ExecuteSecure(Action a)
        {
            if (InvokeRequired)
            {
                BeginInvoke(a);
                return;
            }

            a();
        }
        #endregion

        #region Event Handlers

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // When not logged in, nothing is saved; a show-logon request carrying false is posted
            // instead.
            if (_isLoggedIn)
                Save();
            else
                _eventBoard.PostEvent(this, new Hub2HubShowLogOnEventArgs(false));
        }

        private void Save()
        {
            if (_suppressEvents)
                return;

            // Marking dirty before the call means only a successful presenter save clears the
            // flag.
            _isDirty = true;
            if (_presenter.Save())
                _isDirty = false;
        }

        /// <summary>
        /// Appends two columns, Code at 200 and Description at 300, to the empty lists the designer
        /// created; calling this again would append them a second time.
        /// </summary>
        private bool SetupMultiCombo()
        {
            bool result = true;

            try
            {
                multiColumnComboBoxMsgServerID.ListTitle = "Message Server ID";
                string[] columnHeaders = new[]{
                                                "Code",
                                                "Description"
                                                };

                multiColumnComboBoxMsgServerID.ColumnHeaders.AddRange(columnHeaders);

                int[] columnWidths = new[]{
                                                200,
                                                300
                                            };

                multiColumnComboBoxMsgServerID.ColumnWidths.AddRange(columnWidths);

                multiColumnComboBoxMsgServerID.DisplayContinue = true;
                // Overrides the designer's true setting, hiding the select-all option.
                multiColumnComboBoxMsgServerID.DisplaySelectAll = false;
                multiColumnComboBoxMsgServerID.MuliSelect = false;

                // Loads any list already assigned; during construction this is normally still
                // null, which leaves the combo empty.
                DoLoadMsgServerIDList();

            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("XAgencyHubIDView", "SetupMultiCombo - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
                result = false;
            }

            return result;
        }

        private void LoadMsgServerIDList()
        {
            // Unlike ExecuteSecure, a cross-thread call uses the synchronous Invoke, so the
            // records are loaded before the MessageServerID setter returns; any exception from
            // Invoke is swallowed.
            if (MessageServerID != null && MessageServerID.Count > 0)
            {
                if (multiColumnComboBoxMsgServerID.InvokeRequired)
                {
                    try
                    {
                        LoadMsgServerIDListDelegate loadMsgServerIDList = new LoadMsgServerIDListDelegate(this.DoLoadMsgServerIDList);
                        multiColumnComboBoxMsgServerID.Invoke(loadMsgServerIDList);
                    }
                    catch
                    {

                    }
                }
                else
                    DoLoadMsgServerIDList();
            }
        }

        private void DoLoadMsgServerIDList()
        {
            // Clears before appending, so each load replaces the previous records; every string
            // array becomes one row.
            multiColumnComboBoxMsgServerID.LoadedRecordItems.Clear();

            if (_messageServerID != null)
                foreach (string[] msgServerID in _messageServerID)
                {
                    multiColumnComboBoxMsgServerID.LoadedRecordItems.Add(msgServerID);
                }
        }

        private void buttonSetToDefault_Click(object sender, EventArgs e)
        {
            _presenter.LoadDefaults();
        }

        /// <summary>
        /// After the popup closes, the first selected record is added as a combo item and shown as
        /// the selected text. For example, a selection of "A1" adds "A1". Items are appended on
        /// every close rather than replaced.
        /// </summary>
        private void multiColumnComboBoxMsgServerID_PopupListClosed(object sender, EventArgs e)
        {
            string code = string.Empty;
            MultiColumnComboBox comboBox = sender as MultiColumnComboBox;
            if (comboBox != null)
            {
                if (comboBox.SelectedRecordItems.Count() > 0)
                {
                    code = comboBox.SelectedRecordItems[0];
                    comboBox.Items.Add(code);
                    comboBox.SelectedText = code;
                    return;
                }

                code = _comboBoxMessageServerIDText;
                comboBox.Items.Add(code);
                comboBox.SelectedText = code;
            }
        }

        /// <summary>
        /// Applies the same filter as the designation box: spaces become the null character and
        /// other keys are upper-cased.
        /// </summary>
        private void multiColumnComboBoxMsgServerID_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == ' ')
            {
                e.KeyChar = (char)0;
                return;
            }

            e.KeyChar = char.ToUpper(e.KeyChar);
        }

        /// <summary>
        /// Resets the combo to a single item and a single selected record equal to value; a null or
        /// empty value leaves it untouched.
        /// </summary>
        private void SetAgencyCodeFromText(string value)
        {
            if (string.IsNullOrEmpty(value))
                return;

            multiColumnComboBoxMsgServerID.SelectedText = string.Empty;
            multiColumnComboBoxMsgServerID.Text = string.Empty;
            multiColumnComboBoxMsgServerID.Items.Clear();
            multiColumnComboBoxMsgServerID.SelectedRecordItems.Clear();

            multiColumnComboBoxMsgServerID.Items.Add(value);
            multiColumnComboBoxMsgServerID.SelectedRecordItems.Add(value);
            multiColumnComboBoxMsgServerID.SelectedText = value;
        }

        private void multiColumnComboBoxMsgServerID_DropDown(object sender, EventArgs e)
        {
            // Runs on every drop-down opening, so the list is requested afresh each time.
            _presenter.GetMsgServerIDList();
        }

        #endregion

    }
}
