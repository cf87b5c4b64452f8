/*
 * Supplies the message server ID list, the same type as MsgServerID on the switch connection
 * model.
 */
using System.Collections.Generic;
using QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Models.ZALVERO;

namespace QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Services.ZALVERO.Interfaces
{
    public interface ISwitchConnectionService
    {
        List<string> LoadMessageIDList();
    }
}
