/*
 * Tracks one message-server connection for display: the list of server IDs and the one selected,
 * its IP and port, and the interface, state-connection and message status texts. It also holds a
 * processed-message count and the latest ListViewItem to show. Each setter stores its value and
 * then raises PropertyChanged with the property's name, without comparing against the old value.
 * Listeners therefore see every assignment, including repeats.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Models.ZALVERO.Interfaces;

namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Models.ZALVERO
{
    public class SwitchConnectionModel : ISwitchConnectionModel
    {
        /// <summary>
        /// Starts as an empty list, not null, so callers can add IDs at once. In-place additions do
        /// not raise MsgServerID; only reassigning the list does.
        /// </summary>
        private List<string> msgServerID = new List<string>();
        /// <summary>
        /// Nothing ties the selection to the list, so a string absent from MsgServerID can be
        /// stored here without error.
        /// </summary>
        private string msgServerIDSelected;
        private string msgServerIP;
        /// <summary>
        /// Held as a plain int with no range check, so values outside the TCP port range 0 to 65535
        /// are stored as given.
        /// </summary>
        private int msgServerPort;
        private string interfaceStatus;
        private string stateConnectionStatus;
        private string messageStatus;
        /// <summary>
        /// Set from outside rather than counted here; to show a count going from 4 to 5, the caller
        /// assigns 5, which fires one MessagesProcessed event.
        /// </summary>
        private int messagesProcessed;
        private ListViewItem messageToAdd;

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;

            if (handler != null)

                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        public string MsgServerIDSelected
        {
            get
            {
                return this.msgServerIDSelected;
            }

            set
            {
                this.msgServerIDSelected = value;
                this.OnPropertyChanged("MsgServerIDSelected");
            }
        }
        public List<string> MsgServerID
        {
            get
            {
                return this.msgServerID;
            }

            set
            {
                this.msgServerID = value;
                this.OnPropertyChanged("MsgServerID");
            }
        }
        public string MsgServerIP
        {
            get
            {
                return this.msgServerIP;
            }

            set
            {
                this.msgServerIP = value;
                this.OnPropertyChanged("MsgServerIP");
            }
        }

        public int MsgServerPort
        {
            get
            {
                return this.msgServerPort;
            }

            set
            {
                this.msgServerPort = value;
                this.OnPropertyChanged("MsgServerPort");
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

        public string StateConnectionStatus
        {
            get
            {
                return this.stateConnectionStatus;
            }

            set
            {
                this.stateConnectionStatus = value;
                this.OnPropertyChanged("StateConnectionStatus");
            }
        }

        public string MessageStatus
        {
            get
            {
                return this.messageStatus;
            }

            set
            {
                this.messageStatus = value;
                this.OnPropertyChanged("MessageStatus");
            }
        }

        public int MessagesProcessed
        {
            get
            {
                return this.messagesProcessed;
            }

            set
            {
                this.messagesProcessed = value;
                this.OnPropertyChanged("MessagesProcessed");
            }
        }

        public ListViewItem MessageToAdd
        {
            get
            {
                return this.messageToAdd;
            }

            set
            {
                // Holds only the latest item; each assignment replaces the previous one and fires
                // MessageToAdd, even when the same item is assigned again.
                this.messageToAdd = value;
                this.OnPropertyChanged("MessageToAdd");
            }
        }
    }
}
