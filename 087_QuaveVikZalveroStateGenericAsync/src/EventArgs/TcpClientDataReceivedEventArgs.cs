/*
 * Carries the remote address and the received text to handlers of a data-received event.
 */
namespace QuaveVik.Zalvero.State.Generic.AsyncTcpClient.EventArgs
{
    /// <summary>
    /// Fully qualified because the enclosing namespace segment EventArgs would otherwise hide the
    /// System type.
    /// </summary>
    public class TcpClientDataReceivedEventArgs : System.EventArgs
    {
        private string _remoteAddress = null;
        private string _dataReceived = null;
        

        /// <summary>
        /// Stores both values as given, so either may be null.
        /// </summary>
        public TcpClientDataReceivedEventArgs(string remoteAddress, string dataReceived)
        {
            _remoteAddress = remoteAddress;
            _dataReceived = dataReceived;
        }

        public string RemoteAddress
        {
            get { return _remoteAddress; }
            set { _remoteAddress = value; }
        }

        public string DataReceived
        {
            get { return _dataReceived; }
            set { _dataReceived = value; }
        } 
    }
}
