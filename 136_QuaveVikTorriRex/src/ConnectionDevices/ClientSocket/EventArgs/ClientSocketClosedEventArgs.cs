namespace QuaveVik.TorriRex.ConnectionDevices.ClientSocket.EventArgs
{
    /// <summary>
    /// AsyncClient.StopClient always raises this with ClientNumber 0.
    /// </summary>
    public class ClientSocketClosedEventArgs : System.EventArgs
    {
        /// <summary>
        /// Gets or sets the client number.
        /// </summary>
        /// <value>The client number.</value>
        public int ClientNumber { get; set; }
    }
}
