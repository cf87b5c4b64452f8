/*
 * Event data carrying one error message string, readable and writable by handlers.
 */
namespace QuaveVik.TorriRex.ConnectionDevices.ClientSocket.EventArgs
{
    public class ClientErrorEventArgs : System.EventArgs
    {
        string errorMsg;

        public string ErrorMsg
        {
            get { return errorMsg; }
            set { errorMsg = value; }
        }
    }
}
