/*
 * Carries a connection's identifier, whether it started, and the path of an XML document to
 * handlers of a connection-started event.
 */
using System;

namespace RemoteConnectionManager.Connections.EventArgs
{
    public class ConnectionStartedEventArgs : System.EventArgs
    {
        #region Constructors

        private string connectionID;
        private bool connectionStarted;
        /// <summary>
        /// Holds an empty string rather than null when never assigned.
        /// </summary>
        private string xmlDocumentPath = string.Empty;

        #endregion

        #region Properties

		public string ConnectionID
		{
			get { return connectionID; }
			set { connectionID = value; }
		}

		public bool ConnectionStarted
		{
			get { return connectionStarted; }
			set { connectionStarted = value; }
		}

		public string XMLDocumentPath
		{
			get { return xmlDocumentPath; }
			set { xmlDocumentPath = value; }
		}

        #endregion
    }
}
