/*
 * Defines what the FoxTalk configure view exposes: the same fourteen string settings as the model,
 * plus IsDirty. IsDirty is read-only, so only the view decides whether its fields have changed.
 */
namespace QuaveVik.Zalvero.State.Interfaces.MVP.Views.Interfaces
{
    internal interface IConfigureFoxTalkView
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

        /// <summary>
        /// A caller can read IsDirty but cannot set or clear it.
        /// </summary>
        bool IsDirty
        { get; }
    }

}
