/*
 * Declares master mail folder operations: adding, reading one, removing, moving, renaming and
 * listing by organization. Each takes the acting user's ID. It also declares two agency folder
 * conversion events typed with the delegates from FolderAccess.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Dto.Mail;
using QuaveVik.Zalvero.Mail.Data.FolderAccess;

namespace QuaveVik.Zalvero.Mail.Data.Interfaces
{
    /// <summary>
    /// Provides a interface contract for mail folder repository
    /// </summary>
    public interface IFolderRepository
    {
        bool AddMasterFolder(MailFolder mailFolder, Guid modifiedUserID);
        MailFolder GetMasterFolder(Guid mailFolderID, Guid accessUserID);
        bool RemoveMasterFolder(Guid mailFolderID, Guid modifiedUserID);
        /// <summary>
        /// Moves carry a trash flag together with the trash folder and its mailbox ID.
        /// </summary>
        bool MoveMasterFolder(Guid mailFolderID, Guid newParentID, Guid modifiedUserID, bool parentIsTrashFolder, Guid trashFolderID, Guid trashFolderMailboxID);
        bool RenameMasterFolder(Guid mailFolderID, String newName, Guid modifiedUserID);
        List<MailFolder> GetMasterFolders(Guid organizationId, Guid accessUserID);

        event AgencyFolderConvertedEventHandler AgencyFolderConverted;
        event AgencyFolderConversionCompletedEventHandler AgencyFolderConversionCompleted;
    }
}
