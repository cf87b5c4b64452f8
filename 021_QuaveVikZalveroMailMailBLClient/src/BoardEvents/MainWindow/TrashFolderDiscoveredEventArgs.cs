/*
 * Carries the Guid of a trash folder, fixed at construction; handlers can only read it through the
 * getter.
 */
using System;

namespace QuaveVik.Zalvero.Mail.MailBLClient.BoardEvents.MainWindow
{
    public class TrashFolderDiscoveredEventArgs : EventArgs
    {
        private Guid _trashFolderId;

        public TrashFolderDiscoveredEventArgs(Guid trashFolderId)
        {
            this._trashFolderId = trashFolderId;
        }

        public Guid TrashFolderId
        {
            get { return _trashFolderId; }
        }
    }
}
