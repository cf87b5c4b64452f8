namespace QuaveVik.TorriRex.ConnectionDevices.ClientSocket.EventArgs
{
    /// <summary>
    /// AsyncClient fills these with port 0, an empty address and client 0, because no end point is
    /// read on disconnect.
    /// </summary>
    public class ClientSocketDisConnectedEventArgs : System.EventArgs
    {
        /// <summary>
        /// Gets or sets the disconnected port.
        /// </summary>
        /// <value>The disconnected port.</value>
        public int SocketDisConnectedPort { get; set; }
        /// <summary>
        /// Gets or sets the disconnected IP address.
        /// </summary>
        /// <value>The disconnected IP address.</value>
        public string SocketDisConnectedIPAddress { get; set; }
        /// <summary>
        /// Gets or sets the client number.
        /// </summary>
        /// <value>The client number.</value>
        public int ClientNumber { get; set; }
    }
}
