/*
 * Reports whether a named server is listening; IsListening stays false until it is set, because
 * bool defaults to false.
 */
using System;

namespace RemoteConnectionManager.Connections.EventArgs
{
    public class ListeningEventArgs : System.EventArgs
    {
        #region Constructors

        private string serverName;
        private bool isListening;

        #endregion

        #region Properties

		public string ServerName
		{
			get { return serverName; }
			set { serverName = value; }
		}

		public bool IsListening
		{
			get { return isListening; }
			set { isListening = value; }
		}
        
        #endregion
    }
}
