/*
 * Drives a connection status screen. The view reports edits through the On...Changed handlers,
 * which write them into a SwitchConnectionModel, and the model's PropertyChanged notifications are
 * routed back to the matching view property by name. Initialize fills the model's message server
 * ID list from the ISwitchConnectionService, so that list reaches the view only through the same
 * notification path. The presenter also listens on the EventBoard for trace switching and posts
 * error traces there for the exceptions it catches; Save only checks the view's dirty flag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

using QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.VIEWS.ZALVERO.INTERFACES;
using QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.MODELS.ZALVERO;
using QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.SERVICES.ZALVERO.INTERFACES;

using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;

namespace QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.PRESENTERS.ZALVERO
{
    public class SwitchConnectionPresenter : IEventBoardSubscriber
    {
        private EventBoard            _eventBoard = null;
        private Boolean               _traceOn    = false;

        private ISwitchConnectionView   _view;
        private SwitchConnectionModel   _model;
        private ISwitchConnectionService  _service;

        private Utils              _utils;

		public SwitchConnectionPresenter(ISwitchConnectionView view, SwitchConnectionModel model, ISwitchConnectionService service, Utils utils, EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);

            _utils     = utils;

            _view = view;
            _model = model;
            _service = service;

			_model.PropertyChanged += new PropertyChangedEventHandler(Model_PropertyChanged);
        }

        public void EventBoard_EventPosted(Object sender, EventArgs e)
        {
            if (e is TraceOnEventArgs)
            {
                this.OnTraceOn(sender, e as TraceOnEventArgs);
            }
        }

        protected void OnTraceOn(Object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        public void Initialize()
        {
            try
            {
				// A null list keeps whatever list the model already held; a non-null one replaces
				// it by reference.
				List<String> list = _service.LoadMessageIDList();

				if (list != null)
				{
					_model.MsgServerID = list;  
				}

				
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("SwitchConnectionPresenter", "Initialize - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

		/// <summary>
		/// Runs for each model property change; the switch compares the exact, case-sensitive
		/// property name, so a renamed model property stops updating the view without any error
		/// being raised.
		/// </summary>
		private void Model_PropertyChanged(Object sender, PropertyChangedEventArgs e)
        {
            try
            {
                switch (e.PropertyName)
                {
					case "MsgServerIDSelected":
					    _view.MsgServerIDSelected		= _model.MsgServerIDSelected;
					    break;
					case "MsgServerID":
					    _view.MsgServerID		= _model.MsgServerID;
					    break;
					case "MsgServerIP":
					    _view.MsgServerIP		= _model.MsgServerIP;
					    break;
					case "MsgServerPort":
					    _view.MsgServerPort		= _model.MsgServerPort;
					    break;
					case "InterfaceStatus":
					    _view.InterfaceStatus		= _model.InterfaceStatus;
					    break;
					case "MessageStatus":
					    _view.MessageStatus		= _model.MessageStatus;
					    break;
					case "MessagesProcessed":
					    _view.MessagesProcessed		= _model.MessagesProcessed;
					    break;
					// MessageToAdd carries a single ListViewItem; forwarding it hands the same
					// item object to the view.
					case "MessageToAdd":
					    _view.MessageToAdd		= _model.MessageToAdd;
						break;

                }
                
            }
            catch (Exception ex)
            {
                // An exception from a view setter is traced here instead of propagating back into
                // the model setter and the handler that called it.
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("SwitchConnectionPresenter", "Model_PropertyChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        /// <summary>
        /// Returns true for a dirty view and false otherwise; it copies nothing and does not call
        /// the service.
        /// </summary>
        public Boolean Save()
        {
            if (! _view.IsDirty)
            {
				return false;
            }							           

            return true;
        }

        #region Event Handlers
        #region ZALVERODevice Events
		/// <summary>
		/// Each handler writes one value into the model. If the model raises PropertyChanged for
		/// it, Model_PropertyChanged echoes the value back to the matching view property. A setter
		/// exception is traced rather than thrown.
		/// </summary>
		public void OnMsgServerIDSelectedChanged(String msgServerIDSelected)
		{
			try
			{
				_model.MsgServerIDSelected = msgServerIDSelected;
			}
			catch (Exception ex)
			{
				_eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("SwitchConnectionPresenter", "OnMsgServerIDSelectedChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
			}
		}

		public void OnMsgServerIDChanged(List<String> msgServerID)
		{ 
		}

		public void OnMsgServerIPChanged(String msgServerIP)
		{
			try
			{
				_model.MsgServerIP = msgServerIP;
			}
			catch (Exception ex)
			{
				_eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("SwitchConnectionPresenter", "OnMsgServerIPChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
			}
		}

		/// <summary>
		/// Passed to the model as given, with no range check in this method.
		/// </summary>
		public void OnMsgServerPortChanged(Int32 msgServerPort)
		{
			try
			{
				_model.MsgServerPort = msgServerPort;
			}
			catch (Exception ex)
			{
				_eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("SwitchConnectionPresenter", "OnMsgServerPortChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
			}
		}

		public void OnInterfaceStatusChanged(String interfaceStatus)
		{
			try
			{
				_model.InterfaceStatus = interfaceStatus;
			}
			catch (Exception ex)
			{
				_eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("SwitchConnectionPresenter", "OnInterfaceStatusChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
			}
		}

		/// <summary>
		/// StateConnectionStatus is stored in the model but has no case in Model_PropertyChanged,
		/// so it is not echoed to the view.
		/// </summary>
		public void OnStateConnectionStatusChanged(String connectionStatus)
		{
			try
			{
				_model.StateConnectionStatus = connectionStatus;
			}
			catch (Exception ex)
			{
				_eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("SwitchConnectionPresenter", "OnStateConnectionStatusChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
			}
		}

		public void OnMessageStatusChanged(String messageStatus)
		{
			try
			{
				_model.MessageStatus = messageStatus;
			}
			catch (Exception ex)
			{
				_eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("SwitchConnectionPresenter", "OnMessageStatusChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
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
				_eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("SwitchConnectionPresenter", "OnMessagesProcessedChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
			}
		}

		/// <summary>
		/// Stores the item reference; Model_PropertyChanged passes it to the view as MessageToAdd.
		/// </summary>
		public void OnMessageToAddedChanged(ListViewItem lvi)
		{
			try
			{
				_model.MessageToAdd = lvi;
			}
			catch (Exception ex)
			{
				_eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("SwitchConnectionPresenter", "OnMessageToAddedChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
			}
		}
        #endregion event Handling
        #endregion Event Handlers
    }
}
