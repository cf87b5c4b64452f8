using System.ComponentModel;

namespace QuaveVik.Zalvero.PelvirelServer.Data.Enums
{
    /// <summary>
    /// Response codes decoded from controller messages. UndefinedCommand (255) and LLACK (1000) are
    /// internal decoding markers that programs should ignore; 255 does not mean the command was
    /// undefined. LLACK uses 1000, the same value as CommandType.LLACK.
    /// </summary>
    public enum ResponseType
    {
        /// <summary>
        /// ResponseType.StationAndUnitStatus
        /// </summary>
        [Description("Station And Unit Status")]
        StationAndUnitStatus = 31,

        /// <summary>
        /// ResponseType.StationInputStatus
        /// </summary>
        [Description("Station Input Status")]
        StationInputStatus = 33,

        /// <summary>
        /// ResponseType.StationMiscBitStatus
        /// </summary>
        [Description("Station Misc Bit Status")]
        StationMiscBitStatus = 34,

        /// <summary>
        /// ResponseType.StationUnitEnablesStatus
        /// </summary>
        [Description("Statio Unit Enables Status")]
        StationUnitEnablesStatus = 35,

        /// <summary>
        /// ResponseType.HighLevelAckNack
        /// </summary>
        [Description("High Level AckNack")]
        HighLevelAckNack = 9,           //'High Level Ack or Nack

        /// <summary>
        /// ResponseType.AlarmStatus
        /// </summary>
        [Description("Alarm Status")]
        AlarmStatus = 10,               //'Alarm Status. Relevant only when using MSAT4000 monitor with detection ON.

        /// <summary>
        /// ResponseType.StationFullStatus
        /// </summary>
        [Description("Station Full Status")]
        StationFullStatus = 12,         //'Full Station and Unit Status

        /// <summary>
        /// ResponseType.TextFlowControl
        /// </summary>
        [Description("Text FlowControl")]
        TextFlowControl = 13,           //'Text Message Flow Control

        /// <summary>
        /// ResponseType.UndefinedCommand : Programs should ignore
        /// </summary>
        [Description("Undefined Command")]
        UndefinedCommand = 255,         //' Used for internal decoding only. This does not mean the command is undefined. Programs should ignore

        /// <summary>
        /// ResponseType.LLACK
        /// </summary>
        [Description("LLACK")]
        LLACK = 1000
    }
}
