/*
 * Keeps a switch connection view in step with its model. Initialize loads the list of message
 * server ids from the service into the model. The view reports edits and runtime updates through
 * the On...Changed methods, which set model properties. Model_PropertyChanged then copies each
 * named model property back to the matching view property, so the view shows a model value only
 * after the model raises a notification for it. Exceptions are caught and posted to the event
 * board as error traces.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Models.ZALVERO;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Views.ZALVERO.Interfaces;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Services.ZALVERO.Interfaces;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.TraceListener;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;

namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Presenters.ZALVERO
{
    public class SwitchConnectionPresenter : IEventBoardSubscriber
    {
        private EventBoard _eventBoard;
        /// <summary>
        /// Latest trace flag from TraceOnEventArgs broadcasts; only OnTraceOn writes it.
        /// </summary>
        private bool _traceOn;

        private ISwitchConnectionView _view;
        private SwitchConnectionModel _model;
        private ISwitchConnectionService _service;
        private Utils _utils;

        /// <summary>
        /// Subscribes to the event board first, so eventBoard must not be null, and then to the
        /// model's change notifications.
        /// </summary>
        public SwitchConnectionPresenter(ISwitchConnectionView view, SwitchConnectionModel model, ISwitchConnectionService service, Utils utils, EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
            _utils = utils;

            _view = view;
            _model = model;
            _service = service;
            _model.PropertyChanged += Model_PropertyChanged;
        }

        /// <summary>
        /// Ignores every posted event other than TraceOnEventArgs.
        /// </summary>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
            }
        }
        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        /// <summary>
        /// A null id list from the service leaves the model's MsgServerID as it was; any non-null
        /// list, even an empty one, replaces it.
        /// </summary>
        public void Initialize()
        {
            try
            {
                List<string> messageIDList = _service.LoadMessageIDList();
                if (messageIDList != null)
                {
                    // Assigning the list here is what lets Model_PropertyChanged push it to the
                    // view under the MsgServerID name.
                    _model.MsgServerID = messageIDList;
                }
            }
            catch (Exception exception)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("SwitchConnectionPresenter", "Initialize - Exception", exception.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// Maps model property names one to one onto the view. StateConnectionStatus, which
        /// OnStateConnectionStatusChanged sets, has no case here, so that value stays in the model.
        /// An exception thrown by a view setter is posted as a trace instead of being propagated
        /// back to the model.
        /// </summary>
        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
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
                    default:
                        break;
                }
            }
            catch (Exception exception)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("SwitchConnectionPresenter", "Model_PropertyChanged - Exception", exception.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// The result depends only on the view's dirty flag: false when the view is clean, true
        /// otherwise, and the service is not called.
        /// </summary>
        public bool Save()
        {
            if (!_view.IsDirty)
            {
                return false;
            }

            return true;
        }

        #region Public methods called by view

        /// <summary>
        /// Each handler in this region stores one value in the model and posts any exception as a
        /// trace.
        /// </summary>
        public void OnMsgServerIDSelectedChanged(string msgServerIDSelected)
        {
            try
            {
                _model.MsgServerIDSelected = msgServerIDSelected;
            }
            catch (Exception exception)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("SwitchConnectionPresenter", "OnMsgServerIDSelectedChanged - Exception", exception.ToString(), TraceLevel.Error));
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
            catch (Exception exception)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("SwitchConnectionPresenter", "OnMsgServerIPChanged - Exception", exception.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// The port is stored as given; this method makes no range check.
        /// </summary>
        public void OnMsgServerPortChanged(int msgServerPort)
        {
            try
            {
                _model.MsgServerPort = msgServerPort;
            }
            catch (Exception exception)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("SwitchConnectionPresenter", "OnMsgServerPortChanged - Exception", exception.ToString(), TraceLevel.Error));
            }
        }

        public void OnInterfaceStatusChanged(string interfaceStatus)
        {
            try
            {
                _model.InterfaceStatus = interfaceStatus;
            }
            catch (Exception exception)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("SwitchConnectionPresenter", "OnInterfaceStatusChanged - Exception", exception.ToString(), TraceLevel.Error));
            }
        }

        public void OnStateConnectionStatusChanged(string connectionStatus)
        {
            try
            {
                _model.StateConnectionStatus = connectionStatus;
            }
            catch (Exception exception)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("SwitchConnectionPresenter", "OnStateConnectionStatusChanged - Exception", exception.ToString(), TraceLevel.Error));
            }
        }

        public void OnMessageStatusChanged(string messageStatus)
        {
            try
            {
                _model.MessageStatus = messageStatus;
            }
            catch (Exception exception)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("SwitchConnectionPresenter", "OnMessageStatusChanged - Exception", exception.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// The count comes from the caller and is only stored here; the view is updated through the
        /// MessagesProcessed case.
        /// </summary>
        public void OnMessagesProcessedChanged(int messagesProcessed)
        {
            try
            {
                _model.MessagesProcessed = messagesProcessed;
            }
            catch (Exception exception)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("SwitchConnectionPresenter", "OnMessagesProcessedChanged - Exception", exception.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// The ListViewItem is passed on as is and reaches the view through the MessageToAdd case
        /// of Model_PropertyChanged.
        /// </summary>
        public void OnMessageToAddedChanged(ListViewItem lvi)
        {
            try
            {
                _model.MessageToAdd = lvi;
            }
            catch (Exception exception)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("SwitchConnectionPresenter", "OnMessageToAddedChanged - Exception", exception.ToString(), TraceLevel.Error));
            }
        }

        #endregion
    }
}
