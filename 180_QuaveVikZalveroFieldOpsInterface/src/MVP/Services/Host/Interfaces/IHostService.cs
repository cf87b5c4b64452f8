/*
 * Persists HostModel records: SaveRecord returns a success flag, and LoadRecord fetches one record
 * by setting ID.
 */
namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Services.Host.Interfaces
{
    using Models.Host;

    public interface IHostService
    {
        #region Methods

        bool SaveRecord(HostModel hostModel);
        HostModel LoadRecord(string settingID);

        #endregion
    }
}
