/*
 * Declares a supported device ID record: one ListView, fourteen string fields and an int
 * ListViewIndex, matching ISupportedDeviceIDsView except for IsDirty.
 */
using System.Windows.Forms;

namespace QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.MODELS.ZALVERO.INTERFACES
{
    #region Interface ISupportedDeviceIDsModel
    public interface ISupportedDeviceIDsModel
    {
        ListView LvSupportedDeviceIDs { get; set; }
        string DeviceID { get; set; }
        string DeviceIDDesc { get; set; }
        string ActiveYN { get; set; }
        string SerialNum { get; set; }
        string SystemCode { get; set; }
        string LicenseType { get; set; }
        /// <summary>
        /// Created and modified dates and times are typed as strings, so any parsing or formatting
        /// is up to the implementer.
        /// </summary>
        string CreatedDate { get; set; }
        string CreatedTime { get; set; }
        string CreatedID { get; set; }
        string ModifiedDate { get; set; }
        string ModifiedTime { get; set; }
        string ModifiedID { get; set; }
        /// <summary>
        /// LicenseCount is a string too, not an int, so numeric checks cannot rely on this type.
        /// </summary>
        string LicenseCount { get; set; }
        string AgencyCode { get; set; }
        int ListViewIndex { get; set; }
    }
    #endregion
}
