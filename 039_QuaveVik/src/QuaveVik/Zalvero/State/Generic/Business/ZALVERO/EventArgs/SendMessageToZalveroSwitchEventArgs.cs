/*
 * Wraps one outgoing switch message string for an event; the constructor value, even null,
 * replaces the empty-string default.
 */
namespace QuaveVik.Zalvero.State.Generic.Business.ZALVERO.EventArgs
{
    public class SendMessageToZalveroSwitchEventArgs : System.EventArgs
    {
        private string _switchMessage = string.Empty;

        public SendMessageToZalveroSwitchEventArgs(string switchMessage)
        {
            _switchMessage = switchMessage;
        }

        public string SwitchMessage
        {
            get { return _switchMessage; }
            set { _switchMessage = value; }
        }
    }
}
