/*
 * Implements a WinForms user control for editing connection settings (token, secret, URI, listen
 * prefix, heartbeat and log level) and leaves saving to a presenter. The constructor builds the
 * controls and subscribes to the event board. It then creates the presenter with a new model and
 * service and initializes it with the server ID and module ID from the settings struct. The
 * TellusConnectorConfig property belongs to the view interface that the presenter receives, and it
 * copies values between the held config object and the controls. A save click marks the view
 * dirty, and the flag is cleared only when the presenter's Save returns true.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Mps.Interfaces.Business.Interface.Definition;
using QuaveVik.Zalvero.FieldOps.Business.ZALVERO.Helpers;
using QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Models.ZALVERO;
using QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Presenters.ZALVERO;
using QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Services.ZALVERO;
using QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Views.ZALVERO.Interfaces;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;

using WeakEvents = QuaveVik.Zalvero.State.Generic.WeakEvents;

namespace QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Views.ZALVERO
{
    public partial class TellusConnectorConfigView : UserControl,
        ITellusConnectorConfigView,
        WeakEvents.Interfaces.IEventBoardSubscriber
    {
        /// <summary>
        /// Created once in SetupTellusConfigPresenter; both save handlers call its Save.
        /// </summary>
        private TellusConnectorConfigPresenter _presenter;
        private EventBoard _eventBoard;
        private Utils _utils;
        /// <summary>
        /// Set only from TraceOnEventArgs received through the event board.
        /// </summary>
        private bool _traceOn;
        /// <summary>
        /// True from the start of a save click until a save succeeds, so a rejected or failed save
        /// leaves it set.
        /// </summary>
        private bool _isDirty;
        /// <summary>
        /// True while the constructor runs, and left true if presenter setup fails, so both save
        /// handlers then return without doing anything.
        /// </summary>
        private bool _suppressEvents;
        private IInterfaceDefinition _interfaceDefinition;
        private ZalveroInterfaceSettingsStruct _zalveroInterfaceSettingsStruct;
        /// <summary>
        /// Shared by the property getter and setter: the setter stores the object and fills the
        /// controls from it, and the getter overwrites its fields from the controls.
        /// </summary>
        private TellusConnConfigString _tellusConnectorConfig;

        /// <summary>
        /// InitializeComponent must run first so the controls exist before the presenter, which is
        /// handed this view, is created and initialized.
        /// </summary>
        public TellusConnectorConfigView(Utils utils, EventBoard eventBoard, ZalveroInterfaceSettingsStruct zalveroInterfaceSettingsStruct, IInterfaceDefinition interfaceDefinition)
        {
            InitializeComponent();
            _suppressEvents = true;
            _eventBoard = eventBoard;
            // Registers this control with the board so that posts reach EventBoard_EventPosted.
            _eventBoard.AddSubscriber(this);
            _interfaceDefinition = interfaceDefinition;
            _utils = utils;
            _zalveroInterfaceSettingsStruct = zalveroInterfaceSettingsStruct;

            // On failure the early return skips the next line, which keeps events suppressed for
            // the life of the control.
            if (InitializeView() != true)
                return;

            _suppressEvents = false;
        }

        #region Event Subscribing

        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            // Only TraceOnEventArgs is acted on; any other event type is ignored here.
            if (e is TraceOnEventArgs traceOnEventArgs)
                OnTraceOn(sender, traceOnEventArgs);
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        #endregion
        #region View Setup Methods

        private bool InitializeView()
        {

            // Setup the Presenter
            if (SetupTellusConfigPresenter() != true)
                return false;

            return true;
        }

        private bool SetupTellusConfigPresenter()
        {

            var result = true;
            try
            {

                // The model and service are created here and only passed to the presenter; the
                // service gets the same utils, board and interface definition as this view.
                _presenter =
                    new TellusConnectorConfigPresenter(
                        this,
                        new TellusConnectorConfigModel(),
                        new TellusConnectorConfigService(_utils, _eventBoard, _interfaceDefinition),
                        _utils, _eventBoard);

                // ModuleID is passed as text. An exception thrown here or in the constructor above
                // is caught below.
                _presenter.Initialize(
                    _zalveroInterfaceSettingsStruct.MsgIntWKSServerID, _zalveroInterfaceSettingsStruct.ModuleID.ToString());

            }
            catch (Exception ex)
            {

                // Post the event
                if (_eventBoard != null)
                    _eventBoard.PostEvent(this,
                        new TraceWriteEventArgs("FusionConnectorConfigView",
                            "FusionConnectorConfigPresenter - Exception",
                            ex.ToString(), TraceLevel.Error));

                // Reached after the exception is posted as an Error-level trace, when a board
                // exists; the constructor then leaves events suppressed.
                result = false;

            }

            return result;
        }

        #endregion
        #region ITellusConnectorConfigView implementation

        public TellusConnConfigString TellusConnectorConfig
        {
            get
            {
                // Each read refreshes the held object from the controls before returning it. The
                // result is the same instance the setter stored, or a new one on the first read if
                // nothing was set.
                updateConfig();
                return _tellusConnectorConfig;
            }

            set
            {
                _tellusConnectorConfig = value;
                // Pushes the values into the controls, trimming each property before it is shown.
                SetConfigFields();
            }
        }

        public string MsgServerIDSelected
        {
            get { return comboBoxLogLevel.Text; }
            set
            {
                // Routed through ExecuteSecure so it may be called from a worker thread; the
                // assignment then happens on the UI thread.
                ExecuteSecure(delegate
                {
                    comboBoxLogLevel.Text = value;
                });
            }
        }

        private void ExecuteSecure(Action a)
        {
            // Off the UI thread, the action is queued with BeginInvoke and this method returns
            // before the action runs. On the UI thread, the action runs immediately.
            if (InvokeRequired)
            {
                //BeginInvoke is asynchronous.
                BeginInvoke(a);
                return;
            }

            //a is called on main thread.
            a();
        }

        #endregion
        #region Event Handlers

        public bool IsDirty
        {
            get { return _isDirty; }
        }

        private void buttonSaveIdentifier_Click(object sender, System.EventArgs e)
        {
            // Unlike btnSave_Click, this path calls Save without running ValidateFields.
            if (_suppressEvents == true)
                return;

            _isDirty = true;
            if (_presenter.Save() != false)
                _isDirty = false;
        }

        #endregion


        /// <summary>
        /// Creates the held config only on first use and trims every text field. With no log level
        /// selected the list's text, which is empty, is stored; the drop-down list allows only its
        /// four items.
        /// </summary>
        private void updateConfig()
        {
            if (_tellusConnectorConfig == null)
                _tellusConnectorConfig = new TellusConnConfigString();

            _tellusConnectorConfig.Token = txtToken.Text.Trim();
            _tellusConnectorConfig.URI = txtURI.Text.Trim();
            _tellusConnectorConfig.Secret = txtSecret.Text.Trim();
            _tellusConnectorConfig.ListenPrefix = txtListenPrefix.Text.Trim();

            _tellusConnectorConfig.LogLevel = comboBoxLogLevel.SelectedItem != null ? comboBoxLogLevel.SelectedItem.ToString() : comboBoxLogLevel.Text.Trim();
            _tellusConnectorConfig.Heartbeat = txtHeartbeat.Text.Trim();
        }

        private void SetConfigFields()
        {
            txtToken.Text = _tellusConnectorConfig.Token.Trim();
            txtURI.Text = _tellusConnectorConfig.URI.Trim();
            txtSecret.Text = _tellusConnectorConfig.Secret.Trim();
            txtListenPrefix.Text = _tellusConnectorConfig.ListenPrefix.Trim();
            txtHeartbeat.Text = _tellusConnectorConfig.Heartbeat.Trim();
            comboBoxLogLevel.SelectedItem = _tellusConnectorConfig.LogLevel.Trim();
        }

        private void btnSave_Click(object sender, System.EventArgs e)
        {
            if (_suppressEvents == true)
                return;

            _isDirty = true;
            // Validation runs first, and && skips Save entirely when a required field is empty,
            // which leaves the view dirty.
            var blnValidated = ValidateFields();

            if (blnValidated && _presenter.Save() != false)
                _isDirty = false;
        }

        private bool ValidateFields()
        {
            // Each empty required field adds its own sentence with a leading space, and all the
            // messages appear in one box. For example, an empty URI and an empty Secret produce a
            // two-sentence message and a false result. Heartbeat and log level are not checked,
            // and the test uses the untrimmed text.
            var result = false;

            var strErrMessages = string.Empty;

            if (string.IsNullOrEmpty(txtURI.Text))
                strErrMessages += " A URI must be entered of the connection for this customer to the Tellus Hub.";
            if (string.IsNullOrEmpty(txtToken.Text))
                strErrMessages += " The Token configured for this interface in the Fusion (Tellus) Portal must be entered here.";
            if (string.IsNullOrEmpty(txtSecret.Text))
                strErrMessages += " The Secret configured for this interface in the Fusion (Tellus) Portal must be entered here.";
            if (string.IsNullOrEmpty(txtListenPrefix.Text))
                strErrMessages += " A Listen Prefix must be entered for this interface.";

            if (string.IsNullOrEmpty(strErrMessages))
                result = true;
            else
                MessageBox.Show(strErrMessages);

            return result;
        }

        private void groupBoxMidLeft_Enter(object sender, System.EventArgs e)
        {

        }

        private void btnAddCertificates_Click(object sender, System.EventArgs e)
        {
        }
    }
}
