/*
 * Connects the host settings view to a HostModel and, when they are supplied, to a host service
 * and an event board. Initialize fills the view from the stored setup record and from the startup
 * path file. After that, the view reports each edit through the On...Changed methods, which write
 * the value into the model. The model's change notifications come back through
 * Model_PropertyChanged, which updates the view, broadcasts the trace flag or rewrites the startup
 * path file. Save copies the view's AutoStart and Tracing into the model and hands the model to
 * the service, and errors are posted to the event board as trace writes instead of being thrown.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;

using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Models.Host;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Views.Host.Interfaces;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Services.Host.Interfaces;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.TraceListener;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.FieldOps.Melvato.Helpers;

namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Presenters.Host
{
    public class HostPresenter : IEventBoardSubscriber
    {
        private EventBoard _eventBoard;
        /// <summary>
        /// Holds the latest trace flag received from the event board; only OnTraceOn writes it.
        /// </summary>
        private bool _traceOn;

        private IHostView _view;
        private HostModel _model;
        private IHostService _service;
        private Utils _utils;

        private StartupPathHelper _startupPathHelper;

        /// <summary>
        /// eventBoard must not be null, because AddSubscriber is called on it directly. Subscribing
        /// here lets the presenter receive TraceOnEventArgs broadcasts, and the model subscription
        /// routes model changes to Model_PropertyChanged.
        /// </summary>
        public HostPresenter(IHostView view, HostModel model, IHostService service, Utils utils, EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
            _utils = utils;
            _startupPathHelper = new StartupPathHelper();

            _view = view;
            _model = model;
            _service = service;
            _model.PropertyChanged += Model_PropertyChanged;
        }

        /// <summary>
        /// This constructor build supports non-event board solutions
        /// </summary>
        public HostPresenter(IHostView view, HostModel model)
        {
            // Leaves the event board, service and utils unset. Initialize then only fills MpsPath,
            // and the null checks in Initialize and Model_PropertyChanged drop their error
            // reports.
            _startupPathHelper = new StartupPathHelper();
            _view = view;
            _model = model;
            _model.PropertyChanged += Model_PropertyChanged;
        }

        #region event board subscriber

        /// <summary>
        /// Receives every event posted on the board, but handles only TraceOnEventArgs and ignores
        /// any other type.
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

        #endregion

        /// <summary>
        /// With a service, this loads the record keyed "FOSETUP" and, when it exists, copies its
        /// AutoStart and Tracing to the view; a missing record leaves those view fields as they
        /// were. Both branches then set MpsPath from the startup path file, or to an empty string
        /// when that file does not exist.
        /// </summary>
        public void Initialize()
        {
            try
            {
                if (_service != null)
                {
                    HostModel modelCheck = null;
                    modelCheck = _service.LoadRecord("FOSETUP");
                    if (modelCheck != null)
                    {
                        _view.AutoStart = modelCheck.AutoStart;
                        _view.Tracing = modelCheck.Tracing;
                    }

                    // The status is reset to Disconnected on every Initialize that has a service,
                    // whether or not the record was found.
                    _view.InterfaceStatus = "Disconnected";

                    if (_startupPathHelper != null)
                    {
                        if (_startupPathHelper.StartUpPathFileExists())
                        {
                            _view.MpsPath = _startupPathHelper.MpsPath;
                        }
                        else
                        {
                            _view.MpsPath = string.Empty;
                        }
                    }
                }
                else
                {
                    if (_startupPathHelper != null)
                    {
                        if (_startupPathHelper.StartUpPathFileExists())
                        {
                            _view.MpsPath = _startupPathHelper.MpsPath;
                        }
                        else
                        {
                            _view.MpsPath = string.Empty;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // The null check is needed because the two-argument constructor leaves no event
                // board, and in that case the exception is swallowed.
                if (_eventBoard != null)
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostPresenter", "Initialize - Exception", exception.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// Reacts to HostModel notifications by property name. Names not listed here, such as
        /// ClientType or StateVersion, only change the model.
        /// </summary>
        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                switch (e.PropertyName)
                {
                    case "Tracing":
                        if (_eventBoard != null)
                        {
                            // Only the exact string "Y" turns tracing on: "Y" posts true, while
                            // "N", "y" or null all post false.
                            _eventBoard.PostEvent(this, new TraceOnEventArgs(_model.Tracing == "Y" ? true : false));
                        }
                        break;
                    case "InterfaceStatus":
                        _view.InterfaceStatus = _model.InterfaceStatus;
                        break;
                    case "MpsPath":
                        if (_startupPathHelper != null)
                        {
                            // Writes the new path through the same helper that Initialize reads
                            // MpsPath from, so the value chosen in the view is what the next
                            // Initialize shows.
                            _startupPathHelper.CreateStartupPathFile(_model.MpsPath);
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception exception)
            {
                if (_eventBoard != null)
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostPresenter", "Model_PropertyChanged - Exception", exception.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// Returns false without saving when the view has no unsaved edits or no service was
        /// supplied. Only AutoStart and Tracing are copied here, because the other model fields
        /// already hold what the On...Changed methods wrote. The service result is not checked, so
        /// true means a save was attempted.
        /// </summary>
        public bool Save()
        {
            if (!_view.IsDirty || _service == null)
            {
                return false;
            }

            _model.AutoStart = _view.AutoStart;
            _model.Tracing = _view.Tracing;
            _service.SaveRecord(_model);

            return true;
        }

        #region Public methods called by view

        /// <summary>
        /// Each handler in this region copies one view value into the model; whatever notification
        /// the model then raises is handled in Model_PropertyChanged.
        /// </summary>
        public void OnTracingChanged(string traceOn)
        {
            try
            {
                _model.Tracing = traceOn;
            }
            catch (Exception exception)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostPresenter", "OnTracingChanged - Exception", exception.ToString(), TraceLevel.Error));
            }
        }

        public void OnAutoStartChanged(string autoStartOn)
        {
            try
            {
                _model.AutoStart = autoStartOn;
            }
            catch (Exception exception)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostPresenter", "OnAutoStartChanged - Exception", exception.ToString(), TraceLevel.Error));
            }
        }

        public void OnInterfaceStatusChanged(string status)
        {
            try
            {
                _model.InterfaceStatus = status;
            }
            catch (Exception exception)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostPresenter", "OnInterfaceStatusChanged - Exception", exception.ToString(), TraceLevel.Error));
            }
        }

        public void OnClientTypeChanged(string type)
        {
            try
            {
                _model.ClientType = type;
            }
            catch (Exception exception)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostPresenter", "OnClientTypeChanged - Exception", exception.ToString(), TraceLevel.Error));
            }
        }

        public void OnClientFormatChanged(string format)
        {
            try
            {
                _model.ClientFormat = format;
            }
            catch (Exception exception)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostPresenter", "OnClientFormatChanged - Exception", exception.ToString(), TraceLevel.Error));
            }
        }

        public void OnClientVersionChanged(string version)
        {
            try
            {
                _model.ClientVersion = version;
            }
            catch (Exception exception)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostPresenter", "OnClientVersionChanged - Exception", exception.ToString(), TraceLevel.Error));
            }
        }

        public void OnStateProtocolChanged(string protocol)
        {
            try
            {
                _model.StateProtocol = protocol;
            }
            catch (Exception exception)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostPresenter", "OnStateProtocolChanged - Exception", exception.ToString(), TraceLevel.Error));
            }
        }

        public void OnStateVersionChanged(string version)
        {
            try
            {
                _model.StateVersion = version;
            }
            catch (Exception exception)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostPresenter", "OnStateVersionChanged - Exception", exception.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// When the model raises its MpsPath notification, Model_PropertyChanged rewrites the
        /// startup path file with this value.
        /// </summary>
        public void OnMpsPathChanged(string mpsPath)
        {
            try
            {
                _model.MpsPath = mpsPath;
            }
            catch (Exception exception)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostPresenter", "OnMpsPathChanged - Exception", exception.ToString(), TraceLevel.Error));
            }
        }

        #endregion
    }
}
