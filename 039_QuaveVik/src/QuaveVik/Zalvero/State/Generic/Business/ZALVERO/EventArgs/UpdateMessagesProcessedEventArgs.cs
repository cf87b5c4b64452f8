/*
 * Carries a processed-message count for an event; the value is set by the constructor and remains
 * settable by handlers afterwards.
 */
namespace QuaveVik.Zalvero.State.Generic.Business.ZALVERO.EventArgs
{
    public class UpdateMessagesProcessedEventArgs : System.EventArgs
    {
        private int _messagesProcessed;

        public UpdateMessagesProcessedEventArgs(int messagesProcessed)
        {
            _messagesProcessed = messagesProcessed;
        }

        public int MessagesProcessed
        {
            get { return _messagesProcessed; }
            set { _messagesProcessed = value; }
        }
    }
}
