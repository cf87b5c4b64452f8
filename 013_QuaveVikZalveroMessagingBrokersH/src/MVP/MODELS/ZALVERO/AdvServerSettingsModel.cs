/*
 * Holds the advanced message-server settings as a bindable model. Each public property wraps a
 * private field, and its setter stores the new value and then raises PropertyChanged with the
 * property's name, so a bound view refreshes after every assignment. The lookup lists are
 * SortedDictionary instances keyed by string. Each is paired with a string "Selected" property
 * that holds the current choice separately. No field has an initializer, so every string and
 * dictionary reads as null and every bool as false until a setter runs.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.ZALVERO
{
    public class AdvServerSettingsModel
    :
        QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.ZALVERO.INTERFACES.IAdvServerSettingsModel,
        INotifyPropertyChanged
    {
        #region INotifyPropertyChanged Data Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged only when at least one handler is attached. The name passed in
        /// must match the property name exactly, because bindings match it by text.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this,
                                     new PropertyChangedEventArgs(propertyName));
        }

        #endregion


        /// <summary>
        /// Replacing the dictionary raises a change, but adding or removing entries on the existing
        /// instance raises nothing, so a view only sees edits made by assigning a new dictionary.
        /// Keys enumerate in the order of the default string comparer.
        /// </summary>
        public SortedDictionary<string, QuaveVik.Zalvero.Messaging.Common.DataAccess.COMMON.AdvancedMessageServerContainer> MessageServerID
        {
            get { return _messageServerID; }
            set
            {
                _messageServerID = value;
                this.OnPropertyChanged("MessageServerID");
            }
        }
        SortedDictionary<string, QuaveVik.Zalvero.Messaging.Common.DataAccess.COMMON.AdvancedMessageServerContainer> _messageServerID;


        /// <summary>
        /// Stored apart from MessageServerID; nothing in this class ties it to a key of that
        /// dictionary.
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


        public SortedDictionary<string, string> EncryptionType
        {
            get { return _encryptionType; }
            set
            {
                _encryptionType = value;
                this.OnPropertyChanged("EncryptionType");
            }
        }
        SortedDictionary<string, string> _encryptionType;


        public SortedDictionary<string, string> MissedHeartbeat
        {
            get { return _missedHeartbeat; }
            set
            {
                _missedHeartbeat = value;
                this.OnPropertyChanged("MissedHeartbeat");
            }
        }
        SortedDictionary<string, string> _missedHeartbeat;


        /// <summary>
        /// Held as text exactly as assigned. This class does no parsing, so a value like "30" stays
        /// the string "30" and any numeric meaning is left to whoever reads it.
        /// </summary>
        public string PollInterval
        {
            get { return _pollInterval; }
            set
            {
                _pollInterval = value;
                this.OnPropertyChanged("PollInterval");
            }
        }
        string _pollInterval;


        public string TimetoRetry
        {
            get { return _timetoRetry; }
            set
            {
                _timetoRetry = value;
                this.OnPropertyChanged("TimetoRetry");
            }
        }
        string _timetoRetry;


        public string CheckWinsockInt
        {
            get { return _checkWinsockInt; }
            set
            {
                _checkWinsockInt = value;
                this.OnPropertyChanged("CheckWinsockInt");
            }
        }
        string _checkWinsockInt;


        public string ExpiredQueue
        {
            get { return _expiredQueue; }
            set
            {
                _expiredQueue = value;
                this.OnPropertyChanged("ExpiredQueue");
            }
        }
        string _expiredQueue;


        public string HeartbeatInterval
        {
            get { return _heartbeatInterval; }
            set
            {
                _heartbeatInterval = value;
                this.OnPropertyChanged("HeartbeatInterval");
            }
        }
        string _heartbeatInterval;


        /// <summary>
        /// Together with EndPortNum, stored as raw text. This class does not compare the two values
        /// or relate them to LimitHubPortRange.
        /// </summary>
        public string StartPortNum
        {
            get { return _startPortNum; }
            set
            {
                _startPortNum = value;
                this.OnPropertyChanged("StartPortNum");
            }
        }
        string _startPortNum;


        public string EndPortNum
        {
            get { return _endPortNum; }
            set
            {
                _endPortNum = value;
                this.OnPropertyChanged("EndPortNum");
            }
        }
        string _endPortNum;


        public string MissedHeartbeatSelected
        {
            get { return _missedHeartbeatSelected; }
            set
            {
                _missedHeartbeatSelected = value;
                this.OnPropertyChanged("MissedHeartbeatSelected");
            }
        }
        string _missedHeartbeatSelected;


        public string EncryptionTypeSelected
        {
            get { return _encryptionTypeSelected; }
            set
            {
                _encryptionTypeSelected = value;
                this.OnPropertyChanged("EncryptionTypeSelected");
            }
        }
        string _encryptionTypeSelected;


        /// <summary>
        /// Setters do not compare old and new values, so assigning true when the flag is already
        /// true still raises PropertyChanged.
        /// </summary>
        public bool EchoHeartbeat
        {
            get { return _echoHeartbeat; }
            set
            {
                _echoHeartbeat = value;
                this.OnPropertyChanged("EchoHeartbeat");
            }
        }
        bool _echoHeartbeat;


        public bool LimitHubPortRange
        {
            get { return _limitHubPortRange; }
            set
            {
                _limitHubPortRange = value;
                this.OnPropertyChanged("LimitHubPortRange");
            }
        }
        bool _limitHubPortRange;


        public bool UseCompression
        {
            get { return _useCompression; }
            set
            {
                _useCompression = value;
                this.OnPropertyChanged("UseCompression");
            }
        }
        bool _useCompression;


        public bool UseEncryption
        {
            get { return _useEncryption; }
            set
            {
                _useEncryption = value;
                this.OnPropertyChanged("UseEncryption");
            }
        }
        bool _useEncryption;
    }
}
