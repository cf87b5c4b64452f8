using System.ComponentModel;
using System.Windows.Forms;
using QuaveVik.Zalvero.State.Generic.Host.MVP.MODELS.ZALVERO.INTERFACES;

namespace QuaveVik.Zalvero.State.Generic.Host.MVP.MODELS.ZALVERO
{
    /// <summary>
    /// Holds the header fields of one State hit message and the list of hits. The setters do no
    /// parsing or validation.
    /// </summary>
    public class StateHitModel : IStateHitModel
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

        #region IStateHit Members

        /// <summary>
        /// The List View of the State Hits.
        /// </summary>
        private ListView lvStateHits = new ListView();

        /// <summary>
        /// The enable State Hit file (Y/N).
        /// </summary>
        private string enableStateHit;

        /// <summary>
        /// The full name of the perosn as reported in the State Hit message.
        /// </summary>
        private string fullName;

        /// <summary>
        /// The sex of the person as reported in the State Hit message.
        /// </summary>
        private string sex;

        /// <summary>
        /// The race of the person as reported in the State Hit message.
        /// </summary>
        private string race;

        /// <summary>
        /// The full date of birth as reported in the State Hit message.
        /// </summary>
        private string fullDOB;

        /// <summary>
        /// The date of birth from State converted to mm/yyyy from original format of mm/dd/yyyy.
        /// </summary>
        private string dobMmYyyy;

        /// <summary>
        /// The message server or agency ID used when Multi-Agency is turned on (-m and -a).
        /// </summary>
        private string messageServerID;

        /// <summary>
        /// Set to true if one ore more of the following, FullName, FullDOB, Sex or Race, were
        /// not provided in the header of the State Hit message.
        /// </summary>
        private bool defaultsUsed;

        /// <summary>
        /// The List View of the State Hits.
        /// </summary>
        public ListView LvStateHits
        {
            get { return lvStateHits; }
            set 
            { 
                // The ListView is created with the model, so it is never null unless null is
                // assigned here. Adding items to it raises no change.
                lvStateHits = value;
                OnPropertyChanged("LvStateHits");
            }

        }

        /// <summary>
        /// The enable State Hit file (Y/N).
        /// </summary>
        public string EnableStateHit
        {
            get { return enableStateHit; }
            set 
            { 
                // This is a "Y"/"N" string, not a bool. Any other value is stored unchanged.
                enableStateHit = value;
                OnPropertyChanged("EnableStateHit");
            }

        }

        /// <summary>
        /// The full name of the perosn as reported in the State Hit message.
        /// </summary>
        public string FullName
        {
            get { return fullName; }
            set 
            { 
                fullName = value;
                OnPropertyChanged("FullName");
            }

        }

        /// <summary>
        /// The sex of the person as reported in the State Hit message.
        /// </summary>
        public string Sex
        {
            get { return sex; }
            set 
            { 
                sex = value;
                OnPropertyChanged("Sex");
            }

        }

        /// <summary>
        /// The race of the person as reported in the State Hit message.
        /// </summary>
        public string Race
        {
            get { return race; }
            set 
            { 
                race = value;
                OnPropertyChanged("Race");
            }

        }

        /// <summary>
        /// The full date of birth as reported in the State Hit message.
        /// </summary>
        public string FullDOB
        {
            get { return fullDOB; }
            set 
            { 
                fullDOB = value;
                OnPropertyChanged("FullDOB");
            }

        }

        /// <summary>
        /// The date of birth from State converted to mm/yyyy from original format of mm/dd/yyyy.
        /// </summary>
        public string DobMmYyyy
        {
            get { return dobMmYyyy; }
            set 
            { 
                // No conversion happens here. The caller supplies the mm/yyyy form, for example
                // 03/15/1980 becomes 03/1980.
                dobMmYyyy = value;
                OnPropertyChanged("DobMmYyyy");
            }

        }

        /// <summary>
        /// The message server or agency ID used when Multi-Agency is turned on (-m and -a).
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
        /// Set to true if one ore more of the following, FullName, FullDOB, Sex or Race, were
        /// not provided in the header of the State Hit message.
        /// </summary>
        public bool DefaultsUsed
        {
            get { return defaultsUsed; }
            set 
            { 
                // None of the other setters change this flag, so it has to be set on its own.
                defaultsUsed = value;
                OnPropertyChanged("DefaultsUsed");
            }

        }

        #endregion

        #region Methods

        /// <summary>
        /// Default Constructor
        /// </summary>
        public StateHitModel()
        {
 
        }

        #endregion
    }
}
