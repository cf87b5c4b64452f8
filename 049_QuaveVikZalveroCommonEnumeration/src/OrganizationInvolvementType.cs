/*
 * Four organization involvement kinds, numbered 0 to 3, each with a one-letter code and text.
 */
namespace QuaveVik.Zalvero.Common.Enumerations
{
    public enum OrganizationInvolvementType
    {
        [PerformEnumeration("B", "Business", "", "")] Business,
        [PerformEnumeration("W", "Owner", "", "")] Owner,
        [PerformEnumeration("V", "Victim", "", "")] Victim,
        [PerformEnumeration("O", "Other", "", "")] Other
    }
}
