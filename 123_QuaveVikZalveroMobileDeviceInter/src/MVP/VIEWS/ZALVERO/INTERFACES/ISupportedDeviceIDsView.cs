/*
 * Declares the device ID view with every member of ISupportedDeviceIDsModel under the same names
 * and types, plus a get-only IsDirty flag.
 */
using System.Windows.Forms;

namespace QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.VIEWS.ZALVERO.INTERFACES
{
    #region Interface ISupportedDeviceIDsView
    public interface ISupportedDeviceIDsView
    {
        ListView LvSupportedDeviceIDs { get; set; }
        string DeviceID { get; set; }
        string DeviceIDDesc { get; set; }
        string ActiveYN { get; set; }
        string SerialNum { get; set; }
        string SystemCode { get; set; }
        string LicenseType { get; set; }
        string CreatedDate { get; set; }
        string CreatedTime { get; set; }
        string CreatedID { get; set; }
        string ModifiedDate { get; set; }
        string ModifiedTime { get; set; }
        string ModifiedID { get; set; }
        string LicenseCount { get; set; }
        string AgencyCode { get; set; }
        /// <summary>
        /// An int, like the model's, while every record field above is a string.
        /// </summary>
        int ListViewIndex { get; set; }
        /// <summary>
        /// Read-only here, so callers can check it but cannot reset it through this interface.
        /// </summary>
        bool IsDirty { get; }
    }
    #endregion
}
