/*
 * Holds the FoxTalk connection and identity settings, all as strings, for a configuration screen.
 * The constructor copies entries 15, 1 and 2 of the disk path array into the three directory
 * properties, and those setters raise no notification. Every other setter stores its value and
 * raises PropertyChanged with the property's own name. ConfigureFoxTalkPresenter subscribes to
 * that event and copies view values in here before each service save call reads them back, so this
 * model is the hand-off between screen and storage.
 */
using System.ComponentModel;
using System.Diagnostics;

using QuaveVik.Zalvero.State.Interfaces.MVP.Models.Interfaces;
using QuaveVik.Zalvero.TraceListener;

namespace QuaveVik.Zalvero.State.Interfaces.MVP.Models
{
    internal class ConfigureFoxTalkModel : IConfigureFoxTalkModel,INotifyPropertyChanged
    {
        /// <summary>
        /// The constructor reads indexes 1, 2 and 15, so this array must hold at least 16 entries.
        /// </summary>
        string[] _disk;
        private TextWriterTraceListenerWithTime _tracelistener;
        private bool _traceOn;
        private string _CmnDataDirectory;
        private string _ExeDataDirectory;
        private string _ExeDirectory;
        private string _RemoteIPAddress;
        private string _RemotePort;
        private string _ReconnectInterval;
        /// <summary>
        /// Ports, intervals and versions are also kept as raw strings; nothing in this class parses
        /// or validates them.
        /// </summary>
        private string _NextCorrelationID;
        private string _AgencyORI;
        private string _FoxTalkDAC;
        private string _OwnerLookup;
        private string _UseEncryption;
        private string _FoxTalkMajorVersion;
        private string _FoxTalkMinorVersion;
        private string _AutoRequestImage;

        /// <summary>
        /// Throws IndexOutOfRangeException if disk has fewer than 16 entries. The setting fields
        /// stay null until the presenter's Save assigns them.
        /// </summary>
        public ConfigureFoxTalkModel(string[] disk, TextWriterTraceListenerWithTime tracelistener, bool traceOn)
        {
            this._disk = disk;
            this._tracelistener = tracelistener;
            this._traceOn = traceOn;
            this._CmnDataDirectory = this._disk[15];
            this._ExeDataDirectory = this._disk[1];
            this._ExeDirectory = this._disk[2];
        }
        
        #region IConfigureFoxTalkModel Members

        /// <summary>
        /// The directory setters raise no PropertyChanged, so subscribers never learn when a
        /// directory changes.
        /// </summary>
        public string CmnDataDirectory
        {
            get
            {
                return _CmnDataDirectory;
            }
            set
            {
                _CmnDataDirectory = value;
            }
        }

        public string ExeDataDirectory
        {
            get
            {
                return _ExeDataDirectory;
            }
            set
            {
                _ExeDataDirectory = value;
            }
        }

        public string ExeDirectory
        {
            get
            {
                return _ExeDirectory;
            }
            set
            {
                _ExeDirectory = value;
            }
        }

        public string RemoteIPAddress
        {
            get
            {
                return _RemoteIPAddress;
            }
            set
            {
                _RemoteIPAddress = value;
                // The event fires on every assignment, even when the value is unchanged, so one
                // presenter Save raises eleven events.
                OnPropertyChanged("RemoteIPAddress");
            }
        }

        public string RemotePort
        {
            get
            {
                return _RemotePort;
            }
            set
            {
                _RemotePort = value;
                OnPropertyChanged("RemotePort");
            }
        }

        public string ReconnectInterval
        {
            get
            {
                return _ReconnectInterval;
            }
            set
            {
                _ReconnectInterval = value;
                OnPropertyChanged("ReconnectInterval");
            }
        }

        public string NextCorrelationID
        {
            get
            {
                return _NextCorrelationID;
            }
            set
            {
                _NextCorrelationID = value;
                OnPropertyChanged("NextCorrelationID");
            }
        }

        public string AgencyORI
        {
            get
            {
                return _AgencyORI;
            }
            set
            {
                _AgencyORI = value;
                // The presenter fills the view's ORI field from the setting key "DeviceID", not
                // "AgencyORI".
                OnPropertyChanged("AgencyORI");
            }
        }

        public string FoxTalkDAC
        {
            get
            {
                return _FoxTalkDAC;
            }
            set
            {
                _FoxTalkDAC = value;
                // The presenter fills the view's DAC field from the setting key "TDAC".
                OnPropertyChanged("FoxTalkDAC");
            }
        }

        public string OwnerLookup
        {
            get
            {
                return _OwnerLookup;
            }
            set
            {
                _OwnerLookup = value;
                OnPropertyChanged("OwnerLookup");
            }
        }

        public string UseEncryption
        {
            get
            {
                return _UseEncryption;
            }
            set
            {
                _UseEncryption = value;
                OnPropertyChanged("UseEncryption");
            }
        }

        public string FoxTalkMajorVersion
        {
            get
            {
                return _FoxTalkMajorVersion;
            }
            set
            {
                _FoxTalkMajorVersion = value;
                // The presenter reads this value under the setting key "MajorVersion", and the
                // minor version under "MinorVersion".
                OnPropertyChanged("FoxTalkMajorVersion");
            }
        }

        public string FoxTalkMinorVersion
        {
            get
            {
                return _FoxTalkMinorVersion;
            }
            set
            {
                _FoxTalkMinorVersion = value;
                OnPropertyChanged("FoxTalkMinorVersion");
            }
        }

        public string AutoRequestImage
        {
            get
            {
                return _AutoRequestImage;
            }
            set
            {
                _AutoRequestImage = value;
                OnPropertyChanged("AutoRequestImage");
            }
        }

        #endregion

        #region Implement PropertyChanged Event for Data Binding
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// The null check lets setters run when nothing has subscribed. The name passed must match
        /// the property name exactly, because the presenter switches on that string.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        /// <summary>
        /// Puts class, method and message into one labelled line and passes the category through to
        /// Trace.WriteLine.
        /// </summary>
        private void WriteTrace(string className, string methodName, string traceMessage, string category)
        {
            if (_tracelistener != null)
            {
                System.Diagnostics.Trace.WriteLine(string.Format("{0}-{1} : {2}-{3} : {4}-{5}",
                                                                 "ClassName", className,
                                                                 "MethodName", methodName,
                                                                 "TraceMessage", traceMessage),
                                                                 category);
            }
        }
    }
}
