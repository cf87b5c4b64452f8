/*
 * Lists organization kinds numbered 0 to 9 by position, and the first seven have one-letter codes.
 */
namespace QuaveVik.Zalvero.Common.Enumerations
{
    public enum OrganizationType
    {
        [PerformEnumeration("U", "Unknown", "", "")] Unknown,
        [PerformEnumeration("F", "Financial Institution", "", "")] FinancialInstitution,
        [PerformEnumeration("G", "Government", "", "")] Government,
        [PerformEnumeration("P", "Police", "", "")] Police,
        [PerformEnumeration("R", "Religious Organization", "", "")] ReligiousOrganization,
        [PerformEnumeration("S", "Society", "", "")] Society,
        [PerformEnumeration("O", "Other", "", "")] Other,
        /// <summary>
        /// CourtHouse, RmsOrganization and Non_Institution all have an empty code, so a code alone
        /// can't tell them apart.
        /// </summary>
        [PerformEnumeration("", "Court House", "", "")] CourtHouse,
        [PerformEnumeration("", "RMS Organization", "", "")] RmsOrganization,
        [PerformEnumeration("", "Non-Institution", "", "")] Non_Institution,
        /// <summary>
        /// Institution is an alias with the value 1.
        /// </summary>
        Institution = FinancialInstitution
    }
}
