/*
 * Holds the host's interface settings: queue, initialization, dispatch delay and polling times,
 * several directory paths, a login identifier, start, debug and XSD validation switches, a default
 * config file string and two display strings. Integer and boolean setters raise PropertyChanged on
 * every assignment. Every string setter stores the value first but raises the notification only
 * when the new value is not null. So a listener is not told when a string is cleared to null.
 * Validate only reports whether the error collection made in the constructor is empty.
 */
using System.ComponentModel;
using QuaveVik.Zalvero.CadExchange.Host.Common;
using QuaveVik.Zalvero.CadExchange.Host.Models.Interfaces;

namespace QuaveVik.Zalvero.CadExchange.Host.Models
{
    public class InterfaceSettingsModel : IInterfaceSettingsModel
    {
        #region Fields

        /// <summary>
        /// Created once in the constructor and shared through ErrorMessages, so the entries callers
        /// add are the ones Validate counts.
        /// </summary>
        ErrorMessageCollection _errorMessages;
        /// <summary>
        /// The int timing fields take any value with no range check; zero and negative numbers are
        /// stored as given.
        /// </summary>
        int updateCallQueue;
        int updateResponderQueue;
        int initializeInterval;
        /// <summary>
        /// Per the property summaries, this delay is in milliseconds while the queue and
        /// initialization times are in seconds. The two kinds are not interchangeable: 5 here is 5
        /// ms, but 5 in UpdateCallQueue is 5 seconds.
        /// </summary>
        int dispatchDelayInterval;
        int pollingInterval;
        string loginID;
        string mpsDataDirectory;
        string depFileDirectory;
        string exeFileDirectory;
        bool autoStart;
        bool debug;
        bool xsdValidation;
        string defaultConfigFile;
        string displayMessage;
        string displayCallList;
        #endregion Fields

        #region Constructors

        public InterfaceSettingsModel()
        {
            _errorMessages = new ErrorMessageCollection();
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Interface Call Queue Time (Seconds)
        /// </summary>
        public int UpdateCallQueue
        {
            get
            {
                return updateCallQueue;
            }

            set
            {
                updateCallQueue = value;
                // Raised on every assignment, including when the value has not changed.
                OnPropertyChanged("UpdateCallQueue");
            }
        }
        /// <summary>
        /// Interface Reponder Queue Time (Seconds)
        /// </summary>
        public int UpdateResponderQueue
        {
            get
            {
                return updateResponderQueue;
            }

            set
            {
                updateResponderQueue = value;
                OnPropertyChanged("UpdateResponderQueue");
            }
        }
        /// <summary>
        /// Interface Inialization Time (Seconds)
        /// </summary>
        public int InitializeInterval
        {
            get
            {
                return initializeInterval;
            }

            set
            {
                initializeInterval = value;
                OnPropertyChanged("InitializeInterval");
            }
        }
        /// <summary>
        /// Delay before dispatch export in milliseconds
        /// </summary>
        public int DispatchDelayInterval
        {
            get
            {
                return dispatchDelayInterval;
            }

            set
            {
                dispatchDelayInterval = value;
                OnPropertyChanged("DispatchDelayInterval");
            }
        }
        /// <summary>
        /// MDB Polling Time
        /// </summary>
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
        /// <summary>
        /// Service Login Identifier
        /// </summary>
        public string LoginID
        {
            get
            {
                return loginID;
            }

            set
            {
                loginID = value;
                // The field is updated before the null test, so a null assignment still takes
                // effect for readers of LoginID but raises no PropertyChanged. An empty string is
                // non-null and does raise it.
                if (value != null)
                {
                    OnPropertyChanged("LoginID");
                }
            }
        }
        /// <summary>
        /// MDB Data Directory
        /// </summary>
        public string MpsDataDirectory
        {
            get
            {
                return mpsDataDirectory;
            }

            set
            {
                mpsDataDirectory = value;
                // Same rule as LoginID: a null is stored silently, while any other path, even an
                // empty one, is announced.
                if (value != null)
                {
                    OnPropertyChanged("MpsDataDirectory");
                }
            }
        }
        /// <summary>
        /// Interface Settings Directory
        /// </summary>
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
                {
                    OnPropertyChanged("DepFileDirectory");
                }
            }
        }
        /// <summary>
        /// Program Executable Directory
        /// </summary>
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
                {
                    OnPropertyChanged("ExeFileDirectory");
                }
            }
        }
        /// <summary>
        /// Auto starts interface service upon initialization
        /// </summary>
        public bool AutoStart
        {
            get
            {
                return autoStart;
            }

            set
            {
                autoStart = value;
                // Only stored and announced here; nothing in this class acts on the switch, so any
                // starting depends on whoever reads AutoStart.
                OnPropertyChanged("AutoStart");
            }
        }
        /// <summary>
        /// Service Debugging
        /// </summary>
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
        /// <summary>
        /// Validate XML Against XSD File
        /// </summary>
        public bool XsdValidation
        {
            get
            {
                return xsdValidation;
            }

            set
            {
                xsdValidation = value;
                OnPropertyChanged("XsdValidation");
            }
        }
        /// <summary>
        /// A string setting with the same null rule as the other strings: the value is always
        /// stored, but a null raises no notification.
        /// </summary>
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
                {
                    OnPropertyChanged("DefaultConfigFile");
                }
            }
        }
        /// <summary>
        /// Interface message to be displayed on hosting machine Manage Interfaces screen
        /// </summary>
        public string DisplayMessage
        {
            get
            {
                return displayMessage;
            }

            set
            {
                displayMessage = value;
                // Example: setting "Ready" raises DisplayMessage. Setting null afterwards clears
                // the field but raises nothing, so a listener that updates only on notification
                // keeps "Ready" until a non-null value arrives.
                if (value != null)
                {
                    OnPropertyChanged("DisplayMessage");
                }
            }
        }
        /// <summary>
        /// Determines the display label when the interface is hosted on a CallList Machine
        /// </summary>
        public string DisplayCallList
        {
            get
            {
                return displayCallList;
            }

            set
            {
                displayCallList = value;
                // Same null rule. This string is a separate property from DisplayMessage and is
                // announced under its own name.
                if (value != null)
                {
                    OnPropertyChanged("DisplayCallList");
                }
            }
        }

        #endregion Properties

        #region Events

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Skips raising when no handler is subscribed. It is protected virtual so a subclass can
        /// hook notifications.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion Events

        #region IValidatable Members

        public ErrorMessageCollection ErrorMessages
        {
            get { return _errorMessages; }
        }

        public bool Validate()
        {
            // An empty collection gives true and one or more entries give false; the property
            // values themselves are not checked.
            return _errorMessages.Count == 0;
        }

        #endregion IValidatable Members
    }
}
