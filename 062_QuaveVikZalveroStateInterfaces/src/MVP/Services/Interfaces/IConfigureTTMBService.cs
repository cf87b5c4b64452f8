/*
 * Declares the TTMB configuration service. It holds the directories as its own properties, loads
 * the starting list of agency names, and saves six model settings one at a time, including the two
 * lists. GetSetting reads a stored value by key.
 */
using System.Collections.Generic;
using QuaveVik.Zalvero.State.Interfaces.MVP.Models;

namespace QuaveVik.Zalvero.State.Interfaces.MVP.Services.Interfaces
{
    interface IConfigureTTMBService
    {
        string ExeDirectory
        { get; set; }

        string CmnDataDirectory
        { get; set; }

        string ExeDataDirectory
        { get; set; }

        /// <summary>
        /// Returns the agency names to offer when the screen first loads.
        /// </summary>
        List<string> LoadInitialAgencyNames();

        void SaveNextCorrelationID(ConfigureTTMBModel configureTTMBModel);

        void SaveAgencyORI(ConfigureTTMBModel configureTTMBModel);

        void SaveTTMBVersion(ConfigureTTMBModel configureTTMBModel);

        void SaveTenantName(ConfigureTTMBModel configureTTMBModel);

        void SaveAgencyNames(ConfigureTTMBModel configureTTMBModel);

        void SaveAllowedResponses(ConfigureTTMBModel configureTTMBModel);

		string GetSetting(string key);
	}

}
