/*
 * Service that persists the main window settings in an XmlConfig store as named string values.
 * Each Save method writes one model property under a fixed name and swallows any exception from
 * the store. Each Get method reads the name passed by the caller. The presenter passes the same
 * names the Save methods use, so a value written by SaveAutoStart is what GetAutoStart later
 * reads.
 */
using System;
using QuaveVik.Zalvero.TraceListener;
using QuaveVik.Zalvero.ConfigProfilerExt;
using QuaveVik.Zalvero.Fox.Host.Models;
using QuaveVik.Zalvero.Fox.Host.Services.Interfaces;

namespace QuaveVik.Zalvero.Fox.Host.Services
{
    /// <summary>
    /// Provides an instance of an services for the presenter.
    /// </summary>
    public class MainWindowService : IMainWindowService, IDisposable
    {
        private bool _isDisposed;
        /// <summary>
        /// The store every method reads from and writes to. All values pass through it as strings.
        /// </summary>
        private XmlConfig _xmlConfig;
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
                if (disposing && (_tracelistener != null))
                {
                    _tracelistener.Dispose();
                }
                _isDisposed = true; 
            }
        }


        /// <summary>
        /// Construct a MainWindow service and initialize. 
        /// </summary>
        public MainWindowService(XmlConfig xmlConfig, TextWriterTraceListenerWithTime tracelistener, bool traceOn)
        {
            _xmlConfig = xmlConfig;
            _tracelistener = tracelistener;
            _traceOn = traceOn;
        }

        public void SaveAutoStart(MainWindowModel mainWindowModel)
        {
            try 
            {
                // Convert.ToString on a bool produces "True" or "False", which Boolean.TryParse in
                // GetAutoStart reads back. An exception from the store is discarded, and the
                // caller gets no signal.
                _xmlConfig.SetXmlSetting("AutoStart", Convert.ToString(mainWindowModel.AutoStart));
            }
            catch
            {
            }
        }

        public bool GetAutoStart(string key)
        {
            bool value = false;

            // A missing value, or text that is not a boolean (such as "1" or "yes"), fails to
            // parse and yields false. Stored "True" or "true" yields true.
            if (Boolean.TryParse(_xmlConfig.GetXmlSetting(key), out value))
            {
                return value;
            }

            return false;
        }

        public void SaveRmsDataPath(MainWindowModel mainWindowModel)
        {
            try
            {
                _xmlConfig.SetXmlSetting("RmsDataPath", mainWindowModel.RmsDataPath);
            }
            catch
            {
            }
        }

        public string GetRmsDataPath(string key)
        {
            // Starting from string.Empty means a read that throws returns an empty path, because
            // the assignment inside the try never happens.
            string path = string.Empty;

            try
            {
                path = _xmlConfig.GetXmlSetting(key);
                return path;
            }
            catch
            {
            }

            return path;
        }

        public void SaveRmsExePath(MainWindowModel mainWindowModel)
        {
            try 
            {
                // The path string is written as is, with no check that the file exists.
                _xmlConfig.SetXmlSetting("RmsExePath", mainWindowModel.RmsExePath);
            }
            catch
            {
            }
        }

        public string GetRmsExePath(string key)
        {
            string path = string.Empty;

            try
            {
                // On success the stored text is returned unchanged. If GetXmlSetting throws, the
                // method falls through to return the initial empty string.
                path = _xmlConfig.GetXmlSetting(key);
                return path;
            }
            catch
            {
            }

            return path;
        }
    }
}
