using System.ComponentModel;
using QuaveVik.Zalvero.State.Generic.Host.MVP.MODELS.HOST.INTERFACES;

namespace QuaveVik.Zalvero.State.Generic.Host.MVP.MODELS.HOST.INTERFACES
{
    public interface IHostModel
    {
        event PropertyChangedEventHandler PropertyChanged;
        string State { get; set; }
        string AutoStart { get; set; }
        string InterfaceStatus { get; set; }
        string ClientType { get; set; }
        string ClientFormat { get; set; }
        string ClientVersion { get; set; }
        string StateProtocol { get; set; }
        string StateVersion { get; set; }
        string MpsPath { get; set; }
    }
}
