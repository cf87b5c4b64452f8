/*
 * Contract for an agency config model keyed by message server and module IDs, carrying a
 * string-to-string console theme dictionary.
 */
using System.Collections.Generic;

namespace QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Models.ZALVERO.Interfaces
{
    public interface ITellusAgencyConfigModel
    {
        string MessageServerID { get; set; }
        string ModuleID { get; set; }
        Dictionary<string, string> ConsoleThemeList { get; set; }
    }
}
