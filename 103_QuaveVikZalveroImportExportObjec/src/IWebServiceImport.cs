using System;

namespace QuaveVik.Zalvero.ImportExport.Objects
{
    /// <summary>
    /// Interface for Webservice Import Plugins
    /// </summary>
    public interface IWebServiceImport : IPlugin
    {
        /// <summary>
        /// Import Delivery Type for this instance of the Import Plugin
        /// </summary>
        /// <returns></returns>
        ImportDeliveryType ImportDeliveryType { get; }

        /// <summary>
        /// Webservice Url used by the plugin to determine it's endpoint
        /// </summary>
        /// <returns></returns>
        string WebServiceUrl { set; }

        /// <summary>
        /// Webservice Polling Interval - how often to check the interface
        /// </summary>
        /// <returns></returns>
        int PollingInterval { set; }

        /// <summary>
        /// Agency ID is the Agency Identifier used to isolate the responses from one specific agency. 
        /// The Agency ID, Password and Identity Number are all used for authentication.
        /// </summary>
        /// <returns></returns>
        string AgencyId { set; }

        /// <summary>
        /// Password used by the plugin to validate agency identity and access to the interface at the configured endpoint.
        /// The Agency ID, Password and Identity Number are all used for authentication.
        /// </summary>
        /// <returns></returns>
        string Password { set; }

        /// <summary>
        /// Identity Number (Username) is the current requesting user instance of the webservice interface.
        /// The Agency ID, Password and Identity Number are all used for authentication.
        /// </summary>
        /// <returns></returns>
        string Username { set; }

        /// <summary>
        /// Interface point to call the Import() method and process the transactional details in the Zalvero DB
        /// </summary>
        void Run();
    }

    /// <summary>
    /// Types of Import Plugins
    /// </summary>
    public enum ImportDeliveryType
    {
        /// <summary>
        /// File Plugin - submitted cases are submitted via File interface (Monitors a Given Imported Folder)
        /// </summary>
        FileImport,
        /// <summary>
        /// WebService Plugin - submitted cases are submitted via Webservice interface (Monitors a Specified URL Endpiont)
        /// </summary>
        WebServiceImport

    }
}
