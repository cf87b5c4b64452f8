/*
 * Event data for text received by a TCP server. It holds the server identifier, the remote address
 * the text came from, and the text itself. ServerSocketManager fills it from the socket library's
 * received-data event and posts it on the event board.
 */
using System;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MANAGERS.EventArgs
{
	public class TcpServerDataReceivedEventArgs : System.EventArgs
	{
		#region Private Members

        private string _serverID;
		private string _remoteAddress;
		private string _dataReceived;

		#endregion

		#region Public Methods

		public TcpServerDataReceivedEventArgs(string serverID, string remoteAddress, string dataReceived)
		{
			_serverID = serverID;
			_remoteAddress = remoteAddress;
			_dataReceived = dataReceived;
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

		public string DataReceived
		{
			get { return _dataReceived; }
			set { _dataReceived = value; }
		}

		#endregion
	}
}
