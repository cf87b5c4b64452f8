/*
 * Holds the GALROTIX connection settings as plain strings and announces every accepted change
 * through INotifyPropertyChanged. Each setter drops null or empty input and otherwise stores the
 * value and raises PropertyChanged with a name spelled exactly like the property. The presenter
 * relies on those names, switching on them to copy the new value into its session manager. The
 * service fills and reads the same type when it turns a stored record into a model and back, so
 * one instance may be the presenter's live model while another is a short-lived copy that nobody
 * listens to.
 */
namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Mvp.Models
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Mvp.Models.Interfaces;

    /// <summary>
    /// Plays two roles: the presenter's bound model, whose change events it relays, and the object
    /// the service builds in LoadRecord and reads in SaveRecord.
    /// </summary>
    public class GALROTIXModel : INYSPINModel, INotifyPropertyChanged
    {
        /// <summary>
        /// Every backing field starts as null and stays null until its setter gets a non-empty
        /// value.
        /// </summary>
        private string nyRegistrationDomainWSServiceURL;

        private string nyPersonDomainWSServiceURL;

        private string nyPropertyDomainWSServiceURL;

        private string nyMiscellaneousDomainWSServiceURL;

        private string nyResponseWSServiceURL;

        private string networkCredentialName;

        private string networkCredentialPassword;

        private string certificateID;

        private string nextCorrelationID;

        private string delayTime;

        private string autoDriverLookup;

        private string autoImageLookup;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when a handler is attached. The name passed in must match a case
        /// label in the presenter's switch, or that change is silently not relayed.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public string NYRegistrationDomainWSServiceURL
        {
            get
            {
                return this.nyRegistrationDomainWSServiceURL;
            }
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    this.nyRegistrationDomainWSServiceURL = value;
                    this.OnPropertyChanged("NYRegistrationDomainWSServiceURL");
                }
            }
        }

        public string NYPersonDomainWSServiceURL
        {
            get
            {
                return this.nyPersonDomainWSServiceURL;
            }
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    this.nyPersonDomainWSServiceURL = value;
                    this.OnPropertyChanged("NYPersonDomainWSServiceURL");
                }
            }
        }

        public string NYPropertyDomainWSServiceURL
        {
            get
            {
                return this.nyPropertyDomainWSServiceURL;
            }
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    this.nyPropertyDomainWSServiceURL = value;
                    this.OnPropertyChanged("NYPropertyDomainWSServiceURL");
                }
            }
        }

        public string NYMiscellaneousDomainWSServiceURL
        {
            get
            {
                return this.nyMiscellaneousDomainWSServiceURL;
            }
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    this.nyMiscellaneousDomainWSServiceURL = value;
                    this.OnPropertyChanged("NYMiscellaneousDomainWSServiceURL");
                }
            }
        }

        public string NYResponseWSServiceURL
        {
            get
            {
                return this.nyResponseWSServiceURL;
            }
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    this.nyResponseWSServiceURL = value;
                    this.OnPropertyChanged("NYResponseWSServiceURL");
                }
            }
        }

        public string NetworkCredentialName
        {
            get
            {
                return this.networkCredentialName;
            }
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    this.networkCredentialName = value;
                    this.OnPropertyChanged("NetworkCredentialName");
                }
            }
        }

        /// <summary>
        /// Kept as plain text like the other fields. The service writes it into the stored record
        /// in that form and trims it on reload.
        /// </summary>
        public string NetworkCredentialPassword
        {
            get
            {
                return this.networkCredentialPassword;
            }
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    this.networkCredentialPassword = value;
                    this.OnPropertyChanged("NetworkCredentialPassword");
                }
            }
        }

        public string CertificateID
        {
            get
            {
                return this.certificateID;
            }
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    this.certificateID = value;
                    this.OnPropertyChanged("CertificateID");
                }
            }
        }

        /// <summary>
        /// Set from the view through the presenter. Each accepted change is pushed on to the
        /// session manager by the presenter's relay.
        /// </summary>
        public string NextCorrelationID
        {
            get
            {
                return this.nextCorrelationID;
            }
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    this.nextCorrelationID = value;
                    this.OnPropertyChanged("NextCorrelationID");
                }
            }
        }

        /// <summary>
        /// Any non-empty text is accepted; nothing here checks that it is numeric, so "abc" is
        /// stored as given.
        /// </summary>
        public string DelayTime
        {
            get
            {
                return this.delayTime;
            }
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    this.delayTime = value;
                    this.OnPropertyChanged("DelayTime");
                }
            }
        }

        /// <summary>
        /// Accepts any non-empty text, but the service narrows it to "Y" or "N" on both save and
        /// load. For example, "yes" is saved and reloaded as "N".
        /// </summary>
        public string AutoDriverLookup
        {
            get
            {
                return this.autoDriverLookup;
            }
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    this.autoDriverLookup = value;
                    this.OnPropertyChanged("AutoDriverLookup");
                }
            }
        }

        /// <summary>
        /// Same narrowing to "Y" or "N" as AutoDriverLookup. The presenter's relay has a case for
        /// this name but passes nothing on to the session manager.
        /// </summary>
        public string AutoImageLookup
        {
            get
            {
                return this.autoImageLookup;
            }
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    this.autoImageLookup = value;
                    this.OnPropertyChanged("AutoImageLookup");
                }
            }
        }
    }
}
