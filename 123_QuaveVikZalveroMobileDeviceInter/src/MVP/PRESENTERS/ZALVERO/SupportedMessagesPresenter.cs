/*
 * Connects an ISupportedMessagesView, a SupportedMessagesModel and an ISupportedMessagesService
 * for one message server and module. Initialize asks the service to load the record for the
 * trimmed server ID, the module number and the system from Utils, returns the serial number string
 * it yields, and labels the view with those keys. The handlers write single view edits into the
 * held model. When the view is dirty, Save copies the server ID and agency list from the view and
 * passes the model to the service. Trace switching arrives through the EventBoard, and exceptions
 * in Initialize and the handlers are posted there as error traces.
 */
using System;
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
    public class SupportedMessagesPresenter : IEventBoardSubscriber
    {
        private EventBoard            _eventBoard = null;
        private Boolean               _traceOn    = false;

        private ISupportedMessagesView   _view;
        private SupportedMessagesModel   _model;
        private ISupportedMessagesService _service;

        private Utils              _utils;

		public SupportedMessagesPresenter(ISupportedMessagesView view, SupportedMessagesModel model, ISupportedMessagesService service, Utils utils, EventBoard eventBoard)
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

        
        /// <summary>
        /// Returns String.Empty when loading throws; the view keys are set only after LoadRecord
        /// returns, so a failed load leaves them unchanged. Example: messageServerID " A1 " and
        /// moduleID 7 become "A1" and "7" for both the service call and the view. A null
        /// messageServerID throws on Trim and is caught, giving the empty result.
        /// </summary>
        public String Initialize(String messageServerID, int moduleID)
        {
			string serialNum = String.Empty;

            try
            {
				serialNum = _service.LoadRecord(messageServerID.Trim() , Convert.ToString(moduleID).Trim() , _utils.GetSystem() );
                
                _view.ModuleID        = Convert.ToString(moduleID).Trim();
                _view.MessageServerID = messageServerID.Trim();
                _view.UseSystem       = _utils.GetSystem();
				
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("SupportedMessagesPresenter", "Initialize - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }

			return serialNum;
        }

		private void Model_PropertyChanged(Object sender, PropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Only MessageServerID and Agencies are taken from the view; ModuleID and UseSystem reach
        /// the model solely through their change handlers. A service exception is not caught and
        /// propagates to the caller.
        /// </summary>
        public Boolean Save()
        {
            if (! _view.IsDirty)
            {
				return false;
            }							

            _model.MessageServerID     = _view.MessageServerID;
            _model.Agencies     = _view.Agencies;



            _service.SaveRecord(_model);

            return true;
        }

        #region Event Handlers
        #region ZALVERODevice Events
        /// <summary>
        /// Keeps the ListView reference, not a copy of its items, so later changes to that control
        /// are seen through the model.
        /// </summary>
        public void OnAgenciesChanged(ListView lstView)
        {
            try
            {
                _model.Agencies = lstView;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("SupportedMessagesPresenter", "OnAgenciesChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }


        /// <summary>
        /// Each remaining handler sets one model property and turns an exception from the setter
        /// into an error trace on the board.
        /// </summary>
        public void OnMessageServerIDChanged(String messageServerID)
        {
            try
            {
                _model.MessageServerID = messageServerID;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("SupportedMessagesPresenter", "OnMessageServerIDChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        public void OnModuleIDChanged(String moduleID)
        {
            try
            {
                _model.ModuleID = moduleID;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("SupportedMessagesPresenter", "OnModuleIDChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        public void OnUseSystemChanged(String useSystem)
        {
            try
            {
                _model.UseSystem = useSystem;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("SupportedMessagesPresenter", "OnUseSystemChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }
        #endregion event Handling
        #endregion Event Handlers
    }
}
