/*
 * Holds the host form's settings and status as plain strings, and raises PropertyChanged with the
 * property's name after each assignment so a listener can react one field at a time. HostPresenter
 * subscribes in its constructor and fills the model from the view or from its own handlers. It
 * reacts only to Tracing, InterfaceStatus and MpsPath. Every setter stores the value first and
 * notifies second, with no equality check, so assigning the same value again still raises the
 * event.
 */
using System;
using QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Models.Host.Interfaces;

namespace QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Models.Host
{
    /// <summary>
    /// This is the model class that represents a WinForms that's data.
    /// Typical datastructure for form data
    /// </summary>
    public class HostModel : IHostModel
    {
        #region declarations
        /// <summary>
        /// Every backing field starts null, and there are no default values.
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

        #region events
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged only when at least one handler is attached; with no subscriber,
        /// setting a property just stores the value.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        #region properties

        /// <summary>
        /// HostPresenter turns this into a trace switch by testing for exactly "Y": "Y" posts
        /// TraceOn true, while "N", "y" or null post false.
        /// </summary>
        public String Tracing
        {
            set
            {
                // The field is written before the event fires, so handlers that read the property
                // back, as HostPresenter does, see the new value rather than the old one.
                tracing = value;
                // The string must match the case label in HostPresenter.Model_PropertyChanged
                // exactly, or the presenter will silently stop reacting to this property.
                OnPropertyChanged("Tracing");
            }
            get
            {
                return tracing;
            }
        }

        public String AutoStart
        {
            set
            {
                autoStart = value;
                OnPropertyChanged("AutoStart");
            }
            get
            {
                return autoStart;
            }
        }

        public string InterfaceStatus
        {
            set
            {
                interfaceStatus = value;
                OnPropertyChanged("InterfaceStatus");
            }
            get
            {
                return interfaceStatus;
            }
        }

        public String ClientType
        {
            set
            {
                clientType = value;
                OnPropertyChanged("ClientType");
            }
            get
            {
                return clientType;
            }
        }

        public String ClientFormat
        {
            set
            {
                clientFormat = value;
                OnPropertyChanged("ClientFormat");
            }
            get
            {
                return clientFormat;
            }
        }

        public String ClientVersion
        {
            set
            {
                clientVersion = value;
                OnPropertyChanged("ClientVersion");
            }
            get
            {
                return clientVersion;
            }
        }

        public String StateProtocol
        {
            set
            {
                stateProtocol = value;
                OnPropertyChanged("StateProtocol");
            }
            get
            {
                return stateProtocol;
            }
        }

        public String StateVersion
        {
            set
            {
                stateVersion = value;
                OnPropertyChanged("StateVersion");
            }
            get
            {
                return stateVersion;
            }
        }

        /// <summary>
        /// When this changes, HostPresenter passes the new path to
        /// StartupPathHelper.CreateStartupPathFile, and it does so on every assignment, even an
        /// unchanged one.
        /// </summary>
        public string MpsPath
        {
            set
            {
                mpsPath = value;
                OnPropertyChanged("MpsPath");
            }
            get
            {
                return mpsPath;
            }
        }
        #endregion
    }
}
