/*
 * Declares one operation taking no arguments and returning a list of strings, the same type as the
 * MsgServerID list on the connection model and view.
 */
using System.Collections.Generic;
using QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.MODELS.ZALVERO;
using QuaveVik.Zalvero.State.Generic.CommonUtils;
using QuaveVik.Zalvero.State.Generic.TraceListener;

namespace QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.SERVICES.ZALVERO.INTERFACES
{
    #region Interface ISwitchConnectionService
    public interface ISwitchConnectionService
    {
        List<string> LoadMessageIDList();
    }
    #endregion
}
