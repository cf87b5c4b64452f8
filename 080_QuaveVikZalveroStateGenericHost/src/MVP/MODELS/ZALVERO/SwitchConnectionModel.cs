using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using QuaveVik.Zalvero.State.Generic.Host.MVP.MODELS.ZALVERO.INTERFACES;

namespace QuaveVik.Zalvero.State.Generic.Host.MVP.MODELS.ZALVERO
{
    /// <summary>
    /// Holds the switch address and the live counters and status for display. Every setter raises
    /// PropertyChanged, even when the value is unchanged.
    /// </summary>
    public class SwitchConnectionModel : ISwitchConnectionModel
    {
        #region INotifyPropertyChanged Members

        /// <summary>
        /// Event handler for Model Property changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called when Model propery changes. Raises PropertyChanged event.
        /// </summary>
        /// <param name="propertyName">The name of the property that changed.</param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // With no subscribers, a setter only stores the value.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region ISwitchConnectionModel Members

        /// <summary>
        /// The selected message server ID for initiating the command. This is the 
        /// MessageServerID argument supplied when State started (-m and -a). If no
        /// multi-agency argument are used then the default value is an empty string.
        /// </summary>
        private string msgServerIDSelected;

        /// <summary>
        /// A collection of one or more message server IDs (agency codes) as entered in config.xml.
        /// </summary>
        private List<string> msgServerID = new List<string>();

        /// <summary>
        /// The IP Address where the Switch can be found.
        /// </summary>
        private string msgServerIP;

        /// <summary>
        /// The port on the IP Address where the Switch can be found.
        /// </summary>
        private int msgServerPort;

        /// <summary>
        /// The current status of State. Should alternate between Starting and Started depending on 
        /// if this interface attempting to open a connection to the Switch then successful and then 
        /// checking for errors, or re-attempting to re-establish a connection to Switch.
        /// </summary>
        private string interfaceStatus;

        /// <summary>
        /// The Switch is either Connected (TRUE) or Not Connected (FALSE). Done once State starts and
        /// then possibly once every x number of seconds depending the implemntation and if a force reconnect
        /// mechanism has been included.
        /// </summary>
        private string stateConnectionStatus;

        /// <summary>
        /// A display message that can be used to provided details on the status a message
        /// being response to.
        /// </summary>
        private string messageStatus;

        /// <summary>
        /// The number of messages processed while State is running.
        /// </summary>
        private int messagesProcessed;

        /// <summary>
        /// The ListViewItem to add.
        /// </summary>
        private ListViewItem messageToAdd;

        /// <summary>
        /// The selected message server ID for initiating the command. This is the 
        /// MessageServerID argument supplied when State started (-m and -a). If no
        /// multi-agency argument are used then the default value is an empty string.
        /// </summary>
        public string MsgServerIDSelected
        {
            get { return msgServerIDSelected; }
            set 
            { 
                msgServerIDSelected = value;
                // The field starts null. It holds an empty string only after one is assigned.
                OnPropertyChanged("MsgServerIDSelected");
            }
        }

        /// <summary>
        /// A collection of one or more message server IDs (agency codes) as entered in config.xml.
        /// </summary>
        public List<string> MsgServerID
        {
            // The list starts empty, not null. Adding IDs to it raises nothing, so only replacing
            // the list notifies listeners.
            get { return msgServerID; }
            set 
            { 
                msgServerID = value;
                OnPropertyChanged("MsgServerID");
            }
        }

        /// <summary>
        /// The IP Address where the Switch can be found.
        /// </summary>
        public string MsgServerIP
        {
            get { return msgServerIP; }
            set 
            { 
                msgServerIP = value;
                OnPropertyChanged("MsgServerIP");
            }
        }

        /// <summary>
        /// The port on the IP Address where the Switch can be found.
        /// </summary>
        public int MsgServerPort
        {
            get { return msgServerPort; }
            set 
            { 
                // There is no range check here. The port stays 0 until it is set.
                msgServerPort = value;
                OnPropertyChanged("MsgServerPort");
            }
        }

        /// <summary>
        /// The current status of State. Should alternate between Starting and Started depending on 
        /// if this interface attempting to open a connection to the Switch then successful and then 
        /// checking for errors, or re-attempting to re-establish a connection to Switch.
        /// </summary>
        public string InterfaceStatus
        {
            get { return interfaceStatus; }
            set 
            { 
                interfaceStatus = value;
                OnPropertyChanged("InterfaceStatus");
            }
        }

        /// <summary>
        /// The Switch is either Connected (TRUE) or Not Connected (FALSE). Done once State starts and
        /// then possibly once every x number of seconds depending the implemntation and if a force reconnect
        /// mechanism has been included.
        /// </summary>
        public string StateConnectionStatus
        {
            // The status is kept as text, such as TRUE or FALSE, and is not parsed here. Compare
            // it as a string.
            get { return stateConnectionStatus; }
            set 
            { 
                stateConnectionStatus = value;
                OnPropertyChanged("StateConnectionStatus");
            }
        }

        /// <summary>
        /// A display message that can be used to provided details on the status a message
        /// being response to.
        /// </summary>
        public string MessageStatus
        {
            get { return messageStatus; }
            set 
            { 
                messageStatus = value;
                OnPropertyChanged("MessageStatus");
            }
        }

        /// <summary>
        /// The number of messages processed while State is running.
        /// </summary>
        public int MessagesProcessed
        {
            get { return messagesProcessed; }
            set 
            { 
                // Each increment raises a change. In the default unchecked context, a count past
                // int.MaxValue wraps to a negative number.
                messagesProcessed = value;
                OnPropertyChanged("MessagesProcessed");
            }
        }

        /// <summary>
        /// The ListViewItem to add.
        /// </summary>
        public ListViewItem MessageToAdd
        {
            get { return messageToAdd; }
            set 
            { 
                // This works as a hand-off. Each assignment raises a change so a listener can add
                // the item, and assigning the same item again raises it again.
                messageToAdd = value;
                OnPropertyChanged("MessageToAdd");
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Default Constructor
        /// </summary>
        public SwitchConnectionModel()
        {
 
        }

        #endregion
    }
}
