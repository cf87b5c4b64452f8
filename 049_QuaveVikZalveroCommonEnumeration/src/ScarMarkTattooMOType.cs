
/*
 * Kinds of identifying marks plus modus operandi. None is 0, the value an unset field reads as,
 * and the other four carry the two-letter codes SC, MA, TA and MO.
 */
namespace QuaveVik.Zalvero.Common.Enumerations
{
    public enum ScarMarkTattooMOType
    {
        [PerformEnumeration(Value = "", Caption = "None")]
        None,

        [PerformEnumeration(Value = "SC", Caption = "Scar")]
        Scar,

        [PerformEnumeration(Value = "MA", Caption = "Mark")]
        Mark,

        [PerformEnumeration(Value = "TA", Caption = "Tattoo")]
        Tattoo,

        [PerformEnumeration(Value = "MO", Caption = "Modus Operandi")]
        ModusOperandi
    }
}
