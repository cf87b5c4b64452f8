/*
 * Declares the host settings model as nine read-write string properties; its Tracing, AutoStart,
 * InterfaceStatus and MpsPath match IHostView, while the client and state fields appear only here.
 */
namespace QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.MODELS.HOST.INTERFACES
{
    #region Interface IHostModel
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
    #endregion
}
