/*
 * Service that maps the input configuration model onto a ConfigSettings object. Each Save method
 * copies one property from an InputConfigModel into the settings, and the matching Get method
 * returns that same settings property. The presenter calls the getters during Initialize and the
 * setters after copying view values into the model. The settings object and the trace listener are
 * supplied by the constructor.
 */
using System;
using QuaveVik.Zalvero.TraceListener;
using QuaveVik.Zalvero.Fox.Host.Models;
using QuaveVik.Zalvero.Fox.Host.Services.Interfaces;

namespace QuaveVik.Zalvero.Fox.Host.Services
{
    /// <summary>
    /// Provides an instance of an services for the presenter.
    /// </summary>
    public class InputConfigService : IInputConfigService, IDisposable
    {
        private bool _isDisposed;
        /// <summary>
        /// Every getter and setter reads or writes this object. Four properties are used:
        /// WatcherFolder, FileDropFolder, TraceLogFolder and TraceEnabled.
        /// </summary>
        private ConfigSettings _config;
        private TextWriterTraceListenerWithTime _tracelistener;
        private bool _traceOn;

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
            if (!_isDisposed)
            {
                // The listener is disposed only on an explicit Dispose call when one was supplied.
                // The flag turns repeated calls into no-ops.
                if (disposing && (_tracelistener != null))
                {
                    _tracelistener.Dispose();
                }
                _isDisposed = true; 
            }
        }


        /// <summary>
        /// Construct an InputConfig service and initialize. 
        /// </summary>
        public InputConfigService(ConfigSettings config, TextWriterTraceListenerWithTime tracelistener, bool traceOn)
        {
            _config = config;
            _tracelistener = tracelistener;
            _traceOn = traceOn;
        }

        public void SaveWatcherFolder(InputConfigModel inputConfigModel)
        {
            // The folder string is stored as given. A null or empty value from the model is passed
            // straight through.
            _config.WatcherFolder = inputConfigModel.WatcherFolder;
        }

        public string GetWatcherFolder(string key)
        {
            return _config.WatcherFolder;
        }

        public void SaveFileDropFolder(InputConfigModel inputConfigModel)
        {
            _config.FileDropFolder = inputConfigModel.FileDropFolder;
        }

        public string GetFileDropFolder(string key)
        {
            return _config.FileDropFolder;
        }

        public void SaveTraceLogFolder(InputConfigModel inputConfigModel)
        {
            _config.TraceLogFolder = inputConfigModel.TraceLogFolder;
        }

        public string GetTraceLogFolder(string key)
        {
            return _config.TraceLogFolder;
        }

        public void SaveTraceEnabled(InputConfigModel inputConfigModel)
        {
            // The flag is stored as a bool, so unlike the string settings elsewhere it needs no
            // conversion.
            _config.TraceEnabled = inputConfigModel.TraceEnabled;
        }

        public bool GetTraceEnabled(string key)
        {
            return _config.TraceEnabled;
        }
    }
}
