/*
 * Extends the shared Charge type with the jail-specific details of one charge, mapping each field
 * to its JSON key. It groups arrest, bond, charge status and type, court, sentencing and
 * confinement data. Most dates are nullable DateTimeOffset values and the yes/no fields are
 * nullable bools, so each can be absent. Day counts and the initial confinement date stay as text.
 */
using System;
using Newtonsoft.Json;

namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Jail
{
  /// <summary>
  /// Inherits from Types.Charge, so the base charge's serialized members are written alongside the
  /// ones declared here.
  /// </summary>
  public class JailCharge : Types.Charge
  {
    [JsonProperty("agencycode")]
    public string AgencyCode { get; set; }

    [JsonProperty("arrestingagency")]
    public string ArrestingAgency { get; set; }

    [JsonProperty("arrestingagencyjusrisdicationname")]
    public string ArrestingAgencyJusrisdicationName { get; set; }

    [JsonProperty("arrestingofficeridentification")]
    public string ArrestingOfficerIdentification { get; set; }

    [JsonProperty("arrestingofficername")]
    public string ArrestingOfficerName { get; set; }

    [JsonProperty("arrestlocation")]
    public string ArrestLocation { get; set; }

    [JsonProperty("arresttransactionnumber")]
    public string ArrestTransactionNumber { get; set; }

    [JsonProperty("bondagency")]
    public string BondAgency { get; set; }
    
    [JsonProperty("bondtypecode")]
    public string BondTypeCode { get; set; }

    [JsonProperty("BondTypeText")]
    public string BondTypeText { get; set; }

    [JsonProperty("casenumber")]
    public string CaseNumber { get; set; }

    [JsonProperty("chargeconfinementreasoncode")]
    public string ChargeConfinementReasonCode { get; set; }

    [JsonProperty("chargeconfinementreasontext")]
    public string ChargeConfinementReasonText { get; set; }

    /// <summary>
    /// Status and type each arrive as a code and its text, both suffixed with 1.
    /// </summary>
    [JsonProperty("charegestatuscode1")]
    public string CharegeStatusCode1 { get; set; }

    [JsonProperty("charegestatustext1")]
    public string CharegeStatusText1 { get; set; }

    [JsonProperty("chargetypecode1")]
    public string ChargeTypeCode1 { get; set; }

    [JsonProperty("chargetypetext1")]
    public string ChargeTypeText1 { get; set; }

    [JsonProperty("courtdocket")]
    public string CourtDocket { get; set; }

    [JsonProperty("datearrest")]
    public DateTimeOffset? DateArrest { get; set; }

    [JsonProperty("datechargestatus")]
    public DateTimeOffset? DateChargeStatus { get; set; }

    [JsonProperty("dateoffense")]
    public DateTimeOffset? DateOffense { get; set; }

    [JsonProperty("commitmentauthority")]
    public string CommitmentAuthority { get; set; }

    [JsonProperty("courtroomcode")]
    public string CourtRoomCode { get; set; }

    [JsonProperty("datecourt")]
    public DateTimeOffset? DateCourt { get; set; }

    /// <summary>
    /// The sentence flags have three states: true, false, or null when the source sent nothing, so
    /// null must not be read as false.
    /// </summary>
    [JsonProperty("concurrentsentenceflag")]
    public bool? ConcurrentSentenceFlag { get; set; }

    [JsonProperty("consecutivesentenceflag")]
    public bool? ConsecutiveSentenceFlag { get; set; }

    [JsonProperty("datecommitment")]
    public DateTimeOffset? DateCommitment { get; set; }

    [JsonProperty("dateconviction")]
    public DateTimeOffset? DateConviction { get; set; }

    [JsonProperty("datescheduledrelease")]
    public DateTimeOffset? DateScheduledRelease { get; set; }

    [JsonProperty("datesentenceeffective")]
    public DateTimeOffset? DateSentenceEffective { get; set; }

    /// <summary>
    /// Day counts are strings, so arithmetic on them needs parsing first, and a non-numeric value
    /// passes through unchanged.
    /// </summary>
    [JsonProperty("dayssentenced")]
    public string DaysSentenced { get; set; }

    [JsonProperty("daysstayed")]
    public string DaysStayed { get; set; }

    [JsonProperty("goodtimedays")]
    public string GoodTimeDays { get; set; }

    /// <summary>
    /// Unlike the other dates here, this one is a string, so it is not parsed or normalised as a
    /// date when read.
    /// </summary>
    [JsonProperty("dateinitialconfined")]
    public string DateInitialConfined { get; set; }

    [JsonProperty("departmentcode1")]
    public string DepartmentCode1 { get; set; }

    [JsonProperty("departmenttext1")]
    public string DepartmentText1 { get; set; }

    /// <summary>
    /// This is plain text, not the Disposition type defined in this namespace.
    /// </summary>
    [JsonProperty("disposition")]
    public string Disposition { get; set; }

    [JsonProperty("editedby")]
    public string EditedBy { get; set; }

    [JsonProperty("ucrclasscode1")]
    public string UCRClassCode1 { get; set; }

    [JsonProperty("weekenderflag")]
    public bool? WeekenderFlag { get; set; }
  }
} // End of Search Types Structures.
