/*
 * Declares exactly the same members as ISupportedAgenciesView, including an Agencies ListView, but
 * neither interface inherits from the other.
 */
using System.Windows.Forms;

namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Views.ZALVERO.Interfaces
{
    using WinForms = System.Windows.Forms;

    public interface ITestMelvatoView
    {
        #region Properties
        WinForms.ListView Agencies { get; set; }

        string MessageServerID { get; set; }
        string ModuleID { get; set; }
        string UseSystem { get; set; }

        bool IsDirty { get; }

        #endregion
    }
}
