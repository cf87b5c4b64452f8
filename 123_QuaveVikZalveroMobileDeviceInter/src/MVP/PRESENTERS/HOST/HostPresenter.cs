namespace QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.PRESENTERS.HOST
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;

    using QuaveVik.Zalvero.MobileDevice.InterfaceHost.Helpers;
    using QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.VIEWS.HOST.INTERFACES;
    using QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.MODELS.HOST;
    using QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.SERVICES.HOST.INTERFACES;
    using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
    using QuaveVik.Zalvero.State.Generic.WeakEvents;
    using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
    using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;

    /// <summary>
    /// this is the Host module Presenter (Supervising type) 
    /// that is used in MVP
    /// </summary>
    public class HostPresenter : IEventBoardSubscriber
    {

        #region Fields

        private EventBoard _eventBoard;
        private bool _traceOn = false;
        private IHostView _view;
        private HostModel _model;
        private IHostService _service;
        private Utils _utils;
        private StartupPathHelper _startupPathHelper;
        #endregion

        #region Constructors

        /// <summary>
        /// Registers with the event board and subscribes to model changes, so trace flags posted by
        /// other parts reach this presenter and model edits reach the view and the board.
        /// </summary>
        public HostPresenter(IHostView view, HostModel model, IHostService service, Utils utils, EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            // Once registered, EventBoard_EventPosted receives every event posted on the board,
            // not just this presenter's own.
            _eventBoard.AddSubscriber(this);
            _utils = utils;
            _startupPathHelper = new StartupPathHelper();
            _view = view;
            _model = model;           
            _service = service;
            // All side effects of model edits run through Model_PropertyChanged. This includes
            // posting the trace flag and writing the startup-path file.
            _model.PropertyChanged += new PropertyChangedEventHandler(Model_PropertyChanged);
        }

        /// <summary>
        /// Constructor used for unit testing
        /// </summary>
        /// <param name="view"></param>
        /// <param name="model"></param>
        public HostPresenter(IHostView view, HostModel model)
        {
            // No event board or service is set here, so Initialize takes the branch that only
            // fills MpsPath.
            _startupPathHelper = new StartupPathHelper();
            _view = view;
            _model = model;
            _model.PropertyChanged += new PropertyChangedEventHandler(Model_PropertyChanged);

        }

        #endregion

        #region Methods

        /// <summary>
        /// Only TraceOnEventArgs is acted on; every other event type posted on the board is
        /// ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            if (e is TraceOnEventArgs)
                OnTraceOn(sender, (TraceOnEventArgs)e);
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            // Keeps the latest trace flag posted on the board by any subscriber.
            _traceOn = e.TraceOn;
        }

        /// <summary>
        /// Loads the "STSETUP" setup record into the view, shows "Disconnected" until a real status
        /// arrives, and fills MpsPath from the startup-path file. Exceptions are posted to the
        /// board as Error traces instead of being thrown.
        /// </summary>
        public void Initialize()
        {
            try
            {
                //Load saved setup file record
                if (_service != null)
                {
                    HostModel model = null;
                    if (_service != null)
                    {
                        // "STSETUP" is the key of the saved setup record.
                        model = _service.LoadRecord("STSETUP");
                    }

                    // A null record leaves the view's AutoStart and Tracing as they were.
                    if (model != null)
                    {
                        _view.AutoStart = model.AutoStart;
                        _view.Tracing = model.Tracing;
                    }

                    //Informational settings
                    _view.InterfaceStatus = "Disconnected";

                    // If no startup-path file exists, the view shows an empty path rather than
                    // keeping an earlier one.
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
                    // Same path lookup as above, for a presenter built without a service.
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
            catch (Exception ex)
            {
                // Initialize returns normally after a failure; the exception text only reaches the
                // trace output.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostPresenter", "Initialize - Exception", ex.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// Maps model property names to side effects. Tracing posts the flag to the board,
        /// InterfaceStatus updates the view, and MpsPath rewrites the startup-path file. Other
        /// names are ignored here, so AutoStart and the client/state values never reach the view
        /// through this handler.
        /// </summary>
        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                switch (e.PropertyName)
                {
                    case "Tracing":
                        // Only exactly "Y" turns tracing on; "y", "N", empty or null all post
                        // false.
                        if (_eventBoard != null) _eventBoard.PostEvent(this, new TraceOnEventArgs(_model.Tracing == "Y" ? true : false));
                        break;
                    case "InterfaceStatus":
                        _view.InterfaceStatus = _model.InterfaceStatus;
                        break;
                    case "MpsPath":
                        if (_startupPathHelper != null)
                        {
                            // The model raises on every assignment, so the file is rewritten even
                            // when the path is unchanged.
                            _startupPathHelper.CreateStartupPathFile(_model.MpsPath);
                        }
                        break;

                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostPresenter", "Model_PropertyChanged - Exception", ex.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// Returns false and writes nothing unless the view is dirty. Otherwise it copies AutoStart
        /// and Tracing from the view into the model, then saves.
        /// </summary>
        public bool Save()
        {
            if (_view.IsDirty == false)
            {
                return false;
            }
            _model.AutoStart = _view.AutoStart;
            // This assignment raises PropertyChanged, so every save also posts the saved trace
            // flag to the board.
            _model.Tracing = _view.Tracing;

            // The whole model is handed to the service, not only the two flags.
            _service.SaveRecord(_model);
            return true;
        }

        /// <summary>
        /// Wired directly to set the Tracing flag mirrored in the model when a control event requests a check change
        /// </summary>
        /// <param name="traceOn"></param>
        public void OnTracingChanged(string traceOn)
        {
            try
            {
                // The setter fires Model_PropertyChanged, which posts the flag to the board; only
                // "Y" counts as on.
                _model.Tracing = traceOn;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostPresenter", "OnTracingChanged - Exception", ex.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// Wired directly to set the AutoStart flag mirrored in the model when a control event requests a check change
        /// </summary>
        /// <param name="autoStartOn"></param>
        public void OnAutoStartChanged(string autoStartOn)
        {
            try
            {
                // Nothing reacts to AutoStart in Model_PropertyChanged, and Save overwrites it
                // with the view's value.
                _model.AutoStart = autoStartOn;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostPresenter", "OnAutoStartChanged - Exception", ex.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// Wired directly to set the InterfaceStatus value into the model when this information arrives -
        /// used as an information display for the user when monitoring the tool
        /// </summary>
        /// <param name="status"></param>
        public void OnInterfaceStatusChanged(string status)
        {
            try
            {
                // Model_PropertyChanged forwards this value to the view.
                _model.InterfaceStatus = status;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostPresenter", "OnInterfaceStatusChanged - Exception", ex.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// Wired directly to set the ClientType value into the model when this information arrives -
        /// used as an information display for the user when monitoring the tool
        /// </summary>
        /// <param name="type"></param>
        public void OnClientTypeChanged(string type)
        {
            try
            {
                // The client and state values are kept only in the model; Model_PropertyChanged
                // does not forward them to the view.
                _model.ClientType = type;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostPresenter", "OnClientTypeChanged - Exception", ex.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// Wired directly to set the ClientFormat value into the model when this information arrives -
        /// used as an information display for the user when monitoring the tool
        /// </summary>
        /// <param name="format"></param>
        public void OnClientFormatChanged(string format)
        {
            try
            {
                _model.ClientFormat = format;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostPresenter", "OnClientFormatChanged - Exception", ex.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// Wired directly to set the ClientVersion value into the model when this information arrives -
        /// used as an information display for the user when monitoring the tool
        /// </summary>
        /// <param name="version"></param>
        public void OnClientVersionChanged(string version)
        {
            try
            {
                _model.ClientVersion = version;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostPresenter", "OnClientVersionChanged - Exception", ex.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// Wired directly to set the StateProtocol value into the model when this information arrives -
        /// used as an information display for the user when monitoring the tool
        /// </summary>
        /// <param name="protocol"></param>
        public void OnStateProtocolChanged(string protocol)
        {
            try
            {
                _model.StateProtocol = protocol;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostPresenter", "OnStateProtocolChanged - Exception", ex.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// Wired directly to set the StateVersion value into the model when this information arrives -
        /// used as an information display for the user when monitoring the tool
        /// </summary>
        /// <param name="version"></param>
        public void OnStateVersionChanged(string version)
        {
            try
            {
                _model.StateVersion = version;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostPresenter", "OnStateVersionChanged - Exception", ex.ToString(), TraceLevel.Error));
            }
        }

        public void OnMpsPathChanged(string mpsPath)
        {
            try
            {
                // Model_PropertyChanged then writes this path to the startup-path file. A failure
                // there is traced by that handler, not by the catch below.
                _model.MpsPath = mpsPath;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostPresenter", "OnMpsPathChanged - Exception", ex.ToString(), TraceLevel.Error));
            }            
        }

        #endregion
    }
}
