using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Models.ZALVERO;

namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Services.ZALVERO.Interfaces
{
    public interface ISupportedMessagesService
    {
        #region Methods

        /// <summary>
        /// Saves a TestMelvatoModel; loading returns a string, not that model type.
        /// </summary>
        bool SaveRecord(TestMelvatoModel supportedMessagesModel);

        string LoadRecord(string settingID, string moduleID, string useSystem);


        #endregion
    }
}
