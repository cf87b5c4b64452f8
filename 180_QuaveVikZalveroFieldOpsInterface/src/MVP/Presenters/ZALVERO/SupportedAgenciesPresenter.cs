/*
 * Connects a supported-agencies view to its model and service. Initialize trims the message server
 * ID, turns the integer module ID into a string, loads a settings string for those IDs and the
 * system name from utils, copies the IDs and system into the view, and returns the loaded string,
 * which is empty on failure. The On…Changed methods each push one value into the model. Save
 * copies the server ID and the agency list from the view into the model and hands the model to the
 * service. Every handler except Save logs exceptions to the event board and does not rethrow them.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Models.ZALVERO;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Services.ZALVERO.Interfaces;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Views.ZALVERO.Interfaces;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.TraceListener.Interfaces;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;

namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Presenters.ZALVERO
{
    /// <summary>
    /// Presenter class to handle supported agencies processing.
    /// </summary>
    public class SupportedAgenciesPresenter: IEventBoardSubscriber
    {
        #region Variable Declarations

        /// <summary>
        /// Receives trace toggles and carries error traces posted by every catch block here.
        /// </summary>
        private EventBoard _eventBoard;
        private ISupportedAgenciesView _view;
        private SupportedAgenciesModel _model;
        private ISupportedAgenciesService _service;
        private Utils _utils;
        private bool _traceOn = false;

        #endregion Variable Declarations

        #region Constructor

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="view"></param>
        /// <param name="model"></param>
        /// <param name="service"></param>
        /// <param name="utils"></param>
        /// <param name="eventBoard"></param>
        public SupportedAgenciesPresenter(ISupportedAgenciesView view, SupportedAgenciesModel model, ISupportedAgenciesService service, Utils utils, EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            // Subscribed before the model handler is attached, so trace events can arrive during
            // construction.
            _eventBoard.AddSubscriber(this);
            _utils = utils;
            _view = view;
            _model = model;
            _service = service;

            _model.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(Model_PropertyChanged);
        }

        #endregion Constructor

        #region EventBoard

        /// <summary>
        /// Event board handling.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            // Only trace toggles are handled.
            if(e is TraceOnEventArgs traceOnEventArgs)
            {
                OnTraceOn(sender, traceOnEventArgs);
            }
        }

        /// <summary>
        /// Handles trace option changes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }
        #endregion EventBoard

        #region Public Methods

        /// <summary>
        /// Load routine.
        /// </summary>
        /// <param name="messageServerID"></param>
        /// <param name="moduleID"></param>
        /// <returns></returns>
        public string Initialize(string messageServerID, int moduleID)
        {
            // Returned unchanged if anything below throws, so failure and an empty setting look
            // the same to the caller.
            string supportedMessages = string.Empty;
            try
            {
                // Convert.ToString on an int, for example 12, gives "12", so its Trim changes
                // nothing. A null messageServerID throws here, is caught below, and returns an
                // empty string.
                supportedMessages = _service.LoadRecord(messageServerID.Trim(),
                                                        System.Convert.ToString(moduleID).Trim(),
                                                        _utils.GetSystem());

                // These view assignments come after the load, so a failed load leaves the view's
                // IDs and system unchanged.
                _view.ModuleID = System.Convert.ToString(moduleID).Trim();
                _view.MessageServerID = messageServerID.Trim();
                _view.UseSystem = _utils.GetSystem();
            }
            catch (Exception exc)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(SupportedAgenciesPresenter), "Initialize - Exception", exc.ToString(), TraceLevel.Error));
            }

            return supportedMessages;
        }

        /// <summary>
        /// Detect property changes in the model thus raise events.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Model_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            try
            {
                // Only the Agencies property name is matched; other names fall through.
                switch (e.PropertyName)
                {
                    case nameof(SupportedAgenciesModel.Agencies):
                        break;
                }
            }
            catch (Exception exc)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(SupportedAgenciesPresenter), "Model_PropertyChanged - Exception", exc.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// save the supported messages records
        /// </summary>
        /// <returns></returns>
        public bool Save()
        {
            // Nothing is saved unless the view reports edits.
            if (!_view.IsDirty)
            {
                // when nothing has changed there is nothing to be done
                return false;
            }

            // Only the server ID and the agencies are copied here; ModuleID and UseSystem reach
            // the model only through the On…Changed methods.
            _model.MessageServerID = _view.MessageServerID;
            _model.Agencies = _view.Agencies;

            // The service's return value is not read, so Save returns true whenever the view was
            // dirty and no exception was thrown. Exceptions propagate.
            _service.SaveRecord(_model);

            return true;
        }

        /// <summary>
        /// Update model record(s).
        /// </summary>
        /// <param name="lstView"></param>
        public void OnAgenciesChanged(ListView lstView)
        {
            try
            {
                // The model is given the ListView control itself, not a copy of its items.
                _model.Agencies = lstView;
            }
            catch (Exception exc)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(SupportedAgenciesPresenter), "OnAgenciesChanged - Exception", exc.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// Propagate model record(s) on message server ID change.
        /// </summary>
        /// <param name="messageServerID"></param>
        public void OnMessageServerIDChanged(string messageServerID)
        {
            try
            {
                // Property setters may raise PropertyChanged on the model, and any exception that
                // follows is logged here.
                _model.MessageServerID = messageServerID;
            }
            catch (Exception exc)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(SupportedAgenciesPresenter), "OnMessageServerIDChanged - Exception", exc.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// Propagate model record(s) on module ID change.
        /// </summary>
        /// <param name="moduleID"></param>
        public void OnModuleIDChanged(string moduleID)
        {
            try
            {
                // Stores the module ID as a string, unlike Initialize, which takes an integer.
                _model.ModuleID = moduleID;
            }
            catch (Exception exc)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(SupportedAgenciesPresenter), "OnModuleIDChanged - Exception", exc.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// Propagate model record(s) on use system change.
        /// </summary>
        /// <param name="useSystem"></param>
        public void OnUseSystemChanged(string useSystem)
        {
            try
            {
                // Records the system name that is otherwise taken from utils during Initialize.
                _model.UseSystem = useSystem;
            }
            catch (Exception exc)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(SupportedAgenciesPresenter), "OnUseSystemChanged - Exception", exc.ToString(), TraceLevel.Error));
            }
        }

        #endregion Public Methods
    }
}
