using Common.Objects;
using System;
using System.Windows.Forms;
using QuaveVik.Zalvero.Common.Objects.Traces;
using QuaveVik.Zalvero.Mps.Interfaces.Business.Interface.Definition;
using QuaveVik.Zalvero.Mps.Interfaces.Host.Helpers;
using QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Models.Host;
using QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Services.Host.Interfaces;
using QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Views.Host.Interfaces;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Presenters.Host
{
    /// <summary>
    /// This interface implements the logic that links the IHostView (the IView)
    /// with the HostModel (IModel). The interaction between IHostView and HostModel
    /// is originated by the user (IHostView).
    /// The IHostService also occupies a role in this MVP, providing basic CURD operations
    /// for the ZALVERO thru the adapter.
    /// Basically this presenter:
    ///   1] Receives a IHostView object which, in response to user actions raises events that Presenter
    ///   executes.
    ///   2] Listens to changes in HostModel object and, is also able to alter properties
    ///   of that Model.
    ///   3) Manages the integration between IHostService and IHostView providing
    ///   it with data therefore generating dynamic behavior.
    /// </summary>
    public class HostPresenter : IEventBoardSubscriber
    {
        #region declarations

        private EventBoard _eventBoard;
        private bool _traceOn;
        private IHostView _view;
        private HostModel _model;
        private IHostService _service;
        private Utils _utils;
        /// <summary>
        /// Supplies the key used to load the host setup record. Only the full constructor sets it.
        /// </summary>
        private IInterfaceDefinition _interfaceDefinition;
        /// <summary>
        /// Created in both constructors. Initialize reads the startup path file through it, and
        /// every MpsPath change on the model rewrites that file.
        /// </summary>
        private StartupPathHelper _startupPathHelper;

        #endregion

        #region constructors
        /// <summary>
        /// This presenter constructor instantiates all the private variables, be them
        /// interfaces or data structures.
        /// </summary>
        /// <param name="view">WinForm interface object defining user interaction and GUI integrity.</param>
        /// <param name="model">ZALVERO object defining ZALVERO data structures.</param>
        /// <param name="service">An ZALVERO business class object.</param>
        public HostPresenter(IHostView view, HostModel model, IHostService service, Utils utils, EventBoard eventBoard, IInterfaceDefinition interfaceDefinition)
        {
            _eventBoard = eventBoard;
            // From here on every board post reaches EventBoard_EventPosted.
            _eventBoard.AddSubscriber(this);
            _interfaceDefinition = interfaceDefinition;
            _utils = utils;
            _startupPathHelper = new StartupPathHelper();
            _view = view;
            _model = model;
            _service = service;
            // Tracing and MpsPath changes on the model have effects outside the view, so this
            // subscription must stay in place for them to happen.
            _model.PropertyChanged += Model_PropertyChanged;
        }

        /// <summary>
        /// This presenter constructor instantiates view and Model.
        /// </summary>
        /// <param name="view">WinForm interface object defining user interaction and GUI integrity.</param>
        /// <param name="model">ZALVERO object defining ZALVERO data structures.</param>
        public HostPresenter(IHostView view, HostModel model)
        {
            // This constructor leaves the event board, service and interface definition unset, so
            // Initialize takes the branch for a null service and only fills in the path.
            _startupPathHelper = new StartupPathHelper();
            _view = view;
            _model = model;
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
                // Only TraceOnEventArgs is handled, which can include the ones this presenter
                // posts when the model's Tracing changes.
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
        /// This
        /// method loads data from Database and maps that data to the IHostView object through its properties,
        /// along with the startup path. Later on when, user uses the IView and makes
        /// valid changes, they are acknowledged by Model_PropertyChanged.
        /// </summary>
        public void Initialize()
        {
            try
            {
                // if host is not Design mode
                if (_service != null)
                {
                    HostModel setupModel = null;
                    // The record key comes from the interface definition. A null return keeps the
                    // view's current AutoStart and Tracing values.
                    setupModel = _service.LoadRecord(_interfaceDefinition.HostSetupSettingConstant);
                    if (setupModel != null)
                    {
                        // Only the view is updated here. The model keeps its own values until Save
                        // copies them back from the view.
                        _view.AutoStart = setupModel.AutoStart;
                        _view.Tracing = setupModel.Tracing;
                    }
                    // Shown as Disconnected on every load that has a service, whether or not the
                    // record was found.
                    _view.InterfaceStatus = "Disconnected";

                    if (_startupPathHelper != null)
                    {
                        // When the startup path file is absent, the path box is cleared rather
                        // than left as it was.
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
                else  // host is Design mode
                {
                    // Same path handling as above, so the path is shown even when no service is
                    // attached.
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
                _eventBoard?.PostEvent(this, new TraceWriteEventArgs(nameof(HostPresenter), "Initialize - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        /// <summary>
        /// Method listens to Model_PropertyChanged and calls back the view to update view as change occurred on
        /// Model.
        /// </summary>
        /// <param name="sender">object raising event</param>
        /// <param name="e">Property Changed Arguments event</param>
        private void Model_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            try
            {
                switch (e.PropertyName)
                {
                    case "Tracing":
                        // Only the exact string "Y" turns tracing on. "y", "N", an empty string or
                        // null all post false. Every assignment posts, even when the value is
                        // unchanged.
                        _eventBoard?.PostEvent(this, new TraceOnEventArgs(_model.Tracing == "Y" ? true : false));
                        break;
                    case "InterfaceStatus":
                        _view.InterfaceStatus = _model.InterfaceStatus;
                        break;
                    case "MpsPath":
                        if (_startupPathHelper != null)
                        {
                            // Runs on every MpsPath assignment, independent of Save, so each
                            // change made through OnMpsPathChanged rewrites the file at once.
                            _startupPathHelper.CreateStartupPathFile(_model.MpsPath);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // The model already holds the new value when this runs, so a failed file write is
                // traced while the model keeps the new path.
                _eventBoard?.PostEvent(this, new TraceWriteEventArgs(nameof(HostPresenter), "Model_PropertyChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        /// <summary>
        /// This method handles the save method for the entire form.
        /// Any pertintent data is pulled from the WinForm objects into the Model (ZALVERO) object.
        /// The call to the service Save method occurs after the moddel is dehydrated with data
        /// from the WinForm objects.
        /// </summary>
        /// <returns></returns>
        public bool Save()
        {
            // A clean view, or one with no service to save through, skips the service call and returns false.
            if (_view.IsDirty == false || _service == null)
            {
                return false;
            }
            // AutoStart is copied first, then Tracing. The Tracing assignment raises
            // PropertyChanged and posts a TraceOn event before the record is saved.
            _model.AutoStart = _view.AutoStart;
            _model.Tracing = _view.Tracing;

            // This call has no try/catch, so a failing save throws to the caller instead of being
            // traced.
            _service.SaveRecord(_model);
            return true;
        }

        #endregion

        #region events

        /// <summary>
        /// This event handles changes to the Model Tracing when the user changes
        /// its value from the WinForms combobox
        /// </summary>
        /// <param name="traceOn">string value from the WinForm cmb box Tracing</param>
        public void OnTracingChanged(string traceOn)
        {
            try
            {
                // Posts a TraceOn event through Model_PropertyChanged immediately, before any
                // Save.
                _model.Tracing = traceOn;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(HostPresenter), "OnTracingChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        /// <summary>
        /// This event handles changes to the Model AutoStart when the user changes
        /// its value from the WinForms combobox
        /// </summary>
        /// <param name="autoStartOn">string value from the WinForm cmb box AutoStart</param>
        public void OnAutoStartChanged(string autoStartOn)
        {
            try
            {
                // AutoStart has no case in Model_PropertyChanged. Save overwrites this value with
                // the view's AutoStart before writing the record.
                _model.AutoStart = autoStartOn;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(HostPresenter), "OnAutoStartChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        /// <summary>
        /// This event handles changes to the Model InterfaceStatus when calling EventBoardChanged
        /// </summary>
        /// <param name="status">string value from the WinForm cmb box InterfaceStatus</param>
        public void OnInterfaceStatusChanged(string status)
        {
            try
            {
                _model.InterfaceStatus = status;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(HostPresenter), "OnInterfaceStatusChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        /// <summary>
        /// This event handles changes to the Model ClientType when the user changes
        /// its value from the WinForms combobox
        /// </summary>
        /// <param name="type">string value from the WinForm cmb box ClientType</param>
        public void OnClientTypeChanged(string type)
        {
            try
            {
                // ClientType, ClientFormat, ClientVersion, StateProtocol and StateVersion have no
                // case in Model_PropertyChanged. They travel only inside the model passed to
                // SaveRecord.
                _model.ClientType = type;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(HostPresenter), "OnClientTypeChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        /// <summary>
        /// This event handles changes to the Model ClientFormat when the user changes
        /// its value from the WinForms combobox
        /// </summary>
        /// <param name="format">string value from the WinForm cmb box ClientFormat</param>
        public void OnClientFormatChanged(string format)
        {
            try
            {
                _model.ClientFormat = format;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(HostPresenter), "OnClientFormatChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        /// <summary>
        /// This event handles changes to the Model ClientVersion when the user changes
        /// its value from the WinForms combobox
        /// </summary>
        /// <param name="version">string value from the WinForm cmb box ClientVersion</param>
        public void OnClientVersionChanged(string version)
        {
            try
            {
                _model.ClientVersion = version;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(HostPresenter), "OnClientVersionChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        /// <summary>
        /// This event handles changes to the Model StateProtocol when the user changes
        /// its value from the WinForms combobox
        /// </summary>
        /// <param name="protocol">string value from the WinForm cmb box StateProtocol</param>
        public void OnStateProtocolChanged(string protocol)
        {
            try
            {
                _model.StateProtocol = protocol;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(HostPresenter), "OnStateProtocolChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        /// <summary>
        /// This event handles changes to the Model StateVersion when the user changes
        /// its value from the WinForms combobox
        /// </summary>
        /// <param name="version">string value from the WinForm cmb box StateVersion</param>
        public void OnStateVersionChanged(string version)
        {
            try
            {
                _model.StateVersion = version;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(HostPresenter), "OnStateVersionChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        /// <summary>
        /// This event handles changes to the Model MpsPath when the user changes
        /// its value from the WinForms combobox
        /// </summary>
        /// <param name="mpsPath">string value from the WinForm cmb box MpsPath</param>
        public void OnMpsPathChanged(string mpsPath)
        {
            try
            {
                // Leads to an immediate rewrite of the startup path file through
                // Model_PropertyChanged.
                _model.MpsPath = mpsPath;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(HostPresenter), "OnMpsPathChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }
        #endregion
    }
}
