/*
 * Saves a SupportedAgenciesModel, but loading gives back a plain string rather than that model;
 * the string is chosen by setting ID, module ID and a use-system value.
 */
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Models.ZALVERO;

namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Services.ZALVERO.Interfaces
{
    public interface ISupportedAgenciesService
    {
        #region Methods

        bool SaveRecord(SupportedAgenciesModel supportedAgenciesModel);

        string LoadRecord(string settingID, string moduleID, string useSystem);
        

        #endregion
    }
}
