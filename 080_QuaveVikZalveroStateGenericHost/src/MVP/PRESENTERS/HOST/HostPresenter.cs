using System;
using System.ComponentModel;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.Mps.Interfaces.Host.Helpers;
using QuaveVik.Zalvero.State.Generic.Host.MVP.MODELS.HOST;
using QuaveVik.Zalvero.State.Generic.Host.MVP.SERVICES.HOST.INTERFACES;
using QuaveVik.Zalvero.State.Generic.Host.MVP.VIEWS.HOST.INTERFACES;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.State.Generic.Host.MVP.PRESENTERS.HOST
{
    public partial class HostPresenter : IEventBoardSubscriber
    {
        #region Variables

        /// <summary>
        /// The Event Board object that will be used to Post Events and Subscribe for Events.
        /// </summary>
        private EventBoard _eventBoard;

        /// <summary>
        /// The TraceListener is on (true) or off (false).
        /// </summary>
        private bool _traceOn;

        /// <summary>
        /// The Host Appliaction View interface.
        /// </summary>
        private IHostView _view;

        /// <summary>
        /// The Host Appliaction Model object.
        /// </summary>
        private HostModel _model;

        /// <summary>
        /// The Host Application Service object.
        /// </summary>
        private IHostService _service;

        /// <summary>
        /// The Startup Path Helper object.
        /// </summary>
        private StartupPathHelper _startupPathHelper;

        #endregion

        #region Methods

        /// <summary>
        /// Constructor. Used in base implementaion of ZALVERO State Interface with 
        /// data storage in SQL Server.
        /// </summary>
        /// <param name="view">The Host Appliaction View interface.</param>
        /// <param name="model">The Host Appliaction Model object.</param>
        /// <param name="service">The Host Appliaction Service object.</param>
        /// <param name="utils">The General Utilities object.</param>
        /// <param name="eventBoard">The Event Board object.</param>
        public HostPresenter(IHostView view, HostModel model, IHostService service, Utils utils, EventBoard eventBoard)
        {
            // The presenter registers itself here so that TraceOnEventArgs posted on the board
            // reach EventBoard_EventPosted. This is the only constructor that sets a service, so
            // only this form loads and saves the setup record.
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);

            _utils = utils;

            _startupPathHelper = new StartupPathHelper();

            _view = view;

            _model = model;

            _service = service;

            // The handler is attached last, after the view and the path helper are set, because
            // Model_PropertyChanged writes to both as soon as any model property is assigned.
            _model.PropertyChanged += Model_PropertyChanged;
        }

        /// <summary>
        /// Constructor. Used in implementation of ZALVERO State Interface without a database (for example, 
        /// for testing only a real-time protocol implemenation).
        /// </summary>
        /// <param name="view">The Host Appliaction View interface.</param>
        /// <param name="model">The Host Appliaction Model object.</param>
        public HostPresenter(IHostView view, HostModel model)
        {
            // With no service, Initialize only restores the MPS path, and Save updates the model
            // without writing a record.
            _startupPathHelper = new StartupPathHelper();

            _view = view;

            _model = model;

            _model.PropertyChanged += Model_PropertyChanged;
        }

        /// <summary>
        /// Handles Events that occur in the EventBoard.
        /// </summary>
        /// <param name="sender">The sending object.</param>
        /// <param name="e">The Event Arguments.</param>
        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            // TraceOnEventArgs is the only event type handled. Every other event posted on the
            // board is ignored.
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
                return;
            }
        }

        /// <summary>
        /// TraceOn event.
        /// </summary>
        /// <param name="sender">The sending object.</param>
        /// <param name="e">The Event Arguments.</param>
        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        /// <summary>
        /// Initializes the View when the Application start up. 
        /// </summary>
        public void Initialize()
        {
            // A failure while loading is posted as an Error trace and is not rethrown. View fields
            // already set before the failure keep their values.
            try
            {
                if (_service != null)
                {
                    HostModel model = null;

                    // The setup options are read from the record keyed "STSETUP". A null result
                    // means there is no saved setup.
                    model = _service.LoadRecord("STSETUP");

                    // If no record is found, the option fields keep whatever the view already
                    // holds. Only the status and the path are set below.
                    if (model != null)
                    {
                        _view.AutoStart = model.AutoStart;
                        _view.ClientFormat = model.ClientFormat;
                        _view.State = model.State;
                        _view.ClientType = model.ClientType;
                        _view.ClientVersion = model.ClientVersion;
                        _view.StateProtocol = model.StateProtocol;
                        _view.StateVersion = model.StateVersion;
                    }

                    // The status always starts as "Stopped" on Initialize. Save does not copy
                    // InterfaceStatus, so it is never restored from the record.
                    _view.InterfaceStatus = "Stopped";

                    //Only show the MpsPath if the startup path file is found, otherwise leave the textbox empty.
                    if (_startupPathHelper != null)
                    {
                        // If the startup path file is absent, the textbox is cleared rather than
                        // left with an earlier value.
                        if (_startupPathHelper.StartUpPathFileExists())
                            _view.MpsPath = _startupPathHelper.MpsPath;
                        else
                            _view.MpsPath = string.Empty;
                    }
                }
                else
                {
                    // Without a service, only the MPS path is restored. The option fields are left
                    // as the view set them.
                    if (_startupPathHelper != null)
                    {
                        if (_startupPathHelper.StartUpPathFileExists())
                            _view.MpsPath = _startupPathHelper.MpsPath;
                        else
                            _view.MpsPath = string.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from the service or the path helper are reported at Error level through
                // the board.
                if (_eventBoard != null)
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostPresenter", "Initialize - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        /// <summary>
        /// Detects changes to the Model object.
        /// </summary>
        /// <param name="sender">The sending object.</param>
        /// <param name="e">The Event Arguments.</param>
        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                // Only InterfaceStatus and MpsPath have side effects. AutoStart and every other
                // property name fall through and do nothing.
                switch (e.PropertyName)
                {
                    case "InterfaceStatus":
                        // Status flows from the model to the view, so OnInterfaceStatusChanged is
                        // what updates the display.
                        _view.InterfaceStatus = _model.InterfaceStatus;
                        break;
                    case "MpsPath":
                        if (_startupPathHelper != null)
                        {
                            // The file is rewritten on every MpsPath assignment, including the one
                            // made by Save, even when the path is unchanged.
                            _startupPathHelper.CreateStartupPathFile(_model.MpsPath);
                        }
                        break;
                    case "AutoStart":
                        break;
                }
            }
            catch (Exception ex)
            {
                if (_eventBoard != null)
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostPresenter", "Model_PropertyChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        /// <summary>
        /// Makes the UI local variables persistent.
        /// </summary>
        /// <returns>True on Success, false on failure.</returns>
        public bool Save()
        {
            // When the view has no edits, this returns false and touches neither the model, the
            // path file nor the record.
            if (_view.IsDirty == false)
                return false;

            // MpsPath is copied first. Its change handler rewrites the startup path file before
            // SaveRecord runs.
            _model.MpsPath = _view.MpsPath;
            _model.AutoStart = _view.AutoStart;
            _model.ClientFormat = _view.ClientFormat;
            _model.State = _view.State;
            _model.ClientType = _view.ClientType;
            _model.ClientVersion = _view.ClientVersion;
            _model.StateProtocol = _view.StateProtocol;
            _model.StateVersion = _view.StateVersion;

            // With no service, the model is still updated and true is returned, but nothing is
            // stored.
            if (_service != null)
            {
                _service.SaveRecord(_model);
            }

            // True means the model was updated from the view. It does not mean a record was
            // written.
            return true;
        }

        /// <summary>
        /// Makes the local variable AutoStart persistent.
        /// </summary>
        /// <param name="autoStartOn">String of either "True" or "False"</param>
        public void OnAutoStartChanged(string autoStartOn)
        {
            try
            {
                // AutoStart is stored as a string. The presenter receives the resulting change
                // notice but takes no action on it.
                _model.AutoStart = autoStartOn;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostPresenter", "OnAutoStartChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        /// <summary>
        /// Makes the local variable InterfaceStatus persistent.
        /// </summary>
        /// <param name="status">The Interface Status.</param>
        public void OnInterfaceStatusChanged(string status)
        {
            try
            {
                // The model raises InterfaceStatus, and Model_PropertyChanged then copies the
                // value to the view.
                _model.InterfaceStatus = status;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostPresenter", "OnInterfaceStatusChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        /// <summary>
        /// Makes the local variable State persistent.
        /// </summary>
        /// <param name="state">The state identification (abbreviations).</param>
        public void OnStateChanged(string state)
        {
            try
            {
                // Only the model is updated here. Save later overwrites this value from the view
                // before the record is stored.
                _model.State = state;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostPresenter", "OnStateChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        /// <summary>
        /// Makes the local variable Client Type persistent.
        /// </summary>
        /// <param name="type">The clinet type (i.e. CAD, RMS).</param>
        public void OnClientTypeChanged(string type)
        {
            try
            {
                // As with State, Save replaces this value from the view.
                _model.ClientType = type;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostPresenter", "OnClientTypeChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        /// <summary>
        /// Makes the local variable Client Format persistent.
        /// </summary>
        /// <param name="format">The Client Format to be used (i.e. iSeries, QuaveVik, Telestar).</param>
        public void OnClientFormatChanged(string format)
        {
            try
            {
                _model.ClientFormat = format;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostPresenter", "OnClientFormatChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        /// <summary>
        /// Makes the local variable Client Version persistent.
        /// </summary>
        /// <param name="version">The Client Version.</param>
        public void OnClientVersionChanged(string version)
        {
            try
            {
                _model.ClientVersion = version;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostPresenter", "OnClientVersionChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        /// <summary>
        /// Makes the local variable State Protocol persistent.
        /// </summary>
        /// <param name="protocol">The clinet type (i.e. NMEA, TRIF).</param>
        public void OnStateProtocolChanged(string protocol)
        {
            try
            {
                _model.StateProtocol = protocol;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostPresenter", "OnStateProtocolChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        /// <summary>
        /// Makes the local variable State Version persistent.
        /// </summary>
        /// <param name="version">The clinet version.</param>
        public void OnStateVersionChanged(string version)
        {
            try
            {
                _model.StateVersion = version;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostPresenter", "OnStateVersionChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        /// <summary>
        /// Makes the local variable MPS Path persistent.
        /// </summary>
        /// <param name="mpsPath">The directory where the MasterPoint database is located.</param>
        public void OnMpsPathChanged(string mpsPath)
        {
            try
            {
                // Going through the model rewrites the startup path file at once, not when Save is
                // called.
                _model.MpsPath = mpsPath;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostPresenter", "OnMpsPathChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        #endregion
    }
}
