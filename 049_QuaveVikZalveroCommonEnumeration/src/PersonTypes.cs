
/*
 * Lists the roles a person can hold on a record, each member tagged by a PerformEnumeration
 * attribute with a short text code and a display caption. The enum numbers come from position,
 * from None at 0 through UnkownConvertedData at 48. The codes are separate text, so a member's
 * number and its code usually differ.
 */
namespace QuaveVik.Zalvero.Common.Enumerations
{
    public enum PersonTypes
    {
        #region NotSet

        /// <summary>
        /// None is 0, so a field that is never assigned reads as Not On File.
        /// </summary>
        [PerformEnumeration(Value = "", Caption = "Not On File")]
        None,

        #endregion

        /// <summary>
        /// Runaway through FieldInterview, numbers 1 to 4, are the only members whose number
        /// matches their code digit.
        /// </summary>
        [PerformEnumeration(Value = "1", Caption = "Runaway")]
        Runaway,

        [PerformEnumeration(Value = "2", Caption = "Parking Ticket")]
        ParkingTicket,

        [PerformEnumeration(Value = "3", Caption = "Registration")]
        Registration,

        [PerformEnumeration(Value = "4", Caption = "Field Interview")]
        FieldInterview,

        /// <summary>
        /// From here the codes switch to letters, so AccidentOperator is number 5 but has code A.
        /// </summary>
        [PerformEnumeration(Value = "A", Caption = "Accident (Operator)")]
        AccidentOperator,

        [PerformEnumeration(Value = "B", Caption = "Plaintiff - Order")]
        PlaintiffOrder,

        [PerformEnumeration(Value = "C", Caption = "Complainant")]
        Complainant,

        [PerformEnumeration(Value = "D", Caption = "Discovered Crime")]
        DiscoveredCrime,

        [PerformEnumeration(Value = "F", Caption = "Traffic Citation")]
        TrafficCitation,

        [PerformEnumeration(Value = "G", Caption = "Missing Person")]
        MissingPerson,

        [PerformEnumeration(Value = "H", Caption = "Hearing Requested")]
        HearingRequested,

        [PerformEnumeration(Value = "I", Caption = "Involved Participant")]
        InvolvedParticipant,

        [PerformEnumeration(Value = "J", Caption = "Default Warrant Issued")]
        DefaultWarrantIssued,

        [PerformEnumeration(Value = "K", Caption = "Parking Decal Issued")]
        ParkingDecalIssued,

        [PerformEnumeration(Value = "O", Caption = "Defendant - Order")]
        DefendantOrder,

        [PerformEnumeration(Value = "P", Caption = "Parent")]
        Parent,

        [PerformEnumeration(Value = "Q", Caption = "Summons Arrest")]
        SummonsArrest,

        [PerformEnumeration(Value = "R", Caption = "Reporting Party")]
        ReportingParty,

        [PerformEnumeration(Value = "S", Caption = "Suspect")]
        Suspect,

        [PerformEnumeration(Value = "T", Caption = "Protective Custody")]
        ProtectiveCustody,

        [PerformEnumeration(Value = "U", Caption = "License Suspended")]
        LicenseSuspended,

        [PerformEnumeration(Value = "V", Caption = "Victim")]
        Victim,

        [PerformEnumeration(Value = "W", Caption = "Witness")]
        Witness,

        [PerformEnumeration(Value = "X", Caption = "Summons Requested")]
        SummonsRequested,

        [PerformEnumeration(Value = "Y", Caption = "Warrant")]
        Warrant,

        [PerformEnumeration(Value = "Z", Caption = "Arrest")]
        Arrest,

        /// <summary>
        /// L and M come after Z in declaration order, so PistolPermitIssued and FIDIssued take 27
        /// and 28, because numbers follow position and not code order.
        /// </summary>
        [PerformEnumeration(Value = "L", Caption = "Pistol Permit Issued")]
        PistolPermitIssued,

        [PerformEnumeration(Value = "M", Caption = "FID Issued")]
        FIDIssued,

        /// <summary>
        /// The citation kinds use punctuation codes and are numbered 29 to 35, so anything that
        /// stores or parses codes has to accept these characters.
        /// </summary>
        [PerformEnumeration(Value = "!", Caption = "Citation Arrest")]
        CitationArrest,

        [PerformEnumeration(Value = "@", Caption = "Citation Criminal Complaint")]
        CitationCriminalComplaint,

        [PerformEnumeration(Value = "#", Caption = "Citation Warning")]
        CitationWarning,

        [PerformEnumeration(Value = "$", Caption = "Citation Civil Charges")]
        CitationCivilCharges,

        [PerformEnumeration(Value = "^", Caption = "Notice and Demand")]
        CitationNoticeAndDemand,

        [PerformEnumeration(Value = "&", Caption = "Verbal Warning")]
        CitationVerbalWarning,

        [PerformEnumeration(Value = "%", Caption = "Municipal Citation")]
        CitationMunicipal,

        [PerformEnumeration(Value = "E", Caption = "Trespass Notice")]
        TrespassNotice,

        /// <summary>
        /// Codes 5 through 9 land on numbers 37 to 41, so code "5" means AccidentVehicleOwner while
        /// number 5 is AccidentOperator.
        /// </summary>
        [PerformEnumeration(Value = "5", Caption = "Accident Vehicle Owner")]
        AccidentVehicleOwner,

        [PerformEnumeration(Value = "6", Caption = "Civil Process")]
        CivilProcess,

        [PerformEnumeration(Value = "7", Caption = "Jail Intake")]
        JailIntake,

        [PerformEnumeration(Value = "8", Caption = "Other")]
        Other,

        [PerformEnumeration(Value = "9", Caption = "Passenger On Transport")]
        JailTransportPassenger,

        /// <summary>
        /// The last seven members use two-letter codes, so a field that holds a code needs room for
        /// two characters.
        /// </summary>
        [PerformEnumeration(Value = "VI", Caption = "Visitor")]
        JailVisitor,

        [PerformEnumeration(Value = "AI", Caption = "Associated With Inmate")]
        JailAssociatedWithInmate,

        [PerformEnumeration(Value = "DI", Caption = "Disciplinary Infraction")]
        JailDisplinaryInfraction,

        [PerformEnumeration(Value = "CV", Caption = "(Dispatch) Vehicle Operator")]
        DispatchVehicleOperator,

        [PerformEnumeration(Value = "PP", Caption = "(Dispatch) Principal Party")]
        DispatchPrincipalParty,

        /// <summary>
        /// Vendor, number 47, is the member that carries code CW and the dispatch vehicle owner
        /// caption.
        /// </summary>
        [PerformEnumeration(Value = "CW", Caption = "(Dispatch) Vehicle Owner")]
        Vendor,

        /// <summary>
        /// This is the last member at 48, and adding new members after it keeps every existing
        /// number unchanged.
        /// </summary>
        [PerformEnumeration(Value = "UC", Caption = "Unkown (Converted Data)")]
        UnkownConvertedData
    }
}
