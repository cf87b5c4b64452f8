using System.ComponentModel;
using QuaveVik.Zalvero.State.Generic.Host.MVP.MODELS.HOST.INTERFACES;

namespace QuaveVik.Zalvero.State.Generic.Host.MVP.MODELS.HOST
{
    /// <summary>
    /// Every value is a string, including AutoStart ("True" or "False"). Setters raise a change
    /// even for an equal value.
    /// </summary>
    public class HostModel : IHostModel
    {
        #region INotifyPropertyChanged Members

        /// <summary>
        /// Event handler for Model Property changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called when Model propery changes. Raises PropertyChanged event.
        /// </summary>
        /// <param name="propertyName">The name of the property that changed.</param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // With no subscribers, a setter only stores the value.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region IHostModel Members

        /// <summary>
        /// The state identification.
        /// </summary>
        private string state;

        /// <summary>
        /// The automatic startup flag.
        /// </summary>
        private string autoStart;

        /// <summary>
        /// The interfac status.
        /// </summary>
        private string interfaceStatus;

        /// <summary>
        /// The client type (i.e. CAD, RMS).
        /// </summary>
        private string clientType;

        /// <summary>
        /// The client format (i.e. iSeries, QuaveVik, Telestar).
        /// </summary>
        private string clientFormat;

        /// <summary>
        /// The client Version.
        /// </summary>
        private string clientVersion;

        /// <summary>
        /// The State Protocol (i.e. NMEA, TRIF).
        /// </summary>
        private string stateProtocol;

        /// <summary>
        /// The State Version (i.e. 01.34.org).
        /// </summary>
        private string stateVersion;

        /// <summary>
        /// The MPS Path.
        /// </summary>
        private string mpsPath;  //Only used with the MasterPoint Extended Console.

        /// <summary>
        /// The state identification.
        /// </summary>
        public string State
        {
            get { return state; }
            set 
            { 
                state = value;
                // HostPresenter.Model_PropertyChanged switches on these exact strings. Renaming
                // "InterfaceStatus" or "MpsPath" without changing it stops the view update or the
                // path file write.
                OnPropertyChanged("State");
            }
        }
    
        /// <summary>
        /// The automatic startup flag.
        /// </summary>
        public string AutoStart
        {
            get { return autoStart; }
            set 
            { 
                autoStart = value;
                OnPropertyChanged("AutoStart");
            }
        }

        /// <summary>
        /// The interfac status.
        /// </summary>
        public string InterfaceStatus
        {
            get { return interfaceStatus; }
            set 
            { 
                interfaceStatus = value;
                // HostPresenter copies this to the view on each change. Save does not store it.
                OnPropertyChanged("InterfaceStatus");
            }
        }

        /// <summary>
        /// The client type (i.e. CAD, RMS).
        /// </summary>
        public string ClientType
        {
            get { return clientType; }
            set 
            { 
                clientType = value;
                OnPropertyChanged("ClientType");
            }
        }

        /// <summary>
        /// The client format (i.e. iSeries, QuaveVik, Telestar).
        /// </summary>
        public string ClientFormat
        {
            get { return clientFormat; }
            set 
            { 
                clientFormat = value;
                OnPropertyChanged("ClientFormat");
            }
        }

        /// <summary>
        /// The client Version.
        /// </summary>
        public string ClientVersion
        {
            get { return clientVersion; }
            set 
            { 
                clientVersion = value;
                OnPropertyChanged("ClientVersion");
            }
        }

        /// <summary>
        /// The State Protocol (i.e. NMEA, TRIF).
        /// </summary>
        public string StateProtocol
        {
            get { return stateProtocol; }
            set 
            { 
                stateProtocol = value;
                OnPropertyChanged("StateProtocol");
            }
        }

        /// <summary>
        /// The State Version (i.e. 01.34.org).
        /// </summary>
        public string StateVersion
        {
            get { return stateVersion; }
            set 
            { 
                // Stored as given, for example "01.34.org". It is not parsed or checked here.
                stateVersion = value;
                OnPropertyChanged("StateVersion");
            }
        }

        /// <summary>
        /// The MPS Path.
        /// </summary>
        public string MpsPath
        {
            get { return mpsPath; }
            set 
            { 
                // Each assignment makes HostPresenter rewrite the startup path file, whether or
                // not the path changed.
                mpsPath = value;
                OnPropertyChanged("MpsPath");
            }
        }

        #endregion
    }
}
