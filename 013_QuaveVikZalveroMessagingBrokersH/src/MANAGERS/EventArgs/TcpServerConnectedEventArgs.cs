/*
 * Event data for a connection change at a TCP server: the server identifier, the remote address
 * and whether it is connected. ServerSocketManager posts it with true when a client connects and
 * false when one disconnects, using one type for both.
 */
using System;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MANAGERS.EventArgs
{
	public class TcpServerConnectedEventArgs : System.EventArgs
    {
        #region Private Members

        private string _serverID;
		private string _remoteAddress;
		private bool _isConnected;

		#endregion

		#region Public Methods

		public TcpServerConnectedEventArgs(string serverID, string remoteAddress, bool isConnected)
		{
			_serverID = serverID;
			_remoteAddress = remoteAddress;
			_isConnected = isConnected;
		}

		#endregion

		#region Public Properties

		public string ServerID
		{
			get { return _serverID; }
			set { _serverID = value; }
		}

		public string RemoteAddress
		{
			get { return _remoteAddress; }
			set { _remoteAddress = value; }
		}

		public bool IsConnected
		{
			get { return _isConnected; }
			set { _isConnected = value; }
		}

		#endregion
	}
}
