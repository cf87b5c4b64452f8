/*
 * Nine person involvement kinds, 0 to 8, with one-letter codes; Complainant is 0 here but 10 in
 * MasterNamesInvolvementType, and code O means Other here but Defendant, Order there.
 */
namespace QuaveVik.Zalvero.Common.Enumerations
{
    public enum PersonInvolvementType
    {
        [PerformEnumeration("C", "Complainant", "", "")] Complainant,
        [PerformEnumeration("D", "Discovered Crime", "", "")] DiscoveredCrime,
        [PerformEnumeration("I", "Involved Participant", "", "")] InvolvedParticipant,
        [PerformEnumeration("O", "Other", "", "")] Other,
        [PerformEnumeration("P", "Parent", "", "")] Parent,
        [PerformEnumeration("R", "Reporting Party", "", "")] ReportingParty,
        [PerformEnumeration("S", "Suspect", "", "")] Suspect,
        [PerformEnumeration("V", "Victim", "", "")] Victim,
        [PerformEnumeration("W", "Witness", "", "")] Witness
    }
}
