/*
 * Presenter that connects a supported-agencies view, its model and a service that loads and stores
 * the agency list. Initialize reads the stored value through the service, then fills the view with
 * the trimmed server ID, module ID and system code. After that, the view's change callbacks copy
 * single edits into the model. Save copies the view's server ID and agency list into the model and
 * hands the whole model to the service. The constructor registers the presenter on the shared
 * event board, where every caught exception is posted as an error-level trace instead of being
 * rethrown.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.SERVICES.ZALVERO.INTERFACES;
using QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.VIEWS.ZALVERO.INTERFACES;
using QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.MODELS.ZALVERO;

namespace QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.PRESENTERS.ZALVERO
{
    public class SupportedAgenciesPresenter : IEventBoardSubscriber
    {
        /// <summary>
        /// Shared event board: the presenter subscribes to it for trace toggles and posts its own
        /// exception traces to it.
        /// </summary>
        private EventBoard _eventBoard;
        /// <summary>
        /// Changed only by trace-on events from the board; starts as false.
        /// </summary>
        private bool _traceOn;
        private ISupportedAgenciesView _view;
        private SupportedAgenciesModel _model;
        private ISupportedAgenciesService _service;
        private Utils _utils;

        /// <summary>
        /// The board is used at once, so a null eventBoard throws before any field is set. The
        /// model handler is attached last, so model changes reach Model_PropertyChanged only after
        /// construction.
        /// </summary>
        public SupportedAgenciesPresenter(ISupportedAgenciesView view, SupportedAgenciesModel model, ISupportedAgenciesService service, Utils utils, EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
            _utils = utils;
            _view = view;
            _model = model;
            _service = service;
            _model.PropertyChanged += new PropertyChangedEventHandler(Model_PropertyChanged);
        }

        /// <summary>
        /// Board callback: only TraceOnEventArgs is acted on, and every other event type is
        /// ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, System.EventArgs e)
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
        /// Returns the service's stored agency string, or empty if anything here throws. Both IDs
        /// are trimmed, so a moduleID of 7 is sent as "7". The service is called before the view is
        /// filled, so a throw from LoadRecord leaves the view untouched. A null messageServerID
        /// throws at Trim and is only traced.
        /// </summary>
        public string Initialize(string messageServerID, int moduleID)
        {
            string result = string.Empty;
            try
            {
                result = _service.LoadRecord(messageServerID.Trim(), Convert.ToString(moduleID).Trim(), _utils.GetSystem());
                _view.ModuleID = Convert.ToString(moduleID).Trim();
                _view.MessageServerID = messageServerID.Trim();
                // GetSystem is called twice, once for the load and once for the view, so both see
                // the system current at each call.
                _view.UseSystem = _utils.GetSystem();
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("SupportedAgenciesPresenter", "Initialize - Exception", ex.ToString(), TraceLevel.Error));
            }

            return result;
        }

        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                switch (e.PropertyName)
                {
                    case "Agencies":
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("SupportedAgenciesPresenter", "Model_PropertyChanged - Exception", ex.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// Returns false without touching the model or service when the view reports no unsaved
        /// changes. Otherwise it returns true whatever SaveRecord reports, since that bool is not
        /// read. Exceptions from the view, model or service are not caught here.
        /// </summary>
        public bool Save()
        {
            if (!_view.IsDirty)
            {
                return false;
            }
            // Only the server ID and the agency list are copied from the view; ModuleID and
            // UseSystem stay as the change callbacks last set them.
            _model.MessageServerID = _view.MessageServerID;
            _model.Agencies = _view.Agencies;
            _service.SaveRecord(_model);
            return true;
        }

        /// <summary>
        /// Hands the list control to the model's Agencies property; a setter that throws is traced,
        /// not rethrown.
        /// </summary>
        public void OnAgenciesChanged(ListView lstView)
        {
            try
            {
                _model.Agencies = lstView;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("SupportedAgenciesPresenter", "OnAgenciesChanged - Exception", ex.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// Copies one edited value into the model; a throwing setter is traced on the board and the
        /// edit is dropped.
        /// </summary>
        public void OnMessageServerIDChanged(string messageServerID)
        {
            try
            {
                _model.MessageServerID = messageServerID;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("SupportedAgenciesPresenter", "OnMessageServerIDChanged - Exception", ex.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// Same pattern as OnMessageServerIDChanged, for the module ID; the value is stored as
        /// given, untrimmed.
        /// </summary>
        public void OnModuleIDChanged(string moduleID)
        {
            try
            {
                _model.ModuleID = moduleID;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("SupportedAgenciesPresenter", "OnModuleIDChanged - Exception", ex.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// Same pattern for the system code the settings are stored under.
        /// </summary>
        public void OnUseSystemChanged(string useSystem)
        {
            try
            {
                _model.UseSystem = useSystem;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("SupportedAgenciesPresenter", "OnUseSystemChanged - Exception", ex.ToString(), TraceLevel.Error));
            }
        }
    }
}
