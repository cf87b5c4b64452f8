/*
 * Service that maps the output configuration model onto a ConfigSettings object. The model carries
 * most values as strings. Save methods for the integer settings (port, retry interval, next
 * exchange ID and the two version numbers) store a value only when its text parses as an Int32.
 * The matching getters turn those integers back into strings. DST falls back to a fixed name when
 * empty. The other settings are copied across unchanged in both directions.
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
    public class OutputConfigService : IOutputConfigService, IDisposable
    {
        private bool _isDisposed;
        /// <summary>
        /// Target of every Save method and source of every Get method. Its integer properties are
        /// the reason for the parse and ToString steps below.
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
                // Runs once. Later calls find _isDisposed set and do nothing.
                if (disposing && (_tracelistener != null))
                {
                    _tracelistener.Dispose();
                }
                _isDisposed = true; 
            }
        }


        /// <summary>
        /// Construct an OutputConfig service and initialize. 
        /// </summary>
        public OutputConfigService(ConfigSettings config, TextWriterTraceListenerWithTime tracelistener, bool traceOn)
        {
            _config = config;
            _tracelistener = tracelistener;
            _traceOn = traceOn;
        }

        public void SaveIPAddress(OutputConfigModel outputConfigModel)
        {
            // The model's IPAddress maps to the RemoteIPAddress setting. The text is stored
            // without validation.
            _config.RemoteIPAddress = outputConfigModel.IPAddress;
        }

        public void SaveClientORI(OutputConfigModel outputConfigModel)
        {
            _config.ClientORI = outputConfigModel.ClientORI;
        }

        public void SaveDST(OutputConfigModel outputConfigModel)
        {
            _config.DST = outputConfigModel.DST;
        }

        public void SavePort(OutputConfigModel outputConfigModel)
        {
            int result;

            // Only Int32 text is stored. For example, "8080" sets RemotePort to 8080, while "80a",
            // an empty string or "3000000000" leaves the previous port in place. Because TryParse
            // has already succeeded, the Convert.ToInt32 call on the same text does not throw.
            if (Int32.TryParse(outputConfigModel.Port, out result))
            {
                _config.RemotePort = Convert.ToInt32(outputConfigModel.Port);
            }
        }

        public void SaveRetryInterval(OutputConfigModel outputConfigModel)
        {
            int result;

            // Same guard as SavePort. Text that is not an integer leaves the previous interval in
            // place.
            if (Int32.TryParse(outputConfigModel.RetryInterval, out result))
            {
                _config.RetryInterval = Convert.ToInt32(outputConfigModel.RetryInterval);
            }
        }

        public void SaveRetryAttempts(OutputConfigModel outputConfigModel)
        {
            // RetryAttempts is passed through as text, unlike RetryInterval, so no parsing takes
            // place.
            _config.RetryAttempts = outputConfigModel.RetryAttempts;
        }

        public void SaveNextExchangeID(OutputConfigModel outputConfigModel)
        {
            int result;

            // Same guard as SavePort. For example, "42" is stored as 42, and "next" changes
            // nothing.
            if (Int32.TryParse(outputConfigModel.NextExchangeID, out result))
            {
                _config.NextExchangeID = Convert.ToInt32(outputConfigModel.NextExchangeID);
            }
        }

        public void SaveUseEncryption(OutputConfigModel outputConfigModel)
        {
            _config.UseEncryption = outputConfigModel.UseEncryption;
        }

        public void SaveMajorVersion(OutputConfigModel outputConfigModel)
        {
            int result;

            // Same integer guard. MajorVersion keeps its previous value when the text does not
            // parse.
            if (Int32.TryParse(outputConfigModel.MajorVersion, out result))
            {
                _config.MajorVersion = Convert.ToInt32(outputConfigModel.MajorVersion);
            }
        }

        public void SaveMinorVersion(OutputConfigModel outputConfigModel)
        {
            int result;

            // Same integer guard as MajorVersion.
            if (Int32.TryParse(outputConfigModel.MinorVersion, out result))
            {
                _config.MinorVersion = Convert.ToInt32(outputConfigModel.MinorVersion);
            }
        }

        public string GetIPAddress(string key)
        {
            return _config.RemoteIPAddress;
        }

        public string GetPort(string key)
        {
            // Formats the integer back to text. For example, 8080 becomes "8080", which SavePort
            // can parse again.
            return _config.RemotePort.ToString();
        }

        public string GetClientORI(string key)
        {
            return _config.ClientORI;
        }

        public string GetDST(string key)
        {
            // Only an empty string triggers the default. A null DST is not equal to "" and is
            // returned as null.
            if (_config.DST != "")
            {
                return _config.DST;
            }
            else
            {
                // Fallback DST name used when the stored value is empty.
                return "RMSCOMPINT";
            }
        }

        public string GetRetryInterval(string key)
        {
            return _config.RetryInterval.ToString();
        }

        public string GetRetryAttempts(string key)
        {
            // Returned as stored, since this setting is held as text.
            return _config.RetryAttempts;
        }

        public string GetNextExchangeID(string key)
        {
            // Returned as text for the view. SaveNextExchangeID parses it back to an int.
            return _config.NextExchangeID.ToString();
        }

        public bool GetUseEncryption(string key)
        {
            return _config.UseEncryption;
        }

        public string GetMajorVersion(string key)
        {
            // Both version numbers are stored as ints and exposed as strings, mirroring the
            // TryParse guard in their Save methods.
            return _config.MajorVersion.ToString();
        }

        public string GetMinorVersion(string key)
        {
            return _config.MinorVersion.ToString();
        }
    }
}
