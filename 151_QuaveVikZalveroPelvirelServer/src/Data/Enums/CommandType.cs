using System.ComponentModel;

namespace QuaveVik.Zalvero.PelvirelServer.Data.Enums
{
    /// <summary>
    /// Command codes for the controller. LLACK and NULL are far above the command codes and exist
    /// only for internal decoding. They must never be transmitted, and programs should ignore them.
    /// Code 3 has no member.
    /// </summary>
    public enum CommandType
    {
        /// <summary>
        /// CommandType.UnitStateControl
        /// </summary>
        [Description("Unit State Control")]
        UnitStateControl = 0,

        /// <summary>
        /// CommandType.StationRelayControl
        /// </summary>
        [Description("Station Relay Control")]
        StationRelayControl = 1,

        /// <summary>
        /// CommandType.StationFullStatusRequest
        /// </summary>
        [Description("Station Full Status Request")]
        StationFullStatusRequest = 2,

        /// <summary>
        /// CommandType.SendText
        /// </summary>
        [Description("Send Text")]
        SendText = 4,                   //'Text Message for Transmission

        /// <summary>
        /// CommandType.DefineTextChannel
        /// </summary>
        [Description("Define Text Channel")]
        DefineTextChannel = 5,

        /// <summary>
        /// CommandType.EndText :Only used in MSAT4000
        /// </summary>
        [Description("End Text")]
        EndText = 11,                   //Only used in MSAT4000

        /// <summary>
        /// LLACK message :Programs should ignore
        /// </summary>
        [Description("LLACK")]
        LLACK = 1000,                   //' Used for internal decoding only. These values should never be transmitted. Programs should ignore

        /// <summary>
        /// NULL :Programs should ignore
        /// </summary>
        [Description("NULL")]
        NULL = 1001                     //' Used for internal decoding only. These values should never be transmitted. Programs should ignore
    }
}
