/*
 * Describes agency configuration: message server and module IDs, a string-to-string map of console
 * themes, and the field-ops configuration held as a FieldOpsConfigString object.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Models.ZALVERO.Interfaces
{
    public interface IFieldOpsAgencyConfigModel
    {
        string MessageServerID { get; set; }

        string ModuleID { get; set; }

        Dictionary<string, string> ConsoleThemeList { get; set; }

        FieldOpsConfigString FieldOpsConfig { get; set; }
    }
}
