namespace QuaveVik.Zalvero.Mail.IMsgMail.ZalveroSocket
{
    /// <summary>
    /// Specifies the format of data buffer to be sent or received.
    /// </summary>
    public enum DataFormatType
    {
        /// <summary>
        /// ASCII string data.
        /// </summary>
        ASCII,

        /// <summary>
        /// HEX string data.
        /// </summary>
        HEX,

        /// <summary>
        /// Binary data.
        /// </summary>
        BYTE
    }

}
