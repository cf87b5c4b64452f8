using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Mvp.Models;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Mvp.Services.Interfaces
{
    /// <summary>
    /// Load and save use the concrete GALROTIXModel, not INYSPINModel. Utils appears here as in
    /// IDMPP2020Service.
    /// </summary>
    public interface INYSPINService
    {
        #region Properties

        /// <summary>
        /// The active COMMON.Utils reference.
        /// </summary>
        Utils Utils { get; set; }

        #endregion Properties

        /// <summary>
        /// Save this Configuration Record.
        /// </summary>
        /// <param name="configurationModel">configuration model to save.</param>
        /// <returns>True if success, False if fail.</returns>
        bool SaveRecord(GALROTIXModel configurationModel);

        /// <summary>
        /// Load this Configuration Record.
        /// </summary>
        /// <returns>Returns the configuration record.</returns>
        GALROTIXModel LoadRecord();
    }
}
