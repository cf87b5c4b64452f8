/*
 * Describes one charge on a citation as a flat record that Newtonsoft.Json reads and writes. Each
 * property is bound to a fixed lowercase JSON key by its JsonProperty attribute, and the class has
 * no logic, constructor or defaults. Every value type is nullable, so a key missing from the JSON
 * leaves its property null, as it does for any unset string. Flags are bool?, money is decimal?,
 * dates are DateTimeOffset?, counts are int?, and several readings that look numeric are kept as
 * plain text.
 */
using System;
using QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Complex;
using QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Associations;
using Newtonsoft.Json;

namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types
{
    /// <summary>
    /// JSON keys come only from the attribute strings, not from the property names. A property can
    /// be renamed while its attribute string stays the same, but changing an attribute string
    /// changes the key that is read and written, so JSON that uses the old key will no longer fill
    /// that property.
    /// </summary>
    public class CitationCharge
    {

        #region Core

        /// <summary>
        /// Null here means the flag was not supplied, which is not the same as false. A test such
        /// as AlcoholUseFlag == true treats null as not set, while
        /// !AlcoholUseFlag.GetValueOrDefault() would treat it as false.
        /// </summary>
        [JsonProperty("alcoholuseflag")]
        public bool? AlcoholUseFlag
        {
            get;
            set;
        }

        /// <summary>
        /// Kept as decimal, so an amount like 250.10 is read and written exactly, without the
        /// binary rounding a double would add. Nothing in this class relates it to FineAmount.
        /// </summary>
        [JsonProperty("bailamount")]
        public decimal? BailAmount
        {
            get;
            set;
        }

        /// <summary>
        /// Content and level are both strings with separate keys. This class neither parses them
        /// nor keeps them consistent with each other, so any numeric comparison has to parse the
        /// text first and handle null.
        /// </summary>
        [JsonProperty("bloodalcoholcontent")]
        public string BloodAlcoholContent
        {
            get;
            set;
        }

        [JsonProperty("bloodalcohollevel")]
        public string BloodAlcoholLevel
        {
            get;
            set;
        }

        [JsonProperty("bondtypecode")]
        public string BondTypeCode
        {
            get;
            set;
        }

        [JsonProperty("casenumber")]
        public string CaseNumber
        {
            get;
            set;
        }

        /// <summary>
        /// Being int?, a count of zero and a missing count stay distinct: a JSON 0 gives 0, and an
        /// absent key gives null.
        /// </summary>
        [JsonProperty("chargecount")]
        public int? ChargeCount
        {
            get;
            set;
        }

        [JsonProperty("chargedescription")]
        public string ChargeDescription
        {
            get;
            set;
        }

        [JsonProperty("chargedismissed")]
        public bool? ChargeDismissed
        {
            get;
            set;
        }

        [JsonProperty("chargetypecode")]
        public string ChargeTypeCode
        {
            get;
            set;
        }

        [JsonProperty("childrestraint")]
        public bool? ChildRestraint
        {
            get;
            set;
        }

        [JsonProperty("clocked")]
        public bool? Clocked
        {
            get;
            set;
        }

        [JsonProperty("comments")]
        public string Comments
        {
            get;
            set;
        }

        [JsonProperty("commercialvehicle")]
        public bool? CommercialVehicle
        {
            get;
            set;
        }

        [JsonProperty("correctibleviolation")]
        public string CorrectibleViolation
        {
            get;
            set;
        }

        [JsonProperty("courtactiondispositioncode")]
        public string CourtActionDispositionCode
        {
            get;
            set;
        }

        [JsonProperty("courtcity")]
        public string CourtCity
        {
            get;
            set;
        }

        /// <summary>
        /// DateTimeOffset keeps the offset the value was read with. Two values for the same instant
        /// with different offsets compare equal but print differently. The time of day may also
        /// arrive separately as text in CourtTime.
        /// </summary>
        [JsonProperty("courtdate")]
        public DateTimeOffset? CourtDate
        {
            get;
            set;
        }

        [JsonProperty("courtroomcode")]
        public string CourtRoomCode
        {
            get;
            set;
        }

        [JsonProperty("courtname")]
        public string CourtName
        {
            get;
            set;
        }

        /// <summary>
        /// Text that this class never combines with CourtDate, so code that needs a single moment
        /// must merge the two itself.
        /// </summary>
        [JsonProperty("courttime")]
        public string CourtTime
        {
            get;
            set;
        }

        [JsonProperty("daysprobation")]
        public int? DaysProbation
        {
            get;
            set;
        }

        /// <summary>
        /// Unlike DaysProbation, this and DaysServed are strings. Working out sentenced minus
        /// served means parsing both first and deciding what to do with null or non-numeric text.
        /// </summary>
        [JsonProperty("dayssentenced")]
        public string DaysSentenced
        {
            get;
            set;
        }

        [JsonProperty("daysserved")]
        public string DaysServed
        {
            get;
            set;
        }

        [JsonProperty("disobeyedsemaphore")]
        public bool? DisobeyedSemaphore
        {
            get;
            set;
        }

        /// <summary>
        /// A string, while the semaphore and stop sign keys around it are bool?, so callers must
        /// supply text here rather than true or false.
        /// </summary>
        [JsonProperty("disobeyedsignal")]
        public string DisobeyedSignal
        {
            get;
            set;
        }

        [JsonProperty("disobeyedstopsign")]
        public bool? DisobeyedStopSign
        {
            get;
            set;
        }

        /// <summary>
        /// This class checks no order among OffenseDate, DispositionDate and SentenceDate. Any
        /// combination is accepted, including all three null.
        /// </summary>
        [JsonProperty("dispositiondate")]
        public DateTimeOffset? DispositionDate
        {
            get;
            set;
        }

        [JsonProperty("driverchargedseatbelt")]
        public bool? DriverChargedSeatBelt
        {
            get;
            set;
        }

        [JsonProperty("driverslicensetaken")]
        public bool? DriversLicenseTaken
        {
            get;
            set;
        }

        [JsonProperty("driverslicensetypecode")]
        public string DriversLicenseTypeCode
        {
            get;
            set;
        }

        [JsonProperty("druguseflag")]
        public bool? DrugUseFlag
        {
            get;
            set;
        }

        [JsonProperty("failtoyield")]
        public bool? FailToYield
        {
            get;
            set;
        }

        [JsonProperty("failedtoappear")]
        public bool? FailedToAppear
        {
            get;
            set;
        }

        /// <summary>
        /// The text, the code and the plain felony or misdemeanor value are three independent
        /// strings. None is derived from another, so whoever builds the record must fill each one.
        /// </summary>
        [JsonProperty("felonyormisdemeanortext")]
        public string FelonyorMisdemeanorText
        {
            get;
            set;
        }

        [JsonProperty("felonyormisdemeanorcode")]
        public string FelonyorMisdemeanorCode
        {
            get;
            set;
        }

        [JsonProperty("felonyormisdemeanor")]
        public string FelonyorMisdemeanor
        {
            get;
            set;
        }

        /// <summary>
        /// Disposition has a key with the same name, but nothing here links the two classes.
        /// </summary>
        [JsonProperty("finaldispositioncode")]
        public string FinalDispositionCode
        {
            get;
            set;
        }

        [JsonProperty("fineamount")]
        public decimal? FineAmount
        {
            get;
            set;
        }

        [JsonProperty("followclose")]
        public bool? FollowClose
        {
            get;
            set;
        }

        [JsonProperty("hazardousmaterials")]
        public bool? HazardousMaterials
        {
            get;
            set;
        }

        /// <summary>
        /// Hierarchy and UCRHierarchy are separate int? keys, and neither is computed from the
        /// other.
        /// </summary>
        [JsonProperty("hierarchy")]
        public int? Hierarchy
        {
            get;
            set;
        }

        [JsonProperty("highwaysafetycorridor")]
        public bool? HighwaySafetyCorridor
        {
            get;
            set;
        }

        [JsonProperty("improperlaneuse")]
        public string ImproperLaneUse
        {
            get;
            set;
        }

        [JsonProperty("improperparking")]
        public string ImproperParking
        {
            get;
            set;
        }

        [JsonProperty("improperpassing")]
        public bool? ImproperPassing
        {
            get;
            set;
        }

        [JsonProperty("improperturn")]
        public bool? ImproperTurn
        {
            get;
            set;
        }

        [JsonProperty("intentional")]
        public bool? Intentional
        {
            get;
            set;
        }

        /// <summary>
        /// IsStatute is not checked against StatuteCode or OrdinanceNumber, so a record may carry
        /// both, one or neither.
        /// </summary>
        [JsonProperty("isstatute")]
        public bool? IsStatute
        {
            get;
            set;
        }

        /// <summary>
        /// Jail is not checked against the sentence lengths below, so a record can say false and
        /// still carry a nonzero JailSentenceDays.
        /// </summary>
        [JsonProperty("jail")]
        public bool? Jail
        {
            get;
            set;
        }

        /// <summary>
        /// Days and years are stored apart and never combined here. A sentence of 1 year 30 days is
        /// held as JailSentenceYears 1 and JailSentenceDays 30, so a total in days has to be worked
        /// out by whoever reads the record.
        /// </summary>
        [JsonProperty("jailsentencedays")]
        public int? JailSentenceDays
        {
            get;
            set;
        }

        [JsonProperty("jailsentenceyears")]
        public int? JailSentenceYears
        {
            get;
            set;
        }

        [JsonProperty("lawtypecode")]
        public string LawTypeCode
        {
            get;
            set;
        }

        [JsonProperty("licenseissuedate")]
        public DateTimeOffset? LicenseIssueDate
        {
            get;
            set;
        }

        [JsonProperty("measuredby")]
        public string MeasuredBy
        {
            get;
            set;
        }

        /// <summary>
        /// A whole number only, so a fractional reading cannot be held here. Speed and SpeedLimit
        /// further down are separate keys stored as text.
        /// </summary>
        [JsonProperty("milesperhour")]
        public int? MilesPerHour
        {
            get;
            set;
        }

        [JsonProperty("noseatbeltuseflag")]
        public bool? NoSeatBeltUseFlag
        {
            get;
            set;
        }

        [JsonProperty("offensedate")]
        public DateTimeOffset? OffenseDate
        {
            get;
            set;
        }

        [JsonProperty("officeridentification")]
        public string OfficerIdentification
        {
            get;
            set;
        }

        [JsonProperty("officername")]
        public string OfficerName
        {
            get;
            set;
        }

        [JsonProperty("ordinancenumber")]
        public string OrdinanceNumber
        {
            get;
            set;
        }

        [JsonProperty("passengernoseatbelt")]
        public bool? PassengerNoSeatBelt
        {
            get;
            set;
        }

        /// <summary>
        /// An int? rather than a bool? like the flags around it, so the JSON must give a number for
        /// this key.
        /// </summary>
        [JsonProperty("radar")]
        public int? Radar
        {
            get;
            set;
        }

        /// <summary>
        /// CitationPayment has a key with the same name; this class does not tie a charge to a
        /// payment through it.
        /// </summary>
        [JsonProperty("receiptnumber")]
        public string ReceiptNumber
        {
            get;
            set;
        }

        [JsonProperty("reckless")]
        public bool? Reckless
        {
            get;
            set;
        }

        [JsonProperty("registrationviolation")]
        public bool? RegistrationViolation
        {
            get;
            set;
        }

        [JsonProperty("resultinfatality")]
        public bool? ResultInFatality
        {
            get;
            set;
        }

        [JsonProperty("schoolzone")]
        public bool? SchoolZone
        {
            get;
            set;
        }

        [JsonProperty("sentencecode")]
        public string SentenceCode
        {
            get;
            set;
        }

        [JsonProperty("sentencedate")]
        public DateTimeOffset? SentenceDate
        {
            get;
            set;
        }

        [JsonProperty("sentencedescription")]
        public string SentenceDescription
        {
            get;
            set;
        }

        /// <summary>
        /// Speed and SpeedLimit are strings. Comparing them, for example to find how far over the
        /// limit a driver was, means parsing both, and a null or non-numeric value has to be
        /// handled.
        /// </summary>
        [JsonProperty("speed")]
        public string Speed
        {
            get;
            set;
        }

        [JsonProperty("speedlimit")]
        public string SpeedLimit
        {
            get;
            set;
        }

        [JsonProperty("speeding")]
        public bool? Speeding
        {
            get;
            set;
        }

        [JsonProperty("statutecode")]
        public string StatuteCode
        {
            get;
            set;
        }

        [JsonProperty("statutedescription")]
        public string StatuteDescription
        {
            get;
            set;
        }

        [JsonProperty("testtypecode")]
        public string TestTypeCode
        {
            get;
            set;
        }

        [JsonProperty("trafficcontrol")]
        public bool? TrafficControl
        {
            get;
            set;
        }

        /// <summary>
        /// The class code and the numbered code are independent strings and are not checked against
        /// each other or against UCRHierarchy.
        /// </summary>
        [JsonProperty("ucrclasscode")]
        public string UCRClassCode
        {
            get;
            set;
        }

        [JsonProperty("ucrcode1")]
        public string UCRCode1
        {
            get;
            set;
        }

        [JsonProperty("ucrhierarchy")]
        public int? UCRHierarchy
        {
            get;
            set;
        }

        [JsonProperty("unablestop")]
        public bool? UnableStop
        {
            get;
            set;
        }

        /// <summary>
        /// This is the last mapped key. A new field needs both a property and its own JsonProperty
        /// string to be read and written under a lowercase key like the others.
        /// </summary>
        [JsonProperty("violationcode")]
        public string ViolationCode
        {
            get;
            set;
        }

        #endregion

    }
}
