using System.ComponentModel;
using QuaveVik.Zalvero.State.Generic.Host.MVP.MODELS.ZALVERO.INTERFACES;

namespace QuaveVik.Zalvero.State.Generic.Host.MVP.MODELS.ZALVERO.INTERFACES
{
    public interface IAdminMessageModel
    {
        event PropertyChangedEventHandler PropertyChanged;
        string MessageServerID { get; set; }
    }
}
