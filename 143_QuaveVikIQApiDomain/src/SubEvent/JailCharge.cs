using System;

namespace QuaveVik.IQ.Api.Domain.SubEvent
{
    /// <summary>
    /// Statute, UCR, UCR class and subclass, charge type, charge status and department each use
    /// numbered slots 1 to 5. A code pairs with the text of the same number. Declaration order is
    /// mixed, so match slots by number, not by position.
    /// </summary>
    public class JailCharge
    {
        /// <summary> 
        /// The Arrest Transaction number. Uniquely identifies this dataset's agency's 
        /// 'Book & Release' event.
        /// </summary>
        public string ArrestTransactionNumber { get; set; }

        /// <summary>
        /// BondAmount is decimal? here but float? on Charge, so copying between them needs a cast.
        /// </summary>
        public string BondAgency { get; set; }

        /// <summary> The financial amount of the bond for this charge specifically. </summary>
        public decimal? BondAmount { get; set; }

        /// <summary> The code for bond type.Such as Bondable, Not Bondable, Non Secured, Not Eligible etc.. </summary>
        public string BondTypeCode { get; set; }

        /// <summary> CourtHeading case number for the court this case was heard in..</summary>
        public string CaseNumber { get; set; }

        public DateTimeOffset? DateCourt { get; set; }

        /// <summary>
        /// CourtDocket and DocketChargeFlag are set separately, and the flag is not derived from
        /// the docket.
        /// </summary>
        public string CourtDocket { get; set; }

        /// <summary> Possible values: AutoGen or UserName </summary>
        public string EditedBy { get; set; }

        public string EditedLocation { get; set; }

        /// <summary> Possible values: AutoGen or UserName </summary>
        public string EnteredBy { get; set; }

        public string EnteredLocation { get; set; }

        /// <summary>
        /// DateInitialConfined, DateCommitment, DateSentenceEffective and DateReleased are
        /// independent, and nothing here orders them.
        /// </summary>
        public DateTimeOffset? DateInitialConfined { get; set; }

        public string PleaText { get; set; }

        /// <summary> 
        /// This field captures the date on which the offender entered a plea of guilty, not guilty or no 
        /// contest of the offense charged.
        /// </summary>
        public DateTimeOffset? DatePlea { get; set; }

        /// <summary> Charge priority codes </summary>
        public string Priority { get; set; }

        /// <summary> Statute code of Offense </summary>
        public string StatuteCode1 { get; set; }
        public string StatuteText1 { get; set; }

        /// <summary> The warrant number for this charge </summary>
        public string WarrantNumber { get; set; }

        /// <summary>
        /// Arrest details are plain text with no link to a Location or an officer record.
        /// </summary>
        public string ArrestLocation { get; set; }

        public string ArrestingAgency { get; set; }

        public string ArrestingOfficerIdentification { get; set; }

        public string ArrestingOfficerName { get; set; }

        public bool? CausedConvictionFlag { get; set; }

        /// <summary> The amount of charges at this same street address/ charge level. </summary>
        public string ChargeCount { get; set; }

        /// <summary>
        /// ChargeLink is plain text that nothing in this class resolves. ChargeCount above is text,
        /// as on Charge, but int? on CitationCharge.
        /// </summary>
        public string ChargeLink { get; set; }

        /// <summary> The charge status code for this charge. </summary>
        public string ChargeStatusCode1 { get; set; }

        /// <summary> The date of the charge status. </summary>
        public DateTimeOffset? DateChargeStatus { get; set; }

        /// <summary> The authority that this prisoner is committed to. </summary>
        public string CommitmentAuthority { get; set; }

        /// <summary> The date of this prisoner's commitment. </summary>
        public DateTimeOffset? DateCommitment { get; set; }

        /// <summary>
        /// The concurrent and consecutive flags are set separately, and this class does not keep
        /// them exclusive.
        /// </summary>
        public bool? ConcurrentSentenceFlag { get; set; }

        public bool? ConsecutiveSentenceFlag { get; set; }

        /// <summary> The date the sentence was imposed. </summary>
        public DateTimeOffset? DateConviction { get; set; }

        /// <summary>
        /// Day counts are int? except BadTimeDays, which is text and must be parsed before any
        /// arithmetic. No remaining-days value is stored or derived here.
        /// </summary>
        public int? DaysStayed { get; set; }

        public int? DaysToBeServed { get; set; }

        /// <summary> Flag indicating whether this charge is related to one or more court cases. </summary>
        public bool? DocketChargeFlag { get; set; }

        /// <summary>
        /// The federal, local and state confinement flags are independent, so more than one can be
        /// true.
        /// </summary>
        public bool? FederalConfinementFlag { get; set; }

        public bool? FingerPrintSentFlag { get; set; }

        /// <summary>
        /// Flags such as FirstAppearanceFlag are bool?, and null fails both == true and == false.
        /// </summary>
        public bool? FirstAppearanceFlag { get; set; }

        /// <summary> JLS defined court type code. </summary>
        public string JLSCourtTypeCode { get; set; }

        public DateTimeOffset? DateLegalEffective { get; set; }

        /// <summary> JLS defined offense level degree code. </summary>
        public string LevelDegreeCode { get; set; }

        public bool? LocalConfinementFlag { get; set; }

        public string NCICCode { get; set; }

        /// <summary> The date the OBTS record was submitted to the state. </summary>
        public DateTimeOffset? DateOBTS { get; set; }

        /// <summary> The OBTS record identification number </summary>
        public string OBTSNumber { get; set; }

        /// <summary>
        /// Scheduled release uses two DateTimeOffset? values, DateScheduledRelease and
        /// ScheduledReleaseTime, and nothing keeps them on the same day.
        /// </summary>
        public DateTimeOffset? DateScheduledRelease { get; set; }

        public DateTimeOffset? ScheduledReleaseTime { get; set; }

        public DateTimeOffset? DateSentenceEffective { get; set; }

        /// <summary> The charge sentence type that determines movement and balance due for release. </summary>
        public string SentenceType { get; set; }

        /// <summary> Flag to indicate prisoner is serving this charge. </summary>
        public bool? ServingFlag { get; set; }

        public bool? StateConfinementFlag { get; set; }

        /// <summary>
        /// One of three computed values use to compute post release supervision.
        /// Expiration of full term of sentence.
        /// </summary>
        public string TRS { get; set; }

        /// <summary> The offender's charge type extracted from the statute code table. </summary>
        public string TypeStatuteCode { get; set; }

        /// <summary> Flag indicating if this offender has been sentenced, but has not yet been confined. </summary>
        public bool? WaitingFlag { get; set; }

        /// <summary> Flag that determines is the offender can leave on the weekends. </summary>
        public bool? WeekenderFlag { get; set; }

        /// <summary> The days of credit lost for bad behavior while serving this charge. </summary>
        public string BadTimeDays { get; set; }

        /// <summary> The number of days per the sentence that must be served. </summary>
        public int? DaysSentenced { get; set; }

        /// <summary> The number of days the offender has served per the sentence. </summary>
        public int? DaysServed { get; set; }

        /// <summary> The Number of days of credit earned for good behavior while serving time. </summary>
        public int? GoodTimeDays { get; set; }

        /// <summary>
        /// DateOffense, DateArrest and DateConviction are independent, and no order between them is
        /// checked.
        /// </summary>
        public DateTimeOffset? DateOffense { get; set; }

        /// <summary> The code that differentiates a violation, felony, misdemeanor, etc. </summary>
        public string OffenseTypeCode { get; set; }

        /// <summary> Text specifying what is to be reimbursed. </summary>
        public string Reimbursement { get; set; }

        /// <summary> The official sentence that the charge stands adjudicated with. </summary>
        public string SentenceText { get; set; }

        /// <summary> The corrections defined type of charge code. </summary>
        public string ChargeTypeCode1 { get; set; }

        public string ArrestingAgencyJusrisdictionName { get; set; }

        /// <summary>
        /// The confinement reason has its code here and its text in ChargeConfinementReasonText
        /// further down.
        /// </summary>
        public string ChargeConfinementReasonCode { get; set; }

        public string CourtRoomCode { get; set; }

        public string PaperNumber { get; set; }

        /// <summary>  
        /// The submission status of this charge in the JMS. Allowable values are A, F, or U.
        /// The JMS uses this value to assist with submitting to the RMS the most recent charge data.
        /// Users rarely deal with this field directly.
        /// </summary>
        public string SubmissionStatus { get; set; }

        /// <summary> Denotes the charge(s) were 'FELONY' or 'MISDEMEANOR'. </summary>
        public string FelonyOrMisdemeanorCode { get; set; }

        /// <summary> The date the executing agency 'booked' this inmate. </summary>
        public DateTimeOffset? DateArrest { get; set; }

        /// <summary>
        /// The text values from here on mirror earlier codes, and each is set independently of its
        /// code.
        /// </summary>
        public string JLSCourtTypeText { get; set; }

        public string BondTypeText { get; set; }

        public string ChargeConfinementReasonText { get; set; }

        public string ChargeStatusText1 { get; set; }

        /// <summary> The corrections defined type of charge description. </summary>
        public string ChargeTypeText1 { get; set; }

        public string LevelDegreeText { get; set; }

        public string OffenseTypeText { get; set; }

        public string TypeStatuteText { get; set; }

        public string ChargeStatusText5 { get; set; }

        public string ChargeStatusText4 { get; set; }

        public string ChargeStatusText3 { get; set; }

        public string ChargeStatusText2 { get; set; }

        /// <summary>
        /// Slots 2 to 5 are independent, so filling slot 3 does not require slot 2.
        /// </summary>
        public string ChargeStatusCode5 { get; set; }

        public string ChargeStatusCode4 { get; set; }

        public string ChargeStatusCode3 { get; set; }

        public string ChargeStatusCode2 { get; set; }

        public string ChargeTypeCode2 { get; set; }

        public string ChargeTypeCode3 { get; set; }

        public string ChargeTypeCode4 { get; set; }

        public string ChargeTypeCode5 { get; set; }

        public string ChargeTypeText2 { get; set; }

        public string ChargeTypeText3 { get; set; }

        public string ChargeTypeText4 { get; set; }

        public string ChargeTypeText5 { get; set; }

        public string DepartmentCode1 { get; set; }

        public string DepartmentCode2 { get; set; }

        public string DepartmentCode3 { get; set; }

        public string DepartmentCode4 { get; set; }

        public string DepartmentCode5 { get; set; }

        public string DepartmentText1 { get; set; }

        public string DepartmentText2 { get; set; }

        public string DepartmentText3 { get; set; }

        public string DepartmentText4 { get; set; }

        public string DepartmentText5 { get; set; }

        public string UCRSubClassCode1 { get; set; }

        public string UCRSubClassCode2 { get; set; }

        public string UCRSubClassCode3 { get; set; }

        public string UCRSubClassCode4 { get; set; }

        public string UCRSubClassCode5 { get; set; }

        public string UCRSubClassText1 { get; set; }

        public string UCRSubClassText2 { get; set; }

        public string UCRSubClassText3 { get; set; }

        public string UCRSubClassText4 { get; set; }

        public string UCRSubClassText5 { get; set; }

        public string UCRClassCode1 { get; set; }

        public string UCRClassCode2 { get; set; }

        public string UCRClassCode3 { get; set; }

        public string UCRClassCode4 { get; set; }

        public string UCRClassCode5 { get; set; }

        public string UCRClassText1 { get; set; }

        public string UCRClassText2 { get; set; }

        public string UCRClassText3 { get; set; }

        public string UCRClassText4 { get; set; }

        public string UCRClassText5 { get; set; }

        public string UCRCode2 { get; set; }

        public string UCRCode3 { get; set; }

        public string UCRCode4 { get; set; }

        public string UCRCode5 { get; set; }

        public string UCRText2 { get; set; }

        public string UCRText3 { get; set; }

        public string UCRText4 { get; set; }

        public string UCRText5 { get; set; }

        public string StatuteCode2 { get; set; }

        public string StatuteCode3 { get; set; }

        public string StatuteCode4 { get; set; }

        public string StatuteCode5 { get; set; }

        public string StatuteText2 { get; set; }

        /// <summary>
        /// UCRText1 sits among the statute texts but pairs with UCRCode1.
        /// </summary>
        public string UCRText1 { get; set; }

        public string StatuteText3 { get; set; }

        public string StatuteText4 { get; set; }

        public string StatuteText5 { get; set; }

        /// <summary>
        /// Slot 1 of the UCR codes is declared after the other slots and pairs with UCRText1.
        /// </summary>
        public string UCRCode1 { get; set; }

        /// <summary>
        /// DateReleased is independent of DateScheduledRelease, so setting one leaves the other as
        /// it was.
        /// </summary>
        public DateTimeOffset? DateReleased { get; set; }
    }
}
