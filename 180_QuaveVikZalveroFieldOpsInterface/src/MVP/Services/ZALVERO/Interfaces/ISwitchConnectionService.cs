/*
 * Supplies the message IDs as a List<string>, and the call takes no arguments to filter them.
 */
using System.Collections.Generic;

namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Services.ZALVERO.Interfaces
{
    public interface ISwitchConnectionService
    {
        #region Methods

        List<string> LoadMessageIDList();

        #endregion
    }
}
