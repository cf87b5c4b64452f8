namespace QuaveVik.TorriRex.ConnectionDevices.ClientSocket.EventArgs
{
    /// <summary>
    /// Port and address come from the socket's remote end point after EndConnect. ClientNumber is
    /// the socket's index in WorkerSocketList.
    /// </summary>
    public class ClientSocketConnectedEventArgs : System.EventArgs
    {
        /// <summary>
        /// Gets or sets the connected port.
        /// </summary>
        /// <value>The connected port.</value>
        public int SocketConnectedPort { get; set; }
        /// <summary>
        /// Gets or sets the connected IP address.
        /// </summary>
        /// <value>The connected IP address.</value>
        public string SocketConnectedIPAddress { get; set; }
        /// <summary>
        /// Gets or sets the client number.
        /// </summary>
        /// <value>The client number.</value>
        public int ClientNumber { get; set; }
    }
}
