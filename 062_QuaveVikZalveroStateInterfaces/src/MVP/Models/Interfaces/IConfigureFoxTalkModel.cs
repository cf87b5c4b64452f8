/*
 * Holds the FoxTalk configuration settings for the configure screen, including directories, remote
 * address and port, reconnect interval, encryption and version. Every value, even a number or a
 * flag, is stored as a string. The members match IConfigureFoxTalkView one for one, apart from the
 * view's IsDirty.
 */
namespace QuaveVik.Zalvero.State.Interfaces.MVP.Models.Interfaces
{
    internal interface IConfigureFoxTalkModel
    {
        string ExeDirectory
        { get; set; }

        string CmnDataDirectory
        { get; set; }

        string ExeDataDirectory
        { get; set; }

        string RemoteIPAddress
        { get; set; }

        string RemotePort
        { get; set; }

        string ReconnectInterval
        { get; set; }

        string NextCorrelationID
        { get; set; }

        string OwnerLookup
        { get; set; }

        string UseEncryption
        { get; set; }

        string AgencyORI
        { get; set; }

        string FoxTalkDAC
        { get; set; }

        string FoxTalkMajorVersion
        { get; set; }

        string FoxTalkMinorVersion
        { get; set; }

        string AutoRequestImage
        { get; set; }
    }

}
