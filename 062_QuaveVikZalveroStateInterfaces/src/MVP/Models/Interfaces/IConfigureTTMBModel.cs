/*
 * Holds the TTMB configuration for the configure screen: directories, correlation ID, ORI, version
 * and tenant. It also keeps an agency name list and a list of allowed MessageType responses.
 */
using System.Collections.Generic;
using QuaveVik.Zalvero.ProxyEndPointReader.SubProxy;

namespace QuaveVik.Zalvero.State.Interfaces.MVP.Models.Interfaces
{
    internal interface IConfigureTTMBModel
    {
        string ExeDirectory
        { get; set; }

        string CmnDataDirectory
        { get; set; }

        string ExeDataDirectory
        { get; set; }

        string AgencyDirectory
        { get; set; }

        string NextCorrelationID
        { get; set; }

        string AgencyORI
        { get; set; }

        string TTMBVersion
        { get; set; }

        string TenantName
        { get; set; }

        /// <summary>
        /// These two lists are the only settings that are not single strings.
        /// </summary>
        List<string> AgencyNames
        { get; set; }

        List<MessageType> AllowedResponses
        { get; set; }
    }

}
