namespace QuaveVik.TorriRex.ConnectionDevices.ClientSocket.EventArgs
{
    /// <summary>
    /// Remote port, remote address and client number for a connection request, laid out like the
    /// connected arguments.
    /// </summary>
    public class ClientSocketConnectionRequestedEventArgs : System.EventArgs
    {
        /// <summary>
        /// Gets or sets the connectionRequestedPort.
        /// </summary>
        /// <value>The connectionRequestedPort</value>
        public int ClientConnectionRequestedPort { get; set; }
        /// <summary>
        /// Gets or sets the connectionRequestedIPAddress.
        /// </summary>
        /// <value>The connectionRequestedIPAddress.</value>
        public string ClientConnectionRequestedIPAddress { get; set; }
        /// <summary>
        /// Gets or sets the client number.
        /// </summary>
        /// <value>The client number.</value>
        public int ClientNumber { get; set; }
    }
}
