/*
 * Edits the interface-wide settings (intervals, login ID, data and program directories,
 * auto-start, debug and XSD validation). It loads them from a list of configuration elements into
 * a view and saves them back through a service. It also takes part in an event board: the
 * constructor registers the presenter as a subscriber, and a change to the model's Debug property
 * is published as a TraceOnEventArgs carrying the new value. When a TraceOnEventArgs arrives, the
 * presenter records its flag in _traceOn, and other event types are ignored. Save runs in order:
 * dirty check, copy view to model, validate, show and clear errors, then write.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Linq;
using QuaveVik.Zalvero.CadExchange.Host.Common;
using QuaveVik.Zalvero.CadExchange.Host.Managers;
using QuaveVik.Zalvero.CadExchange.Host.Models;
using QuaveVik.Zalvero.CadExchange.Host.Services.Interfaces;
using QuaveVik.Zalvero.CadExchange.Host.Views.Interfaces;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.CadExchange.Host.Presenters
{
    public class InterfaceSettingsPresenter : IEventBoardSubscriber
    {
        private EventBoard _eventBoard;
        /// <summary>
        /// Last trace state received from the event board; false until a TraceOnEventArgs is
        /// handled.
        /// </summary>
        private bool _traceOn;
        private IInterfaceSettingsView _view;
        private InterfaceSettingsModel _model;
        private IInterfaceSettingsService _service;

        public InterfaceSettingsPresenter(IInterfaceSettingsView view, InterfaceSettingsModel model, IInterfaceSettingsService service, EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);

            _view = view;
            _model = model;
            _service = service;

            _model.PropertyChanged += Model_PropertyChanged;
        }

        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            // The type test picks out trace events; any other EventArgs passes through untouched.
            // For a TraceOnEventArgs whose TraceOn is true, _traceOn becomes true.
            if (e is TraceOnEventArgs)
                OnTraceOn(sender, (TraceOnEventArgs)e);
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        /// <summary>
        /// Initialize the interface settings view.
        /// </summary>
        /// <param name="configFile"></param>
        public void Initialize(List<XElement> configFile)
        {
            // Every value is read by key from the whole list of elements, and the service decides
            // which element supplies each key. DefaultConfigFile is not loaded here; it reaches
            // the model only through OnDefaultConfigFileChanged.
            _view.PollingInterval = this._service.GetPollingInterval("PollingInterval", configFile);
            _view.DispatchDelayInterval = this._service.GetDispatchDelayInterval("DispatchDelayInterval", configFile);
            _view.InitializeInterval = this._service.GetInitializeInterval("InitializeInterval", configFile);
            _view.LoginID = this._service.GetLoginID("LoginID", configFile);
            _view.MpsDataDirectory = this._service.GetMpsDataDirectory("MpsDataDirectory", configFile);
            _view.DepFileDirectory = this._service.GetDepFileDirectory("DepFileDirectory", configFile);
            _view.ExeFileDirectory = this._service.GetExeFileDirectory("ExeFileDirectory", configFile);
            _view.AutoStart = this._service.GetAutoStart("AutoStart", configFile);
            _view.Debug = this._service.GetDebug("Debug", configFile);
            _view.XsdValidation = this._service.GetXsdValidation("XsdValidation", configFile);
        }

        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "PollingInterval":
                    break;
                case "InitializeInterval":
                    break;
                case "DispatchDelayInterval":
                    break;
                case "LoginID":
                    break;
                case "MpsDataDirectory":
                    break;
                case "DepFileDirectory":
                    break;
                case "ExeFileDirectory":
                    break;
                case "AutoStart":
                    break;
                case "Debug":
                    // Publishes the model's current Debug value to the board. Save's assignment of
                    // _model.Debug reaches this case whenever the model raises the Debug
                    // notification.
                    _eventBoard.PostEvent(this, new TraceOnEventArgs(_model.Debug));
                    break;
                case "XsdValidation":
                    break;
                case "DefaultConfigFile":
                    break;
            }
        }

        public ErrorMessageCollection ErrorMessages
        {
            get
            {
                return _model.ErrorMessages;
            }
        }

        public bool Save(ConfigurationManager configFile, List<XElement> interfaceSettings)
        {
            if (!_view.IsDirty)
                return false;

            _model.PollingInterval = _view.PollingInterval;
            _model.InitializeInterval = _view.InitializeInterval;
            _model.DispatchDelayInterval = _view.DispatchDelayInterval;
            _model.LoginID = _view.LoginID;
            _model.MpsDataDirectory = _view.MpsDataDirectory;
            _model.DepFileDirectory = _view.DepFileDirectory;
            _model.ExeFileDirectory = _view.ExeFileDirectory;
            _model.AutoStart = _view.AutoStart;
            _model.Debug = _view.Debug;
            _model.XsdValidation = _view.XsdValidation;

            if (!_model.Validate())
            {
                _view.ShowValidationErrors(this.ErrorMessages);
                // Clearing after display keeps these messages out of the next Save's validation.
                this.ErrorMessages.Clear();
                return false;
            }

            _service.SaveInterfaceSettings(_model, configFile, interfaceSettings);

            // A message added by the service while saving makes this false.
            return _model.ErrorMessages.Count == 0;
        }

        public void OnPollingIntervalChanged()
        {
            
        }

        public void OnInitializeIntervalChanged()
        {

        }

        public void OnLoginIDChanged()
        {

        }

        public void OnMpsDataDirectoryChanged()
        {

        }

        public void OnDepFileDirectoryChanged()
        {

        }

        public void OnExeFileDirectoryChanged()
        {

        }

        public void OnAutoStartChanged()
        {

        }

        public void OnDebugChanged()
        {
        }

        public void OnXsdValidationChanged()
        {
        }

        public void OnDefaultConfigFileChanged(string configFile)
        {
            // Writes straight into the model without touching the view, so the file name is
            // persisted only if a later Save gets past the dirty check.
            _model.DefaultConfigFile = configFile;
        }
    }
}
