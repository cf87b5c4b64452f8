/*
 * Server-side event data reporting a server name and whether that server is listening. Both fields
 * keep their defaults, null and false, until set.
 */
namespace QuaveVik.TorriRex.ConnectionDevices.ServerSocket.EventArgs
{
    public class ListeningEventArgs : System.EventArgs
    {
        #region Private Properties

        string serverName;
        bool isListening;

        #endregion

        #region Public Properties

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
