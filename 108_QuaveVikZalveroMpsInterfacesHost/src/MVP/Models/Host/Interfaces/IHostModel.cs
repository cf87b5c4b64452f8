/*
 * Contract for the host settings model as nine read-write strings; IHostView exposes four of them
 * plus a dirty flag.
 */
namespace QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Models.Host.Interfaces
{
    public interface IHostModel
    {
        string Tracing { get; set; }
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
