using System.ComponentModel;
using System.Windows.Forms;
using QuaveVik.Zalvero.State.Generic.Host.MVP.MODELS.ZALVERO.INTERFACES;

namespace QuaveVik.Zalvero.State.Generic.Host.MVP.MODELS.ZALVERO
{
    /// <summary>
    /// Agencies is created empty with each instance. moduleID and useSystem have no modifier and so
    /// are private.
    /// </summary>
    public class SupportedMessagesModel : ISupportedMessagesModel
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

        #region ISupportedMessagesModel

        /// <summary> 
        /// The listview containing all available agencies.
        /// </summary>
        private ListView agencies = new ListView();

        /// <summary>
        /// The agency code for initiating the command. This is the MultiAgency 
        /// argument supplied when State started (-m and -a).
        /// </summary>
        private string messageServerID;

        /// <summary>
        /// The State Module that the command will be applied to. 
        /// This is the ModuleID column in MessageSystem and Module Tables in the Network Database.
        /// </summary>
        string moduleID;

        /// <summary>
        /// The Use System argument (i.e. CAD or RMS).
        /// </summary>
        string useSystem;

        /// <summary> 
        /// The listview containing all available agencies.
        /// </summary>
        public ListView Agencies
        {
            get { return agencies; }
            set 
            { 
                // Only assigning a different ListView raises a change. Editing its items does not.
                agencies = value;
                OnPropertyChanged("Agencies");
            }

        }

        /// <summary>
        /// The agency code for initiating the command. This is the MultiAgency 
        /// argument supplied when State started (-m and -a).
        /// </summary>
        public string MessageServerID
        {
            get { return messageServerID; }
            set 
            { 
                messageServerID = value;
                OnPropertyChanged("MessageServerID");
            }

        }

        /// <summary>
        /// The State Module that the command will be applied to. 
        /// This is the ModuleID column in MessageSystem and Module Tables in the Network Database.
        /// </summary>
        public string ModuleID
        {
            get { return moduleID; }
            set 
            { 
                moduleID = value;
                // Every assignment raises a change, even when the value is unchanged.
                OnPropertyChanged("ModuleID");
            }

        }

        /// <summary>
        /// The Use System argument (i.e. CAD or RMS).
        /// </summary>
        public string UseSystem
        {
            get { return useSystem; }
            set 
            { 
                useSystem = value;
                OnPropertyChanged("UseSystem");
            }

        }

        #endregion

        #region Methods

        /// <summary>
        /// Default Constructor
        /// </summary>
        public SupportedMessagesModel()
        {
 
        }

        #endregion
    }
}
