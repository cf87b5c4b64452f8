using System;
namespace QuaveVik.TorriRex.ConnectionDevices.ClientSocket.EventArgs
{
    /// <summary>
    /// ClientDataReceivedLength can differ from the array length. ProcessReceivedBytesQueue passes
    /// a character count for UTF-16 bytes, while GetMessage passes the byte count.
    /// </summary>
    public class ClientSocketDataReceivedEventArgs : System.EventArgs
    {
        /// <summary>
        /// Gets or sets the client data received.
        /// </summary>
        /// <value>The client data received.</value>
        public byte [] ClientDataReceived { get; set; }
        /// <summary>
        /// Gets or sets the length of the received data.
        /// </summary>
        /// <value>The length of the received data.</value>
        public int ClientDataReceivedLength { get; set; }
        /// <summary>
        /// Gets or sets the client number.
        /// </summary>
        /// <value>The client number.</value>
        public int ClientNumber { get; set; }
    }
}
