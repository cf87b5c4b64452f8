using System;

namespace QuaveVik.Zalvero.MobileDevice.InterfaceHost.ServerSocket.Enums
{
    /// <summary>
    /// Options available for the type of server data format.
    /// </summary>
    public enum ServerDataFormatType
    {
        /// <summary>
        /// ASCII data format.
        /// </summary>
        ASCII,

        /// <summary>
        /// HEX data format.
        /// </summary>
        HEX,

        /// <summary>
        /// Byte data format.
        /// </summary>
        BYTE
    }
}
