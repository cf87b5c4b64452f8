/*
 * Names the four security scopes a criteria search can run at, each paired with a display label.
 */
using QuaveVik.IQ.Common.Core;

namespace QuaveVik.IQ.Common.Search.Structures
{
    /// <summary>
    /// Security scope for criteria searches
    /// </summary>
    public enum eCDPSearchSecurity
    {
        /// <summary>
        /// With no explicit values, numbering follows declaration order: tenant is 0 and national
        /// is 3.
        /// </summary>
        [enumLabel("Tenant Search")]
        cdp_TenantSearch,
        [enumLabel("State Search")]
        cdp_StateSearch,
        [enumLabel("Regional Search")]
        cdp_RegionalSearch,
        [enumLabel("National Search")]
        cdp_NationalSearch
    }
}
