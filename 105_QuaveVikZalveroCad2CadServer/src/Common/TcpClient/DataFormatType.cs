namespace QuaveVik.Zalvero.Cad2Cad.Server.Common.TcpClient
{
    /// <summary>
    /// How TcpClient frames what it sends and reads what it receives.
    /// </summary>
    public enum DataFormatType
    {
        ASCII = 0,
        HEX = 1,
        BYTE = 2
    }
}
