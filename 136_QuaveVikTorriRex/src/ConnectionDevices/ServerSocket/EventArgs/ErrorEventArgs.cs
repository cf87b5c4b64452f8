/*
 * Server-side error event data holding a server name and an error message, both plain read-write
 * strings that start as null.
 */
namespace QuaveVik.TorriRex.ConnectionDevices.ServerSocket.EventArgs
{
    public class ErrorEventArgs : System.EventArgs
    {
        #region Private Fields

        string serverName;
        string errorMsg;

        #endregion

        #region Public Properties

        public string ServerName
        {
            get { return serverName; }
            set { serverName = value; }
        }

        public string ErrorMsg
        {
            get { return errorMsg; }
            set { errorMsg = value; }
        }

        #endregion
    }
}
