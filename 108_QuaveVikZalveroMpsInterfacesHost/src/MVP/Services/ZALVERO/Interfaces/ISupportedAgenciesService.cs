/*
 * Saves a supported-agencies model, but loads a plain string selected by setting, module and
 * use-system values.
 */
namespace QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Services.ZALVERO.Interfaces
{
    public interface ISupportedAgenciesService
    {
        bool SaveRecord(MVP.Models.ZALVERO.SupportedAgenciesModel supportedAgenciesModel);
        string LoadRecord(string settingID, string moduleID, string useSystem);
    }
}
