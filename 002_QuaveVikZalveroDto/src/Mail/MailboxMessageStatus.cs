/*
 * Holds one mailbox's view of a message: the mailbox id, an address and its description, an enum
 * status, the recipient type, and lists of actions and folders, each as a DataMember. MailMessage
 * keeps a list of these. The constructor allocates both lists empty, while the two strings stay
 * null and the two enum fields hold their zero values.
 */
using System;
using System.Collections.Generic;

using System.Runtime.Serialization;

namespace QuaveVik.Zalvero.Dto.Mail
{
    [DataContract(Name="MailboxMessageStatus")]
    public class MailboxMessageStatus
    {
        #region Globals
        private Guid _mailboxId;
        private String _address;
        private String _addressDescription;
        private Enums.MailboxMessageStatusType _status;
        private Enums.RecipientType recipientType;
        /// <summary>
        /// Actions and Folders can be replaced through their setters, including with null, so
        /// readers should not assume the constructor's lists remain.
        /// </summary>
        private List<MailboxMessageAction> _actions;
        private List<MailboxMessageFolder> _folders;
        #endregion

        #region Constructors
        public MailboxMessageStatus()
        {
            _actions = new List<MailboxMessageAction>();
            _folders = new List<MailboxMessageFolder>();
        }
        #endregion

        #region Properties
        [DataMember(Name = "MailboxId")]
        public Guid MailboxId
        {
            get { return _mailboxId; }
            set { _mailboxId = value; }
        }

        [DataMember(Name = "Address")]
        public String Address
        {
            get { return _address; }
            set { _address = value; }
        }

        [DataMember(Name = "AddressDescription")]
        public String AddressDescription
        {
            get { return _addressDescription; }
            set { _addressDescription = value; }
        }

        /// <summary>
        /// Same enum as MailMessage.MailboxMessageStatus, so the message's single value and each
        /// entry's Status can differ; nothing here keeps them in step.
        /// </summary>
        [DataMember(Name = "Status")]
        public Enums.MailboxMessageStatusType Status
        {
            get { return _status; }
            set { _status = value; }
        }

        [DataMember(Name = "RecipientType")]
        public Enums.RecipientType RecipientType
        {
            get { return recipientType; }
            set { recipientType = value; }
        }


        [DataMember(Name = "Actions")]
        public List<MailboxMessageAction> Actions
        {
            get { return _actions; }
            set { _actions = value; }
        }

        [DataMember(Name = "Folders")]
        public List<MailboxMessageFolder> Folders
        {
            get { return _folders; }
            set { _folders = value; }
        }
        #endregion
    }
}
