/*
 * Holds the main host window's state: string settings for tracing, auto-start, client and state
 * details and a path, plus the signed-in personnel ID and a login flag. Every setter stores the
 * value and then calls OnPropertyChanged with its property's name, so subscribers such as
 * data-bound controls learn of each change. The setters never compare old and new values, so
 * assigning the same value still raises the event.
 */
using System.ComponentModel;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.HOST.INTERFACES;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.HOST
{
    /// <summary>
    /// This model implementation provides the information for the primary Host view GUI
    /// required to be displayed or worked with; where the primary Host GUI is the MAIN APPLICATION window
    /// for the interface; where the user selects all tasks or data to perform or gather.
    /// </summary>
    public class HostModel : IHostModel, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged with this model as sender, and the null check makes it a no-op
        /// when nothing is subscribed. The name passed must match the property exactly, or
        /// listeners keyed on that name will not refresh.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// These string settings stay null until first assigned, unlike PersonnelID, which starts
        /// empty.
        /// </summary>
        private string tracing;
        public string Tracing
        {
            get { return tracing; }
            set { tracing = value; OnPropertyChanged("Tracing"); }
        }
        private string autoStart;
        public string AutoStart
        {
            get { return autoStart; }
            set { autoStart = value; OnPropertyChanged("AutoStart"); }
        }
        private string interfaceStatus;
        public string InterfaceStatus
        {
            get { return interfaceStatus; }
            set { interfaceStatus = value; OnPropertyChanged("InterfaceStatus"); }
        }
        private string clientType;
        public string ClientType
        {
            get { return clientType; }
            set { clientType = value; OnPropertyChanged("ClientType"); }
        }
        private string clientFormat;
        public string ClientFormat
        {
            get { return clientFormat; }
            set { clientFormat = value; OnPropertyChanged("ClientFormat"); }
        }
        private string clientVersion;
        public string ClientVersion
        {
            get { return clientVersion; }
            set { clientVersion = value; OnPropertyChanged("ClientVersion"); }
        }
        private string stateProtocol;
        public string StateProtocol
        {
            get { return stateProtocol; }
            set { stateProtocol = value; OnPropertyChanged("StateProtocol"); }
        }
        private string stateVersion;
        public string StateVersion
        {
            get { return stateVersion; }
            set { stateVersion = value; OnPropertyChanged("StateVersion"); }
        }
        private string mpsPath;
        public string MpsPath
        {
            get { return mpsPath; }
            set { mpsPath = value; OnPropertyChanged("MpsPath"); }
        }

        private string personnelID = string.Empty;
        public string PersonnelID
        {
            get { return personnelID; }
            set { personnelID = value; OnPropertyChanged("PersonnelID"); }
        }

        /// <summary>
        /// Starts false, so the model reports logged out until a caller sets it.
        /// </summary>
        private bool isLoggedIn = false;
        public bool IsLoggedIn
        {
            get { return isLoggedIn; }
            set { isLoggedIn = value; OnPropertyChanged("IsLoggedIn"); }
        }
    }
}
