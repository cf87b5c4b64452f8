/*
 * Holds one message server's connection settings as a bindable model. Each public property wraps a
 * private field, and its setter stores the value and then raises PropertyChanged with the property
 * name so bound views refresh. Addresses and ports for several endpoints are paired string
 * properties, bool flags choose hub and listen behaviour, and MessageServerIDList carries the
 * available server entries as string arrays. No field has an initializer, so the strings and the
 * list read as null and the bools as false until assigned.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.ZALVERO
{
    public class MsgServerConnectionSettingsModel
    :
        QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.ZALVERO.INTERFACES.IMsgServerConnectionSettingsModel,
        INotifyPropertyChanged
    {
        #region INotifyPropertyChanged Data Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Invokes handlers only when any are attached. The name passed in must equal the property
        /// name exactly for bindings to pick it up.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this,
                                     new PropertyChangedEventArgs(propertyName));
        }

        #endregion


        /// <summary>
        /// This class fixes neither the length nor the element order of each string array entry.
        /// Replacing the list raises a change, while adding to or removing from the existing list
        /// raises nothing.
        /// </summary>
        public List<string[]> MessageServerIDList
        {
            get { return _messageServerIDList; }
            set
            {
                _messageServerIDList = value;
                this.OnPropertyChanged("MessageServerIDList");
            }
        }
        List<string[]> _messageServerIDList;


        /// <summary>
        /// Held separately from MessageServerIDList and MessageServerIDDescription; setting it
        /// neither looks up nor updates the description.
        /// </summary>
        public string MessageServerIDSelected
        {
            get { return _messageServerIDSelected; }
            set
            {
                _messageServerIDSelected = value;
                this.OnPropertyChanged("MessageServerIDSelected");
            }
        }
        string _messageServerIDSelected;


        public string MessageServerIDDescription
        {
            get { return _messageServerIDDescription; }
            set
            {
                _messageServerIDDescription = value;
                this.OnPropertyChanged("MessageServerIDDescription");
            }
        }
        string _messageServerIDDescription;


        /// <summary>
        /// No equality check is made, so assigning the current value again still raises
        /// PropertyChanged.
        /// </summary>
        public bool SetAsHubServer
        {
            get { return _setAsHubServer; }
            set
            {
                _setAsHubServer = value;
                this.OnPropertyChanged("SetAsHubServer");
            }
        }
        bool _setAsHubServer;


        /// <summary>
        /// Stored apart from SetAsHubServer; changing one never changes the other here.
        /// </summary>
        public bool IsHubServerVisible
        {
            get { return _isHubServerVisible; }
            set
            {
                _isHubServerVisible = value;
                this.OnPropertyChanged("IsHubServerVisible");
            }
        }
        bool _isHubServerVisible;


        /// <summary>
        /// Addresses and ports are kept as text exactly as assigned. This class does not parse
        /// them, so "8080" stays a string and any value, in range or not, is stored as given.
        /// </summary>
        public string ServerSideMobileIPAddress
        {
            get { return _serverSideMobileIPAddress; }
            set
            {
                _serverSideMobileIPAddress = value;
                this.OnPropertyChanged("ServerSideMobileIPAddress");
            }
        }
        string _serverSideMobileIPAddress;


        public string ServerSideMobilePortNumber
        {
            get { return _serverSideMobilePortNumber; }
            set
            {
                _serverSideMobilePortNumber = value;
                this.OnPropertyChanged("ServerSideMobilePortNumber");
            }
        }
        string _serverSideMobilePortNumber;


        public string MobileSideServerIPAddress
        {
            get { return _mobileSideServerIPAddress; }
            set
            {
                _mobileSideServerIPAddress = value;
                this.OnPropertyChanged("MobileSideServerIPAddress");
            }
        }
        string _mobileSideServerIPAddress;


        public string MobileSideServerPortNumber
        {
            get { return _mobileSideServerPortNumber; }
            set
            {
                _mobileSideServerPortNumber = value;
                this.OnPropertyChanged("MobileSideServerPortNumber");
            }
        }
        string _mobileSideServerPortNumber;


        /// <summary>
        /// The LAN and module endpoints follow the same pairing of address and port, and each part
        /// notifies on its own.
        /// </summary>
        public string ServerLanIPAddress
        {
            get { return _serverLanIPAddress; }
            set
            {
                _serverLanIPAddress = value;
                this.OnPropertyChanged("ServerLanIPAddress");
            }
        }
        string _serverLanIPAddress;


        public string ServerLanPortNumber
        {
            get { return _serverLanPortNumber; }
            set
            {
                _serverLanPortNumber = value;
                this.OnPropertyChanged("ServerLanPortNumber");
            }
        }
        string _serverLanPortNumber;


        public string ServerModuleIPAddress
        {
            get { return _serverModuleIPAddress; }
            set
            {
                _serverModuleIPAddress = value;
                this.OnPropertyChanged("ServerModuleIPAddress");
            }
        }
        string _serverModuleIPAddress;


        public string ServerModulePortNumber
        {
            get { return _serverModulePortNumber; }
            set
            {
                _serverModulePortNumber = value;
                this.OnPropertyChanged("ServerModulePortNumber");
            }
        }
        string _serverModulePortNumber;


        /// <summary>
        /// Stored independently of ListenForConnectIPAddress and ListenForConnectPortNumber, which
        /// keep their values whether this flag is true or false.
        /// </summary>
        public bool AllowOtherServersToConnect
        {
            get { return _allowOtherServersToConnect; }
            set
            {
                _allowOtherServersToConnect = value;
                this.OnPropertyChanged("AllowOtherServersToConnect");
            }
        }
        bool _allowOtherServersToConnect;


        public string ListenForConnectIPAddress
        {
            get { return _listenForConnectIPAddress; }
            set
            {
                _listenForConnectIPAddress = value;
                this.OnPropertyChanged("ListenForConnectIPAddress");
            }
        }
        string _listenForConnectIPAddress;


        public string ListenForConnectPortNumber
        {
            get { return _listenForConnectPortNumber; }
            set
            {
                _listenForConnectPortNumber = value;
                this.OnPropertyChanged("ListenForConnectPortNumber");
            }
        }
        string _listenForConnectPortNumber;


        /// <summary>
        /// Likewise independent of ConnectToHubIPAddress and ConnectToHubPortNumber.
        /// </summary>
        public bool ConnectToHubServer
        {
            get { return _connectToHubServer; }
            set
            {
                _connectToHubServer = value;
                this.OnPropertyChanged("ConnectToHubServer");
            }
        }
        bool _connectToHubServer;


        public string ConnectToHubIPAddress
        {
            get { return _connectToHubIPAddress; }
            set
            {
                _connectToHubIPAddress = value;
                this.OnPropertyChanged("ConnectToHubIPAddress");
            }
        }
        string _connectToHubIPAddress;


        public string ConnectToHubPortNumber
        {
            get { return _connectToHubPortNumber; }
            set
            {
                _connectToHubPortNumber = value;
                this.OnPropertyChanged("ConnectToHubPortNumber");
            }
        }
        string _connectToHubPortNumber;


        /// <summary>
        /// Date and time are two separate strings. This class neither formats nor combines them,
        /// and setting one raises a change only for that property.
        /// </summary>
        public string LastModifiedDate
        {
            get { return _lastModifiedDate; }
            set
            {
                _lastModifiedDate = value;
                this.OnPropertyChanged("LastModifiedDate");
            }
        }
        string _lastModifiedDate;


        public string LastModifiedTime
        {
            get { return _lastModifiedTime; }
            set
            {
                _lastModifiedTime = value;
                this.OnPropertyChanged("LastModifiedTime");
            }
        }
        string _lastModifiedTime;
    }
}
