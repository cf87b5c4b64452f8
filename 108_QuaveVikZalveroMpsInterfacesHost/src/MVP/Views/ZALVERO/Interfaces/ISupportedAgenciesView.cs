/*
 * The supported-agencies view mirrors ISupportedAgenciesModel's four members and adds a read-only
 * IsDirty flag.
 */
using System;
using System.Windows.Forms;

namespace QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Views.ZALVERO.Interfaces
{
    public interface ISupportedAgenciesView
    {
        ListView Agencies { get; set; }
        String MessageServerID { get; set; }
        String ModuleID { get; set; }
        String UseSystem { get; set; }
        bool IsDirty { get; }
    }
}
