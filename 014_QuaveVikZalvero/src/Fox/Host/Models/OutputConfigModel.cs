/*
 * Holds ten settings in plain fields, nine strings and one bool, and notifies listeners of
 * changes. Each setter stores the value and then raises PropertyChanged with that property's name
 * as a literal, even when the new value equals the old one. No setter validates, converts or links
 * values to each other, so callers must parse and check them.
 */
using System.ComponentModel;
using QuaveVik.Zalvero.Fox.Host.Models.Interfaces;

namespace QuaveVik.Zalvero.Fox.Host.Models
{
    public class OutputConfigModel : INotifyPropertyChanged, IOutputConfigModel
    {
        #region class members
        /// <summary>
        /// Values that look numeric, such as port, retry counts and versions, are kept as text with
        /// no parsing or range checks here, so any string, including null or empty, is accepted and
        /// passed on unchanged.
        /// </summary>
        private string ipAddress;
        private string port;
        private string retryInterval;
        private string retryAttempts;       
        private string nextExchangeID;
        /// <summary>
        /// This is the only non-string setting, and it stays false until it is set.
        /// </summary>
        private bool useEncryption;
        private string clientORI;
        private string dST;
        private string majorVersion;
        private string minorVersion;
        #endregion

        #region accessors
        /// <summary>
        /// The name raised in PropertyChanged has to match the property name exactly, including its
        /// case as in IPAddress and DST. Otherwise bindings listening for that property will not
        /// refresh.
        /// </summary>
        public string IPAddress
        {
            get { return ipAddress; }
            set
            {
                ipAddress = value;
                this.OnPropertyChanged("IPAddress");
            }
        }

        public string Port
        {
            get { return port; }
            set
            {
                port = value;
                this.OnPropertyChanged("Port");
            }
        }

        public string RetryInterval
        {
            get { return retryInterval; }
            set
            {
                retryInterval = value;
                this.OnPropertyChanged("RetryInterval");
            }
        }

        public string RetryAttempts
        {
            get { return retryAttempts; }
            set
            {
                retryAttempts = value;
                this.OnPropertyChanged("RetryAttempts");
            }
        }
        
        /// <summary>
        /// Kept as text like the other values; nothing in this class advances or checks it.
        /// </summary>
        public string NextExchangeID
        {
            get { return nextExchangeID; }
            set
            {
                nextExchangeID = value;
                this.OnPropertyChanged("NextExchangeID");
            }
        }

        public bool UseEncryption 
        {
            get { return this.useEncryption;}
            set
            {
                useEncryption = value;
                this.OnPropertyChanged("UseEncryption");
            }
        }

        public string ClientORI
        {
            get { return this.clientORI; }
            set
            {
                this.clientORI = value;
                this.OnPropertyChanged("ClientORI");
            }
        }

        public string DST
        {
            get { return this.dST; }
            set
            {
                this.dST = value;
                this.OnPropertyChanged("DST");
            }
        }

        public string MajorVersion
        {
            get { return this.majorVersion; }
            set
            {
                this.majorVersion = value;
                this.OnPropertyChanged("MajorVersion");
            }
        }

        public string MinorVersion
        {
            get { return this.minorVersion; }
            set
            {
                this.minorVersion = value;
                this.OnPropertyChanged("MinorVersion");
            }
        }
        #endregion

        #region PropertyChanged Event Handling
        
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Event args are built only when a handler is attached, so setting a property with no
        /// listeners costs just the field store.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                PropertyChangedEventArgs e = new PropertyChangedEventArgs(propertyName);
                this.PropertyChanged(this, e);
            }
        }

        #endregion
    }
}
