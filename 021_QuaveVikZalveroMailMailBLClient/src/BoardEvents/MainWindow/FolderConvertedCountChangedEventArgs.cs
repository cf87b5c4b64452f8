/*
 * Immutable progress payload: a mailbox folder Guid plus four strings naming the current and total
 * users and folders. The constructor copies all five values, and the class exposes them only
 * through getters, so handlers see exactly what the raiser passed.
 */
using System;

namespace QuaveVik.Zalvero.Mail.MailBLClient.BoardEvents.MainWindow
{
    public class FolderConvertedCountChangedEventArgs : EventArgs
    {
        private Guid _mailboxFolderId;
        private string _userBeingConverted;
        /// <summary>
        /// The totals and current items are kept as strings, not numbers, so a handler must parse
        /// them before any arithmetic; for example "3" and "10" give no percentage until both are
        /// parsed to 3 and 10.
        /// </summary>
        private string _totalUsersToConvert;
        private string _folderBeingConverted;
        private string _totalFoldersToConvert;

        /// <summary>
        /// When a folder has been converted.
        /// </summary>
        /// <param name="mailboxFolderId"></param>
        /// <param name="userBeingConverted"></param>
        /// <param name="totalUsersToConvert"></param>
        /// <param name="folderBeingConverted"></param>
        /// <param name="totalFoldersToConvert"></param>
        public FolderConvertedCountChangedEventArgs(Guid mailboxFolderId, string userBeingConverted, string totalUsersToConvert, 
            string folderBeingConverted, string totalFoldersToConvert)
        {
            this._mailboxFolderId = mailboxFolderId;
            this._userBeingConverted = userBeingConverted;
            this._totalUsersToConvert = totalUsersToConvert;
            this._folderBeingConverted = folderBeingConverted;
            this._totalFoldersToConvert = totalFoldersToConvert;
        }

        public Guid MailboxFolderId
        {
            get { return _mailboxFolderId; }
        }

        public string UserBeingConverted
        {
            get { return _userBeingConverted; }
        }

        public string TotalUsersToConvert
        {
            get { return _totalUsersToConvert; }
        }

        public string FolderBeingConverted
        {
            get { return _folderBeingConverted; }
        }

        public string TotalFoldersToConvert
        {
            get { return _totalFoldersToConvert; }
        }

    }
}
