/*
 * Declares persistence for the host model: SaveRecord reports success as a bool, and LoadRecord
 * returns a HostModel for a setting ID.
 */
using QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.MODELS.HOST;
using QuaveVik.Zalvero.State.Generic.CommonUtils;
using QuaveVik.Zalvero.State.Generic.TraceListener;

namespace QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.SERVICES.HOST.INTERFACES
{
    #region Interface IHostService
    public interface IHostService
    {
        bool SaveRecord(HostModel hostModel);
        HostModel LoadRecord(string settingID);
    }
    #endregion
}
