/*
 * Carries the remote address and the sent text to handlers of a data-sent event.
 */
namespace QuaveVik.Zalvero.State.Generic.AsyncTcpClient.EventArgs
{
    public class TcpClientDataSentEventArgs : System.EventArgs
    {
        private string _remoteAddress = null;
        private string _dataSent = null;

        /// <summary>
        /// Stores both values unchecked, so either may be null.
        /// </summary>
        public TcpClientDataSentEventArgs(string remoteAddress, string dataSent)
        {
            _remoteAddress = remoteAddress;
            _dataSent = dataSent;
        }

        /// <summary>
        /// Both properties have public setters, so any holder of this object can replace them.
        /// </summary>
        public string RemoteAddress
        {
            get { return _remoteAddress; }
            set { _remoteAddress = value; }
        }

        public string DataSent
        {
            get { return _dataSent; }
            set { _dataSent = value; }
        }
    }
}
