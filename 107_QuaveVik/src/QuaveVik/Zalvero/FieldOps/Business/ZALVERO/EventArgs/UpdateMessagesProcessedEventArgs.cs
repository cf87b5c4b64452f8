/*
 * Passes a processed-message count to event subscribers; the value is stored unchanged, so zero,
 * negative or reset counts reach handlers exactly as the sender computed them.
 */
using System;

namespace QuaveVik.Zalvero.FieldOps.Business.ZALVERO.EventArgs
{
    public class UpdateMessagesProcessedEventArgs : System.EventArgs
    {
        #region Class Members
        

        private int _messagesProcessed = 0;

        #endregion

        #region Constructors

        public UpdateMessagesProcessedEventArgs(int messagesProcessed)
        {
            _messagesProcessed = messagesProcessed;
        }

        #endregion

        #region Properties

        public int MessagesProcessed
        {
            get { return _messagesProcessed; }
            set { _messagesProcessed = value; }
        }

        #endregion
    }
}
