/*
 * Holds the data of one warrant case as a property bag built on GenericCaseReport, with no logic
 * beyond getting and setting fields. Each scalar value, including every date and time, is kept as
 * a string or a bool, and the strings start empty rather than null, so a new report reads as
 * blank. Five collections exist before any caller sees the object: hearing reasons, offenses,
 * offenders, victims and involved entities. Their XML attributes fix the wrapper and item element
 * names that XmlSerializer writes. Callers fill the object through setters and read it back in any
 * order, and nothing is validated or cross-checked.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using QuaveVik.Zalvero.DataObjects;

namespace QuaveVik.Zalvero.Rms.Warrant.Objects
{
    [Serializable]
    public class WarrantReport : GenericCaseReport
    {
        /// <summary>
        /// Every string field starts as string.Empty, so a report that is never filled in still
        /// returns empty strings from its getters; a setter can still store null, since none of
        /// them checks its value.
        /// </summary>
        private string _ocaNumber = string.Empty;
        private string _complaintType = string.Empty;
        /// <summary>
        /// Flags default to false, so a flag that was never set cannot be told apart from one set
        /// to false.
        /// </summary>
        private bool _hearingWithoutNotice;
        private bool _civilCharges;
        private string _referencedCaseNumber = string.Empty;
        private string _suspectSequenceNumber = string.Empty;
        private string _statusCode = string.Empty;
        private string _stateReferenceStatusCode = string.Empty;
        private string _stateReferenceStatusNumber = string.Empty;
        private string _ncicReferenceStatusCode = string.Empty;
        private string _ncicReferenceStatusNumber = string.Empty;
        private bool _juvenilesInvolved;
        private bool _sexCrimes;
        private bool _requestedByThisAgency;
        private string _requestingJurisdiction = string.Empty;
        private string _requestingCity = string.Empty;
        private string _requestingState = string.Empty;
        /// <summary>
        /// Dates and times are held as separate, unparsed strings in pairs (application, state
        /// status, Ncic status, status, requested-by); no format is enforced, so each one is read
        /// back exactly as it was stored.
        /// </summary>
        private string _applicationDate = string.Empty;
        private string _applicationTime = string.Empty;
        private string _stateReferenceStatusDate = string.Empty;
        private string _stateReferenceStatusTime = string.Empty;
        private string _ncicReferenceStatusDate = string.Empty;
        private string _ncicReferenceStatusTime = string.Empty;
        private string _statusDate = string.Empty;
        private string _statusTime = string.Empty;
        private string _requestedByDate = string.Empty;
        private string _requestedByTime = string.Empty;
        private string _warrantReason = string.Empty;
        /// <summary>
        /// Built at its declaration rather than in the constructor, with the same effect: the list
        /// exists, empty, before any code can read HearingReasons.
        /// </summary>
        private List<string> _hearingReasons = new List<string>();
        private string _stateAgencyID = string.Empty;
        private string _courtChargeSummary = string.Empty;
        /// <summary>
        /// These four list fields are not assigned here but filled by the constructor; until a
        /// setter replaces them, they hold the empty lists made there.
        /// </summary>
        private List<Offense> _offenseList;
        private List<Offender> _offenderList;
        private List<InvolvedEntity> _victimList;
        private List<InvolvedEntity> _involvedEntitiesList;

        /// <summary>
        /// Parameterless, which XmlSerializer requires to create the object during deserialization;
        /// it makes four empty lists so callers can Add to Offenses, Offenders, Victims and
        /// InvolvedEntities on a new report without a null check.
        /// </summary>
        public WarrantReport()
        {
            _offenseList = new List<Offense>();
            _offenderList = new List<Offender>();
            _victimList = new List<InvolvedEntity>();
            _involvedEntitiesList = new List<InvolvedEntity>();
        }

        /// <summary>
        /// Runs only when the garbage collector finalizes the instance; it clears the four list
        /// references the constructor made, and leaves _hearingReasons and every scalar field as
        /// they are.
        /// </summary>
        ~WarrantReport()
        {
            if (_offenseList != null)
            {
                _offenseList = null;
            }
            if (_offenderList != null)
            {
                _offenderList = null;
            }
            if (_victimList != null)
            {
                _victimList = null;
            }
            if (_involvedEntitiesList != null)
            {
                _involvedEntitiesList = null;
            }
        }

        /// <summary>
        /// Like every accessor below, this stores whatever it receives, with no trimming,
        /// validation or change notification.
        /// </summary>
        public string OCANumber
        {
            get
            {
                return _ocaNumber;
            }
            set
            {
                _ocaNumber = value;
            }
        }

        public string ComplaintType
        {
            get
            {
                return _complaintType;
            }
            set
            {
                _complaintType = value;
            }
        }

        public bool CivilCharges
        {
            get
            {
                return _civilCharges;
            }
            set
            {
                _civilCharges = value;
            }
        }

        #region Referenced Case Info

        /// <summary>
        /// ReferencedCaseNumber and SuspectSequenceNumber are independent strings, and nothing here
        /// checks that the referenced case or suspect exists.
        /// </summary>
        public string ReferencedCaseNumber
        {
            get
            {
                return _referencedCaseNumber;
            }
            set
            {
                _referencedCaseNumber = value;
            }
        }

        public string SuspectSequenceNumber
        {
            get
            {
                return _suspectSequenceNumber;
            }
            set
            {
                _suspectSequenceNumber = value;
            }
        }

        #endregion

        #region Application Info

        public string ApplicationDate
        {
            get
            {
                return _applicationDate;
            }
            set
            {
                _applicationDate = value;
            }
        }

        public string ApplicationTime
        {
            get
            {
                return _applicationTime;
            }
            set
            {
                _applicationTime = value;
            }
        }

        #endregion

        #region Reference Status Info

        /// <summary>
        /// The state and Ncic reference status groups mirror each other, each with a code, date,
        /// time and number stored separately; setting a code does not update its date, time or
        /// number.
        /// </summary>
        public string StateReferenceStatusCode
        {
            get
            {
                return _stateReferenceStatusCode;
            }
            set
            {
                _stateReferenceStatusCode = value;
            }
        }

        public string StateReferenceStatusDate
        {
            get
            {
                return _stateReferenceStatusDate;
            }
            set
            {
                _stateReferenceStatusDate = value;
            }
        }

        public string StateReferenceStatusTime
        {
            get
            {
                return _stateReferenceStatusTime;
            }
            set
            {
                _stateReferenceStatusTime = value;
            }
        }

        public string StateReferenceStatusNumber
        {
            get
            {
                return _stateReferenceStatusNumber;
            }
            set
            {
                _stateReferenceStatusNumber = value;
            }
        }

        public string NcicReferenceStatusCode
        {
            get
            {
                return _ncicReferenceStatusCode;
            }
            set
            {
                _ncicReferenceStatusCode = value;
            }
        }

        public string NcicReferenceStatusDate
        {
            get
            {
                return _ncicReferenceStatusDate;
            }
            set
            {
                _ncicReferenceStatusDate = value;
            }
        }

        public string NcicReferenceStatusTime
        {
            get
            {
                return _ncicReferenceStatusTime;
            }
            set
            {
                _ncicReferenceStatusTime = value;
            }
        }

        public string NcicReferenceStatusNumber
        {
            get
            {
                return _ncicReferenceStatusNumber;
            }
            set
            {
                _ncicReferenceStatusNumber = value;
            }
        }

        #endregion

        #region Status Info

        /// <summary>
        /// StatusCode, StatusDate and StatusTime also change independently, so updating only the
        /// code leaves the earlier date and time in place.
        /// </summary>
        public string StatusCode
        {
            get
            {
                return _statusCode;
            }
            set
            {
                _statusCode = value;
            }
        }

        public string StatusDate
        {
            get
            {
                return _statusDate;
            }
            set
            {
                _statusDate = value;
            }
        }

        public string StatusTime
        {
            get
            {
                return _statusTime;
            }
            set
            {
                _statusTime = value;
            }
        }

        #endregion

        #region Requested By Info

        public string RequestedByDate
        {
            get
            {
                return _requestedByDate;
            }
            set
            {
                _requestedByDate = value;
            }
        }

        public string RequestedByTime
        {
            get
            {
                return _requestedByTime;
            }
            set
            {
                _requestedByTime = value;
            }
        }

        public bool JuvenilesInvolved
        {
            get
            {
                return _juvenilesInvolved;
            }
            set
            {
                _juvenilesInvolved = value;
            }
        }

        public bool SexCrimes
        {
            get
            {
                return _sexCrimes;
            }
            set
            {
                _sexCrimes = value;
            }
        }

        /// <summary>
        /// This flag neither clears nor requires the requesting jurisdiction, city and state, so
        /// all of them may be filled at once.
        /// </summary>
        public bool RequestedByThisAgency
        {
            get
            {
                return _requestedByThisAgency;
            }
            set
            {
                _requestedByThisAgency = value;
            }
        }
        /// <summary>
        /// Jurisdiction, city and state are free-text strings, and no value list is checked.
        /// </summary>
        public string RequestingJurisdiction
        {
            get
            {
                return _requestingJurisdiction;
            }
            set
            {
                _requestingJurisdiction = value;
            }
        }

        public string RequestingCity
        {
            get
            {
                return _requestingCity;
            }
            set
            {
                _requestingCity = value;
            }
        }

        public string RequestingState
        {
            get
            {
                return _requestingState;
            }
            set
            {
                _requestingState = value;
            }
        }

        #endregion

        #region Warrant Info

        /// <summary>
        /// WarrantReason is a single string, while the hearing reasons below are a list, so one
        /// report carries one warrant reason but any number of hearing reasons.
        /// </summary>
        public string WarrantReason
        {
            get
            {
                return _warrantReason;
            }
            set
            {
                _warrantReason = value;
            }
        }

        /// <summary>
        /// Hearing Reasons
        /// </summary>
        [XmlArray(ElementName = "HearingReasons")]
        [XmlArrayItem(ElementName = "HearingReason")]
        public List<string> HearingReasons
        {
            get
            {
                return _hearingReasons;
            }
            // Under XmlSerializer the list is written as a HearingReasons element with one
            // HearingReason child per string, so two reasons give two children; assigning null
            // here replaces the empty list the class starts with.
            set
            {
                _hearingReasons = value;
            }
        }

        /// <summary>
        /// State Agency ID
        /// </summary>
        public string StateAgencyID
        {
            get
            {
                return _stateAgencyID;
            }
            // Stored as given; nothing ties it to RequestedByThisAgency or to the requesting
            // fields.
            set
            {
                _stateAgencyID = value;
            }
        }

        /// <summary>
        /// Court Charge Summary
        /// </summary>
        public string CourtChargeSummary
        {
            get
            {
                return _courtChargeSummary;
            }
            set
            {
                _courtChargeSummary = value;
            }
        }

        /// <summary>
        /// Hearing Without Notice
        /// </summary>
        public bool HearingWithoutNotice
        {
            get
            {
                return _hearingWithoutNotice;
            }
            // Independent of HearingReasons: setting this flag neither adds nor requires any
            // reason.
            set
            {
                _hearingWithoutNotice = value;
            }
        }

        #endregion

        #region Offense/Offender/Victim Info

        /// <summary>
        /// Offenses
        /// </summary>
        [XmlArray(ElementName = "Offenses")]
        [XmlArrayItem(ElementName = "Offense")]
        public List<Offense> Offenses
        {
            get
            {
                return _offenseList;
            }
            // The getter returns the live list, so Add calls on it change the report directly; the
            // setter swaps the whole reference, so changes to a previously held list no longer
            // reach this report.
            set
            {
                _offenseList = value;
            }
        }

        /// <summary>
        /// Offenders
        /// </summary>
        [XmlArray(ElementName = "Offenders")]
        [XmlArrayItem(ElementName = "Offender")]
        public List<Offender> Offenders
        {
            get
            {
                return _offenderList;
            }
            // Offenders and Offenses are separate lists, and no link between a given offender and
            // an offense is recorded here.
            set
            {
                _offenderList = value;
            }
        }

        /// <summary>
        /// Victims
        /// </summary>
        [XmlArray(ElementName = "Victims")]
        [XmlArrayItem(ElementName = "Victim")]
        public List<InvolvedEntity> Victims
        {
            get
            {
                return _victimList;
            }
            // Victims and InvolvedEntities share the InvolvedEntity type, so only the list an
            // entry sits in, and with it the Victim or InvolvedEntity element name, tells the two
            // roles apart.
            set
            {
                _victimList = value;
            }
        }

        /// <summary>
        /// Involved Entities
        /// </summary>
        [XmlArray(ElementName = "InvolvedEntities")]
        [XmlArrayItem(ElementName = "InvolvedEntity")]
        public List<InvolvedEntity> InvolvedEntities
        {
            get
            {
                return _involvedEntitiesList;
            }
            // Like the other list setters, this accepts null, after which callers reading
            // InvolvedEntities must check for null before iterating.
            set
            {
                _involvedEntitiesList = value;
            }
        }

        #endregion
    }
}
