/*
 * Saves a host model with a success flag and loads a concrete HostModel by setting ID.
 */
namespace QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Services.Host.Interfaces
{
    public interface IHostService
    {
        bool SaveRecord(MVP.Models.Host.HostModel hostModel);
        MVP.Models.Host.HostModel LoadRecord(string settingID);
    }
}
