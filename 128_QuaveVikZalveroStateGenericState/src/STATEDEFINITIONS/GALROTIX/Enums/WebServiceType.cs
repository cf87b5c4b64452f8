/*
 * Names the four GALROTIX domain web services, one per service contract: registration, person,
 * property and miscellaneous. None is 0.
 */
using System.ComponentModel;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Enums
{
    public enum WebServiceType
    {
        [Description("None")]
        None = 0,
        [Description("RegistrationDomainWS")]
        RegistrationDomainWS,
        [Description("PersonDomainWS")]
        PersonDomainWS,
        [Description("PropertyDomainWS")]
        PropertyDomainWS,
        [Description("MiscellaneousDomainWS")]
        MiscellaneousDomainWS,
    }
}
