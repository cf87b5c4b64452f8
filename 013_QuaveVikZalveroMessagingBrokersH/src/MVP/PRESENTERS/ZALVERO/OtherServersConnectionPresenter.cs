/*
 * Binds a message-server connection view to its model in both directions. The On...Changed
 * callbacks write single view values into the model, and the model's PropertyChanged handler
 * copies each named property back onto the view. Initialize fills the server ID list from the
 * service. Each callback and the handler catch their own exceptions and post them to the event
 * board as error traces instead of throwing. Save only reports whether the view has edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents.Interfaces;
using QuaveVik.Zalvero.Messaging.Common.Utils.COMMON;
using QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.VIEWS.ZALVERO.INTERFACES;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.ZALVERO;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.SERVICES.ZALVERO.INTERFACES;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.PRESENTERS.ZALVERO
{
    public class OtherServersConnectionPresenter : IEventBoardSubscriber
    {
        #region Fields

        /// <summary>
        /// Board this presenter subscribes to and posts its error traces on.
        /// </summary>
        private EventBoard _eventBoard;
        private bool _traceOn;

        private IOtherServersConnectionView _view;
        private OtherServersConnectionModel _model;
        /// <summary>
        /// Called only by Initialize, to fetch the server ID list.
        /// </summary>
        private IOtherServersConnectionService _service;
        private Utils _utils;


        #endregion Fields

        #region Constructor

        public OtherServersConnectionPresenter(IOtherServersConnectionView view, OtherServersConnectionModel model, IOtherServersConnectionService service, Utils utils,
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
                // The service's list replaces the model's list outright; a null result keeps
                // whatever list the model already had.
                List<string> models = _service.LoadMessageIDList();

                if (models != null)
                {
                    _model.MsgServerID = models;
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("OtherServersConnectionPresenter", "Initialize - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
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
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("OtherServersConnectionPresenter", "Model_PropertyChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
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
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("OtherServersConnectionPresenter", "OnMsgServerIDSelectedChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }

        }

        public void OnMsgServerIDChanged(List<string> msgServerID)
        {
            try
            {
                // Merges rather than replaces. IDs already present are skipped using exact,
                // case-sensitive string equality, and new IDs are appended in the order given. For
                // example, model [A, B] with input [B, C] ends up as [A, B, C].
                if (_model.MsgServerID != null)
                {
                    // A null input list throws here, and the catch below reports it as an error
                    // trace.
                    foreach (string tmpID in msgServerID)
                    {
                        if (!_model.MsgServerID.Exists(element => element == tmpID))
                        {
                            // This appends to the existing list in place, without calling the
                            // MsgServerID setter, so the handler's MsgServerID case does not run
                            // for these additions.
                            _model.MsgServerID.Add(tmpID);
                        }
                    }
                }
                else
                {
                    // With no list in the model yet, the caller's list object itself becomes the
                    // model's list, so later merges add to that same object.
                    _model.MsgServerID = msgServerID;
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("OtherServersConnectionPresenter", "OnMsgServerIDChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }

        }

        public void OnMsgServerIPChanged(string msgServerIP)
        {
            try
            {
                _model.MsgServerIP = msgServerIP;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("OtherServersConnectionPresenter", "OnMsgServerIPChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }

        }
        public void OnMsgServerPortChanged(int msgServerPort)
        {
            try
            {
                _model.MsgServerPort = msgServerPort;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("OtherServersConnectionPresenter", "OnMsgServerPortChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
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
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("OtherServersConnectionPresenter", "OnInterfaceStatusChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }

        }

        public void OnStateConnectionStatusChanged(string connectionStatus)
        {
            try
            {
                _model.StateConnectionStatus = connectionStatus;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("OtherServersConnectionPresenter", "OnStateConnectionStatusChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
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
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("OtherServersConnectionPresenter", "OnMessageStatusChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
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
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("OtherServersConnectionPresenter", "OnMessagesProcessedChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        /// <summary>
        /// The whole string array is stored as one value, and the handler passes it unchanged to
        /// the view's MessageToAdd.
        /// </summary>
        public void OnMessageToAddedChanged(string[] listItem)
        {
            try
            {
                _model.MessageToAdd = listItem;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("OtherServersConnectionPresenter", "OnMessageToAddedChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        #endregion Public Methods


    }
}
