namespace QuaveVik.Zalvero.PelvirelServer.Data.Interfaces
{
    /// <summary>
    /// Framing bytes a parser exposes; unlike IPacket, it has no ACK.
    /// </summary>
    public interface IParser
    {
        /// <summary>
        /// Objects Start of Text
        /// </summary>
        byte STX { get; }

        /// <summary>
        /// Objects End of Text
        /// </summary>
        byte ETX { get; }

        /// <summary>
        /// DLE
        /// </summary>
        byte DLE { get; }
    }
}
