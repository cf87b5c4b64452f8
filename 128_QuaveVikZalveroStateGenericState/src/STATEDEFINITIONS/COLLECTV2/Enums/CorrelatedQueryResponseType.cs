/*
 * Lists the kinds of correlated query response. Each Description repeats its member's name, and
 * None is 0, so an unset value reads as None.
 */
using System.ComponentModel;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.COLLECTV2.Enums
{
    public enum CorrelatedQueryResponseType
    {
        [Description("None")]
        None = 0,
        [Description("NCICCorrelatedResponse")]
        NCICCorrelatedResponse,
        [Description("NLETSCorrelatedResponse")]
        NLETSCorrelatedResponse,
        [Description("PRAWNCorrelatedResponse")]
        PRAWNCorrelatedResponse,
        [Description("WEAPONSCorrelatedResponse")]
        WEAPONSCorrelatedResponse,
    }
}
