using System;
using QuaveVik.IQ.Api.Domain.SubEvent;

namespace QuaveVik.IQ.Api.Domain.SubEvent
{
    /// <summary>
    /// Every flag is bool?, so it has three states: true, false, or null when never recorded.
    /// BailAmount and FineAmount are decimal?, so 0.10 + 0.20 is exactly 0.30. The dates are
    /// DateTimeOffset, so == compares instants, and 10:00 at -05:00 equals 15:00 at +00:00.
    /// </summary>
    public class CitationCharge
    {
        /// <summary> Determines if the alcohol was used </summary>>
        public bool? AlcoholUseFlag { get; set; }

        /// <summary> BondAmount can only have an amount if Bonded has a value of Y, default is NULL. </summary>>
        public decimal? BailAmount { get; set; }

        /// <summary> Primary offenders blood alcohol content. </summary>>
        public string BloodAlcoholContent { get; set; }

        /// <summary> Primary offenders blood alcohol reading </summary>>
        public string BloodAlcoholLevel { get; set; }

        /// <summary> Primary offender bond type code. </summary>>
        public string BondTypeCode { get; set; }

        /// <summary> Court filing number. </summary>>
        public string CaseNumber { get; set; }

        /// <summary> Amount of charges at a particular scene. </summary>>
        public int? ChargeCount { get; set; }

        /// <summary> Street level charge descriptive text. </summary>>
        public string ChargeDescription { get; set; }

        /// <summary>
        /// This is kept apart from FinalDispositionCode and DispositionDate, and setting one leaves
        /// the others unchanged.
        /// </summary>
        public bool? ChargeDismissed { get; set; }

        /// <summary> Primary offender charge type code. </summary>>
        public string ChargeTypeCode { get; set; }

        /// <summary> 
        /// This Boolean field identifies whether a citation was charged with a child restraint violation.
        /// </summary>>
        public bool? ChildRestraint { get; set; }

        /// <summary> 
        /// Indicates whether the driver was traveling 7mph or more over the speed limit.
        /// </summary>
        public bool? Clocked { get; set; }

        /// <summary> Narrative field describing the citation details. </summary>>
        public string Comments { get; set; }

        public bool? CommercialVehicle { get; set; }

        /// <summary> A description field indicating that the driver committed a correctable moving violation. </summary>>
        public string CorrectibleViolation { get; set; }

        /// <summary>
        /// This class holds no Disposition collection. The court outcome lives in this code,
        /// FinalDispositionCode and DispositionDate.
        /// </summary>
        public string CourtActionDispositionCode { get; set; }

        /// <summary> The city of the court where the fine must be paid/overwritten</summary>>
        public string CourtCity { get; set; }

        /// <summary> 
        /// The date the court appearance has been scheduled.
        /// If the offender does not have to go to court (court appearance not 
        /// required), then this will give you the Fine Information (Cash Receipt) and payment process.
        /// If the offender needs to go to court (court appearance required), then this will give you the
        /// court information (court id and room number) and also the fine information (cash receipt) that 
        /// allows you to post the offender's fine.
        /// 
        /// HasValue indicates court appearance required</summary>>
        public DateTimeOffset? CourtDate { get; set; }

        /// <summary> The courtroom number</summary>
        public string CourtRoomCode { get; set; }

        /// <summary>
        /// Court details are split. CourtDate carries the day and offset while CourtTime keeps the
        /// time as text, so combining them needs parsing.
        /// </summary>
        public string CourtName { get; set; }

        /// <summary> The time of the court appearance</summary>>
        public string CourtTime { get; set; }

        /// <summary> Number of days of probation offender received for the charge. </summary>>
        public int? DaysProbation { get; set; }

        /// <summary> Amount of days an offender must serve per the sentence </summary>>
        public string DaysSentenced { get; set; }

        /// <summary> Days Served. </summary>>
        public string DaysServed { get; set; }

        /// <summary> 
        /// This Boolean field identifies whether a citation was charged with a semaphor 
        /// communications signal violation. This only applies to railroad crossings.
        /// </summary>>
        public bool? DisobeyedSemaphore { get; set; }

        /// <summary> 
        /// Indicates whether driver disobeyed the highway crossing signal. This only applies 
        /// to a highway crossing.
        /// </summary>>
        public string DisobeyedSignal { get; set; }

        /// <summary>
        /// DisobeyedStopSign is bool? while DisobeyedSignal is a string, so the two are read
        /// differently.
        /// </summary>
        public bool? DisobeyedStopSign { get; set; }

        /// <summary>
        /// The Date charge was resolved (paid or court action)
        /// </summary>
        public DateTimeOffset? DispositionDate { get; set; }

        /// <summary>
        /// A Boolean Field indicating if the driver was charged with a seatbelt violation
        /// </summary>
        public bool? DriverChargedSeatBelt { get; set; }

        /// <summary>
        /// This Boolean field indicates if the driver's license was confiscated. 
        /// </summary>
        public bool? DriversLicenseTaken { get; set; }

        /// <summary>
        /// The type of driver's license that was confiscated. 
        /// </summary>
        public string DriversLicenseTypeCode { get; set; }

        /// <summary> Determines if the drugs were used </summary>>
        public bool? DrugUseFlag { get; set; }

        /// <summary> 
        /// This Boolean field identifies whether a citation was charged with "Right of Way" violation.
        /// </summary>>
        public bool? FailToYield { get; set; }

        /// <summary>
        /// Null means not recorded, which is not false. A filter on FailedToAppear == false skips
        /// nulls.
        /// </summary>
        public bool? FailedToAppear { get; set; }

        /// <summary>
        /// The "or" here is lowercase, unlike Charge and JailCharge, so case-sensitive name
        /// matching will not pair these properties.
        /// </summary>
        public string FelonyorMisdemeanorText { get; set; }

        /// <summary> Denotes the charge(s) were 'FELONY' or 'MISDEMEANOR'. </summary>>
        public string FelonyorMisdemeanorCode { get; set; }

        /// <summary>
        /// This is a text code separate from CourtActionDispositionCode, and neither is derived
        /// from the other.
        /// </summary>
        public string FinalDispositionCode { get; set; }

        /// <summary> Fine amount for a violation offense. </summary>>
        public decimal? FineAmount { get; set; }

        /// <summary> 
        /// A Boolean field indicating if the driver was charged with driving too close to another vehicle. 
        /// </summary>>
        public bool? FollowClose { get; set; }

        /// <summary> 
        /// This Boolean field identifies whether a citation was charged with a violation for transporting hazardous materials.
        /// </summary>>
        public bool? HazardousMaterials { get; set; }

        /// <summary>
        /// Hierarchy and UCRHierarchy are independent nullable ints, and neither is computed from
        /// the other.
        /// </summary>
        public int? Hierarchy { get; set; }

        public bool? HighwaySafetyCorridor { get; set; }

        /// <summary> 
        /// A field indicating if the driver was charged with driving in another lane than was allowed.
        /// </summary>>
        public string ImproperLaneUse { get; set; }

        /// <summary> 
        /// A field indicating if the driver was charged with failing a nonmoving violation.
        /// </summary>>
        public string ImproperParking { get; set; }

        /// <summary> 
        /// A Boolean field indicating if the driver was charged with improper passing.
        /// </summary>>
        public bool? ImproperPassing { get; set; }

        public bool? ImproperTurn { get; set; }

        public bool? Intentional { get; set; }

        /// <summary> Indicates whether the statute code and OrdinanceNumber fields are to be treated as a Statute code or an
        /// ordinance number.
        /// </summary>>
        public bool? IsStatute { get; set; }

        /// <summary> A value of Y indicates the offender was sent to jail for this charge</summary>
        public bool? Jail { get; set; }

        /// <summary>
        /// The jail sentence days
        /// </summary>
        public int? JailSentenceDays { get; set; }

        /// <summary>
        /// The jail sentence years
        /// </summary>
        public int? JailSentenceYears { get; set; }

        public string LawTypeCode { get; set; }

        /// <summary>
        /// The issue date of the traffic license, such as a driver's license, the motor vehicle driver was using at the time of the violation.
        /// </summary>
        public DateTimeOffset? LicenseIssueDate { get; set; }

        /// <summary>
        /// An enumeration or text field (Speed Alert or RADAR) which indicates that this violation involved speeding and was measured by either a speed alert (clocked speed) or a 'RADAR' system. 
        /// </summary>
        public string MeasuredBy { get; set; }

        /// <summary>
        /// The speed in miles per hour that justifies the reasons for this violation. This field is the MPH of the CLOCK, SPEED ALERT, or RADAR system. 
        /// </summary>
        public int? MilesPerHour { get; set; }

        /// <summary>
        /// This is separate from DriverChargedSeatBelt and PassengerNoSeatBelt, and nothing here
        /// keeps the three consistent.
        /// </summary>
        public bool? NoSeatBeltUseFlag { get; set; }

        /// <summary>
        /// The date the offense took place
        /// </summary>
        public DateTimeOffset? OffenseDate { get; set; }

        /// <summary>
        /// Officer identity is two strings with no link to any other record in this class.
        /// </summary>
        public string OfficerIdentification { get; set; }

        public string OfficerName { get; set; }

        /// <summary>
        /// Read this together with StatuteCode according to IsStatute. A null IsStatute leaves the
        /// choice to the caller.
        /// </summary>
        public string OrdinanceNumber { get; set; }

        /// <summary>
        /// A Boolean field indicating if the driver was charged with a passenger failing to use a seatbelt. 
        /// </summary>
        public bool? PassengerNoSeatBelt { get; set; }

        /// <summary>
        /// This is numeric, unlike Speed and SpeedLimit, which are text.
        /// </summary>
        public int? Radar { get; set; }

        /// <summary>
        /// The receipt number is text. CitationPayment has its own ReceiptNumber, and nothing links
        /// the two.
        /// </summary>
        public string ReceiptNumber { get; set; }

        /// <summary>
        /// A Boolean field indicating if the driver was charged with reckless driving. 
        /// </summary>
        public bool? Reckless { get; set; }

        /// <summary>
        /// A Boolean field indicating if the driver was charged with a registration violation. 
        /// </summary>
        public bool? RegistrationViolation { get; set; }

        /// <summary>
        /// This Boolean field identifies whether a citation resulted in a fatality.
        /// </summary>
        public bool? ResultInFatality { get; set; }

        /// <summary> 
        /// The Drivers offense was committed within a school zone.
        /// </summary>
        public bool? SchoolZone { get; set; }

        /// <summary> This code designates the sentence the offender was sentenced to.
        /// </summary>

        public string SentenceCode { get; set; }

        /// <summary> 
        /// The date of the sentence the judge passed down based on the offense to the offender
        /// </summary>
        public DateTimeOffset? SentenceDate { get; set; }

        /// <summary>
        /// Sentence length is split: JailSentenceYears and JailSentenceDays have no total, so 1
        /// year 30 days stays as 1 and 30. DaysSentenced and DaysServed are text here but int? on
        /// JailCharge.
        /// </summary>
        public string SentenceDescription { get; set; }

        /// <summary>
        /// Speed and SpeedLimit are text while MilesPerHour is int?, so any arithmetic needs
        /// parsing. Clocked is stored, not derived: 52 against "45" is 7 over, yet nothing here
        /// sets the flag.
        /// </summary>
        public string Speed { get; set; }

        /// <summary>
        /// The speed limit in the area where the Driver was located.
        /// </summary>
        public string SpeedLimit { get; set; }

        /// <summary>
        /// A Boolean field indicating if the driver was charged with speeding.
        /// </summary>
        public bool? Speeding { get; set; }

        /// <summary> 
        /// A Statute code specific to the agency designated 'System Assigned ID' (denoting the Originating Agency Identifier - ORI) for this
        /// case. The Statute code shall be ignored if the Ordinance field is checked.</summary>>
        public string StatuteCode { get; set; }

        /// <summary>
        /// This description is stored as given and is not looked up from StatuteCode.
        /// </summary>
        public string StatuteDescription { get; set; }

        /// <summary> The code describing the test (roadside, etc.) used to determine if impairment took place. </summary>
        public string TestTypeCode { get; set; }

        public bool? TrafficControl { get; set; }

        /// <summary>
        /// The UCR code that can be up to four numeric digits. 
        /// </summary>
        public string UCRClassCode { get; set; }

        /// <summary> First, UCR numeric code, valid to four digits, that applies to this citation/charge. </summary>
        public string UCRCode1 { get; set; }

        /// <summary> The hierarchy of the of offense to determine if it is connected to a report. </summary>
        public int? UCRHierarchy { get; set; }

        public bool? UnableStop { get; set; }

        /// <summary> 
        /// The non numeric description of the charge that corresponds to the violation code.
        /// </summary>
        public string ViolationCode { get; set; }
    }
}
