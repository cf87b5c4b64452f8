/*
 * Holds nine string settings and status values for the host. Each value sits in a private field
 * behind a property whose setter stores the value and then raises PropertyChanged with that
 * property's name. A listener notified by the event can re-read the property and will find the
 * value already stored. No setter compares the old and new values, so assigning an unchanged value
 * still notifies. Null and empty strings are stored as given.
 */
using System.ComponentModel;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Models.Host.Interfaces;

namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Models.Host
{
    public class HostModel : IHostModel
    {
        private string tracing;
        private string autoStart;
        private string interfaceStatus;
        private string clientType;
        private string clientFormat;
        private string clientVersion;
        private string stateProtocol;
        private string stateVersion;
        private string mpsPath;

        /// <summary>
        /// Raised after every setter runs; it stays null until a listener subscribes, and
        /// OnPropertyChanged checks for that.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Copies the delegate into a local before the null check, so a listener removed on another
        /// thread between the check and the call cannot leave a null delegate to invoke.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;

            if (handler != null)

                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        public string Tracing
        {
            get
            {
                return this.tracing;
            }

            set
            {
                // The field is written before the event, so a handler that reads Tracing sees the
                // new value. The name passed must match the property name exactly, or a listener
                // that filters by name will not recognise it.
                this.tracing = value;
                this.OnPropertyChanged("Tracing");
            }
        }

        public string AutoStart
        {
            get
            {
                return this.autoStart;
            }

            set
            {
                this.autoStart = value;
                this.OnPropertyChanged("AutoStart");
            }
        }

        public string InterfaceStatus
        {
            get
            {
                return this.interfaceStatus;
            }

            set
            {
                this.interfaceStatus = value;
                this.OnPropertyChanged("InterfaceStatus");
            }
        }

        public string ClientType
        {
            get
            {
                return this.clientType;
            }

            set
            {
                this.clientType = value;
                this.OnPropertyChanged("ClientType");
            }
        }

        public string ClientFormat
        {
            get
            {
                return this.clientFormat;
            }

            set
            {
                this.clientFormat = value;
                this.OnPropertyChanged("ClientFormat");
            }
        }

        public string ClientVersion
        {
            get
            {
                return this.clientVersion;
            }

            set
            {
                this.clientVersion = value;
                this.OnPropertyChanged("ClientVersion");
            }
        }

        public string StateProtocol
        {
            get
            {
                return this.stateProtocol;
            }

            set
            {
                this.stateProtocol = value;
                this.OnPropertyChanged("StateProtocol");
            }
        }

        public string StateVersion
        {
            get
            {
                return this.stateVersion;
            }

            set
            {
                this.stateVersion = value;
                this.OnPropertyChanged("StateVersion");
            }
        }

        public string MpsPath
        {
            get
            {
                return this.mpsPath;
            }

            set
            {
                this.mpsPath = value;
                this.OnPropertyChanged("MpsPath");
            }
        }
    }
}
