using System;
namespace QuaveVik.TorriRex.ConnectionDevices.ClientSocket.EventArgs
{
    /// <summary>
    /// ClientInnerException is the caught exception's InnerException and may be null. The message
    /// comes from the caught exception itself.
    /// </summary>
    public class ClientSocketErrorEventArgs : System.EventArgs
    {
        /// <summary>
        /// Gets or sets the inner exception.
        /// </summary>
        /// <value>The inner exception.</value>
        public Exception ClientInnerException { get; set; }
        /// <summary>
        /// Gets or sets the client exception message.
        /// </summary>
        /// <value>The client exception message.</value>
        public string ClientExceptionMessage { get; set; }
        /// <summary>
        /// Gets or sets the client number.
        /// </summary>
        /// <value>The client number.</value>
        public int ClientNumber { get; set; }
    }
}
