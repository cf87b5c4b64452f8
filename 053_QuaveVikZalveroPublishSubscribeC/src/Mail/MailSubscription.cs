/*
 * Holds one subscriber's state: the channel that events are published back through, an identifier,
 * and one on/off flag for each EventIDType kind.
 */
using System;

namespace QuaveVik.Zalvero.PublishSubscribe.CommonContracts.Mail
{
    public class MailSubscription
    {
        #region constructor

        public MailSubscription()
        {
        }

        #endregion

        #region properties

        /// <summary>
        /// Channel through which Publish calls reach this subscriber.
        /// </summary>
        public IPublishing CallbackChannel { get; set; }
        public Guid SubscriptionID { get; set; }
        /// <summary>
        /// Each flag below matches an EventIDType member by name, but their order differs from the
        /// order of the enum.
        /// </summary>
        public bool FolderConverted { get; set; }
        public bool FolderConversionCompleted { get; set; }
        public bool MailboxFolderStructureChanged { get; set; }
        public bool TrashEmptied { get; set; }
        public bool MbMessageModified { get; set; }
        public bool NewMbMessageAdded { get; set; }
        public bool MbMessageMoved { get; set; }
        public bool FlushCache { get; set; }
        public bool NewMailStatusChanged { get; set; }
        public bool MbMessageDeleted { get; set; }


        #endregion
    }
}
