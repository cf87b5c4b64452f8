namespace QuaveVik.Zalvero.PelvirelServer.Data.Interfaces
{
    /// <summary>
    /// Framing byte values a packet exposes. CommPort uses the literals 0x02, 0x03, 0x10 and 0x06
    /// for these roles.
    /// </summary>
    public interface IPacket
    {
        /// <summary>
        /// Packet Start of Text
        /// </summary>
        byte STX { get; }

        /// <summary>
        /// Packet End of Text
        /// </summary>
        byte ETX { get; }

        /// <summary>
        /// Packet DLE
        /// </summary>
        byte DLE { get; }

        /// <summary>
        /// Packet ACK
        /// </summary>
        byte ACK { get; }
    }
}
