/*
 * Saves, loads and deletes FieldOpsConnectorConfigModel records, with bool results for saving and
 * deleting. A record can be loaded either from a message-server ID and module ID, or from an
 * existing model.
 */
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Models.ZALVERO;

namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Services.ZALVERO.Interfaces
{
    public interface IFieldOpsConnectorConfigService
    {
        #region Methods

        bool SaveRecord(FieldOpsConnectorConfigModel fieldOpsConfigModel);

        FieldOpsConnectorConfigModel LoadRecord(string messageServerID, string moduleID);


        FieldOpsConnectorConfigModel LoadRecord(FieldOpsConnectorConfigModel fieldOpsConfigModel);


        bool DeleteRecord(FieldOpsConnectorConfigModel fieldOpsConfigModel);

        #endregion
    }
}
