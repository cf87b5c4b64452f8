/*
 * Declares device ID persistence: save and delete return a bool result, and both loads return one
 * SupportedDeviceIDsModel.
 */
using QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.MODELS.ZALVERO;
using QuaveVik.Zalvero.State.Generic.CommonUtils;
using QuaveVik.Zalvero.State.Generic.TraceListener;

namespace QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.SERVICES.ZALVERO.INTERFACES
{
    #region Interface ISupportedDeviceIDsService
    public interface ISupportedDeviceIDsService
    {
        bool SaveRecord(SupportedDeviceIDsModel supportedDeviceIDsModel);
        SupportedDeviceIDsModel LoadRecord(string mobileDeviceID);
        /// <summary>
        /// Returns a single model even for all of an agency's records, so this signature gives
        /// callers no list.
        /// </summary>
        SupportedDeviceIDsModel LoadAllRecordsByAgency(string agencyID);
        bool DeleteRecord(SupportedDeviceIDsModel supportedDeviceIDsModel);
    }
    #endregion
}
