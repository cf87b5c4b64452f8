/*
 * Holds the DMPP2020 settings as fifteen string properties, and each setter raises PropertyChanged
 * with that property's name, even when the value is unchanged. The service builds fresh instances
 * when it loads the stored record and reads them back when it writes it. The presenter keeps one
 * instance and forwards nine of its properties to the session manager whenever they change. Five
 * of the properties are Y/N values, and after a pass through the service they hold "Y" or "N".
 */
using ComponentModel = System.ComponentModel;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.DMPP2020.Mvp.Models
{
    public class DMPP2020Model : Interfaces.IDMPP2020Model, ComponentModel.INotifyPropertyChanged
    {
        #region Private Fields
        /// <summary>
        /// Backing values start as null; SaveRecord writes null or empty text as an empty string,
        /// and LoadRecord leaves them null when the stored record is blank.
        /// </summary>
        private string nextCorrelationID;
        private string remoteIP;
        private string remotePort;
        private string yearsQueryStored;
        private string localPort;
        private string deviceID;
        private string delayTime;
        private string requestAck;
        private string activateQueue;
        private string protocolType;
        private string autoDriverLookup;
        private string tDAC;
        private string autoImageLookup;
        private string relatedSearchHit;
        private string extendedDoBSearch;
        #endregion

        #region Public Events
        /// <summary>
        /// Raised synchronously from each setter after the backing field is written, so handlers
        /// already read the new value.
        /// </summary>
        public event ComponentModel.PropertyChangedEventHandler PropertyChanged;
 
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Without a subscriber the delegate is null and invoking it would throw; this applies
            // to the fresh models LoadRecord fills before returning them.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        #region Public Properties
        public string NextCorrelationID
        {
            get
            {
                return nextCorrelationID;
            }
            set
            {
                // There is no equality check, so assigning the same value still notifies; Save
                // therefore pushes all nine forwarded values to the session manager on every save
                // that passes its dirty check.
                nextCorrelationID = value;
                // This literal must match the presenter's switch cases; a rename that misses it
                // silently stops forwarding to the session manager.
                OnPropertyChanged("NextCorrelationID");
            }
        }

        public string RemoteIP
        {
            get
            {
                return remoteIP;
            }
            set
            {
                remoteIP = value;
                OnPropertyChanged("RemoteIP");
            }
        }

        public string RemotePort
        {
            get
            {
                return remotePort;
            }
            set
            {
                remotePort = value;
                OnPropertyChanged("RemotePort");
            }
        }

        /// <summary>
        /// YearsQueryStored, LocalPort, DeviceID and ProtocolType are loaded and saved by the
        /// service but are neither bound to the view nor forwarded by the presenter.
        /// </summary>
        public string YearsQueryStored
        {
            get
            {
                return yearsQueryStored;
            }
            set
            {
                yearsQueryStored = value;
                OnPropertyChanged("YearsQueryStored");
            }
        }

        public string LocalPort
        {
            get
            {
                return localPort;
            }
            set
            {
                localPort = value;
                OnPropertyChanged("LocalPort");
            }
        }

        public string DeviceID
        {
            get
            {
                return deviceID;
            }
            set
            {
                deviceID = value;
                OnPropertyChanged("DeviceID");
            }
        }

        public string DelayTime
        {
            get
            {
                return delayTime;
            }
            set
            {
                delayTime = value;
                OnPropertyChanged("DelayTime");
            }
        }

        /// <summary>
        /// RequestAck and ActivateQueue are Y/N values the service normalises, yet the presenter
        /// neither shows nor forwards them.
        /// </summary>
        public string RequestAck
        {
            get
            {
                return requestAck;
            }
            set
            {
                requestAck = value;
                OnPropertyChanged("RequestAck");
            }
        }

        public string ActivateQueue
        {
            get
            {
                return activateQueue;
            }
            set
            {
                activateQueue = value;
                OnPropertyChanged("ActivateQueue");
            }
        }

        public string ProtocolType
        {
            get
            {
                return protocolType;
            }
            set
            {
                protocolType = value;
                OnPropertyChanged("ProtocolType");
            }
        }

        /// <summary>
        /// AutoDriverLookup, AutoImageLookup and RelatedSearchHit are normalised to Y/N like
        /// RequestAck, but unlike it they reach both the view and the session manager.
        /// </summary>
        public string AutoDriverLookup
        {
            get
            {
                return autoDriverLookup;
            }
            set
            {
                autoDriverLookup = value;
                OnPropertyChanged("AutoDriverLookup");
            }
        }

        /// <summary>
        /// TDAC and ExtendedDoBSearch are plain text to the service: stored as given, with null
        /// turned into empty, and trimmed on load.
        /// </summary>
        public string TDAC
        {
            get
            {
                return tDAC;
            }
            set
            {
                tDAC = value;
                OnPropertyChanged("TDAC");
            }
        }

        public string AutoImageLookup
        {
            get
            {
                return autoImageLookup;
            }
            set
            {
                autoImageLookup = value;
                OnPropertyChanged("AutoImageLookup");
            }
        }

        public string RelatedSearchHit
        {
            get
            {
                return relatedSearchHit;
            }
            set
            {
                relatedSearchHit = value;
                OnPropertyChanged("RelatedSearchHit");
            }
        }

        public string ExtendedDoBSearch
        {
            get
            {
                return extendedDoBSearch;
            }
            set
            {
                extendedDoBSearch = value;
                OnPropertyChanged("ExtendedDoBSearch");
            }
        }
        #endregion
    }
}
