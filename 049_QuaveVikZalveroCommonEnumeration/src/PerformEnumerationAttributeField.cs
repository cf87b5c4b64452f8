/*
 * Names four fields numbered 0 to 3, Code, Description, SecondaryCode and SecondaryDescription,
 * along with aliases for them.
 */
using System.ComponentModel;

namespace QuaveVik.Zalvero.Common.Enumerations
{
    public enum PerformEnumerationAttributeField
    {
        Code,
        Description,
        SecondaryCode,
        SecondaryDescription,
        FileName = Description, SystemAbbreviation = Description, Value = Code,
        // The names that 001 (Business.Common) gives: None is the unset field, the code.
        None = Code, AbbreviatedFourCharacterText = Code, ToDescription = Description, CaseTypeDescription = Description,
        /// <summary>
        /// FireLinkType is the only alias of SecondaryDescription (3), and no alias names
        /// SecondaryCode.
        /// </summary>
        FireLinkType = SecondaryDescription, XDriveCode = Code,
        DataExchangeValue = Description, NIBRSCode = Description, AbbreviatedDescription = Description
    }
}
