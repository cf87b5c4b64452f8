using System.ComponentModel;

namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.ServerSocket.Enums
{
    #region Enums

    /// <summary>
    ///     Used to specify type of data in TransmitActivity string
    /// </summary>
    public enum ServerDataFormatType
    {
        /// <summary>
        ///     Received/sent data should be printed in ASCII format in TransmitActivity string
        /// </summary>
        ASCII,

        /// <summary>
        ///     Received/sent data should be printed in HEX format in TransmitActivity string
        /// </summary>
        HEX,

        /// <summary>
        ///     Received/sent data should be printed in Byte[] format in TransmitActivity string
        /// </summary>
        BYTE
    }

    /// <summary>
    ///     Defines type of information that are sent to subscribers of ActivityLogged event
    /// </summary>
    public enum ActivityType
    {
        /// <summary>
        ///     Indicates that data is received from a Client
        /// </summary>
        [Description("Incoming")] Incoming,

        /// <summary>
        ///     Indicates that data is been sent to Client
        /// </summary>
        [Description("Outgoing")] Outgoing,

        /// <summary>
        ///     Indicates that Error occured during Server operation
        /// </summary>
        [Description("Error")] Error,

        /// <summary>
        ///     Indicates that information message is sent
        /// </summary>
        [Description("Information")] Information,

        /// <summary>
        ///     Indicates that Warning message is sent
        /// </summary>
        [Description("Warning")] Warning,

        /// <summary>
        ///     Indicates that Client is connected to Server
        /// </summary>
        [Description("Connect")] Connect,

        /// <summary>
        ///     Indicates that Client is Disconnected from Server
        /// </summary>
        [Description("DisConnect")] DisConnect
    }

    #endregion
}
