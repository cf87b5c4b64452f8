/*
 * Declares message persistence with the same shape as ISupportedAgenciesService: a bool-returning
 * SaveRecord and a string-returning LoadRecord keyed by setting, module and system.
 */
using QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.MODELS.ZALVERO;
using QuaveVik.Zalvero.State.Generic.CommonUtils;
using QuaveVik.Zalvero.State.Generic.TraceListener;

namespace QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.SERVICES.ZALVERO.INTERFACES
{
    #region Interface ISupportedMessagesService
    public interface ISupportedMessagesService
    {
        bool SaveRecord(SupportedMessagesModel supportedMessagesModel);
        string LoadRecord(string settingID, string moduleID, string useSystem);
    }
    #endregion
}
