/*
 * Serializable data holder, derived from CrashObject, for one vehicle in a crash. It covers
 * registration, description, insurance, speed, manoeuvre and event codes, damage, towing and
 * roadway data, and links to commercial details, persons, trailers and owners. Almost all values
 * are strings copied as given, with no parsing or validation in any getter or setter. Most strings
 * start as string.Empty, but the contributing-circumstance and event-sequence codes start null.
 * DamagedAreaCodes and Owners start as empty lists, while Commercial, Persons and Trailers start
 * null.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using QuaveVik.Zalvero.DataObjects;

namespace QuaveVik.Zalvero.Rms.Crash.Objects
{
    /// <summary>
    /// Serializable covers runtime serializers that copy fields; XmlInclude makes XmlSerializer
    /// aware of CrashVehicleCommercial when it builds the serializer for CrashVehicle.
    /// </summary>
    [Serializable()]
    [XmlInclude(typeof(CrashVehicleCommercial))]
    public class CrashVehicle : CrashObject
    {
        /// <summary>
        /// Empty by default; nothing in this class generates or checks it.
        /// </summary>
        private string _VehID = string.Empty;
        private string _ParkedYNCode = string.Empty;
        private string _HitAndRunCode = string.Empty;
        private string _PlateType = string.Empty;
        private string _PlateColorCode = string.Empty;
        /// <summary>
        /// State, country code and name, number, dates and status are separate strings. Nothing
        /// keeps the country name in step with the code or checks that the expiry date follows the
        /// issue date.
        /// </summary>
        private string _RegState = string.Empty;
        private string _RegCountryCode = string.Empty;
        private string _RegCountryName = string.Empty;
        private string _RegNum = string.Empty;
        private string _RegIssuedDate = string.Empty;
        private string _RegExpDate = string.Empty;
        private string _RegStatus = string.Empty;
        private string _RegStatusDate = string.Empty;
        /// <summary>
        /// Stored as given; no length or check-digit validation is applied.
        /// </summary>
        private string _VIN = string.Empty;
        private string _Make = string.Empty;
        private string _Model = string.Empty;
        private string _VehYr = string.Empty;
        private string _Style = string.Empty;
        /// <summary>
        /// Color1, Color2 and ColorForStateFormCode are independent strings; setting one leaves the
        /// others unchanged.
        /// </summary>
        private string _Color1 = string.Empty;
        private string _Color2 = string.Empty;
        private string _ColorForStateFormCode = string.Empty;
        private string _VehicleTypeCode = string.Empty;
        private string _VehicleBodyTypeCode = string.Empty;
        private string _VehicleUseCode = string.Empty;
        private string _EmergencyUseIndicationCode = string.Empty;
        private string _OversizedLoadCode = string.Empty;
        /// <summary>
        /// Insurance details, including the expiration date and phone number, are flat strings on
        /// the vehicle, so their formats are left to whatever fills and reads them.
        /// </summary>
        private string _InsuranceCompanyName = string.Empty;
        private string _InsurancePolicyID = string.Empty;
        private string _InsuranceStatusCode = string.Empty;
        private string _InsuranceExpirationDate = string.Empty;
        private string _InsuranceVerificationCode = string.Empty;
        private string _InsurancePhone = string.Empty;
        /// <summary>
        /// Speed values are strings even where they hold numbers, so a caller comparing speeds must
        /// parse them; the default is an empty string, not zero.
        /// </summary>
        private string _SpeedBeforeCrashRate = string.Empty;
        private String _SpeedBeforeCrashCode = String.Empty;
        private string _SpeedMeasuredByCode = string.Empty;
        private string _LegalSpeedRate = string.Empty;
        private string _LegalSpeedCode = string.Empty;
        private string _LegalSpeedPostedCode = string.Empty;
        private string _TravelDirectionBeforeCrashCode = string.Empty;
        private string _ActionManeuverCode = string.Empty;
        /// <summary>
        /// Unlike the fields around them, the two contributing-circumstance codes have no
        /// initializer and read null until set, so code calling string methods on them must allow
        /// for null.
        /// </summary>
        private string _VehicleContributingCircumstancesCode1;
        private string _VehicleContributingCircumstancesCode2;
        /// <summary>
        /// Five fixed event-sequence slots, also without initializers and so null by default. A
        /// sixth event has no slot, and nothing requires the slots to be filled from the first one
        /// onward.
        /// </summary>
        private string _EventSequenceCode1;
        private string _EventSequenceCode2;
        private string _EventSequenceCode3;
        private string _EventSequenceCode4;
        private string _EventSequenceCode5;
        /// <summary>
        /// First and most harmful event codes are kept apart from the five sequence slots; nothing
        /// checks that either appears among them.
        /// </summary>
        private string _FirstHarmfulEventCode = string.Empty;
        private string _MostHarmfulEventCode = string.Empty;
        /// <summary>
        /// InitialImpactAreaCode and MostDamagedAreaCode are single codes, while DamagedAreaCodes
        /// holds any number of further area codes.
        /// </summary>
        private string _InitialImpactAreaCode = string.Empty;
        private string _MostDamagedAreaCode = string.Empty;
        /// <summary>
        /// Created as an empty list in the constructor rather than at declaration; the public
        /// setter can still replace it with null.
        /// </summary>
        private List<String> _DamagedAreaCodes;
        private string _UnderrideOverrideCode = string.Empty;
        private string _DamageExtentCode = string.Empty;
        private string _DamageEstimateAmount = string.Empty;
        private string _TowedToCode = string.Empty;
        private string _TowedToText = string.Empty;
        private string _TowedByCode = string.Empty;
        private string _TowedByText = string.Empty;
        private string _VehicleRemovalTypeCode = string.Empty;
        /// <summary>
        /// A string, unlike NumLanes which is an int, so an occupant count must be parsed by
        /// whoever needs it as a number.
        /// </summary>
        private string _OccupantsQuantity = string.Empty;
        /// <summary>
        /// Trafficway, alignment, grade, Tcd and TcdOperative live on each vehicle, so two vehicles
        /// in the same crash can carry different values.
        /// </summary>
        private string _trafficwayDesc = string.Empty;
        private string _roadwayAlignment = string.Empty;
        private string _roadwayGrade = string.Empty;
        private string _tcd = string.Empty;
        private string _tcdOperative = string.Empty;
        /// <summary>
        /// An int with no initializer, so it is 0 until set, and an unset lane count cannot be told
        /// apart from a real 0.
        /// </summary>
        private int _numLanes;
        /// <summary>
        /// Optional commercial details: the field stays null for a vehicle that has none assigned.
        /// </summary>
        private CrashVehicleCommercial _commercial;
        /// <summary>
        /// Persons and Trailers have no initializers and stay null until a list is assigned, so
        /// calling Add through the getter on a new vehicle throws a NullReferenceException. Owners,
        /// by contrast, starts as an empty list.
        /// </summary>
        private List<CrashPersonInvolved> _persons;
        private List<CrashTrailer> _trailers;
        private List<CrashEntity> _owners = new List<CrashEntity>();

        /// <summary>
        /// Only DamagedAreaCodes is built here; Owners gets its list from its field initializer
        /// instead, and the explicit base() call runs CrashObject's parameterless constructor.
        /// </summary>
        public CrashVehicle()
            : base()
        {
            _DamagedAreaCodes = new List<string>();
        }

        public string VehID
        {
            get { return _VehID; }
            set { _VehID = value; }
        }
        public string ParkedYNCode
        {
            get { return _ParkedYNCode; }
            set { _ParkedYNCode = value; }
        }
        public string HitAndRunCode
        {
            get { return _HitAndRunCode; }
            set { _HitAndRunCode = value; }
        }
        public string PlateType
        {
            get { return _PlateType; }
            set { _PlateType = value; }
        }
        public string PlateColorCode
        {
            get { return _PlateColorCode; }
            set { _PlateColorCode = value; }
        }
        public string RegState
        {
            get { return _RegState; }
            set { _RegState = value; }
        }
        public string RegCountryCode
        {
            get { return _RegCountryCode; }
            set { _RegCountryCode = value; }
        }
        public string RegCountryName
        {
            get { return _RegCountryName; }
            set { _RegCountryName = value; }
        }
        public string RegNum
        {
            get { return _RegNum; }
            set { _RegNum = value; }
        }
        public string RegIssuedDate
        {
            get { return _RegIssuedDate; }
            set { _RegIssuedDate = value; }
        }
        public string RegExpDate
        {
            get { return _RegExpDate; }
            set { _RegExpDate = value; }
        }
        public string RegStatus
        {
            get { return _RegStatus; }
            set { _RegStatus = value; }
        }
        public string RegStatusDate
        {
            get { return _RegStatusDate; }
            set { _RegStatusDate = value; }
        }
        public string VIN
        {
            get { return _VIN; }
            set { _VIN = value; }
        }
        public string Make
        {
            get { return _Make; }
            set { _Make = value; }
        }
        public string Model
        {
            get { return _Model; }
            set { _Model = value; }
        }
        public string VehYr
        {
            get { return _VehYr; }
            set { _VehYr = value; }
        }
        public string Style
        {
            get { return _Style; }
            set { _Style = value; }
        }
        public string Color1
        {
            get { return _Color1; }
            set { _Color1 = value; }
        }
        public string Color2
        {
            get { return _Color2; }
            set { _Color2 = value; }
        }
        public string ColorForStateFormCode
        {
            get { return _ColorForStateFormCode; }
            set { _ColorForStateFormCode = value; }
        }

        /// <summary>
        /// Type, body type, use, emergency-use and oversized-load values are stored as raw code
        /// strings; no lookup or translation happens here.
        /// </summary>
        public string VehicleTypeCode
        {
            get { return _VehicleTypeCode; }
            set { _VehicleTypeCode = value; }
        }
        public string VehicleBodyTypeCode
        {
            get { return _VehicleBodyTypeCode; }
            set { _VehicleBodyTypeCode = value; }
        }
        public string VehicleUseCode
        {
            get { return _VehicleUseCode; }
            set { _VehicleUseCode = value; }
        }
        public string EmergencyUseIndicationCode
        {
            get { return _EmergencyUseIndicationCode; }
            set { _EmergencyUseIndicationCode = value; }
        }
        public string OversizedLoadCode
        {
            get { return _OversizedLoadCode; }
            set { _OversizedLoadCode = value; }
        }
        public string InsuranceCompanyName
        {
            get { return _InsuranceCompanyName; }
            set { _InsuranceCompanyName = value; }
        }
        public string InsurancePolicyID
        {
            get { return _InsurancePolicyID; }
            set { _InsurancePolicyID = value; }
        }
        public string InsuranceStatusCode
        {
            get { return _InsuranceStatusCode; }
            set { _InsuranceStatusCode = value; }
        }
        public string InsuranceExpirationDate
        {
            get { return _InsuranceExpirationDate; }
            set { _InsuranceExpirationDate = value; }
        }
        public string InsuranceVerificationCode
        {
            get { return _InsuranceVerificationCode; }
            set { _InsuranceVerificationCode = value; }
        }
        public string InsurancePhone
        {
            get { return _InsurancePhone; }
            set { _InsurancePhone = value; }
        }
        /// <summary>
        /// The rate and code forms of speed are set independently; nothing derives one from the
        /// other or keeps them consistent.
        /// </summary>
        public string SpeedBeforeCrashRate
        {
            get { return _SpeedBeforeCrashRate; }
            set { _SpeedBeforeCrashRate = value; }
        }
        public string SpeedBeforeCrashCode
        {
            get { return _SpeedBeforeCrashCode; }
            set { _SpeedBeforeCrashCode = value; }
        }
        public string SpeedMeasuredByCode
        {
            get { return _SpeedMeasuredByCode; }
            set { _SpeedMeasuredByCode = value; }
        }
        
        public string LegalSpeedRate
        {
            get { return _LegalSpeedRate; }
            set { _LegalSpeedRate = value; }
        }
        public string LegalSpeedCode
        {
            get { return _LegalSpeedCode; }
            set { _LegalSpeedCode = value; }
        }
        public string LegalSpeedPostedCode
        {
            get { return _LegalSpeedPostedCode; }
            set { _LegalSpeedPostedCode = value; }
        }
        public string TravelDirectionBeforeCrashCode
        {
            get { return _TravelDirectionBeforeCrashCode; }
            set { _TravelDirectionBeforeCrashCode = value; }
        }

        public string ActionManeuverCode
        {
            get { return _ActionManeuverCode; }
            set { _ActionManeuverCode = value; }
        }
        /// <summary>
        /// Returns null for a new vehicle, unlike most properties here, because the backing field
        /// has no initializer.
        /// </summary>
        public string VehicleContributingCircumstancesCode1
        {
            get { return _VehicleContributingCircumstancesCode1; }
            set { _VehicleContributingCircumstancesCode1 = value; }
        }
        public string VehicleContributingCircumstancesCode2
        {
            get { return _VehicleContributingCircumstancesCode2; }
            set { _VehicleContributingCircumstancesCode2 = value; }
        }
        /// <summary>
        /// Also null for a new vehicle; the same holds for EventSequenceCode2 through
        /// EventSequenceCode5.
        /// </summary>
        public string EventSequenceCode1
        {
            get { return _EventSequenceCode1; }
            set { _EventSequenceCode1 = value; }
        }
        public string EventSequenceCode2
        {
            get { return _EventSequenceCode2; }
            set { _EventSequenceCode2 = value; }
        }
        public string EventSequenceCode3
        {
            get { return _EventSequenceCode3; }
            set { _EventSequenceCode3 = value; }
        }
        public string EventSequenceCode4
        {
            get { return _EventSequenceCode4; }
            set { _EventSequenceCode4 = value; }
        }
        public string EventSequenceCode5
        {
            get { return _EventSequenceCode5; }
            set { _EventSequenceCode5 = value; }
        }
        public string FirstHarmfulEventCode
        {
            get { return _FirstHarmfulEventCode; }
            set { _FirstHarmfulEventCode = value; }
        }
        public string MostHarmfulEventCode
        {
            get { return _MostHarmfulEventCode; }
            set { _MostHarmfulEventCode = value; }
        }

        public string InitialImpactAreaCode
        {
            get { return _InitialImpactAreaCode; }
            set { _InitialImpactAreaCode = value; }
        }

        public string MostDamagedAreaCode
        {
            get { return _MostDamagedAreaCode; }
            set { _MostDamagedAreaCode = value; }
        }


        /// <summary>
        /// XmlSerializer writes this list as a DamagedAreas element with one DamagedArea child per
        /// code. Codes 01 and 03 become a DamagedAreas element holding two DamagedArea elements
        /// with the texts 01 and 03, and an empty list gives an empty DamagedAreas element.
        /// </summary>
        [XmlArray("DamagedAreas")]
        [XmlArrayItem("DamagedArea")]
        public List<String> DamagedAreaCodes
        {
            get { return _DamagedAreaCodes; }
            set { _DamagedAreaCodes = value; }
        }

        public string UnderrideOverrideCode
        {
            get { return _UnderrideOverrideCode; }
            set { _UnderrideOverrideCode = value; }
        }
        public string DamageExtentCode
        {
            get { return _DamageExtentCode; }
            set { _DamageExtentCode = value; }
        }
        /// <summary>
        /// A string, so no currency or numeric format is enforced on the estimate.
        /// </summary>
        public string DamageEstimateAmount
        {
            get { return _DamageEstimateAmount; }
            set { _DamageEstimateAmount = value; }
        }
        /// <summary>
        /// Towing is recorded both as codes and as free text for destination and tower; the two
        /// forms are independent.
        /// </summary>
        public string TowedToCode
        {
            get { return _TowedToCode; }
            set { _TowedToCode = value; }
        }
        public string TowedToText
        {
            get { return _TowedToText; }
            set { _TowedToText = value; }
        }
        public string TowedByCode
        {
            get { return _TowedByCode; }
            set { _TowedByCode = value; }
        }
        public string TowedByText
        {
            get { return _TowedByText; }
            set { _TowedByText = value; }
        }
        public string VehicleRemovalTypeCode
        {
            get { return _VehicleRemovalTypeCode; }
            set { _VehicleRemovalTypeCode = value; }
        }
        public string OccupantsQuantity
        {
            get { return _OccupantsQuantity; }
            set { _OccupantsQuantity = value; }
        }

        public string TrafficwayDesc
        {
            get { return _trafficwayDesc; }
            set { _trafficwayDesc = value; }
        }

        public string RoadwayGrade
        {
            get { return _roadwayGrade; }
            set { _roadwayGrade = value; }
        }

        public string Tcd
        {
            get { return _tcd; }
            set { _tcd = value; }
        }

        public string TcdOperative
        {
            get { return _tcdOperative; }
            set { _tcdOperative = value; }
        }

        public string RoadwayAlignment
        {
            get { return _roadwayAlignment; }
            set { _roadwayAlignment = value; }
        }

        /// <summary>
        /// 0 for a new vehicle; any int, including a negative one, is accepted.
        /// </summary>
        public int NumLanes
        {
            get { return _numLanes; }
            set { _numLanes = value; }
        }

        /// <summary>
        /// Null until assigned, so reading Carrier or any other member through it on a vehicle
        /// without commercial details throws.
        /// </summary>
        public CrashVehicleCommercial Commercial
        {
            get
            {
                return _commercial;
            }
            set 
            {
                _commercial = value; 
            }
        }

        public List<CrashPersonInvolved> Persons
        {
            get { return _persons; }
            set { _persons = value; }
        }

        public List<CrashTrailer> Trailers
        {
            get { return _trailers; }
            set { _trailers = value; }
        }
        /// <summary>
        /// Never null on a new vehicle because of the field initializer, though the setter accepts
        /// null.
        /// </summary>
        public List<CrashEntity> Owners
        {
            get{return _owners;}
            set { _owners = value; }
        }
    }
}
