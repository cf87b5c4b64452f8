/*
 * Lists 36 involvement kinds for a master name, each pairing a one- or two-character code with
 * display text. Members have no explicit numbers, so they take 0 to 35 in order, and the code is
 * unrelated to that number.
 */
using System.ComponentModel;
using System.Reflection;

namespace QuaveVik.Zalvero.Common.Enumerations
{
    public enum MasterNamesInvolvementType
    {
        /// <summary>
        /// The number and the code differ: Runaway is 0 with code 1, ParkingTicket is 1 with code
        /// 2, and FieldInterview is 2 with code 4; no member has code 3.
        /// </summary>
        [PerformEnumeration("1", "Runaway", "", "")] Runaway,
        [PerformEnumeration("2", "Parking Ticket", "", "")] ParkingTicket,
        [PerformEnumeration("4", "Field Interview", "", "")] FieldInterview,
        [PerformEnumeration("5", "Accident Vehicle Owner", "", "")] AccidentVehicleOwner,
        [PerformEnumeration("6", "Civil Process", "", "")] CivilProcess,
        [PerformEnumeration("7", "Jail Intake", "", "")] JailIntake,
        [PerformEnumeration("8", "Other", "", "")] Other,
        [PerformEnumeration("9", "Passenger On Transport", "", "")] PassengerOnTransport,
        /// <summary>
        /// Letter codes start here, with AccidentOperator as 8 and code A, and run through Arrest
        /// as 29 and code Z.
        /// </summary>
        [PerformEnumeration("A", "Accident (Operator)", "", "")] AccidentOperator,
        [PerformEnumeration("B", "Plaintiff, Order", "", "")] PlaintiffOrder,
        [PerformEnumeration("C", "Complainant", "", "")] Complainant,
        [PerformEnumeration("D", "Discovered Crime", "", "")] DiscoveredCrime,
        [PerformEnumeration("F", "Traffic Citation", "", "")] TrafficCitation,
        [PerformEnumeration("G", "Missing Person", "", "")] MissingPerson,
        [PerformEnumeration("H", "Hearing Requested", "", "")] HearingRequested,
        [PerformEnumeration("I", "Involved Participant", "", "")] InvolvedParticipant,
        [PerformEnumeration("J", "Default Warrant Issued", "", "")] DefaultWarrantIssued,
        [PerformEnumeration("K", "Parking Decal Issued", "", "")] ParkingDecalIssued,
        /// <summary>
        /// Code O means Defendant, Order here, while Other uses code 8, so a code only has meaning
        /// within its own enum.
        /// </summary>
        [PerformEnumeration("O", "Defendant, Order", "", "")] DefendantOrder,
        [PerformEnumeration("P", "Parent", "", "")] Parent,
        [PerformEnumeration("Q", "Summons Arrest", "", "")] SummonsArrest,
        [PerformEnumeration("R", "Reporting Party", "", "")] ReportingParty,
        [PerformEnumeration("S", "Suspect", "", "")] Suspect,
        [PerformEnumeration("T", "Protective Custody", "", "")] ProtectiveCustody,
        [PerformEnumeration("U", "License Suspended", "", "")] LicenseSuspended,
        [PerformEnumeration("V", "Victim", "", "")] Victim,
        [PerformEnumeration("W", "Witness", "", "")] Witness,
        [PerformEnumeration("X", "Summons Requested", "", "")] SummonsRequested,
        [PerformEnumeration("Y", "Warrant", "", "")] Warrant,
        [PerformEnumeration("Z", "Arrest", "", "")] Arrest,
        /// <summary>
        /// Two-character codes run from AssociatedWithInmate (30) to Visitor (35); a lookup by code
        /// has to compare whole strings, since A and D are also codes on their own.
        /// </summary>
        [PerformEnumeration("AI", "Associated With Inmate", "", "")] AssociatedWithInmate,
        [PerformEnumeration("DI", "Disciplinary Infraction", "", "")] DisciplinaryInfraction,
        [PerformEnumeration("CV", "(Dispatch) Vehicle Operator", "", "")] DispatchVehicleOperator,
        [PerformEnumeration("CW", "(Dispatch) Vehicle Owner", "", "")] DispatchVehicleOwner,
        [PerformEnumeration("PP", "(Dispatch) Principal Party", "", "")] DispatchPrincipalParty,
        [PerformEnumeration("VI", "Visitor", "", "")] Visitor,
    }
}
