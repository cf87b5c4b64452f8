using System;
using System.Net.Sockets;

namespace RemoteConnectionManager.Connections.EventArgs
{
	/// <summary>
	/// Carries a client socket to handlers. Disposing the args disposes that socket, so only one
	/// owner should call Dispose.
	/// </summary>
	public class ClientConnectedEventArgs : System.EventArgs, IDisposable
	{
		private bool _isDisposed = false;
        private string serverName;
        private int clientNumber;
        private Socket clientSocket;

        #region Properties

		public string ServerName
		{
			get { return serverName; }
			set { serverName = value; }
		}

		public int ClientNumber
		{
			get { return clientNumber; }
			set { clientNumber = value; }
		}

		public Socket ClientSocket
		{
			get { return clientSocket; }
			set { clientSocket = value; }
		}

        #endregion

        #region IDisposable

        public void Dispose()
        { 
            Dispose(true);
        } 

        /// <summary>
        /// Calls after the first do nothing. ClientSocket must be set before disposing with true.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Check if it has already been disposed
            if (!_isDisposed)
            {
                // If disposing equals true, dispose all managed and unmanaged resources
                if (disposing)
                {
                    // Dispose managed resources
                    clientSocket.Dispose();
                }

                // Indicate that disposed occurred
                _isDisposed = true;
            }
        }

        #endregion
	}
}
