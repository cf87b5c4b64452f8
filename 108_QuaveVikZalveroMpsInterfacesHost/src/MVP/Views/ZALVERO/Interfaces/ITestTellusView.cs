/*
 * Defines what a Windows Forms view exposes: a list control of agencies, three text settings and a
 * read-only dirty flag.
 */
using System.Windows.Forms;

namespace QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Views.ZALVERO.Interfaces
{
    public interface ITestTellusView
    {
        ListView Agencies { get; set; }

        string MessageServerID { get; set; }

        string ModuleID { get; set; }

        string UseSystem { get; set; }

        /// <summary>
        /// Has only a getter, so callers can read this flag through the interface but cannot set
        /// it.
        /// </summary>
        bool IsDirty { get; }
    }
}
