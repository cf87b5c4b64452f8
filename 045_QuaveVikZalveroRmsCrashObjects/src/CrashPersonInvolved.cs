/*
 * Holds the data for one person tied to a crash: vehicle number, suspected alcohol and drug use
 * codes, injury details, EMS and medical facility references, and optional Driver, Occupant and
 * NonMotorist role objects plus an Owner reference. Every value is a plain field behind a get/set
 * pair, with no validation or cross-checks, so callers decide which role objects apply and fill
 * them in. The string fields start as empty strings. The three role objects and Owner start null
 * because the constructor does nothing, so readers must null-check them. Unlike the role classes,
 * no setter here records whether any value was entered.
 */
namespace QuaveVik.Zalvero.Rms.Crash.Objects
{
    [System.Serializable()]
    public class CrashPersonInvolved : CrashPerson
    {
        /// <summary>
        /// Role detail objects stay null until a caller assigns one. Any mix of the three can be
        /// set, since nothing here enforces that only one applies.
        /// </summary>
        private CrashPersonDriver _driver;
        private CrashPersonOccupant _occupant;
        private CrashPersonNonMotorist _nonMotorist;
        /// <summary>
        /// Reference to a CrashEntity, stored exactly as given. Nothing in this class reads it or
        /// sets anything on the entity in return.
        /// </summary>
        private CrashEntity _owner;

        /// <summary>
        /// Every string field starts as string.Empty, so getters return an empty string rather than
        /// null until assigned. A setter can still store null, because none checks its value.
        /// </summary>
        private string _vehicleNumber = string.Empty;
        private string _suspectedAlcoholUseCode = string.Empty;
        private string _suspectedDrugUseCode = string.Empty;

        /// <summary>
        /// EMS, facility and injury values come as code/text or code/name pairs kept side by side.
        /// Setting one half never updates the other, so callers must keep each pair consistent.
        /// </summary>
        private string _EMSRespAgencyORIID = string.Empty;
        private string _EMSRespCallNum = string.Empty;
        private string _EMSPCRNum = string.Empty;
        private string _PatientMedFacilityCode = string.Empty;
        private string _PatientMedFacilityName = string.Empty;
        private string _InjurySeverityCode = string.Empty;
        private string _InjurySeverityText = string.Empty;
        private string _InjuryLocationCode = string.Empty;
        private string _InjuryLocationText = string.Empty;
        private string _InjuredTransSourceCode = string.Empty;
        private string _InjuredTransSourceName = string.Empty;
        private string _InjuryTypeText = string.Empty;
        private string _InjuryTypeCode = string.Empty;
        private string _InjuryDescriptionText = string.Empty;
        /// <summary>
        /// The date is free text with no format check or parsing. Whatever string is assigned is
        /// returned unchanged.
        /// </summary>
        private string _InjuryDate = string.Empty;

        /// <summary>
        /// Leaves every field at its initialiser, so the role objects and Owner are null right
        /// after construction. A public parameterless constructor is also what XmlSerializer needs
        /// to rebuild the object.
        /// </summary>
        public CrashPersonInvolved()
        {
        }

        /// <summary>
        /// The vehicle number is plain text with no lookup, so matching it to a vehicle is left to
        /// callers.
        /// </summary>
        public string VehicleNumber
        {
            get
            {
                return _vehicleNumber;
            }
            set
            {
                _vehicleNumber = value;
            }
        }

        public string InjurySeverityCode
        {
            get
            {
                return _InjurySeverityCode;
            }
            set
            {
                _InjurySeverityCode = value;
            }
        }

        public string InjuryLocationCode
        {
            get
            {
                return _InjuryLocationCode;
            }
            set
            {
                _InjuryLocationCode = value;
            }
        }
        

        public string SuspectedAlcoholUseCode
        {
            get
            {
                return _suspectedAlcoholUseCode;
            }
            set
            {
                _suspectedAlcoholUseCode = value;
            }
        }

        public string SuspectedDrugUseCode
        {
            get
            {
                return _suspectedDrugUseCode;
            }
            set
            {
                _suspectedDrugUseCode = value;
            }
        }

        public string InjuryTypeText
        {
            get
            {
                return _InjuryTypeText;
            }
            set
            {
                _InjuryTypeText = value;
            }
        }
        public string InjuryTypeCode
        {
            get 
            {
                return _InjuryTypeCode; 
            }
            set 
            {
                _InjuryTypeCode = value; 
            }
        }
        public string InjuryDescriptionText
        {
            get
            {
                return _InjuryDescriptionText;
            }
            set
            {
                _InjuryDescriptionText = value;
            }
        }
        public string InjuryDate
        {
            get
            {
                return _InjuryDate;
            }
            set
            {
                _InjuryDate = value;
            }
        }

        public string InjuryLocationText
        {
            get
            {
                return _InjuryLocationText;
            }
            set
            {
                _InjuryLocationText = value;
            }
        }

        public string InjurySeverityText
        {
            get
            {
                return _InjurySeverityText;
            }
            set
            {
                _InjurySeverityText = value;
            }
        }

        public string EMSRespAgencyORIID
        {
            get
            {
                return _EMSRespAgencyORIID;
            }
            set
            {
                _EMSRespAgencyORIID = value;
            }
        }
        public string EMSRespCallNum
        {
            get 
            {
                return _EMSRespCallNum;
            }
            set
            {
                _EMSRespCallNum = value;
            }
        }
        public string EMSPCRNum
        {
            get
            {
                return _EMSPCRNum;
            }
            set
            {
                _EMSPCRNum = value;
            }
        }
        public string InjuredTransSourceCode
        {
            get
            {
                return _InjuredTransSourceCode;
            }
            set
            {
                _InjuredTransSourceCode = value;
            }
        }
        public string InjuredTransSourceName
        {
            get
            {
                return _InjuredTransSourceName;
            }
            set
            {
                _InjuredTransSourceName = value;
            }
        }
        public string PatientMedFacilityCode
        {
            get
            {
                return _PatientMedFacilityCode;
            }
            set
            {
                _PatientMedFacilityCode = value;
            }
        }
        public string PatientMedFacilityName
        {
            get
            {
                return _PatientMedFacilityName;
            }
            set
            {
                _PatientMedFacilityName = value;
            }
        }
        /// <summary>
        /// The role getters return the stored reference itself, so changes made through it show up
        /// on this person without reassigning.
        /// </summary>
        public CrashPersonOccupant Occupant
        {
            get
            {
                return _occupant;
            }
            set
            {
                _occupant = value;
            }
        }

        public CrashPersonDriver Driver
        {
            get
            {
                return _driver;
            }
            set
            {
                _driver = value;
            }
        }

        public CrashPersonNonMotorist NonMotorist
        {
            get 
            { 
                return _nonMotorist; 
            }
            set 
            {
                _nonMotorist = value;
            } 
        }

        public CrashEntity Owner
        {
            get 
            { 
                return _owner;
            }
            set 
            { 
                _owner = value; 
            }
        }
    }
}
