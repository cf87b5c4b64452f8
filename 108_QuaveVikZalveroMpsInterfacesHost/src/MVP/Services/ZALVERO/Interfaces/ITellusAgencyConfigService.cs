/*
 * Record contract for agency config: save and delete report success as bool. A record loads either
 * from its message server and module ID strings or from an existing model instance.
 */
namespace QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Services.ZALVERO.Interfaces
{
    public interface ITellusAgencyConfigService
    {
        bool SaveRecord(MVP.Models.ZALVERO.TellusAgencyConfigModel tellusConfigModel);
        Models.ZALVERO.TellusAgencyConfigModel LoadRecord(string messageServerID, string moduleID);
        Models.ZALVERO.TellusAgencyConfigModel LoadRecord(Models.ZALVERO.TellusAgencyConfigModel tellusConfigModel);
        bool DeleteRecord(Models.ZALVERO.TellusAgencyConfigModel tellusConfigModel);
    }
}
