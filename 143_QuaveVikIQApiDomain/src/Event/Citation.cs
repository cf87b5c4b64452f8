namespace QuaveVik.IQ.Api.Domain.Event
{
    using System;
    using System.Collections.Generic;

    using Common;
    using SubEvent;

    /// <summary>
    /// Master Event object for Event
    /// </summary>
    /// <remarks>
    /// Citation
    /// Law Records Management System
    /// V. 5.3
    /// </remarks>
    public class Citation : EventBaseAttachments
    {
        /// <summary>
        /// Involved Person objects.
        /// </summary>
        public ICollection<Person> InvolvedPeople { get; set; }

        /// <summary>
        /// Involved Vehicle with Defects objects.
        /// </summary>
        public ICollection<VehicleWithDefects> InvolvedVehiclesWithDefects { get; set; }

        /// <summary>
        /// Involved Location objects.
        /// </summary>
        public ICollection<Location> InvolvedLocations { get; set; }

        /// <summary>
        /// Narratives
        /// </summary>
        public ICollection<Narrative> Narratives { get; set; }

        /// <summary>
        /// Citation Charges
        /// </summary>
        public ICollection<CitationCharge> CitationCharges { get; set; }

        /// <summary>
        /// Citation Fees
        /// </summary>
        public ICollection<CitationFee> CitationFees { get; set; }

        /// <summary>
        /// Citation Payments
        /// </summary>
        public ICollection<CitationPayment> CitationPayments { get; set; }

        /// <summary>
        /// Accident involved boolean flag
        /// </summary>
        /// <remarks>
        /// Missing at IQ level.
        /// </remarks>
        public bool? Accident { get; set; }

        /// <summary>
        /// AccidentReportNumber is stored apart from the Accident flag and is not checked against
        /// it.
        /// </summary>
        public string AccidentReportNumber { get; set; }
        public bool? AlcoholUseFlag { get; set; }
        public DateTimeOffset? ArrestDate { get; set; }
        public string CallClass { get; set; }
        public string CaseDisposition { get; set; }
        public string CaseNumber { get; set; }
        public string ChemicalAnalyst { get; set; }
        public string CitationNumber { get; set; }
        public string CitationTypeCode { get; set; }
        public string CitationTypeText { get; set; }
        public string Comments { get; set; }
        public string CommercialDriversLicense { get; set; }
        public string CommercialDriversLicenseClass { get; set; }
        /// <summary>
        /// Court, notice and service dates are all nullable and independent of each other.
        /// </summary>
        public DateTimeOffset? CourtDate { get; set; }

        /// <summary>
        /// Criminal Charges involved for the associated Subject.
        /// </summary>
        /// <remarks>
        /// Required Structure in IQ.
        /// </remarks>
        public bool? CriminalCharges { get; set; }

        public DateTimeOffset? DateLastNotice { get; set; }
        public DateTimeOffset? DateServed { get; set; }
        /// <summary>
        /// DayOfWeek is text and not derived from OffenseDate, so the two can disagree.
        /// </summary>
        public string DayOfWeek { get; set; }
        public string Direction { get; set; }
        public string DistanceFromIntersection1 { get; set; }
        public string DistanceFromIntersection2 { get; set; }
        /// <summary>
        /// DocketNumber is free text.
        /// </summary>
        public string DocketNumber { get; set; }

        /// <summary>
        /// If the subject's civilian DL was used to classify the vehicle, select yes.
        /// </summary>
        /// <remarks>
        /// Logically converts to absence (true) or insertion of a Driver subevent (false).
        /// </remarks>
        public bool? ClassificationBySubjectDL { get; set; }

        public bool? DrugUseFlag { get; set; }
        public string HighwayPatrol { get; set; }
        public string HighwayType { get; set; }
        public string Vicinity { get; set; }
        public string Lighting { get; set; }
        /// <summary>
        /// Notices is a nullable count kept apart from DateLastNotice. A count of 0 is not the same
        /// as null.
        /// </summary>
        public int? Notices { get; set; }
        /// <summary>
        /// NumberCharges is not computed from CitationCharges, so it can differ from that
        /// collection's count.
        /// </summary>
        public int? NumberCharges { get; set; }
        public string NumberLanes { get; set; }
        /// <summary>
        /// OffenseDate is separate from ArrestDate, and both are nullable.
        /// </summary>
        public DateTimeOffset? OffenseDate { get; set; }
        public string OfficerId { get; set; }
        public string OfficerName { get; set; }
        public string OnHighway { get; set; }
        public string OnHighway2 { get; set; }
        public string OtherAgencyType { get; set; }
        public string RoadCondition { get; set; }
        public string RoadType { get; set; }
        public bool? SeatBelt { get; set; }
        /// <summary>
        /// Speed, SpeedLimit and SpeedExcessAmount are separate strings. For 70 in a 55, the excess
        /// of 15 must be supplied, since it is not derived here.
        /// </summary>
        public string Speed { get; set; }
        public string SpeedExcessAmount { get; set; }
        public string SpeedLimit { get; set; }
        /// <summary>
        /// Speeding is a nullable flag set independently of the speed strings.
        /// </summary>
        public bool? Speeding { get; set; }
        public string TestResults { get; set; }
        public string Tests { get; set; }
        public string Traffic { get; set; }
        public string UniversityCode { get; set; }
        /// <summary>
        /// Visibility and VisibilityCode are both text and independent.
        /// </summary>
        public string Visibility { get; set; }
        public string VisibilityCode { get; set; }
        public string WeatherCode { get; set; }
        /// <summary>
        /// WitnessCount is nullable, so 0 witnesses differs from not stated.
        /// </summary>
        public int? WitnessCount { get; set; }
    } 
}
