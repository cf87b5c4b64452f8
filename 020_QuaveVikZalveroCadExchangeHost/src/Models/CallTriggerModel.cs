/*
 * Records which call events trigger an export, as one boolean per event such as creation, location
 * changes or closing, alongside a collection of validation messages. Every setter assigns and then
 * raises PropertyChanged with the property name, so a presenter or bound view sees each change,
 * including re-assigning the same value. Validation is decided only by the message collection.
 * Whatever code adds messages to ErrorMessages makes Validate report failure until those messages
 * are removed, and the flags themselves are not checked.
 */
using System.ComponentModel;
using QuaveVik.Zalvero.CadExchange.Host.Common;
using QuaveVik.Zalvero.CadExchange.Host.Models.Interfaces;

namespace QuaveVik.Zalvero.CadExchange.Host.Models
{

    public class CallTriggerModel : ICallTriggerModel
    {
        /// <summary>
        /// Created once in the constructor and never replaced, so ErrorMessages does not return
        /// null, and holders of the reference see later additions and clears.
        /// </summary>
        ErrorMessageCollection _errorMessages;

        public CallTriggerModel()
        {
            _errorMessages = new ErrorMessageCollection();
        }

        #region ICallTriggerModel Members

        private bool callCreated;
        public bool CallCreated
        {
            get
            {
                return callCreated;
            }
            set
            {
                callCreated = value;
                // Raised on every assignment; a listener that only cares about real changes must
                // compare old and new values itself.
                OnPropertyChanged("CallCreated");
            }
        }

        private bool callGeneral;
        public bool CallGeneral
        {
            get
            {
                return callGeneral;
            }
            set
            {
                callGeneral = value;
                OnPropertyChanged("CallGeneral");
            }
        }

        private bool callLocation;
        public bool CallLocation
        {
            get
            {
                return callLocation;
            }
            set
            {
                callLocation = value;
                OnPropertyChanged("CallLocation");
            }
        }
        private bool callParties;
        public bool CallParties
        {
            get
            {
                return callParties;
            }
            set
            {
                callParties = value;
                OnPropertyChanged("CallParties");
            }
        }

        private bool callPartyNumbers;
        public bool CallPartyNumbers
        {
            get
            {
                return callPartyNumbers;
            }
            set
            {
                callPartyNumbers = value;
                OnPropertyChanged("CallPartyNumbers");
            }
        }

        private bool callVehicles;
        public bool CallVehicles
        {
            get
            {
                return callVehicles;
            }
            set
            {
                callVehicles = value;
                OnPropertyChanged("CallVehicles");
            }
        }

        private bool callProtocols;
        public bool CallProtocols
        {
            get
            {
                return callProtocols;
            }
            set
            {
                callProtocols = value;
                OnPropertyChanged("CallProtocols");
            }
        }

        private bool callNarrative;
        public bool CallNarrative
        {
            get
            {
                return callNarrative;
            }
            set
            {
                callNarrative = value;
                OnPropertyChanged("CallNarrative");
            }
        }

        private bool callEMD;
        public bool CallEMD
        {
            get
            {
                return callEMD;
            }
            set
            {
                callEMD = value;
                OnPropertyChanged("CallEMD");
            }
        }

        private bool callLocationChanges;
        public bool CallLocationChanges
        {
            get
            {
                return callLocationChanges;
            }
            set
            {
                callLocationChanges = value;
                OnPropertyChanged("CallLocationChanges");
            }
        }

        private bool callCases;
        public bool CallCases
        {
            get
            {
                return callCases;
            }
            set
            {
                callCases = value;
                OnPropertyChanged("CallCases");
            }
        }

        private bool callClose;
        public bool CallClose
        {
            get
            {
                return callClose;
            }
            set
            {
                callClose = value;
                OnPropertyChanged("CallClose");
            }
        }
        # endregion

        #region INotifyPropertyChanged members
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // With no handler attached the notification is skipped; otherwise the sender passed is
            // this model instance.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        # endregion

        #region IValidatable Members

        /// <summary>
        /// Returns the field created in the constructor, so messages added or cleared through this
        /// property are exactly the ones Validate counts.
        /// </summary>
        public ErrorMessageCollection ErrorMessages
        {
            get
            {
                return _errorMessages;
            }
        }

        /// <summary>
        /// Passes only when the collection is empty: with zero messages it returns true, and with
        /// one or more, for example two, it returns false.
        /// </summary>
        public bool Validate()
        {
            return _errorMessages.Count == 0;
        }

        # endregion
    }
}
