/*
 * Holds the connection settings and running status for a message server: a list of server IDs with
 * the chosen one, its IP text and port, status text, a processed count and the latest message row.
 * Every setter stores its value and raises PropertyChanged with the property's name, even when the
 * value is unchanged.
 */
namespace QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.MODELS.ZALVERO
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.MODELS.ZALVERO.INTERFACES;

    public class SwitchConnectionModel : INotifyPropertyChanged, ISwitchConnectionModel
    {
        #region Fields

        /// <summary>
        /// Created with the model; adding IDs to this list raises nothing, only assigning a new
        /// list notifies.
        /// </summary>
        private List<string> msgServerID = new List<string>();
        /// <summary>
        /// Not checked against msgServerID, so it may name an ID absent from the list or be null.
        /// </summary>
        private string msgServerIDSelected;
        private string msgServerIP;
        /// <summary>
        /// Starts at 0 and has no range check, so any int, including a negative one, is stored.
        /// </summary>
        private int msgServerPort = 0;
        private string interfaceStatus;
        private string stateConnectionStatus;
        private string messageStatus;
        /// <summary>
        /// A caller writing MessagesProcessed++ triggers one get and one set, hence one
        /// notification; past int.MaxValue the default unchecked arithmetic wraps to a negative
        /// number.
        /// </summary>
        private int messagesProcessed = 0;
        /// <summary>
        /// Null until set; assigning the same ListViewItem again notifies again.
        /// </summary>
        private ListViewItem messageToAdd = null;
        #endregion

        #region Events

        public event PropertyChangedEventHandler PropertyChanged; // PM003 - Added PropertyChangeNotification events

        #endregion

        #region Methods

        protected virtual void OnPropertyChanged(string propertyName) // PM003 - Added PropertyChangeNotification handling
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region Properties

        #region ZALVERO Client Communication Settings

        public string MsgServerIDSelected
        {
            get { return msgServerIDSelected; }
            set
            {
                msgServerIDSelected = value;
                OnPropertyChanged("MsgServerIDSelected");
            }
        }

        public List<string> MsgServerID
        {
            get { return msgServerID; }
            set
            {
                msgServerID = value;
                OnPropertyChanged("MsgServerID");
            }
        }

        public string MsgServerIP
        {
            get { return msgServerIP; }
            set
            {
                msgServerIP = value;
                OnPropertyChanged("MsgServerIP");
            }
        }

        public int MsgServerPort
        {
            get { return msgServerPort; }
            set { msgServerPort = value; OnPropertyChanged("MsgServerPort"); }
        }

        #endregion

        #region ZALVERO Client Informational Settings

        public string InterfaceStatus
        {
            get { return interfaceStatus; }
            set { interfaceStatus = value; OnPropertyChanged("InterfaceStatus"); }
        }

        public string StateConnectionStatus
        {
            get { return stateConnectionStatus; }
            set { stateConnectionStatus = value; OnPropertyChanged("StateConnectionStatus"); }
        }

        public string MessageStatus
        {
            get { return messageStatus; }
            set { messageStatus = value; OnPropertyChanged("MessageStatus"); }
        }

        public int MessagesProcessed
        {
            get { return messagesProcessed; }
            set { messagesProcessed = value; OnPropertyChanged("MessagesProcessed"); }
        }

        public ListViewItem MessageToAdd
        {
            get { return messageToAdd; }
            set { messageToAdd = value; OnPropertyChanged("MessageToAdd"); }
        }
        #endregion

        #endregion
    }
}
