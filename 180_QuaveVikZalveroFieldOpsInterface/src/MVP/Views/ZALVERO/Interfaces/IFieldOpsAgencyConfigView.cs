/*
 * Exposes the agency configuration as one FieldOpsConfigString, along with the selected agency ID.
 * ConsoleThemeList and AgencyList are write-only, so a caller can fill them but never read them
 * back through this interface.
 */
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Objects;


namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Views.ZALVERO.Interfaces
{
    public interface IFieldOpsAgencyConfigView
    {
        #region Properties

        FieldOpsConfigString FieldOpsConfig { get; set; }
        Dictionary<string, string> ConsoleThemeList { set; }

        List<string> AgencyList { set; }
        string AgencyIDSelected { get; set; }


        bool IsDirty { get; }

        #endregion
    }
}
