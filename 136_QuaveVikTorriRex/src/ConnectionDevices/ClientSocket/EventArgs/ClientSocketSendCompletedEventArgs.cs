using System;
namespace QuaveVik.TorriRex.ConnectionDevices.ClientSocket.EventArgs
{
    /// <summary>
    /// AsyncClient leaves ClientDataSent empty. ClientSentDataLength is in bytes, two per UTF-16
    /// character.
    /// </summary>
    public class ClientSocketSendCompletedEventArgs : System.EventArgs
    {
        /// <summary>
        /// Gets or sets the client data sent.
        /// </summary>
        /// <value>The client data sent.</value>
        public string ClientDataSent { get; set; }
        /// <summary>
        /// Gets or sets length of the client sent data.
        /// </summary>
        /// <value>The length of the client sent data.</value>
        public int ClientSentDataLength { get; set; }
        /// <summary>
        /// Gets or sets the client number.
        /// </summary>
        /// <value>The client number.</value>
        public int ClientNumber { get; set; }
    }
}
