using System.ComponentModel;

namespace QuaveVik.Zalvero.Common.Enumerations
{
    /// <summary>
    /// Implicitly numbered from 0, so an unset value selects Code.
    /// </summary>
    public enum PerformEnumerationAttributeField
    {
        Code,
        Description,
        SecondaryCode,
        SecondaryDescription,
        FileName = Description, SystemAbbreviation = Description, Value = Code
    }
}
