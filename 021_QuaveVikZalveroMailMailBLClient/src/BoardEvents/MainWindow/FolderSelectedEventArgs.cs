/*
 * Wraps one Folder reference for a selection event; it is stored as given, so a null folder
 * reaches handlers unchanged.
 */
using System;
using QuaveVik.Zalvero.Mail.MailBLClient.FolderListItems;

namespace QuaveVik.Zalvero.Mail.MailBLClient.BoardEvents.MainWindow
{
    public class FolderSelectedEventArgs : EventArgs
    {
        private Folder _folder;

        public FolderSelectedEventArgs(Folder folder)
        {
            this._folder = folder;
        }

        public Folder Folder
        {
            get { return _folder; }
        }
    }
}
