/*
 * Declares the agencies view: the model's ListView and three strings, plus a get-only IsDirty flag
 * the model lacks.
 */
using System.Windows.Forms;

namespace QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.VIEWS.ZALVERO.INTERFACES
{
    #region Interface ISupportedAgenciesView
    public interface ISupportedAgenciesView
    {
        ListView Agencies { get; set; }
        string MessageServerID { get; set; }
        string ModuleID { get; set; }
        string UseSystem { get; set; }
        bool IsDirty { get; }
    }
    #endregion
}
