/*
 * Event data carrying one received message as text, which the sender and handlers can both read
 * and write.
 */
namespace QuaveVik.TorriRex.ConnectionDevices.ClientSocket.EventArgs
{
    public class ClientDataReceivedEventArgs : System.EventArgs
    {
        string receivedMsg;
        public string ReceivedMsg
        {
            get { return receivedMsg; }
            set { receivedMsg = value; }
        }
    }
}
