/*
 * Lists the mail event kinds that clients can subscribe to and that Publish uses to tag each
 * payload.
 */
using System.Runtime.Serialization;

namespace QuaveVik.Zalvero.PublishSubscribe.CommonContracts.Mail
{
    /// <summary>
    /// Events available for publish subscribe model.
    /// </summary>
    public enum EventIDType
    {
        /// <summary>
        /// Each value is marked for data-contract serialization, so its name is what is sent, and
        /// renaming a member changes what peers receive.
        /// </summary>
        [EnumMember]
        FolderConverted,
        [EnumMember]
        FolderConversionCompleted,
        [EnumMember]
        MailboxFolderStructureChanged,
        [EnumMember]
        TrashEmptied,
        [EnumMember]
        FlushCache,
        [EnumMember]
        NewMbMessageAdded,
        [EnumMember]
        MbMessageModified,
        [EnumMember]
        MbMessageMoved,
        [EnumMember]
        MbMessageDeleted,
        [EnumMember]
        NewMailStatusChanged
    }
}
