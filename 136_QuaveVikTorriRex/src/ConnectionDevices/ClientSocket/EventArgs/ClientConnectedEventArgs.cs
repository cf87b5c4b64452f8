/*
 * Event data holding a single connected flag, which the sender and handlers can both read and
 * write.
 */
namespace QuaveVik.TorriRex.ConnectionDevices.ClientSocket.EventArgs
{
    public class ClientConnectedEventArgs : System.EventArgs
    {
        bool isConnected;

        public bool IsConnected
        {
            get { return isConnected; }
            set { isConnected = value; }
        }
    }
}
