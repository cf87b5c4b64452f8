/*
 * Holds the host screen's settings and status values as strings, storing each value as given and
 * raising PropertyChanged with the property's name after every set. HostPresenter subscribes in
 * both constructors and acts on three of those names: Tracing posts a trace on/off event,
 * InterfaceStatus is copied to its view, and MpsPath writes the startup path file. No setter
 * compares the old and new values, so assigning the same value twice notifies twice.
 */
namespace QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.MODELS.HOST
{
    using System.ComponentModel;
    using QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.MODELS.HOST.INTERFACES;

    public class HostModel : INotifyPropertyChanged, IHostModel
    {
        #region Fields

        /// <summary>
        /// HostPresenter treats tracing as on only when this equals "Y" exactly; null, "y" or any
        /// other string counts as off.
        /// </summary>
        private string tracing;
        private string autoStart;
        private string interfaceStatus;
        private string clientType;
        private string clientFormat;
        private string clientVersion;
        private string stateProtocol;
        private string stateVersion;
        private string mpsPath;

        #endregion

        #region Events
      
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Methods
        
        /// <summary>
        /// Handlers run synchronously before the setter returns, so an exception a handler throws
        /// reaches whoever set the property; with no subscribers nothing happens.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName) 
        {
            if (PropertyChanged != null)
            {                
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region Properties

        public string Tracing
        {
            get { return tracing; }
            // Raised even when the value is unchanged, so each set makes HostPresenter post a
            // fresh TraceOnEventArgs.
            set { tracing = value; OnPropertyChanged("Tracing"); }
        }

        public string AutoStart
        {
            get { return autoStart; }
            set { autoStart = value; OnPropertyChanged("AutoStart"); }
        }

        /// <summary>
        /// Interface status information
        /// </summary>
        public string InterfaceStatus
        {
            get { return interfaceStatus; }
            set { 
                interfaceStatus = value;
                // The string must match the case label in HostPresenter exactly, or its view stops
                // receiving status updates.
                OnPropertyChanged("InterfaceStatus");            
            }
        }

        /// <summary>
        /// Client type information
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
        /// Client format information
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
        /// Client version information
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
        /// State protocol information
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
        /// State version information
        /// </summary>
        public string StateVersion
        {
            get { return stateVersion; }
            set
            {
                stateVersion = value;
                OnPropertyChanged("StateVersion");
            }
        }

        public string MpsPath 
        {
            get { return mpsPath; }
            set
            {
                // Each set, even to the same path, makes HostPresenter call CreateStartupPathFile
                // with the new value.
                mpsPath = value;
                OnPropertyChanged("MpsPath");
            }
        }

        #endregion
    }
}
