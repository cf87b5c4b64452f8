/*
 * Event data for a TCP server error, pairing the server identifier with an error text.
 * ServerSocketManager builds it from the socket library's error event and posts it alongside an
 * error-level trace entry.
 */
using System;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MANAGERS.EventArgs
{
	public class TcpServerErrorEventArgs : System.EventArgs
	{
		#region Private Members

        private string _serverID;
		private string _error;

		#endregion

		#region Public Methods

		public TcpServerErrorEventArgs(string serverID, string error)
		{
            _serverID = serverID;
			_error = error;
		}

		#endregion

		#region Public Properties

		public string ServerID
		{
			get { return _serverID; }
			set { _serverID = value; }
		}

		public string Error
		{
			get { return _error; }
			set { _error = value; }
		}

		#endregion
	}
}
