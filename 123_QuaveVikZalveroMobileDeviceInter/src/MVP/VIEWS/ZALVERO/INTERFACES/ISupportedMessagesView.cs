/*
 * Declares the messages view, identical to ISupportedAgenciesView, including a ListView named
 * Agencies and a get-only IsDirty flag.
 */
using System.Windows.Forms;

namespace QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.VIEWS.ZALVERO.INTERFACES
{
    #region Interface ISupportedMessagesView
    public interface ISupportedMessagesView
    {
        ListView Agencies { get; set; }
        string MessageServerID { get; set; }
        string ModuleID { get; set; }
        string UseSystem { get; set; }
        bool IsDirty { get; }
    }
    #endregion
}
