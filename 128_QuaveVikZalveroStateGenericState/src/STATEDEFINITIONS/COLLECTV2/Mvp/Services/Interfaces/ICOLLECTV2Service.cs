using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.COLLECTV2.Mvp.Models;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.COLLECTV2.Mvp.Services.Interfaces
{
    /// <summary>
    /// Unlike IDMPP2020Service and INYSPINService, this exposes no Utils property. Load and save
    /// use the concrete COLLECTV2Model.
    /// </summary>
    public interface ICOLLECTV2Service
    {
        /// <summary>
        /// Save this Configuration Record
        /// </summary>
        /// <param name="configurationModel">configuration Model</param>
        /// <returns>True when we are able to save our record</returns>
        bool SaveRecord(COLLECTV2Model configurationModel);

        /// <summary>
        /// Load this Configuration Record
        /// </summary>
        /// <returns>Returns the configuration record</returns>
        COLLECTV2Model LoadRecord();
    }
}
