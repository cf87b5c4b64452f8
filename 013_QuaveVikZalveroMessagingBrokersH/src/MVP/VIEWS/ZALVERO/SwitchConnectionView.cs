/*
 * A user control that displays one message-server connection: its server ID, IP, port, interface
 * and message status, a processed count and a scrolling message list. Construction builds a
 * SwitchConnectionPresenter around this view, with a fresh model and service, and then a
 * ZalveroSwitchManager that is handed that presenter. Other code updates the screen through the
 * ISwitchConnectionView properties, whose setters marshal onto the UI thread. DoStartup and
 * DoShutdown forward to the manager, and TraceOn events from the shared EventBoard set the trace
 * flag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MANAGERS.CrossAgency;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MANAGERS.ZALVERO;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.ZALVERO;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.PRESENTERS.ZALVERO;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.SERVICES.ZALVERO;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.VIEWS.ZALVERO.INTERFACES;
using QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs;
using QuaveVik.Zalvero.Messaging.Common.Utils.COMMON;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.VIEWS.ZALVERO
{
    public partial class SwitchConnectionView : UserControl, ISwitchConnectionView,
                                                IEventBoardSubscriber
    {
        #region Declarations: 

        private SwitchConnectionPresenter _presenter = null;
        private EventBoard _eventBoard = null;
        private Utils _utils = null;
        private bool _traceOn = false;
        private bool _isDirty = false;

        /// <summary>
        /// Stays null when SetupZalveroSwitchManager fails, and DoStartup and DoShutdown check for
        /// that.
        /// </summary>
        public ZalveroSwitchManager _zalveroSwitchManager = null;
        public CrossAgencyConnectionManager _crossAgencyConnectionManager = null;

        List<string> msgServerID = new List<string>();
        ListViewItem messageToAdd;

        #endregion

        public SwitchConnectionView(Utils utils, EventBoard eventBoard)
        {
            // Runs first so every control exists before the presenter's Initialize, which is
            // handed this view, is called.
            InitializeComponent();
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
            // Assigned before InitializeView because both the presenter and the manager are built
            // from _utils.
            _utils = utils;
            // The bool result is dropped here; a failed setup shows up later only as DoStartup or
            // DoShutdown returning false.
            InitializeView();
        }
        #region IEventBoardSubscriber 
        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            // Only TraceOnEventArgs are acted on; every other posted event type is ignored by this
            // view.
            if (e is TraceOnEventArgs)
                OnTraceOn(sender, (TraceOnEventArgs)e);
        }
        #endregion

        #region On Events 
        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }
        #endregion

        #region Private: 
        /// <summary>
        /// Order matters: the manager takes _presenter, so it is only built after the presenter
        /// succeeds, and a presenter failure leaves the manager null.
        /// </summary>
        private bool InitializeView()
        {
            //Setup Presenter:
            if (!SetupSwitchConnectionPresenter())
                return false;
            //Setup Switch Manager:
            if (!SetupZalveroSwitchManager())
                return false;
            return true;
        }
        private bool SetupSwitchConnectionPresenter()
        {
            bool initialized = true;
            try
            {
                _presenter = new SwitchConnectionPresenter(this, new SwitchConnectionModel(),
                                                           new SwitchConnectionService(_utils, _eventBoard),
                                                           _utils, _eventBoard);
                _presenter.Initialize();
            }
            catch (Exception ex)
            {
                // Exceptions are reported as Error-level trace events and not rethrown; with no
                // event board they are swallowed and only the false result remains.
                if (_eventBoard != null)
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("SwitchConnectionView",
                                                                      "SetupSwitchConnectionPresenter - Exception", ex.ToString(),
                                                                      System.Diagnostics.TraceLevel.Error));

                initialized = false;
            }
            return initialized;
        }

        private bool SetupZalveroSwitchManager()
        {

            bool initialized = true;
            try
            {
                _zalveroSwitchManager = new ZalveroSwitchManager(_utils,
                                                                    _presenter,
                                                                    _eventBoard);
            }
            catch (Exception ex)
            {
                if (_eventBoard != null)
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("SwitchConnectionView",
                                                                      "SetupZalveroSwitchManager - Exception", ex.ToString(),
                                                                      System.Diagnostics.TraceLevel.Error));

                initialized = false;
            }
            return initialized;
        }
        #endregion

        #region Utility Procedure: 
        /// <summary>
        /// Off the UI thread the action is queued with BeginInvoke and this returns at once, so the
        /// change lands later. A getter read right after such a set may still see the old text. On
        /// the UI thread the action runs inline.
        /// </summary>
        private void ExecuteSecure(Action a)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(a);
                return;
            }
            a();
        }
        #endregion

        #region ISwitchConnectionView Members

        public List<string> MsgServerID
        {
            get
            {
                var result = new List<string>();
                // Reads the combo items directly on the calling thread, without going through
                // ExecuteSecure.
                foreach (string item in comboBoxMsgServerID.Items)
                {
                    result.Add(item);
                }
                return result;
            }
            set
            {
                // Appends without clearing, so assigning the same list twice lists each ID twice.
                // The foreach variable is fresh per iteration, so each queued lambda keeps its own
                // item.
                foreach (string item in value)
                {
                    ExecuteSecure
                        (
                            () =>
                            {
                                comboBoxMsgServerID.Items.Add(item);
                                // In a DropDownList combo, setting Text selects the matching item,
                                // so the last ID added ends up selected; for {"A","B"} the box
                                // shows "B".
                                comboBoxMsgServerID.Text = item;
                            }
                        );
                }
            }
        }

        public string MsgServerIDSelected
        {
            get { return comboBoxMsgServerID.Text; }
            set
            {
                ExecuteSecure
                    (
                        () =>
                        {
                            comboBoxMsgServerID.Text = value;
                        }
                    );
            }
        }

        public string MsgServerIP
        {
            get { return textBoxMsgServerIPAddress.Text; }
            set
            {
                ExecuteSecure
                    (
                        () =>
                        {
                            textBoxMsgServerIPAddress.Text = value;
                        }
                    );
            }
        }

        public int MsgServerPort
        {
            // Convert.ToInt32 on the box text throws FormatException while the box is still empty,
            // because a TextBox's Text is an empty string there rather than null.
            get { return Convert.ToInt32(textBoxMsgServerPort.Text); }
            set
            {
                ExecuteSecure
                    (
                        () =>
                        {
                            textBoxMsgServerPort.Text = Convert.ToString(value);
                        }
                    );
            }
        }

        public string InterfaceStatus
        {
            get { return textBoxInterfaceStatus.Text; }
            set
            {
                ExecuteSecure
                    (
                        () =>
                        {
                            textBoxInterfaceStatus.Text = value;
                        }
                    );
            }
        }

        public string MessageStatus
        {
            get { return textBoxMsgStatus.Text; }
            set
            {
                ExecuteSecure
                    (
                        () =>
                        {
                            textBoxMsgStatus.Text = value;
                        }
                    );
            }
        }

        public int MessagesProcessed
        {
            // Like MsgServerPort, this parses the read-only box text, so an empty box throws
            // rather than returning 0.
            get { return Convert.ToInt32(textBoxMsgProcessed.Text); }
            set
            {
                ExecuteSecure
                    (
                        () =>
                        {
                            textBoxMsgProcessed.Text = Convert.ToString(value);
                        }
                    );

            }

        }

        public ListViewItem MessageToAdd
        {
            get { return messageToAdd; }
            set
            {
                ExecuteSecure
                  (
                      () =>
                      {
                          // Each assignment appends one row. Its subitems should follow the column
                          // order set in InitializeComponent: Date Time, Message Type, Message,
                          // MessageID.
                          listViewInfo.Items.Add(value);
                      }
                  );
            }
        }

        public bool IsDirty
        {
            get { return _isDirty; }
        }

        public bool DoStartup()
        {
            bool retVal = true;
            //Start ZalveroSwitchManager:
            if (_zalveroSwitchManager != null)
                retVal = _zalveroSwitchManager.DoStartup();
            else
                retVal = false;
            return retVal;
        }

        public bool DoShutdown()
        {
            bool retVal = true;
            //Stop ZalveroSwitchManager:
            if (_zalveroSwitchManager != null)
                retVal = _zalveroSwitchManager.DoShutdown();
            else
                retVal = false;
            return retVal;
        }



        #endregion
    }
}
