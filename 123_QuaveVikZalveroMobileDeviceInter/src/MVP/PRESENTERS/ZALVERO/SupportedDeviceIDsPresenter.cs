/*
 * Moves supported-device records between an ISupportedDeviceIDsView, a SupportedDeviceIDsModel and
 * an ISupportedDeviceIDsService, and listens on an EventBoard for trace switching. Initialize asks
 * the service for a model and copies its fields onto the view. The On...Changed handlers write
 * single view edits into the held model. Save and Delete first require the view to be dirty, then
 * copy the view's fields into that same model and hand it to the service. Exceptions inside
 * Initialize and the handlers are posted to the board as error-level TraceWriteEventArgs instead
 * of being thrown, while Save and Delete let service exceptions reach their caller.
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
    public class SupportedDeviceIDsPresenter : IEventBoardSubscriber
    {
        /// <summary>
        /// Shared board used both to receive TraceOn notifications and to post exception traces;
        /// the constructor registers this presenter on it.
        /// </summary>
        private EventBoard            _eventBoard = null;
        /// <summary>
        /// Last trace switch value received through OnTraceOn; false until a TraceOnEventArgs
        /// arrives.
        /// </summary>
        private Boolean               _traceOn    = false;

		private String _messageServerID = String.Empty;	       

        private ISupportedDeviceIDsView   _view;
        /// <summary>
        /// The model instance edited by the handlers and sent to the service by Save and Delete;
        /// Initialize loads a separate instance and does not replace this one.
        /// </summary>
        private SupportedDeviceIDsModel   _model;
        private ISupportedDeviceIDsService _service;

        private Utils              _utils;

		/// <summary>
		/// The board is stored before AddSubscriber so later PostEvent calls have it; the model
		/// must be non-null, since its PropertyChanged is subscribed here and a null model throws.
		/// </summary>
		public SupportedDeviceIDsPresenter(ISupportedDeviceIDsView view, SupportedDeviceIDsModel model, ISupportedDeviceIDsService service, Utils utils, EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);

            _utils     = utils;

            _view = view;
            _model = model;
            _service = service;

			_model.PropertyChanged += new PropertyChangedEventHandler(Model_PropertyChanged);
        }

        /// <summary>
        /// Called by the board for posted events; only TraceOnEventArgs is acted on, and any other
        /// event type falls through and is ignored.
        /// </summary>
        public void EventBoard_EventPosted(Object sender, EventArgs e)
        {
            if (e is TraceOnEventArgs)
            {
                this.OnTraceOn(sender, e as TraceOnEventArgs);
            }
        }

        protected void OnTraceOn(Object sender, TraceOnEventArgs e)
        {
            // Overwrites the flag rather than toggling it, so repeated events with the same value
            // leave it unchanged.
            _traceOn = e.TraceOn;
        }

        /// <summary>
        /// Fills the view from a record loaded by the service; the loaded model is only read here
        /// and is never stored in _model.
        /// </summary>
        public void Initialize(String mobileDeviceID)
        {
            try
            {
				SupportedDeviceIDsModel model = null;		

				model = _service.LoadAllRecordsByAgency("");
				
				// A null result leaves every view property as it was, with no trace posted.
				if (model != null)
				{
					// Fields are copied one by one; a view setter that throws stops the copy at
					// that field, leaving the earlier ones set, and the exception is traced below.
					_view.ActiveYN       = model.ActiveYN;
				    _view.CreatedDate = model.CreatedDate;
				    _view.CreatedID = model.CreatedID;
				    _view.CreatedTime = model.CreatedTime;
				    _view.DeviceID = model.DeviceID;
				    _view.DeviceIDDesc = model.DeviceIDDesc;
				    _view.LicenseType = model.LicenseType;
				    _view.ModifiedDate = model.ModifiedDate;
				    _view.ModifiedID = model.ModifiedID;
				    _view.ModifiedTime = model.ModifiedTime;
				    _view.SerialNum = model.SerialNum;
				    _view.SystemCode = model.SystemCode;
				    _view.LvSupportedDeviceIDs = model.LvSupportedDeviceIDs;
				    _view.LicenseCount = model.LicenseCount;
					_view.AgencyCode = model.AgencyCode;
					_view.ListViewIndex = model.ListViewIndex;				
				}
            }
            catch (Exception ex)
            {
                // Any failure from the service or a view setter is reported as an error-level
                // trace with the full exception text and is not rethrown, so callers cannot tell a
                // failed load from a null result.
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("SupportedDeviceIDsPresenter", "Initialize - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

		private void Model_PropertyChanged(Object sender, PropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Returns false without touching the model or service when the view reports no edits;
        /// otherwise it overwrites the held model with the view's current values, saves it and
        /// returns true. There is no try/catch here, so a service exception propagates to the
        /// caller and true is not returned.
        /// </summary>
        public Boolean Save()
        {
            if (! _view.IsDirty)
            {
				return false;
            }							

            // Copying each field from the view overrides any values the change handlers wrote
            // earlier, so the view's state is what gets saved.
            _model.LvSupportedDeviceIDs     = _view.LvSupportedDeviceIDs;
            _model.ActiveYN = _view.ActiveYN;
            _model.CreatedDate = _view.CreatedDate;
            _model.CreatedID = _view.CreatedID;
            _model.CreatedTime = _view.CreatedTime;
            _model.DeviceID = _view.DeviceID;
            _model.DeviceIDDesc = _view.DeviceIDDesc;
            _model.LicenseType = _view.LicenseType;
            _model.ModifiedDate = _view.ModifiedDate;
            _model.ModifiedID = _view.ModifiedID;
            _model.ModifiedTime = _view.ModifiedTime;
            _model.SerialNum = _view.SerialNum;
            _model.SystemCode = _view.SystemCode;
            _model.LicenseCount = _view.LicenseCount;
            _model.AgencyCode	= _view.AgencyCode;
			_model.ListViewIndex = _view.ListViewIndex;


            _service.SaveRecord(_model);

            return true;
        }

        /// <summary>
        /// Same dirty check as Save: with a clean view, Delete does nothing and returns false, even
        /// if a record is displayed.
        /// </summary>
        public Boolean Delete()
        {
            if (!_view.IsDirty)
            {
				return false;
            }

            // The model is refreshed from the view before DeleteRecord so the service receives the
            // values the view currently holds.
            _model.LvSupportedDeviceIDs     = _view.LvSupportedDeviceIDs;
            _model.ActiveYN = _view.ActiveYN;
            _model.CreatedDate = _view.CreatedDate;
            _model.CreatedID = _view.CreatedID;
            _model.CreatedTime = _view.CreatedTime;
            _model.DeviceID = _view.DeviceID;
            _model.DeviceIDDesc = _view.DeviceIDDesc;
            _model.LicenseType = _view.LicenseType;
            _model.ModifiedDate = _view.ModifiedDate;
            _model.ModifiedID = _view.ModifiedID;
            _model.ModifiedTime = _view.ModifiedTime;
            _model.SerialNum = _view.SerialNum;
            _model.SystemCode = _view.SystemCode;
            _model.LicenseCount = _view.LicenseCount;
            
            // A service exception here is not caught and reaches the caller.
            _service.DeleteRecord(_model);
			
			return true;
        }

        #region Event Handlers
        #region ZALVERODevice Events
        /// <summary>
        /// Each handler below pushes one edited value into the held model; the try/catch turns an
        /// exception from the model's setter into an error trace on the board instead of letting it
        /// reach the view's event code.
        /// </summary>
        public void OnActiveYNChanged(String activeYN)
        {
            try
            {
                _model.ActiveYN = activeYN;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("SupportedDeviceIDsPresenter", "OnActiveYNChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        public void OnCreatedDateChanged(String createdDate)
        {
            try
            {
                _model.CreatedDate = createdDate;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("SupportedDeviceIDsPresenter", "OnCreatedDateChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
       }

        public void OnCreatedIDChanged(String createdID)
        {
            try
            {
                _model.CreatedID = createdID;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("SupportedDeviceIDsPresenter", "OnCreatedIDChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        public void OnCreatedTimeChanged(String createdTime)
        {
            try
            {
                _model.CreatedTime = createdTime;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("SupportedDeviceIDsPresenter", "OnCreatedTimeChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        /// <summary>
        /// Stores the ListView reference itself in the model, not a copy of its items.
        /// </summary>
        public void OnLvSupportedDeviceIDsChanged(ListView lstView)
        {
            try
            {
                _model.LvSupportedDeviceIDs = lstView;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("SupportedDeviceIDsPresenter", "OnLvSupportedDeviceIDsChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        public void OnDeviceIDChanged(String deviceID)
        {
            try
            {
                _model.DeviceID = deviceID;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("SupportedDeviceIDsPresenter", "OnDeviceIDChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        public void OnDeviceIDDescChanged(String deviceIDDesc)
        {
            try
            {
                _model.DeviceIDDesc = deviceIDDesc;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("SupportedDeviceIDsPresenter", "OnDeviceIDDescChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        public void OnLicenseTypeChanged(String licenseType)
        {
            try
            {
                _model.LicenseType = licenseType;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("SupportedDeviceIDsPresenter", "OnLicenseTypeChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        public void OnSerialNumChanged(String serialNum)
        {
            try
            {
                _model.SerialNum = serialNum;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("SupportedDeviceIDsPresenter", "OnSerialNumChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        public void OnSystemCodeChanged(String systemCode)
        {
            try
            {
                _model.SystemCode = systemCode;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("SupportedDeviceIDsPresenter", "OnSystemCodeChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        public void OnModifiedDateChanged(String modifiedDate)
        {
            try
            {
                _model.ModifiedDate = modifiedDate;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("SupportedDeviceIDsPresenter", "OnModifiedDateChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        public void OnModifiedIDChanged(String modifiedID)
        {
            try
            {
                _model.ModifiedID = modifiedID;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("SupportedDeviceIDsPresenter", "OnModifiedIDChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        public void OnModifiedTimeChanged(String modifiedTime)
        {
            try
            {
                _model.ModifiedTime = modifiedTime;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("SupportedDeviceIDsPresenter", "OnModifiedTimeChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }
        #endregion event Handling
        #endregion Event Handlers
    }
}
