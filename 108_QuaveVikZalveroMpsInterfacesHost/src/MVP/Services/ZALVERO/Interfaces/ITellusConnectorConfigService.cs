/*
 * Record contract for connector config: save and delete report success as bool. A record loads
 * either from its message server and module ID strings or from an existing model instance.
 */
namespace QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Services.ZALVERO.Interfaces
{
    public interface ITellusConnectorConfigService
    {
        bool SaveRecord(MVP.Models.ZALVERO.TellusConnectorConfigModel tellusConfigModel);
        Models.ZALVERO.TellusConnectorConfigModel LoadRecord(string messageServerID, string moduleID);
        Models.ZALVERO.TellusConnectorConfigModel LoadRecord(Models.ZALVERO.TellusConnectorConfigModel tellusConfigModel);
        bool DeleteRecord(Models.ZALVERO.TellusConnectorConfigModel tellusConfigModel);
    }
}
