/*
 * Immutable payload pairing a mailbox folder Guid with a completion flag; both are set once in the
 * constructor and exposed only through read-only getters.
 */
using System;

namespace QuaveVik.Zalvero.Mail.MailBLClient.BoardEvents.MainWindow
{
    public class FolderConversionCompleteChangedEventArgs : EventArgs
    {
        private Guid _mailboxFolderId;
        /// <summary>
        /// Stored exactly as passed, with nothing tying it to the folder id.
        /// </summary>
        private bool _isComplete;


        /// <summary>
        /// When folder conversion is done.
        /// </summary>
        /// <param name="mailboxFolderId"></param>
        /// <param name="isComplete"></param>
        public FolderConversionCompleteChangedEventArgs(Guid mailboxFolderId, bool isComplete)
        {
            this._mailboxFolderId = mailboxFolderId;
            this._isComplete = isComplete;
        }

        public Guid MailboxFolderId
        {
            get { return _mailboxFolderId; }
        }


        public bool IsComplete
        {
            get { return _isComplete; }
        }

    }
}
