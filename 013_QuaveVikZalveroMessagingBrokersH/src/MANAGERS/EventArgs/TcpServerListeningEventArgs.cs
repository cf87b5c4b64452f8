/*
 * Internal event data announcing a TCP server's listening state. ServerSocketManager fills
 * IsConnected from the socket library's IsListening flag, so true here means the server is
 * listening.
 */
using System;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MANAGERS.EventArgs
{
    internal class TcpServerListeningEventArgs : System.EventArgs
    {

        #region Private Members

        private string _serverID;
		private bool _isConnected;

        #endregion

        #region Public Methods

		public TcpServerListeningEventArgs(string serverID, bool isConnected)
		{
            _serverID = serverID;
			_isConnected = isConnected;
		}

		#endregion

		#region Public Properties
		
		public string ServerID
		{
			get { return _serverID; }
			set { _serverID = value; }
		}

		public bool IsConnected
		{
			get { return _isConnected; }
			set { _isConnected = value; }
		}
		
		#endregion

    }
}
