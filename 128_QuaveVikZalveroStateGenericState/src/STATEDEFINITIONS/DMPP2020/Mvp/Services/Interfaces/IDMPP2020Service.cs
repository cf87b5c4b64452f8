using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.DMPP2020.Mvp.Models;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.DMPP2020.Mvp.Services.Interfaces
{
    /// <summary>
    /// Load and save use the concrete DMPP2020Model rather than IDMPP2020Model, so other model
    /// implementations cannot pass through this service.
    /// </summary>
    public interface IDMPP2020Service
    {
        /// <summary>
        /// The active COMMON.Utils reference.
        /// </summary>
        Utils Utils { get; set; }

        /// <summary>
        /// Save this Configuration Record
        /// </summary>
        /// <param name="configurationModel">configuration Model</param>
        /// <returns>True when we are able to save our record</returns>
        bool SaveRecord(DMPP2020Model configurationModel);

        /// <summary>
        /// Load this Configuration Record
        /// </summary>
        /// <returns>Returns the configuration record</returns>
        DMPP2020Model LoadRecord();
    }
}
