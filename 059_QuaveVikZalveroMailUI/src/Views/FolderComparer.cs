/*
 * Treats two folders as equal when their MailboxFolderId values match, so hash-based collections
 * can group or deduplicate folders by id.
 */
using System.Collections.Generic;
using QuaveVik.Zalvero.Mail.MailBLClient;

namespace QuaveVik.Zalvero.Mail.UI.Views
{
    public class FolderComparer : IEqualityComparer<MailBLClient.FolderListItems.Folder>
    {
        public bool Equals(MailBLClient.FolderListItems.Folder x, MailBLClient.FolderListItems.Folder y)
        {
            return x.MailboxFolderId == y.MailboxFolderId;
        }

        public int GetHashCode(MailBLClient.FolderListItems.Folder obj)
        {
            if (obj == null)
            {
                return 0;
            }

            // Hashing the same id that Equals compares keeps equal folders in one bucket; a null
            // folder or null id hashes to 0.
            object folderId = obj.MailboxFolderId;
            return folderId == null ? 0 : folderId.GetHashCode();
        }
    }
}
