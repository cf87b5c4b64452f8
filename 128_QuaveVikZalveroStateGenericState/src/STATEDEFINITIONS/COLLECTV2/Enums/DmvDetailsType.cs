/*
 * Tells DMV driver details from registration details; None is 0, so an unset value reads None.
 */
using System.ComponentModel;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.COLLECTV2.Enums
{
    public enum DmvDetailsType
    {
        [Description("None")]
        None = 0,
        [Description("DmvDriverDetails")]
        DmvDriverDetails,
        [Description("DmvRegistrationDetails")]
        DmvRegistrationDetails,
    }
}
