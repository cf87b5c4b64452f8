/*
 * Drives a connection status screen: Initialize resets the view's status texts and message count,
 * then loads the list of message server IDs into the model. Unlike the other presenters here, the
 * model-change handler mirrors each known model property back onto the view. The flow therefore
 * runs from the view or another caller through an On...Changed handler into the model, and from
 * the model's PropertyChanged back to the view. The presenter listens on the EventBoard for trace
 * flags and posts caught exceptions at Error level. Save persists nothing and only reports the
 * view's dirty state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;

using QuaveVik.Zalvero.State.Generic.Host.MVP.MODELS.ZALVERO;
using QuaveVik.Zalvero.State.Generic.Host.MVP.SERVICES.ZALVERO.INTERFACES;
using QuaveVik.Zalvero.State.Generic.Host.MVP.VIEWS.ZALVERO.INTERFACES;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;

namespace QuaveVik.Zalvero.State.Generic.Host.MVP.PRESENTERS.ZALVERO
{
    public partial class SwitchConnectionPresenter : IEventBoardSubscriber
    {
        // Message board to post events to the main thread from a worker thread
        private EventBoard _eventBoard;
        // Variable to hold whether or not the global preferences for
        // Trace are turned on or off
        private bool _traceOn = false;
        // View, Model and Service variables
        private ISwitchConnectionView _view;
        /// <summary>
        /// Holds the state shown on screen; its PropertyChanged events are what update the view.
        /// </summary>
        private SwitchConnectionModel _model;
        /// <summary>
        /// Used only by Initialize, to fetch the message server ID list.
        /// </summary>
        private ISwitchConnectionService _service;

        /// <summary>
        /// The model handler is attached last, after _view is set, because Model_PropertyChanged
        /// writes to the view.
        /// </summary>
        public SwitchConnectionPresenter(
            ISwitchConnectionView view,
            SwitchConnectionModel model,
            ISwitchConnectionService service,
            Utils utils,
            EventBoard eventBoard)
        {
            this._eventBoard = eventBoard;
            this._eventBoard.AddSubscriber(this);

            this._utils = utils;
            this._view = view;
            this._model = model;
            this._service = service;
            this._model.PropertyChanged += Model_PropertyChanged;
        }

        #region EventBoard

        /// <summary>
        /// Acts only on TraceOnEventArgs; other board events are ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            if (e is global::QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
            }
        }

        /// <summary>
        /// The latest posted flag replaces the previous one.
        /// </summary>
        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            this._traceOn = e.TraceOn;
        }

        #endregion

        /// <summary>
        /// The view's statuses are set directly to "Disconnected" and the count to 0, while the ID
        /// list goes through the model. The list reaches the view only if the model raises
        /// PropertyChanged named "MsgServerID". A null list leaves the model unchanged.
        /// </summary>
        public void Initialize()
        {
            try
            {
                this._view.InterfaceStatus = "Disconnected";
                this._view.StateConnectionStatus = "Disconnected";
                this._view.MessagesProcessed = 0;

                // Call the service to load the data from the database
                List<string> modelBack = this._service.LoadMessageServerIDList();
                if (modelBack != null)
                {
                    // Setup the Presenter's model with the data just loaded
                    this._model.MsgServerID = modelBack;
                }
            }
            catch(Exception ex)
            {
                // A failure while loading is logged and swallowed, so the view keeps the reset
                // status values.
                _eventBoard.PostEvent(
                    this,
                    new TraceWriteEventArgs(
                        "SwitchConnectionPresenter",
                        "Initialize - Exception",
                        ex.ToString(),
                        TraceLevel.Error));
            }
        }

        /// <summary>
        /// Copies the changed model property to the view property of the same name, and names not
        /// listed are ignored. The case strings must match the names the model raises exactly; for
        /// example, a change raised as "MsgServerPort" updates only the view's port. An exception
        /// from a view setter is posted as an Error trace.
        /// </summary>
        private void Model_PropertyChanged(
            object sender,
            PropertyChangedEventArgs e)
        {
            try
            {
                switch (e.PropertyName)
                {
                    case "MsgServerIDSelected":
                        this._view.MsgServerIDSelected = this._model.MsgServerIDSelected;
                        break;
                    case "MsgServerID":
                        this._view.MsgServerID = this._model.MsgServerID;
                        break;
                    case "MsgServerIP":
                        this._view.MsgServerIP = this._model.MsgServerIP;
                        break;
                    case "MsgServerPort":
                        this._view.MsgServerPort = this._model.MsgServerPort;
                        break;
                    case "InterfaceStatus":
                        this._view.InterfaceStatus = this._model.InterfaceStatus;
                        break;
                    case "StateConnectionStatus":
                        this._view.StateConnectionStatus = this._model.StateConnectionStatus;
                        break;
                    case "MessageStatus":
                        this._view.MessageStatus = this._model.MessageStatus;
                        break;
                    case "MessagesProcessed":
                        this._view.MessagesProcessed = this._model.MessagesProcessed;
                        break;
                    case "MessageToAdd":
                        this._view.MessageToAdd = this._model.MessageToAdd;
                        break;
                }
            }
            catch(Exception ex)
            {
                _eventBoard.PostEvent(
                    this,
                    new TraceWriteEventArgs(
                        "SwitchConnectionPresenter",
                        "Model_PropertyChanged - Exception",
                        ex.ToString(),
                        TraceLevel.Error));
            }
        }

        /// <summary>
        /// Returns true when the view is dirty and false otherwise; nothing is written to the model
        /// or service.
        /// </summary>
        public bool Save()
        {
            if (this._view.IsDirty == false)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Each handler stores one value in the model, and through Model_PropertyChanged that value
        /// is written back to the matching view property. A handler called from outside the view
        /// therefore also updates the screen.
        /// </summary>
        public void OnMsgServerIDSelectedChanged(
            string msgServerIDSelected)
        {
            try
            {
                this._model.MsgServerIDSelected = msgServerIDSelected;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(
                    this,
                    new TraceWriteEventArgs(
                        "SwitchConnectionPresenter",
                        "OnMsgServerIDSelectedChanged - Exception",
                        ex.ToString(),
                        TraceLevel.Error));
            }
        }

        public void OnMsgServerIDChanged(
            List<string> msgServerID)
        {
        }

        /// <summary>
        /// The IP is stored as the string given, with no validation or trimming.
        /// </summary>
        public void OnMsgServerIPChanged(
            string msgServerIP)
        {
            try
            {
                this._model.MsgServerIP = msgServerIP;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(
                    this,
                    new TraceWriteEventArgs(
                        "SwitchConnectionPresenter",
                        "OnMsgServerIPChanged - Exception",
                        ex.ToString(),
                        TraceLevel.Error));
            }
        }

        /// <summary>
        /// The port arrives as an int and is passed through unchanged.
        /// </summary>
        public void OnMsgServerPortChanged(
            int msgServerPort)
        {
            try
            {
                this._model.MsgServerPort = msgServerPort;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(
                    this,
                    new TraceWriteEventArgs(
                        "SwitchConnectionPresenter",
                        "OnMsgServerPortChanged - Exception",
                        ex.ToString(),
                        TraceLevel.Error));
            }
        }

        /// <summary>
        /// Any status text is accepted; Initialize's "Disconnected" is written to the view directly
        /// rather than through this path.
        /// </summary>
        public void OnInterfaceStatusChanged(
            string interfaceStatus)
        {
            try
            {
                this._model.InterfaceStatus = interfaceStatus;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(
                    this,
                    new TraceWriteEventArgs(
                        "SwitchConnectionPresenter",
                        "OnInterfaceStatusChanged - Exception",
                        ex.ToString(),
                        TraceLevel.Error));
            }
        }

        /// <summary>
        /// The status string is stored as given and mirrored to the view by Model_PropertyChanged.
        /// </summary>
        public void OnStateConnectionStatusChanged(
            string connectionStatus)
        {
            try
            {
                this._model.StateConnectionStatus = connectionStatus;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(
                    this,
                    new TraceWriteEventArgs(
                        "SwitchConnectionPresenter",
                        "OnStateConnectionStatusChanged - Exception",
                        ex.ToString(),
                        TraceLevel.Error));
            }
        }

        /// <summary>
        /// The message status text is stored as given and mirrored to the view.
        /// </summary>
        public void OnMessageStatusChanged(
            string messageStatus)
        {
            try
            {
                this._model.MessageStatus = messageStatus;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(
                    this,
                    new TraceWriteEventArgs(
                        "SwitchConnectionPresenter",
                        "OnMessageStatusChanged - Exception",
                        ex.ToString(),
                        TraceLevel.Error));
            }
        }

        /// <summary>
        /// The count is stored as given. Initialize sets the view's count to 0 directly, without
        /// going through the model.
        /// </summary>
        public void OnMessagesProcessedChanged(
            int messagesProcessed)
        {
            try
            {
                this._model.MessagesProcessed = messagesProcessed;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(
                    this,
                    new TraceWriteEventArgs(
                        "SwitchConnectionPresenter",
                        "OnMessagesProcessedChanged - Exception",
                        ex.ToString(),
                        TraceLevel.Error));
            }
        }

        /// <summary>
        /// Hands a single ListViewItem to the model as MessageToAdd; Model_PropertyChanged then
        /// passes the same item reference to the view.
        /// </summary>
        public void OnMessageToAddedChanged(
            System.Windows.Forms.ListViewItem lvi)
        {
            try
            {
                this._model.MessageToAdd = lvi;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(
                    this,
                    new TraceWriteEventArgs(
                        "SwitchConnectionPresenter",
                        "OnMessageToAddedChanged - Exception",
                        ex.ToString(),
                        TraceLevel.Error));
            }
        }
    }
}
