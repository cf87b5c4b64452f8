/*
 * Presenter for the output connection settings: remote address and port, retry interval and
 * attempts, next exchange ID, the encryption flag, ClientORI, DST and a major/minor version.
 * Initialize asks the service for each setting by name and pushes it into the view. Most values
 * travel as text, because the service converts numeric settings to and from strings. Save copies
 * every view field into the model and then calls the matching service Save for each one. It
 * returns false without writing when the view is not dirty.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using QuaveVik.Zalvero.TraceListener;
using QuaveVik.Zalvero.Fox.Host.Models;
using QuaveVik.Zalvero.Fox.Host.Models.Interfaces;
using QuaveVik.Zalvero.Fox.Host.Services.Interfaces;
using QuaveVik.Zalvero.Fox.Host.Views.Interfaces;


namespace QuaveVik.Zalvero.Fox.Host.Presenters
{
    /// <summary>
    /// Provides an instance of a presenter for a OutputConfigView component.
    /// </summary>
    public class OutputConfigPresenter : IDisposable
    {
        /// <summary>
        /// Guards Dispose so the listener is disposed at most once.
        /// </summary>
        private bool _isDisposed;
        private IOutputConfigView _view;
        private OutputConfigModel _model;
        private IOutputConfigService _service;
        private TextWriterTraceListenerWithTime _tracelistener;
        /// <summary>
        /// Stored from Initialize together with the listener.
        /// </summary>
        private bool _traceOn;

        /// <summary>
        /// Default OutputConfigPresenter constructor
        /// </summary>
        /// <param name="view">OutputConfigView</param>
        /// <param name="model">OutputConfigModel</param>
        /// <param name="service">OutputConfigService</param>
        public OutputConfigPresenter(IOutputConfigView view, OutputConfigModel model, IOutputConfigService service)
        {
            _view = view;
            _model = model;
            _service = service;

            // Any model setter that raises PropertyChanged during Save is routed to
            // Model_PropertyChanged.
            _model.PropertyChanged += new PropertyChangedEventHandler(Model_PropertyChanged);
        }


        /// <summary>
        /// Dispose of resources.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }


        /// <summary>
        /// Closes the TextWriterTraceListener.
        /// </summary>
        /// <param name="disposing">A System.Boolean value that indicates whether managed objects should be disposed.</param>
        protected virtual void Dispose(bool disposing)
        {
            // Only the listener is released here. The view, model and service are left to their
            // owners.
            if (!_isDisposed)
            {
                if (disposing && (_tracelistener != null))
                {
                    _tracelistener.Dispose();
                }
                _isDisposed = true; 
            }
        }

        /// <summary>
        /// Initializes the view and the model
        /// </summary>
        public void Initialize(TextWriterTraceListenerWithTime tracelistener, bool traceOn)
        {
            _tracelistener = tracelistener;
            _traceOn = traceOn;

            // The service returns the port, retry interval, next exchange ID and version numbers
            // as strings, so the view edits them as text.
            _view.IPAddress = _service.GetIPAddress("RemoteIPAddress");
            _view.Port = _service.GetPort("RemotePort"); ;
            _view.RetryInterval = _service.GetRetryInterval("RetryInterval");
            _view.RetryAttempts = _service.GetRetryAttempts("RetryAttempts");
            _view.NextExchangeID = _service.GetNextExchangeID("NextExchangeID");
            _view.UseEncryption = _service.GetUseEncryption("UseEncryption");
            _view.ClientORI = _service.GetClientORI("ClientORI");
            _view.DST = _service.GetDST("DST");
            _view.MajorVersion = _service.GetMajorVersion("MajorVersion");
            _view.MinorVersion = _service.GetMinorVersion("MinorVersion");
        }

        /// <summary>
        /// Called when properties are changed.
        /// </summary>
        /// <param name="sender">The model</param>
        /// <param name="e">The event.</param>
        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "RemoteIPAddress":
                    break;
                case "RemotePort":
                    break;
                case "RetryInterval":
                    break;
                case "RetryAttempts":
                    break;
                case "NextExchangeID":
                    break;
                case "UseEncryption":
                    break;
                case "ClientORI":
                    break;
                case "DST":
                    break;
                case "MajorVersion":
                    break;
                case "MinorVersion":
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Save data to the hard drive
        /// </summary>
        public bool Save()
        {
            // An unedited view causes no model changes and no writes.
            if (!_view.IsDirty) return false;

            // All ten fields are copied before any service call, because the service Save methods
            // read from the model, not the view.
            _model.IPAddress = _view.IPAddress;
            _model.Port = _view.Port;
            _model.RetryInterval = _view.RetryInterval;
            _model.RetryAttempts = _view.RetryAttempts;
            _model.NextExchangeID = _view.NextExchangeID;
            _model.UseEncryption = _view.UseEncryption;
            _model.ClientORI = _view.ClientORI;
            _model.DST = _view.DST;
            _model.MajorVersion = _view.MajorVersion;
            _model.MinorVersion = _view.MinorVersion;

            // Numeric fields sent as text are parsed by the service. Text that is not a valid
            // integer leaves that stored setting unchanged, and Save still returns true.
            _service.SaveIPAddress(_model);
            _service.SavePort(_model); ;
            _service.SaveRetryInterval(_model);
            _service.SaveRetryAttempts(_model);
            _service.SaveNextExchangeID(_model);
            _service.SaveUseEncryption(_model);
            _service.SaveClientORI(_model);
            _service.SaveDST(_model);
            _service.SaveMajorVersion(_model);
            _service.SaveMinorVersion(_model);

            // True only means all ten Save calls were made. Individual values may have been
            // skipped by the service's parsing.
            return true;
        }

        public void OnIPAddressChanged()
        {
        }

        public void OnClientORIChanged()
        {
        }

        public void OnDSTChanged()
        {
        }

        public void OnPortChanged()
        {
        }

        public void OnRetryIntervalChanged()
        {
        }

        public void OnRetryAttemptsChanged()
        {
        }

        public void OnNextExchangeIDChanged()
        {
        }

        public void OnUseEncryptionChanged()
        {
        }

        public void OnMajorVersionChanged()
        {
        }

        public void OnMinorVersionChanged()
        {
        }
    }
}
