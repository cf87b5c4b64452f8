/*
 * Holds a ListView plus three identifier strings and raises PropertyChanged after every property
 * set; its fields and property names match SupportedAgenciesModel's one for one.
 */
namespace QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.MODELS.ZALVERO
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.MODELS.ZALVERO.INTERFACES;

    public class SupportedMessagesModel : INotifyPropertyChanged, ISupportedMessagesModel
    {
        #region Fields

        /// <summary>
        /// Built with the model, so Agencies is non-null until set to null; item changes inside it
        /// raise nothing.
        /// </summary>
        private ListView agencies = new ListView();
        private string messageServerID;
        private string moduleID;
        private string useSystem;

        #endregion

        #region Events

        public event PropertyChangedEventHandler PropertyChanged; // PM003 - Added PropertyChangeNotification events

        #endregion

        #region Methods

        /// <summary>
        /// A handler shared with SupportedAgenciesModel receives the same property names from both,
        /// so it must use sender to tell them apart.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName) // PM003 - Added PropertyChangeNotification handling
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region Properties

        public ListView Agencies
        {
            get { return agencies; }
            set { agencies = value; OnPropertyChanged("Agencies"); }
        }

        public string MessageServerID
        {
            get { return messageServerID; }
            // Stored as given with no check; the same value assigned again still notifies.
            set { messageServerID = value; OnPropertyChanged("MessageServerID"); }
        }

        public string ModuleID
        {
            get { return moduleID; }
            set { moduleID = value; OnPropertyChanged("ModuleID"); }
        }

        public string UseSystem
        {
            get { return useSystem; }
            set { useSystem = value; OnPropertyChanged("UseSystem"); }
        }

        #endregion
    }
}
