/*
 * Event data for text sent by a TCP server: the server identifier, the remote address it went to,
 * and the sent text. All three are set in the constructor, and each can be replaced through its
 * property setter.
 */
using System;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MANAGERS.EventArgs
{
	public class TcpServerDataSentEventArgs : System.EventArgs
	{
		#region Private Members

        private string _serverID;
		private string _remoteAddress;
		private string _dataSent;

		#endregion

		#region Public Methods

		public TcpServerDataSentEventArgs(string serverID, string remoteAddress, string dataSent)
		{
			_serverID = serverID;
			_remoteAddress = remoteAddress;
			_dataSent = dataSent;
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

		public string DataSent
		{
			get { return _dataSent; }
			set { _dataSent = value; }
		}

		#endregion

	}
}
