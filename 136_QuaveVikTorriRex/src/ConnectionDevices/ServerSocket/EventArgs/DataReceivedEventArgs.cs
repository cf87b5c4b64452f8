/*
 * Server-side event data for a received message. It bundles the server name, client number,
 * message text and remote IP as plain read-write properties with no validation.
 */
namespace QuaveVik.TorriRex.ConnectionDevices.ServerSocket.EventArgs
{
    public class DataReceivedEventArgs : System.EventArgs
    {
        #region Private Fields

        string serverName;
        int clientNumber;
        string receivedMsg;
        string remoteIP;

        #endregion

        #region Public Properties

        public string ServerName
        {
            get { return serverName; }
            set { serverName = value; }
        }

        /// <summary>
        /// Any int is accepted; nothing here ties the number to a connection.
        /// </summary>
        public int ClientNumber
        {
            get { return clientNumber; }
            set { clientNumber = value; }
        }
        public string ReceivedMsg
        {
            get { return receivedMsg; }
            set { receivedMsg = value; }
        }

        public string RemoteIP
        {
            get { return remoteIP; }
            set { remoteIP = value; }
        }
        #endregion
    }
}
