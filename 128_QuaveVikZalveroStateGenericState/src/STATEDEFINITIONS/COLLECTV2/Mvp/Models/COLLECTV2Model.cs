/*
 * Holds eleven COLLECTV2 configuration values as strings and reports each accepted change through
 * INotifyPropertyChanged. Every setter follows the same rule: a null or empty value is ignored and
 * raises nothing, while any other value is stored and PropertyChanged fires with the property's
 * name, even if the value equals the current one. The presenter listens to these notifications on
 * its own model instance and forwards the values to the session manager. The service builds fresh
 * instances when it loads and reads them when it saves. Because empty input is dropped, a value
 * that has been set can't be cleared back to empty through its property.
 */
using System.ComponentModel;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.COLLECTV2.Mvp.Models.Interfaces;


namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.COLLECTV2.Mvp.Models
{
    public class COLLECTV2Model : ICOLLECTV2Model, INotifyPropertyChanged
    {
        // V A R I A B L E S //////////////////////////////////////////////////////////////////////////////////////////////////////////
        #region VARIABLES
        private string personVehicleBoatQueryServiceURL;
        private string correlatedMessageServiceURL;
        private string caseFileQueryServiceURL;
        private string networkCredentialName;
        private string networkCredentialPassword;
        private string serviceHeaderSourceORI;
        private string serviceHeaderUserID;
        /// <summary>
        /// Kept as text; SendTestResponse in the presenter parses a correlation ID like this one as
        /// an integer.
        /// </summary>
        private string nextCorrelationID;
        /// <summary>
        /// Stored as text; nothing here parses it or checks its range.
        /// </summary>
        private string delayTime;
        /// <summary>
        /// Lookup flags; the shown service persists them as "Y" or "N" and maps anything but "Y" to
        /// "N".
        /// </summary>
        private string autoDriverLookup;
        private string autoImageLookup;
        #endregion   // VARIABLES

        // E V E N T S  //////////////////////////////////////////////////////////////////////////////////////////////////////////////
        #region events
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion  // E V E N T S

        // M E T H O D S /////////////////////////////////////////////////////////////////////////////////////////////////////////////
        #region MEHTODS
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // With no subscribers, PropertyChanged is null and nothing is raised. The name passed
            // in must match one of the string cases the presenter switches on, or the change is
            // not forwarded.
            if (PropertyChanged != null)
                PropertyChanged(this,
                                new PropertyChangedEventArgs(propertyName));
        }
        #endregion  // METHODS

        // P R O P E R T I E S ////////////////////////////////////////////////////////////////////////////////////////////////////////
        #region PROPERTIES
        public string PersonVehicleBoatQueryServiceURL
        {
            get
            {
                return personVehicleBoatQueryServiceURL;
            }
            set
            {
                // Null or empty input is rejected silently, so setting "" keeps the old value and
                // raises no event. The presenter's On...Changed methods still call SaveRecord in
                // that case, because their comparison sees a difference.
                if ((string.IsNullOrEmpty(value) == false))
                {
                    personVehicleBoatQueryServiceURL = value;
                    // This literal must stay equal to the presenter's switch case
                    // "PersonVehicleBoatQueryServiceURL"; renaming one without the other stops the
                    // value being forwarded.
                    OnPropertyChanged("PersonVehicleBoatQueryServiceURL");
                }
            }
        }

        public string CorrelatedMessageServiceURL
        {
            get
            {
                return correlatedMessageServiceURL;
            }
            set
            {
                if ((string.IsNullOrEmpty(value) == false))
                {
                    correlatedMessageServiceURL = value;
                    OnPropertyChanged("CorrelatedMessageServiceURL");
                }
            }
        }

        public string CaseFileQueryServiceURL
        {
            get
            {
                return caseFileQueryServiceURL;
            }
            set
            {
                if ((string.IsNullOrEmpty(value) == false))
                {
                    caseFileQueryServiceURL = value;
                    OnPropertyChanged("CaseFileQueryServiceURL");
                }
            }
        }


        public string NetworkCredentialName
        {
            get
            {
                return networkCredentialName;
            }
            set
            {
                if ((string.IsNullOrEmpty(value) == false))
                {
                    networkCredentialName = value;
                    OnPropertyChanged("NetworkCredentialName");
                }
            }
        }

        public string NetworkCredentialPassword
        {
            get
            {
                return networkCredentialPassword;
            }
            set
            {
                if ((string.IsNullOrEmpty(value) == false))
                {
                    networkCredentialPassword = value;
                    OnPropertyChanged("NetworkCredentialPassword");
                }
            }
        }

        public string ServiceHeaderSourceORI
        {
            get
            {
                return serviceHeaderSourceORI;
            }
            set
            {
                if ((string.IsNullOrEmpty(value) == false))
                {
                    serviceHeaderSourceORI = value;
                    OnPropertyChanged("ServiceHeaderSourceORI");
                }
            }
        }

        public string ServiceHeaderUserID
        {
            get
            {
                return serviceHeaderUserID;
            }
            set
            {
                if ((string.IsNullOrEmpty(value) == false))
                {
                    serviceHeaderUserID = value;
                    OnPropertyChanged("ServiceHeaderUserID");
                }
            }
        }

        public string NextCorrelationID
        {
            get
            {
                return nextCorrelationID;
            }
            set
            {
                if ((string.IsNullOrEmpty(value) == false))
                {
                    nextCorrelationID = value;
                    // Raised both by the user's edits and by Save; the presenter then pushes the
                    // new ID into the session manager.
                    OnPropertyChanged("NextCorrelationID");
                }
            }
        }

        public string DelayTime
        {
            get
            {
                return delayTime;
            }
            set
            {
                if ((string.IsNullOrEmpty(value) == false))
                {
                    delayTime = value;
                    OnPropertyChanged("DelayTime");
                }
            }
        }

        public string AutoDriverLookup
        {
            get
            {
                return autoDriverLookup;
            }
            set
            {
                if ((string.IsNullOrEmpty(value) == false))
                {
                    autoDriverLookup = value;
                    // Raised like the others, but the presenter's switch has an empty case for
                    // this name, so the value never reaches the session manager.
                    OnPropertyChanged("AutoDriverLookup");
                }
            }
        }

        public string AutoImageLookup
        {
            get
            {
                return autoImageLookup;
            }
            set
            {
                if ((string.IsNullOrEmpty(value) == false))
                {
                    autoImageLookup = value;
                    OnPropertyChanged("AutoImageLookup");
                }
            }
        }
        #endregion   // PROPERTIES
    }
}
