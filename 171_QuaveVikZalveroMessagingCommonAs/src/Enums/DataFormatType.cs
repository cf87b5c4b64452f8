namespace QuaveVik.Zalvero.Messaging.Common.AsyncSockets.Enums
{
    /// <summary>
    /// Member order fixes the underlying values 0, 1 and 2.
    /// </summary>
    public enum DataFormatType
    {
        ASCII,
        HEX,
        BYTE
    }
}
