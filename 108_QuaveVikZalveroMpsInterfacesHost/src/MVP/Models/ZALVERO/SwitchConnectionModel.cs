/*
 * Holds the state shown on the switch connection view: the list of message server IDs and the
 * selected one, server address and port, status strings, a processed-message count and the next
 * ListViewItem to add. SwitchConnectionPresenter subscribes to PropertyChanged and copies each
 * property name it recognises to the matching view property. The strings passed to
 * OnPropertyChanged must therefore match its case labels. Setters notify on every assignment, with
 * no equality check.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Models.ZALVERO.Interfaces;

namespace QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Models.ZALVERO
{
    public class SwitchConnectionModel : ISwitchConnectionModel
    {
        #region declarations
        private String msgServerIDSelected;
        /// <summary>
        /// Starts as an empty list rather than null. SwitchConnectionPresenter.Initialize replaces
        /// it only when the service returns a non-null list, so after a null result it stays empty.
        /// </summary>
        private List<String> msgServerID = new List<String>();
        private String msgServerIP;
        /// <summary>
        /// Port and processed count are ints, so they read 0 until set rather than null.
        /// </summary>
        private int msgServerPort;
        private String switchStatus;
        private String stateConnectionStatus;
        private String messageStatus;
        private int messagesProcessed;
        private ListViewItem messageToAdd;
        #endregion

        #region events
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        #region properties
        public String MsgServerIDSelected
        {
            get
            {
                return msgServerIDSelected;
            }
            set
            {
                msgServerIDSelected = value;
                OnPropertyChanged("MsgServerIDSelected");
            }
        }

        public List<String> MsgServerID
        {
            get
            {
                return msgServerID;
            }
            set
            {
                // Only replacing the list raises the event; calling Add or Clear on the list
                // returned by the getter changes it without notifying, so the view would not be
                // updated.
                msgServerID = value;
                OnPropertyChanged("MsgServerID");
            }
        }

        public String MsgServerIP
        {
            get
            {
                return msgServerIP;
            }
            set
            {
                msgServerIP = value;
                OnPropertyChanged("MsgServerIP");
            }
        }

        public int MsgServerPort
        {
            get
            {
                return msgServerPort;
            }
            set
            {
                msgServerPort = value;
                OnPropertyChanged("MsgServerPort");
            }
        }

        public String SwitchStatus
        {
            get
            {
                return switchStatus;
            }
            set
            {
                switchStatus = value;
                OnPropertyChanged("SwitchStatus");
            }
        }

        public String StateConnectionStatus
        {
            get
            {
                return stateConnectionStatus;
            }
            set
            {
                stateConnectionStatus = value;
                OnPropertyChanged("StateConnectionStatus");
            }
        }


        public String MessageStatus
        {
            get
            {
                return messageStatus;
            }
            set
            {
                messageStatus = value;
                OnPropertyChanged("MessageStatus");
            }
        }

        public int MessagesProcessed
        {
            get
            {
                return messagesProcessed;
            }
            set
            {
                messagesProcessed = value;
                OnPropertyChanged("MessagesProcessed");
            }
        }

        public ListViewItem MessageToAdd
        {
            get
            {
                return messageToAdd;
            }
            set
            {
                // Every assignment raises MessageToAdd, so the presenter forwards the item to the
                // view even if the same ListViewItem is set twice in a row.
                messageToAdd = value;
                OnPropertyChanged("MessageToAdd");
            }
        }
        #endregion
    }

}
