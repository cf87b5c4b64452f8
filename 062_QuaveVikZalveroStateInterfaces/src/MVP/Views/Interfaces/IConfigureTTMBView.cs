/*
 * Defines the TTMB configure view. It has the same ten settings as the TTMB model, a read-only
 * IsDirty flag, and LoadAgencyNames to fill in the agencies the user can choose from.
 */
using System.Collections.Generic;
using QuaveVik.Zalvero.ProxyEndPointReader.SubProxy;
using QuaveVik.Zalvero.State.Interfaces.MVP.Models.Interfaces;

namespace QuaveVik.Zalvero.State.Interfaces.MVP.Views.Interfaces
{
    internal interface IConfigureTTMBView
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

        List<string> AgencyNames
        { get; set; }

        List<MessageType> AllowedResponses
        { get; set; }

        /// <summary>
        /// Takes the full list of available agencies as a parameter, separate from the AgencyNames
        /// property.
        /// </summary>
        void LoadAgencyNames(List<string> allAvailableAgencies);

        bool IsDirty
        { get; }
    }

}
