/*
 * Event data carrying one error text for a disconnect, readable and writable.
 */
namespace QuaveVik.TorriRex.ConnectionDevices.ClientSocket.EventArgs
{
    public class ClientDisConnectedEventArgs : System.EventArgs
    {
        string errText;
        public string ErrText
        {
            get { return errText; }
            set { errText = value; }
        }
    }
}
