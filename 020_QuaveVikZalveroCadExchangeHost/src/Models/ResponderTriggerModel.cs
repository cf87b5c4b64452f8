/*
 * Holds a set of independent on/off switches. Eight cover responder status changes: dispatch, en
 * route, arrival, clearing, hospital arrival and clearing, and return to quarters or to service.
 * Three more cover the EMS, fire and police responder kinds. Each setter stores its value and then
 * raises PropertyChanged with the property's name on every assignment, and no setter changes any
 * other switch, so any mix, including all off, can be held. Validate reports only whether the
 * error collection made in the constructor is empty.
 */
using System.ComponentModel;
using QuaveVik.Zalvero.CadExchange.Host.Common;
using QuaveVik.Zalvero.CadExchange.Host.Models.Interfaces;

namespace QuaveVik.Zalvero.CadExchange.Host.Models
{
    public class ResponderTriggerModel : IResponderTriggerModel
    {
        #region Fields

        /// <summary>
        /// Created once in the constructor and handed out by reference through ErrorMessages;
        /// Validate counts whatever callers add there.
        /// </summary>
        ErrorMessageCollection _errorMessages;
        /// <summary>
        /// All eleven flags start false, the default for bool fields, because the constructor sets
        /// none of them.
        /// </summary>
        bool responderDispatch;
        bool responderEnroute;
        bool responderArrive;
        bool responderClear;
        bool responderArriveAtHospital;
        bool responderClearFromHospital;
        bool responderPutBackInQuarters;
        bool responderPutBackInService;
        bool eMSResponder;
        bool fIREResponder;
        bool pOLICEResponder;
        #endregion Fields

        #region Constructors

        public ResponderTriggerModel()
        {
            _errorMessages = new ErrorMessageCollection();
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Responder Assigned To Incident
        /// </summary>
        public bool ResponderDispatch
        {
            get
            {
                return responderDispatch;
            }

            set
            {
                responderDispatch = value;
                // Raised after the field is written so a handler reading ResponderDispatch sees
                // the new value.
                OnPropertyChanged("ResponderDispatch");
            }
        }
        /// <summary>
        /// Responder Mobilized To Incident
        /// </summary>
        public bool ResponderEnroute
        {
            get
            {
                return responderEnroute;
            }

            set
            {
                responderEnroute = value;
                OnPropertyChanged("ResponderEnroute");
            }
        }
        /// <summary>
        /// Responder Arrived At Incident
        /// </summary>
        public bool ResponderArrive
        {
            get
            {
                return responderArrive;
            }

            set
            {
                responderArrive = value;
                OnPropertyChanged("ResponderArrive");
            }
        }
        /// <summary>
        /// Responder Cleared From Incident
        /// </summary>
        public bool ResponderClear
        {
            get
            {
                return responderClear;
            }

            set
            {
                responderClear = value;
                OnPropertyChanged("ResponderClear");
            }
        }
        /// <summary>
        /// Transport Responder Arrived At Hospital
        /// </summary>
        public bool ResponderArriveAtHospital
        {
            get
            {
                return responderArriveAtHospital;
            }

            set
            {
                responderArriveAtHospital = value;
                // The two hospital flags are separate from ResponderArrive and ResponderClear;
                // setting one pair leaves the other untouched.
                OnPropertyChanged("ResponderArriveAtHospital");
            }
        }
        /// <summary>
        /// Transport Responder Cleared From Hospital
        /// </summary>
        public bool ResponderClearFromHospital
        {
            get
            {
                return responderClearFromHospital;
            }

            set
            {
                responderClearFromHospital = value;
                OnPropertyChanged("ResponderClearFromHospital");
            }
        }
        /// <summary>
        /// Responder Returned To Quarters
        /// </summary>
        public bool ResponderPutBackInQuarters
        {
            get
            {
                return responderPutBackInQuarters;
            }

            set
            {
                responderPutBackInQuarters = value;
                // Quarters and in-service are two distinct flags, and both may be true at once
                // because nothing here makes them exclusive.
                OnPropertyChanged("ResponderPutBackInQuarters");
            }
        }
        /// <summary>
        /// Responder Returned To In-Service
        /// </summary>
        public bool ResponderPutBackInService
        {
            get
            {
                return responderPutBackInService;
            }

            set
            {
                responderPutBackInService = value;
                OnPropertyChanged("ResponderPutBackInService");
            }
        }
        /// <summary>
        /// EMS Responder Update
        /// </summary>
        public bool EMSResponder
        {
            get
            {
                return eMSResponder;
            }

            set
            {
                eMSResponder = value;
                // The responder-kind names raised here use the upper-case EMS, FIRE and POLICE
                // spelling of these properties, so a listener must use the same casing to match
                // them.
                OnPropertyChanged("EMSResponder");
            }
        }
        /// <summary>
        /// Fire Responder Update
        /// </summary>
        public bool FIREResponder
        {
            get
            {
                return fIREResponder;
            }

            set
            {
                fIREResponder = value;
                OnPropertyChanged("FIREResponder");
            }
        }
        /// <summary>
        /// POLICE Responder Update
        /// </summary>
        public bool POLICEResponder
        {
            get
            {
                return pOLICEResponder;
            }

            set
            {
                pOLICEResponder = value;
                OnPropertyChanged("POLICEResponder");
            }
        }

        #endregion Properties

        #region Events

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Does nothing when no handler is subscribed. It is protected virtual so a subclass can
        /// extend notification.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion Events

        #region IValidatable Members

        public ErrorMessageCollection ErrorMessages
        {
            get { return _errorMessages; }
        }

        public bool Validate()
        {
            // Example: with no entries this returns true; with one entry added by a caller it
            // returns false, whatever the flags hold.
            return _errorMessages.Count == 0;
        }

        #endregion IValidatable Members
    }
}
