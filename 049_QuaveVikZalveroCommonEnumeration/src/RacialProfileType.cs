
/*
 * Lists race categories, each with a one-letter code and a caption, numbered by position from
 * Black at 0 to White at 5.
 */
namespace QuaveVik.Zalvero.Common.Enumerations
{
    public enum RacialProfileType
    {
        [PerformEnumeration(Value = "B", Caption = "Black")]
        Black,

        [PerformEnumeration(Value = "A", Caption = "Asian or Pacific Islander")]
        AsianOrPacificIslander,

        /// <summary>
        /// The member named PerformEnumeration, number 2, is the one that carries code H and
        /// caption Hispanic.
        /// </summary>
        [PerformEnumeration(Value = "H", Caption = "Hispanic")]
        PerformEnumeration,

        [PerformEnumeration(Value = "I", Caption = "American Indian or Alaskan Native")]
        AmericanIndianOrAlaskanNative,

        [PerformEnumeration(Value = "M", Caption = "Middle Eastern or East Indian")]
        MiddleEasternOrEastIndian,

        [PerformEnumeration(Value = "W", Caption = "White")]
        White
    }
}
