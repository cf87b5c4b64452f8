/*
 * Labels data as hex, ASCII or raw bytes, with NA as the zero default.
 */
namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.DMPP2020.TcpClient.Enums
{
    public enum DataFormatType
    {
        NA = 0,
        HEX,
        ASCII,
        BYTE
    }
}
