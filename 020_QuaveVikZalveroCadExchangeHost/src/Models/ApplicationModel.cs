/*
 * Holds the host's application settings (start-up and polling intervals, login ID, data and
 * program directories, auto-start, debug and the default configuration file) and reports each
 * change through INotifyPropertyChanged so bound views or presenters can react. Every setter
 * stores the value first and then calls OnPropertyChanged with the property's name as a literal
 * string. Integer and boolean setters raise the event on every assignment, even when the value is
 * unchanged. String setters raise it only when the new value is not null. No checks are made here,
 * so a zero or negative interval or an empty directory is accepted as given.
 */
using System.ComponentModel;
using QuaveVik.Zalvero.CadExchange.Host.Models.Interfaces;

namespace QuaveVik.Zalvero.CadExchange.Host.Models
{
    /// <summary>
    /// Application Model
    /// </summary>
    public class ApplicationModel : IApplicationModel
    {
        #region IApplicationModel Members

        private int initializeInterval;
        public int InitializeInterval
        {
            get
            {
                return initializeInterval;
            }
            set
            {
                initializeInterval = value;
                // The literal must match the property name exactly, since listeners switch on
                // PropertyName; a rename that misses this string leaves them silent.
                OnPropertyChanged("InitializeInterval");
            }
        }

        private int pollingInterval;
        public int PollingInterval
        {
            get
            {
                return pollingInterval;
            }
            set
            {
                pollingInterval = value;
                OnPropertyChanged("PollingInterval");
            }
        }

        private string loginID;
        public string LoginID
        {
            get
            {
                return loginID;
            }
            set
            {
                loginID = value;
                // Assigning null still stores it but raises no event, so listeners keep showing
                // the previous value until a non-null string arrives.
                if(value != null)
                    OnPropertyChanged("LoginID");
            }
        }

        private string mpsDataDirectory;
        public string MpsDataDirectory
        {
            get
            {
                return mpsDataDirectory;
            }
            set
            {
                mpsDataDirectory = value;
                if (value != null)
                    OnPropertyChanged("MpsDataDirectory");
            }
        }

        private string depFileDirectory;
        public string DepFileDirectory
        {
            get
            {
                return depFileDirectory;
            }
            set
            {
                depFileDirectory = value;
                if (value != null)
                    OnPropertyChanged("DepFileDirectory");
            }
        }

        private string exeFileDirectory;
        public string ExeFileDirectory
        {
            get
            {
                return exeFileDirectory;
            }
            set
            {
                exeFileDirectory = value;
                if (value != null)
                    OnPropertyChanged("ExeFileDirectory");
            }
        }

        private bool autoStart;
        public bool AutoStart
        {
            get
            {
                return autoStart;
            }
            set
            {
                autoStart = value;
                OnPropertyChanged("AutoStart");
            }
        }

        private bool debug;
        public bool Debug
        {
            get
            {
                return debug;
            }
            set
            {
                debug = value;
                OnPropertyChanged("Debug");
            }
        }

        private string defaultConfigFile;
        public string DefaultConfigFile
        {
            get
            {
                return defaultConfigFile;
            }
            set
            {
                defaultConfigFile = value;
                if (value != null)
                    OnPropertyChanged("DefaultConfigFile");
            }
        }

        # endregion

        #region INotifyPropertyChanged members
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the given name when at least one handler is attached; with
        /// none attached the call does nothing. Virtual, so a subclass can add to or replace the
        /// notification.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        # endregion
    }
}
