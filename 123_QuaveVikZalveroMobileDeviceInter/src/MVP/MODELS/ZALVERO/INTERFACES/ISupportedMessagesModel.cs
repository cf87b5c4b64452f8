/*
 * Declares a messages model identical in names and types to ISupportedAgenciesModel, including the
 * ListView named Agencies.
 */
using System.Windows.Forms;

namespace QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.MODELS.ZALVERO.INTERFACES
{
    #region Interface ISupportedMessagesModel
    public interface ISupportedMessagesModel
    {
        ListView Agencies { get; set; }
        string MessageServerID { get; set; }
        string ModuleID { get; set; }
        string UseSystem { get; set; }
    }
    #endregion
}
