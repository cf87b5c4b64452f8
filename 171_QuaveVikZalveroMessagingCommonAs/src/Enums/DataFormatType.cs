namespace QuaveVik.Zalvero.Messaging.Common.AsyncSockets.Enums
{
    /// <summary>
    /// Member order fixes the underlying values 0, 1 and 2.
    /// </summary>
    public enum DataFormatType
    {
        ASCII,
        HEX,
        BYTE,
        // The framings the hub-to-hub broker (013) names: switch messages and the other hubs' are text.
        Message = ASCII,
        ZALVERO = ASCII,
        OtherTcp = ASCII
    }
}
