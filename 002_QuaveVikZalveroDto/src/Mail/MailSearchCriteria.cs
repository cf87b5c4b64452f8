/*
 * Bundles the inputs of a mail search: an optional date range, search text, a SearchIn selector,
 * and four lists of send action types, mailbox folder ids, sender URLs and recipient URLs. Every
 * member is a DataMember. The constructor allocates the four lists empty, while both dates and
 * SearchText stay null and SearchIn holds its enum's zero value.
 */
using System;
using System.Collections.Generic;

using QuaveVik.Zalvero.Dto.Mail.Enums;
using System.Runtime.Serialization;

namespace QuaveVik.Zalvero.Dto.Mail
{
    [DataContract(Name = "MailSearchCriteria")]
    public class MailSearchCriteria
    {
        #region Globals
        /// <summary>
        /// Both bounds may be null; nothing here checks that StartDate comes before EndDate or that
        /// either value is UTC.
        /// </summary>
        private DateTime? _startDate;
        private DateTime? _endDate;
        private String _searchText;
        private SearchIn _searchIn;
        /// <summary>
        /// The list setters accept null, so code reading a criteria object may find null where the
        /// constructor put an empty list.
        /// </summary>
        private List<SendActionType> _sendActionTypes;
        private List<Guid> _mailboxFolderIds;
        private List<String> _senderUrls;
        private List<String> _recipientUrls;
        #endregion

        #region Constructors
        public MailSearchCriteria()
        {
            // Lists start empty so callers can Add values directly.
            _sendActionTypes = new List<SendActionType>();
            _mailboxFolderIds = new List<Guid>();
            _senderUrls = new List<String>();
            _recipientUrls = new List<String>();
        }
        #endregion

        #region Properties
        [DataMember(Name = "StartDate")]
        public DateTime? StartDate
        {
            get { return _startDate; }
            set { _startDate = value; }
        }

        [DataMember(Name = "EndDate")]
        public DateTime? EndDate
        {
            get { return _endDate; }
            set { _endDate = value; }
        }

        [DataMember(Name = "SearchText")]
        public String SearchText
        {
            get { return _searchText; }
            set { _searchText = value; }
        }

        [DataMember(Name = "SearchIn")]
        public SearchIn SearchIn
        {
            get { return _searchIn; }
            set { _searchIn = value; }
        }

        [DataMember(Name = "SendActionTypes")]
        public List<SendActionType> SendActionTypes
        {
            get { return _sendActionTypes; }
            set { _sendActionTypes = value; }
        }

        [DataMember(Name = "MailboxFolderIds")]
        public List<Guid> MailboxFolderIds
        {
            get { return _mailboxFolderIds; }
            set { _mailboxFolderIds = value; }
        }

        [DataMember(Name = "SenderUrls")]
        public List<String> SenderUrls
        {
            get { return _senderUrls; }
            set { _senderUrls = value; }
        }

        [DataMember(Name = "RecipientUrls")]
        public List<String> RecipientUrls
        {
            get { return _recipientUrls; }
            set { _recipientUrls = value; }
        }
        #endregion
    }
}
