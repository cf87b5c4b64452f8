/*
 * Mirrors a switch connection's settings and counters between view and model. The On...Changed
 * callbacks push single view values into the model, and the model's PropertyChanged handler copies
 * each named property back onto the view. Initialize loads the server ID list from the service
 * into the model, and the same handler carries it on to the view. Callbacks and the handler report
 * exceptions to the event board as error traces instead of throwing. Save reports only whether the
 * view has edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents.Interfaces;
using QuaveVik.Zalvero.Messaging.Common.Utils.COMMON;
using QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.VIEWS.ZALVERO.INTERFACES;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.ZALVERO;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.SERVICES.ZALVERO.INTERFACES;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.PRESENTERS.ZALVERO
{
    public class SwitchConnectionPresenter : IEventBoardSubscriber
    {
        #region Fields

        /// <summary>
        /// Board this presenter subscribes to and posts its error traces on.
        /// </summary>
        private EventBoard _eventBoard;
        private bool _traceOn;

        private ISwitchConnectionView _view;
        private SwitchConnectionModel _model;
        /// <summary>
        /// Called only by Initialize, to fetch the server ID list.
        /// </summary>
        private ISwitchConnectionService _service;
        private Utils _utils;
        

        #endregion Fields

        #region Constructor

        public SwitchConnectionPresenter(ISwitchConnectionView view, SwitchConnectionModel model, ISwitchConnectionService service, Utils utils,
                         EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            eventBoard.AddSubscriber(this);


            _utils = utils;

            _view = view;
            _model = model;
            _service = service;

            // From here on, model changes to the names listed in Model_PropertyChanged are copied
            // to the view.
            _model.PropertyChanged += new PropertyChangedEventHandler(Model_PropertyChanged);
        }

        #endregion Constructor

        #region Public Methods

        /// <summary>
        /// Only TraceOnEventArgs is acted on; any other posted event is ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            if (e is TraceOnEventArgs)
                OnTraceOn(sender, ((TraceOnEventArgs)(e)));
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        public void Initialize()
        {
            try
            {
                // The service's list replaces the model's list; a null result keeps the current
                // one.
                List<string> models = _service.LoadMessageIDList();

                if (models != null)
                {
                    // Assigning through the MsgServerID setter is what lets the handler's
                    // MsgServerID case pass the list to the view.
                    _model.MsgServerID = models;
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("SwitchConnectionPresenter", "Initialize - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }

        }

        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                // StateConnectionStatus has no case in this switch, so
                // OnStateConnectionStatusChanged changes only the model and not the view.
                switch (e.PropertyName)
                {
                    case "MsgServerIDSelected":
                        _view.MsgServerIDSelected = _model.MsgServerIDSelected;
                        break;

                    case "MsgServerID":
                        _view.MsgServerID = _model.MsgServerID;
                        break;

                    case "MsgServerIP":
                        _view.MsgServerIP = _model.MsgServerIP;
                        break;

                    case "MsgServerPort":
                        _view.MsgServerPort = _model.MsgServerPort;
                        break;

                    case "InterfaceStatus":
                        _view.InterfaceStatus = _model.InterfaceStatus;
                        break;

                    case "MessageStatus":
                        _view.MessageStatus = _model.MessageStatus;
                        break;


                    case "MessagesProcessed":
                        _view.MessagesProcessed = _model.MessagesProcessed;
                        break;

                    case "MessageToAdd":
                        _view.MessageToAdd = _model.MessageToAdd;
                        break;

                }
            }
            catch (Exception ex)
            {                
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("SwitchConnectionPresenter", "Model_PropertyChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }

        }

        public bool Save()
        {


            // A true result means only that the view reports edits; nothing is written to the
            // model or the service here.
            if (!_view.IsDirty)
                return false;

            return true;
        }



        /// <summary>
        /// Each On...Changed method forwards one view value into the model. Errors from the
        /// resulting view update are already caught inside Model_PropertyChanged, so the catch here
        /// mainly sees failures from the model setter itself.
        /// </summary>
        public void OnMsgServerIDSelectedChanged(string msgServerIDSelected)
        {
            try
            {
                _model.MsgServerIDSelected = msgServerIDSelected;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("SwitchConnectionPresenter", "OnMsgServerIDSelectedChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }

        }

        public void OnMsgServerIDChanged(List<string> msgServerID)
        {
        }

        public void OnMsgServerIPChanged(string msgServerIP)
        {
            try
            {
                _model.MsgServerIP = msgServerIP;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("SwitchConnectionPresenter", "OnMsgServerIPChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }

        }
        public void OnMsgServerPortChanged(int msgServerPort)
        {
            try
            {
                // The port is passed through as given; the handler then sends the same value back
                // to the view.
                _model.MsgServerPort = msgServerPort;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("SwitchConnectionPresenter", "OnMsgServerPortChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }

        }
        public void OnInterfaceStatusChanged(string interfaceStatus)
        {
            try
            {
                _model.InterfaceStatus = interfaceStatus;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("SwitchConnectionPresenter", "OnInterfaceStatusChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }

        }

        /// <summary>
        /// Because the handler has no case for this property, the new status stays in the model
        /// only.
        /// </summary>
        public void OnStateConnectionStatusChanged(string connectionStatus)
        {
            try
            {
                _model.StateConnectionStatus = connectionStatus;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("SwitchConnectionPresenter", "OnStateConnectionStatusChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        public void OnMessageStatusChanged(string messageStatus)
        {
            try
            {
                _model.MessageStatus = messageStatus;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("SwitchConnectionPresenter", "OnMessageStatusChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        public void OnMessagesProcessedChanged(int messagesProcessed)
        {
            try
            {
                _model.MessagesProcessed = messagesProcessed;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("SwitchConnectionPresenter", "OnMessagesProcessedChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        /// <summary>
        /// Here the message to add is a single ListViewItem, which the handler passes unchanged to
        /// the view's MessageToAdd.
        /// </summary>
        public void OnMessageToAddedChanged(ListViewItem lvi)
        {
            try
            {
                _model.MessageToAdd = lvi;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("SwitchConnectionPresenter", "OnMessageToAddedChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        #endregion Public Methods


    }
}
