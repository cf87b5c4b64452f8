using Common.Objects;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using QuaveVik.Zalvero.Common.Objects.Traces;
using QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Models.ZALVERO;
using QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Services.ZALVERO.Interfaces;
using QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Views.ZALVERO.Interfaces;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Presenters.ZALVERO
{
    /// <summary>
    /// This interface implements the logic that links the ISwitchConnectionView (the IView)
    /// with the SwitchConnectionModel (IModel). The interaction between ISwitchConnectionView and SwitchConnectionModel
    /// is originated by the user (ISwitchConnectionView).
    /// The ISwitchConnectionService also occupies a role in this MVP, providing basic CURD operations
    /// for the ZALVERO thru the adapter.
    /// Basically this presenter:
    ///   1] Receives a ISwitchConnectionView object which, in response to user actions raises events that Presenter
    ///   executes.
    ///   2] Listens to changes in SwitchConnectionModel object and, is also able to alter properties
    ///   of that Model.
    ///   3) Manages the integration between ISwitchConnectionService and ISwitchConnectionView providing
    ///   it with data therefore generating dynamic behavior.
    /// </summary>
    public class SwitchConnectionPresenter : IEventBoardSubscriber
    {
        #region declarations

        /// <summary>
        /// Shared board used both to receive TraceOn switches and to post the error traces raised
        /// by every handler below.
        /// </summary>
        private EventBoard _eventBoard;
        /// <summary>
        /// Set only from OnTraceOn, so it stays false until a TraceOn event is posted to the board.
        /// </summary>
        private bool _traceOn;
        private ISwitchConnectionView _view;
        private SwitchConnectionModel _model;
        private ISwitchConnectionService _service;
        private Utils _utils;

        #endregion

        #region constructors

        /// <summary>
        /// This presenter constructor instantiates all the private variables, be them
        /// interfaces or data structures.
        /// </summary>
        /// <param name="view">WinForm interface object defining user interaction and GUI integrity.</param>
        /// <param name="model">ZALVERO object defining ZALVERO data structures.</param>
        /// <param name="service">An ZALVERO business class object.</param>
        public SwitchConnectionPresenter(ISwitchConnectionView view, SwitchConnectionModel model, ISwitchConnectionService service, Utils utils, EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            // From here on every event posted to the board reaches EventBoard_EventPosted, which
            // keeps only TraceOnEventArgs.
            _eventBoard.AddSubscriber(this);
            _utils = utils;
            _view = view;
            _model = model;
            _service = service;
            // The model's event now holds a reference to this presenter, so the presenter stays
            // reachable as long as the model does.
            _model.PropertyChanged += Model_PropertyChanged;
        }

        #endregion

        #region eventboard

        /// <summary>
        /// Event value for TraceOn event
        /// </summary>
        /// <param name="sender">Object raising event</param>
        /// <param name="e">EventBoard argument (i.e. EventArgs, MessageArgs, and UserArgs)</param>
        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            // Typecast
            if (e is TraceOnEventArgs)
            {
                // Every other event type is ignored here, including the error traces this class
                // posts itself.
                OnTraceOn(sender, (TraceOnEventArgs)e);
            }
        }

        /// <summary>
        /// Action method for TraceOn event
        /// </summary>
        /// <param name="sender">Object raising event</param>
        /// <param name="e">EventBoard argument (i.e. EventArgs, MessageArgs, and UserArgs)</param>
        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Method loads the message server ID list from the service and maps that data to the Model,
        /// which in turn updates the View through Model_PropertyChanged.
        /// </summary>
        public void Initialize()
        {
            try
            {
                // A null result leaves the model's list untouched, so the view keeps what it
                // already shows. An empty list is still assigned and pushed to the view.
                List<string> results = _service.LoadMessageIDList();
                if (results != null)
                {
                    _model.MsgServerID = results;
                }
            }
            catch (Exception ex)
            {
                // Failures are reported as Error traces on the board rather than thrown, so the
                // caller cannot tell that loading failed.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(SwitchConnectionPresenter), "Initialize - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        /// <summary>
        /// Method listens to Model_PropertyChanged and calls back the view to update view as change occurred on Model
        /// </summary>
        /// <param name="sender">object raising event</param>
        /// <param name="e">Property Changed Arguments event</param>
        private void Model_PropertyChanged(Object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            try
            {
                // The case labels must match the strings the model passes to OnPropertyChanged
                // exactly. A renamed model property no longer reaches the view, and any name
                // without a case has no effect.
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
                    case "SwitchStatus":
                        _view.SwitchStatus = _model.SwitchStatus;
                        break;
                    case "MessageStatus":
                        _view.MessageStatus = _model.MessageStatus;
                        break;
                    case "MessagesProcessed":
                        _view.MessagesProcessed = _model.MessagesProcessed;
                        break;
                    case "MessageToAdd":
                        // The model raises this on every assignment, so setting the same item
                        // twice hands it to the view twice.
                        _view.MessageToAdd = _model.MessageToAdd;
                        break;
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(SwitchConnectionPresenter), "Model_PropertyChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        /// <summary>
        /// This method handles the save method for the entire form.
        /// Returns false when the view holds no changes.
        /// </summary>
        /// <returns></returns>
        public bool Save()
        {
            if (_view.IsDirty == false)
            {
                return false;
            }

            return true;
        }

        #endregion

        #region events

        /// <summary>
        /// This event handles changes to the Model MsgServerIDSelected when triggered by 
        /// the WinForms combobox retrieving data from database.
        /// This method is typically called by the Winform Presenter object.
        /// </summary>
        /// <param name="msgServerIDSelected">string value from the WinForm cmb box MsgServerIDSelected</param>
        public void OnMsgServerIDSelectedChanged(string msgServerIDSelected)
        {
            try
            {
                // Setting the model raises MsgServerIDSelected, which Model_PropertyChanged copies
                // straight back to the view.
                _model.MsgServerIDSelected = msgServerIDSelected;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(SwitchConnectionPresenter), "OnMsgServerIDSelectedChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        /// <summary>
        /// Handler for changes to the MsgServerID list; it takes no action.
        /// </summary>
        /// <param name="msgServerID">list value from the WinForm cmb box MsgServerID</param>
        public void OnMsgServerIDChanged(List<string> msgServerID)
        {
        }

        /// <summary>
        /// This event handles changes to the Model MsgServerIP when changed by the
        /// form developer.
        /// This method is typically called by the Winform Presenter object.
        /// </summary>
        /// <param name="msgServerIP">string value from the WinForm cmb box MsgServerIP</param>
        public void OnMsgServerIPChanged(string msgServerIP)
        {
            try
            {
                _model.MsgServerIP = msgServerIP;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(SwitchConnectionPresenter), "OnMsgServerIPChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        /// <summary>
        /// This event handles changes to the Model MsgServerPort when changed by the
        /// form developer.
        /// This method is typically called by the Winform Presenter object.
        /// </summary>
        /// <param name="msgServerPort">int value from the WinForm cmb box MsgServerPort</param>
        public void OnMsgServerPortChanged(int msgServerPort)
        {
            try
            {
                _model.MsgServerPort = msgServerPort;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(SwitchConnectionPresenter), "OnMsgServerPortChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        /// <summary>
        /// The model change reaches the view through the SwitchStatus case of
        /// Model_PropertyChanged.
        /// </summary>
        public void OnSwitchStatusChanged(string switchStatus)
        {
            try
            {
                _model.SwitchStatus = switchStatus;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(SwitchConnectionPresenter), "OnSwitchStatusChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        /// <summary>
        /// The model raises StateConnectionStatus, which has no case in Model_PropertyChanged, so
        /// this call leaves the view as it is.
        /// </summary>
        public void OnStateConnectionStatusChanged(string connectionStatus)
        {
            try
            {
                _model.StateConnectionStatus = connectionStatus;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(SwitchConnectionPresenter), "OnStateConnectionStatusChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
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
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(SwitchConnectionPresenter), "OnMessageStatusChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        /// <summary>
        /// The model stores the count and the MessagesProcessed case writes it to the view.
        /// Negative values pass through.
        /// </summary>
        public void OnMessagesProcessedChanged(int messagesProcessed)
        {
            try
            {
                _model.MessagesProcessed = messagesProcessed;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(SwitchConnectionPresenter), "OnMessagesProcessedChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        /// <summary>
        /// The item is stored in MessageToAdd and reaches the view through that case of
        /// Model_PropertyChanged.
        /// </summary>
        public void OnMessageToAddedChanged(ListViewItem lvi)
        {
            try
            {
                _model.MessageToAdd = lvi;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(SwitchConnectionPresenter), "OnMessageToAddedChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }
        #endregion
    }
}
