namespace QuaveVik.Zalvero.Mail.MailBLClient.MobileBusiness {
    // Mobile Message Types
    // Message Types - Mobile to zalveRo
    /************************************************************/
    // Sync Connection
    // RequestLoggedInUser - 1
    // RequestPersonnel - 2
    // RequestMailboxDefinition - 3
    // Operations on messages
    // UpdateMessageSatus - 4
    // MoveToFolder - 5
    // RequestMessagesInFolder - 6
    // SendMessage - 7
    // EmptyTrash - 8
    public enum MobileMessageTypes {
        
        /// <summary>
        /// Duplicated / Corrupted
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Request LoggedIn user information
        /// </summary>
        RequestLoggedInUser = 1,

        /// <summary>
        /// Request Personnel informaiton
        /// </summary>
        RequestPersonnel = 2,

        /// <summary>
        /// Request Mailbox Information for given mailbox
        /// </summary>
        RequestMailboxDefinition = 3,

        /// <summary>
        /// Request Mark as read, unread, delete, Print mail
        /// </summary>
        UpdateMessageSatus = 4,

        MoveToFolder = 5,

        RequestMessagesInFolder = 6,

        SendMessage = 7,

        EmptyTrash = 8,

        /// <summary>
        /// Values 9 and 10 still belong to the mobile-to-zalveRo range, which runs from 1 to 10;
        /// zalveRo-to-mobile types start at 11.
        /// </summary>
        NotifyMobileUnreadExist = 9,

        NotifyMobileNoUnreadExist = 10,
        /************************************************************/

        // Message types - zalveRo to Mobile        
        LoggedInUserResponse = 11,
        PersonnelResponse = 12,
        MailboxDefinitionRefresh = 13,            
        MessagesInFolderRefresh = 14,
        NewMessagesReceived = 15,
        MailOperationReply = 16,
        LoggedIn = 17,
        LoggedOff = 18,

        /// <summary>
        /// Every member has an explicit number, so reordering or inserting members does not shift
        /// existing values. Shutdown holds the highest value, 19, so a new type would take 20.
        /// </summary>
        Shutdown = 19
    }
}
