/*
 * Saves, loads and deletes FieldOpsAgencyConfigModel records, with bool results for saving and
 * deleting. A record can be loaded either from a message-server ID and module ID, or from an
 * existing model.
 */
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Models.ZALVERO;

namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Services.ZALVERO.Interfaces
{
    public interface IFieldOpsAgencyConfigService
    {
        #region Methods

        bool SaveRecord(FieldOpsAgencyConfigModel fieldOpsConfigModel);

        FieldOpsAgencyConfigModel LoadRecord(string messageServerID, string moduleID);


        FieldOpsAgencyConfigModel LoadRecord(FieldOpsAgencyConfigModel fieldOpsConfigModel);


        bool DeleteRecord(FieldOpsAgencyConfigModel fieldOpsConfigModel);

        #endregion
    }
}
