/*
 * Holds the status of a connection to another message server as a bindable model. Each setter
 * stores its value and then raises PropertyChanged with the property name, so a bound view
 * refreshes after every assignment. MsgServerID starts as an empty list, the int fields start at
 * 0, and the strings and MessageToAdd start as null.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.ZALVERO
{
    public class OtherServersConnectionModel
    :
        INTERFACES.IOtherServersConnectionModel,
        INotifyPropertyChanged
    {
        #region INotifyPropertyChanged Data Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises only when a handler is attached; bindings match the passed name to the property
        /// by text.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this,
                                     new PropertyChangedEventArgs(propertyName));
        }

        #endregion


        public string MsgServerIDSelected
        {
            get { return msgServerIDSelected; }
            set
            {
                msgServerIDSelected = value;
                this.OnPropertyChanged("MsgServerIDSelected");
            }
        }
        string msgServerIDSelected;

        /// <summary>
        /// Replacing the list raises a change; calling Add or Remove on the current list raises
        /// nothing.
        /// </summary>
        public List<string> MsgServerID
        {
            get { return msgServerID; }
            set
            {
                msgServerID = value;
                this.OnPropertyChanged("MsgServerID");
            }
        }
        List<string> msgServerID = new List<string>();

        public string MsgServerIP
        {
            get { return msgServerIP; }
            set
            {
                msgServerIP = value;
                this.OnPropertyChanged("MsgServerIP");
            }
        }
        string msgServerIP;

        /// <summary>
        /// An int with a default of 0; no range check is made here.
        /// </summary>
        public int MsgServerPort
        {
            get { return msgServerPort; }
            set
            {
                msgServerPort = value;
                this.OnPropertyChanged("MsgServerPort");
            }
        }
        int msgServerPort;

        public string InterfaceStatus
        {
            get { return interfaceStatus; }
            set
            {
                interfaceStatus = value;
                this.OnPropertyChanged("InterfaceStatus");
            }
        }
        string interfaceStatus;

        public string StateConnectionStatus
        {
            get { return stateConnectionStatus; }
            set
            {
                stateConnectionStatus = value;
                this.OnPropertyChanged("StateConnectionStatus");
            }
        }
        string stateConnectionStatus;

        public string MessageStatus
        {
            get { return messageStatus; }
            set
            {
                messageStatus = value;
                this.OnPropertyChanged("MessageStatus");
            }
        }
        string messageStatus;

        /// <summary>
        /// A read-modify-write such as MessagesProcessed++ calls the getter and then the setter, so
        /// it raises PropertyChanged once per increment. Under C#'s default unchecked arithmetic
        /// the value wraps past int.MaxValue.
        /// </summary>
        public int MessagesProcessed
        {
            get { return messagesProcessed; }
            set
            {
                messagesProcessed = value;
                this.OnPropertyChanged("MessagesProcessed");
            }
        }
        int messagesProcessed;

        /// <summary>
        /// Assigning the same array again still raises a change, since no comparison is made.
        /// Changing its elements in place raises nothing.
        /// </summary>
        public string[] MessageToAdd
        {
            get { return messageToAdd; }
            set
            {
                messageToAdd = value;
                this.OnPropertyChanged("MessageToAdd");
            }
        }
        string[] messageToAdd;

    }
}
