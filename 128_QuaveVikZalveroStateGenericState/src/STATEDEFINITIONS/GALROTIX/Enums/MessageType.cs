/*
 * Names the four GALROTIX request kinds, numbered 1 to 4 in the same order as WebServiceType, so
 * the values match one for one.
 */
using System.ComponentModel;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Enums
{
    public enum MessageType
    {
        [Description("None")]
        None = 0,
        [Description("RegistrationRequest")]
        RegistrationRequest,
        [Description("PersonRequest")]
        PersonRequest,
        [Description("PropertyRequest")]
        PropertyRequest,
        [Description("MiscRequest")]
        MiscRequest,
    }
}
