using System;
using System.Runtime.Serialization;
using QuaveVik.Zalvero.Dto.Mail;

namespace QuaveVik.Zalvero.PublishSubscribe.CommonContracts.Mail
{
    /// <summary>
    /// One shape carries every event. Only the members that event uses are filled; the rest keep
    /// defaults such as Guid.Empty, false or null.
    /// </summary>
    [DataContract]
    public class MailSubscriptionDTO
    {
        /* Be careful with naming properties
         * This dto is used for both client and server callbacks
         * Make sure to name properties so that they are not in collision 
         * with each other especially members of an event */

        #region constructor

        public MailSubscriptionDTO() { }

        #endregion

        #region properties

        /// <summary>
        /// Wire names follow property names, so renaming a property breaks peers that were not
        /// rebuilt.
        /// </summary>
        [DataMember]
        public EventIDType EventID { get; set; }

        [DataMember]
        public Guid MailboxId { get; set; }

        [DataMember]
        public string UserBeingConverted { get; set; }

        /// <summary>
        /// Progress counts travel as strings, so receivers must parse them.
        /// </summary>
        [DataMember]
        public string TotalUsersToConvert { get; set; }

        [DataMember]
        public string FolderBeingConverted { get; set; }

        [DataMember]
        public string TotalFoldersToConvert { get; set; }

        [DataMember]
        public bool IsCompleted { get; set; }

        [DataMember]
        public Guid TrashFolderId { get; set; }

        [DataMember]
        public MailMessageListItem MailMessageListItem { get; set; }

        [DataMember]
        public MailMessage Message { get; set; }

        [DataMember]
        public Guid MbFolderId { get; set; }

        [DataMember]
        public Guid MbMessageId { get; set; }

        [DataMember]
        public Guid DestinationMbFolderId { get; set; }

        [DataMember]
        public bool NewMailExists { get; set; }

        #endregion
    }
}
