/*
 * Names three data formats with explicit values 0, 1 and 2.
 */
namespace QuaveVik.Zalvero.State.Generic.Host.TcpClient.Enums
{
    public enum DataFormatType
    {
        ASCII = 0,
        HEX = 1,
        BYTE = 2
    }
}
