/*
 * Carries a status text for an event; the constructor value, even null, replaces the empty
 * default, and handlers may reassign it.
 */
namespace QuaveVik.Zalvero.State.Generic.Business.ZALVERO.EventArgs
{
    public class UpdateMessageStatusEventArgs : System.EventArgs
    {
        private string _messagesStatus = string.Empty;

        public UpdateMessageStatusEventArgs(string messagesStatus)
        {
            _messagesStatus = messagesStatus;
        }

        public string MessagesStatus
        {
            get { return _messagesStatus; }
            set { _messagesStatus = value; }
        }
    }
}
