/*
 * Carries a remote endpoint's text form and whether the client is connected; TcpClient posts one
 * on a connect result, a disconnect, a close, and a receive that ends.
 */
using System;

namespace QuaveVik.Zalvero.State.Generic.AsyncTcpClient.EventArgs
{
    public class TcpClientConnectedEventArgs : System.EventArgs
    {
        private string _remoteAddress;
        private bool _isConnected;

        public TcpClientConnectedEventArgs ( string remoteAddress, bool isConnected)
        {
            _remoteAddress = remoteAddress;
            _isConnected = isConnected;
        }

        public string RemoteAddress
        {
            get {return _remoteAddress;}
            set {_remoteAddress = value;}
        }
        public bool IsConnected
        {
            get { return _isConnected; }
            set { _isConnected = value; }
        }
    }
}
