/*
 * Names the data formats a client can use.
 */
namespace QuaveVik.Zalvero.State.Generic.AsyncTcpClient.Enums
{
    /// <summary>
    /// Xml shares ASCII's value, so the two compare equal.
    /// </summary>
    public enum DataFormatType { ASCII, HEX, BYTE, Xml = ASCII }
}
