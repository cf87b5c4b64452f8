/*
 * Declares agency persistence: SaveRecord takes the model and returns a bool, while LoadRecord
 * returns a string, not a model, keyed by setting, module and system.
 */
using QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.MODELS.ZALVERO;
using QuaveVik.Zalvero.State.Generic.CommonUtils;
using QuaveVik.Zalvero.State.Generic.TraceListener;

namespace QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.SERVICES.ZALVERO.INTERFACES
{
    #region Interface ISupportedAgenciesService
    public interface ISupportedAgenciesService
    {
        bool SaveRecord(SupportedAgenciesModel supportedAgenciesModel);
        string LoadRecord(string settingID, string moduleID, string useSystem);
    }
    #endregion
}
