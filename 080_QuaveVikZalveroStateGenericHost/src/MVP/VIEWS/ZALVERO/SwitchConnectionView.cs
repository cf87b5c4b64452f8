/*
 * A WinForms user control that shows message server settings and connection status, and lets the
 * user pick a server ID and then save or cancel. The constructor builds the control's widgets,
 * subscribes to the shared EventBoard, and then creates a SwitchConnectionPresenter (handed this
 * view) followed by a ZalveroSwitchManager (handed that presenter). Property setters route control
 * writes through ExecuteSecure, so they can be called from any thread. Three fields shared across
 * handlers drive the Save/Cancel flow: _suppressEvents, _isDirty and _currentlySelectedServerID.
 * DoStartup and DoShutdown delegate to the manager and return false if it was never created.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.Host.MANAGERS.ZALVERO;
using QuaveVik.Zalvero.State.Generic.Host.MVP.MODELS.ZALVERO;
using QuaveVik.Zalvero.State.Generic.Host.MVP.PRESENTERS.ZALVERO;
using QuaveVik.Zalvero.State.Generic.Host.MVP.SERVICES.ZALVERO;
using QuaveVik.Zalvero.State.Generic.Host.MVP.VIEWS.ZALVERO.INTERFACES;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;

namespace QuaveVik.Zalvero.State.Generic.Host.MVP.VIEWS.ZALVERO
{
    public partial class SwitchConnectionView : UserControl, ISwitchConnectionView, IEventBoardSubscriber
    {
        /// <summary>
        /// Default constructor. This uses the EventBoard design pattern so the EventBoard instance
        /// has to be instantiated and shared accross all Presenters.
        /// That instance is used as a parameter when the constructor of this class is invoked
        /// </summary>
        /// <param name="utils">Instance of a global Utils class (default implementation is provided).</param>
        /// <param name="eventBoard">instance of an EventBoard that can be used by any class to
        /// communicate to any other</param>
        public SwitchConnectionView(Utils utils, EventBoard eventBoard)
        {
            // Starts empty, so a Cancel before any server ID has been set re-selects an empty ID.
            _currentlySelectedServerID = string.Empty;

            // The controls must exist before InitializeView runs, because that step hands this
            // view to a presenter and calls its Initialize.
            InitializeComponent();

            // While this is true, selection changes in the combo box do not mark the view dirty,
            // so filling it during setup leaves Save and Cancel disabled.
            _suppressEvents = true;

            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);

            _utils = utils;

            // If setup fails, _suppressEvents stays true for the life of the control, so selection
            // changes never enable Save or Cancel. The failure is only reported as a trace event
            // on the board.
            if (!InitializeView())
            {
                return;
            }

            _suppressEvents = false;
        }

        #region IEventBoardSubscriber Member

        /// <summary>
        /// Only TraceOnEventArgs is handled; any other posted event type is ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs) e);
            }
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }
        #endregion

        /// <summary>
        /// The presenter is built first because the manager's constructor takes _presenter. Setup
        /// stops at the first failure. _isDirty is still false here, so both buttons start
        /// disabled.
        /// </summary>
        private bool InitializeView()
        {
            if (!SetupSwitchConnectionPresenter())
            {
                return false;
            }

            if (!SetupZalveroSwitchManager())
            {
                return false;
            }

            EnableDisableSaveCancelButton(_isDirty);

            return true;
        }

        /// <summary>
        /// Any exception from building or initializing the presenter is caught, posted as an
        /// Error-level trace event, and turned into a false result.
        /// </summary>
        private bool SetupSwitchConnectionPresenter()
        {
            bool tempReturn = true;

            try
            {
                var switchConnectionModel = new SwitchConnectionModel();
                var switchConnectionService = new SwitchConnectionService(_utils, _eventBoard);
                _presenter = new SwitchConnectionPresenter(this, switchConnectionModel, switchConnectionService, _utils, _eventBoard);
                // Initialize is also called again by the Cancel handler to reload the view.
                _presenter.Initialize();
            }
            catch (Exception ex)
            {
                TraceListener.EventArgs.TraceWriteEventArgs args = new TraceListener.EventArgs.TraceWriteEventArgs("SwitchConnectionView",
                    "SetupSwitchConnectionPresenter - Exception", ex.ToString(), TraceLevel.Error);
                if (_eventBoard != null)
                {
                    _eventBoard.PostEvent(this, args);
                }
                tempReturn = false;
            }

            return tempReturn;
        }

        private bool SetupZalveroSwitchManager()
        {
            bool tempReturn = true;

            try
            {
                // Receives the presenter created in the previous setup step; exceptions are
                // handled the same way as for the presenter.
                _zalveroSwitchManager = new ZalveroSwitchManager(_utils, _presenter, _eventBoard);
            }
            catch (Exception ex)
            {
                TraceListener.EventArgs.TraceWriteEventArgs args =
                    new TraceListener.EventArgs.TraceWriteEventArgs("SwitchConnectionView",
                    "SetupZalveroSwitchManager - Exception", ex.ToString(), TraceLevel.Error);

                if (_eventBoard != null)
                {
                    _eventBoard.PostEvent(this, args);
                }
                tempReturn = false;
            }
            return tempReturn;
        }

        private SwitchConnectionPresenter _presenter;
        private EventBoard _eventBoard;
        private bool _traceOn;
        private bool _isDirty;
        private bool _suppressEvents;
        private string _currentlySelectedServerID;

        #region ISwitchConnectionView Members

        /// <summary>
        /// DoStartup and DoShutdown check this for null, which happens when construction stopped
        /// early.
        /// </summary>
        public ZalveroSwitchManager _zalveroSwitchManager;
        private Form _mainWindowHandle;

        public Form MainWindowHandle
        {
            set
            {
                _mainWindowHandle = value;
            }
            get
            {
                return _mainWindowHandle;
            }
        }

        public string MsgServerIDSelected
        {
            set
            {
                ExecuteSecure(() => comboBoxMsgServerID.Text = value.Trim());
                // Keeps the value that the Cancel handler passes back to the presenter when it
                // reloads the view.
                _currentlySelectedServerID = comboBoxMsgServerID.Text;
            }
            get
            {
                return comboBoxMsgServerID.Text;
            }
        }

        private List<string> msgServerID = new List<string>();
        public List<string> MsgServerID
        {
            set
            {
                // The list is rebuilt from scratch, and each entry is trimmed. Each add is a
                // separate ExecuteSecure call, so calls made off the UI thread are queued in
                // order. A null list throws in the foreach.
                ExecuteSecure(() => comboBoxMsgServerID.Items.Clear());
                foreach (var item in value)
                {
                    ExecuteSecure(() => comboBoxMsgServerID.Items.Add(item.Trim()));
                }
            }
            get
            {
                // Returns a new list copied from the combo box items, so changes to the returned
                // list do not touch the control.
                var tempValue = new List<string>();
                foreach (string item in comboBoxMsgServerID.Items)
                {
                    tempValue.Add(item);
                }
                return tempValue;
            }
        }

        public string MsgServerIP
        {
            set
            {
                ExecuteSecure(() => textBoxMsgServerIPAddress.Text = value.Trim());
            }
            get
            {
                return textBoxMsgServerIPAddress.Text;
            }
        }

        public int MsgServerPort
        {
            set
            {
                // The port is held only as text. The getter's Convert.ToInt32 throws a
                // FormatException if the text is empty, for example before any port has been set.
                ExecuteSecure(() => textBoxMsgServerPort.Text = Convert.ToString(value).Trim());
            }
            get
            {
                return Convert.ToInt32(textBoxMsgServerPort.Text);
            }
        }

        public string InterfaceStatus
        {
            set
            {
                ExecuteSecure(() => textBoxInterfaceStatus.Text = value.Trim());
            }
            get
            {
                return textBoxInterfaceStatus.Text;
            }
        }

        public string StateConnectionStatus
        {
            set
            {
                ExecuteSecure(() => textBoxStateConStatus.Text = value.Trim());
                // Matching ignores case and surrounding spaces: for example " connected " takes
                // the CONNECTED branch. Any other status only updates the text box.
                switch (value.Trim().ToUpper())
                {
                    case "CONNECTED":
                        // Hides only from the Normal state. On disconnect it shows again if the
                        // window is hidden or not in the Normal state, such as when minimized.
                        if( ( _mainWindowHandle != null ) && ( _mainWindowHandle.WindowState == FormWindowState.Normal ) )
                        {
                            ExecuteSecure( () => _mainWindowHandle.Hide() );
                        }
                        break;
                    case "DISCONNECTED":
                        // Shows the window when it is hidden, or when it is minimized or
                        // maximized.
                        if( ( _mainWindowHandle != null ) && ( !_mainWindowHandle.Visible || _mainWindowHandle.WindowState != FormWindowState.Normal ) )
                        {
                            ExecuteSecure( () => _mainWindowHandle.Show() );
                        }
                        break;
                    default:
                        break;
                }
            }
            get
            {
                return textBoxStateConStatus.Text;
            }
        }

        public string MessageStatus
        {
            set
            {
                ExecuteSecure(() => textBoxMsgStatus.Text = value.Trim());
            }
            get
            {
                return textBoxMsgStatus.Text;
            }
        }

        public int MessagesProcessed
        {
            set
            {
                ExecuteSecure(() => textBoxMsgProcessed.Text = Convert.ToString(value).Trim());
            }
            get
            {
                // Like the port, this throws a FormatException if the text box is empty or not
                // numeric.
                return Convert.ToInt32(textBoxMsgProcessed.Text);
            }
        }

        private ListViewItem messageToAdd;
        public ListViewItem MessageToAdd
        {
            set
            {
                try
                {
                    // Failures while adding the item are already swallowed inside
                    // addListViewInfoItem. This catch handles exceptions thrown by the call itself
                    // and posts them as an Error trace.
                    ExecuteSecure(() => addListViewInfoItem(value));
                }
                catch (Exception e)
                {
                    if (_eventBoard != null)
                    {
                        TraceListener.EventArgs.TraceWriteEventArgs args = new TraceListener.EventArgs.TraceWriteEventArgs("SwitchConnectionView", "MessageToAdd - Exception", e.ToString(), TraceLevel.Error);
                        _eventBoard.PostEvent(this, args);
                    }
                }
            }
            get
            {
                return messageToAdd;
            }
        }

        public bool IsDirty
        {
            get
            {
                return _isDirty;
            }
        }

        #endregion ISwitchConnectionView Members

        /// <summary>
        /// Allows thread-safe updates to the UI controls (as accessed by UI caller)
        /// </summary>
        private void ExecuteSecure(Action a)
        {
            // Off the UI thread, BeginInvoke queues the action and returns without waiting.
            // Callers therefore cannot assume the control has changed when a setter returns.
            if (InvokeRequired)
            {
                BeginInvoke(a);
            }
            else
            {
                a();
            }
        }

        /// <summary>
        /// Returns false when the manager is missing; otherwise returns the manager's own result.
        /// </summary>
        public bool DoStartup()
        {
            var tempResult = true;
            if (_zalveroSwitchManager != null)
            {
                tempResult = _zalveroSwitchManager.DoStartup();
            }
            else
            {
                tempResult = false;
            }
            return tempResult;
        }

        public bool DoShutdown()
        {
            var tempResult = true;
            if (_zalveroSwitchManager != null)
            {
                tempResult = _zalveroSwitchManager.DoShutdown();
            }
            else
            {
                tempResult = false;
            }
            return tempResult;
        }

        private void comboBoxMsgServerID_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores selection changes made during construction or during the Cancel reload.
            if (_suppressEvents)
            {
                return;
            }
            _isDirty = true;
            EnableDisableSaveCancelButton(_isDirty);
        }

        private void buttonFooterClearList_Click(object sender, EventArgs e)
        {
            // Click handlers run on the UI thread, so ExecuteSecure runs the clear directly.
            ExecuteSecure(() => listViewInfo.Items.Clear()); 
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // The dirty flag is cleared only when Save reports success. On failure both buttons
            // stay enabled, so the user can retry or cancel.
            if (_presenter.Save())
            {
                _isDirty = false;
                EnableDisableSaveCancelButton(_isDirty);
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // The buttons are disabled before the reload, so a second Cancel cannot start during
            // it.
            _isDirty = false;
            EnableDisableSaveCancelButton(_isDirty);
            var wasSuppressed = _suppressEvents;
            // Suppression keeps the reload's own combo box changes from marking the view dirty
            // again.
            _suppressEvents = true;
            try
            {
                _presenter.Initialize();
                // Re-selects the server ID most recently set through MsgServerIDSelected.
                _presenter.OnMsgServerIDSelectedChanged(_currentlySelectedServerID);
            }
            finally
            {
                // The earlier flag is restored even if the presenter throws, so suppression is not
                // left on by mistake.
                _suppressEvents = wasSuppressed;
            }
        }

        /// <summary>
        /// Save and Cancel are always enabled or disabled together.
        /// </summary>
        private void EnableDisableSaveCancelButton(bool isDirty)
        {
            buttonSave.Enabled = isDirty;
            buttonCancel.Enabled = isDirty;
        }

        private void addListViewInfoItem(ListViewItem MessageToAdd)
        {
            try
            {
                // Any exception from adding the item is discarded without being traced.
                listViewInfo.Items.Add(MessageToAdd);
            }
            catch
            {
                // This exception is very occassional so we'll not annoy the customer with it.
            }
        }
    }
}
