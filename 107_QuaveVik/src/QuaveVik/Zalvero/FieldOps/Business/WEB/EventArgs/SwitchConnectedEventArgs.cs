/*
 * Carries a single connected-or-not flag in an event argument; the constructor sets it, and
 * IsConnected can read it or change it afterwards.
 */
namespace QuaveVik.Zalvero.FieldOps.Business.WEB.EventArgs
{
    public class SwitchConnectedEventArgs : System.EventArgs
    {
        private bool _isConnected;
        public SwitchConnectedEventArgs(bool isConnected)
        {
            _isConnected = isConnected;
        }
        public bool IsConnected
        {
            get { return _isConnected; }
            set { _isConnected = value; }
        }
    }
}
