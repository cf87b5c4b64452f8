/*
 * Declares an agency model with one WinForms ListView and three string settings, matching
 * ISupportedMessagesModel member for member.
 */
using System.Windows.Forms;

namespace QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.MODELS.ZALVERO.INTERFACES
{
    #region Interface ISupportedAgenciesModel
    public interface ISupportedAgenciesModel
    {
        ListView Agencies { get; set; }
        string MessageServerID { get; set; }
        string ModuleID { get; set; }
        string UseSystem { get; set; }
    }
    #endregion
}
