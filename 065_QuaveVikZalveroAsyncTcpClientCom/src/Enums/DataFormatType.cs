/*
 * Selects how SocketClient encodes sent strings and decodes received bytes.
 */
namespace QuaveVik.Zalvero.AsyncTcpClient.Common.Enums
{
    public enum DataFormatType
    {
        ASCII = 0,
        HEX = 1,
        BYTE = 2
    }
}
