using System.ComponentModel;
using QuaveVik.Zalvero.State.Generic.Host.MVP.MODELS.ZALVERO.INTERFACES;

namespace QuaveVik.Zalvero.State.Generic.Host.MVP.MODELS.ZALVERO
{
    /// <summary>
    /// Holds one value. Each assignment raises PropertyChanged, even when the new value equals the
    /// old one.
    /// </summary>
    public class AdminMessageModel : IAdminMessageModel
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

        #region IAdminMessage Members

        /// <summary>
        /// The agency code for initiating the command. This is the MultiAgency 
        /// argument supplied when State started (-m and -a).
        /// </summary>
        private string messageServerID;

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

        #endregion

        #region Methods

        /// <summary>
        /// Default Constructor
        /// </summary>
        public AdminMessageModel()
        {
 
        }

        #endregion
    }
}
