
/*
 * What a person is suspected of using, each with a one-letter code. NotApplicable, code N, is 0
 * and so is what an unset field reads as.
 */
namespace QuaveVik.Zalvero.Common.Enumerations
{
    public enum SuspectedOfUsingType
    {
        [PerformEnumeration(Value = "N", Caption = "Not Applicable")]
        NotApplicable,

        [PerformEnumeration(Value = "A", Caption = "Alcohol")]
        Alcohol,

        [PerformEnumeration(Value = "C", Caption = "Computer Equipment")]
        ComputerEquipment,

        [PerformEnumeration(Value = "D", Caption = "Drugs or Narcotics")]
        DrugsOrNarcotics
    }
}
