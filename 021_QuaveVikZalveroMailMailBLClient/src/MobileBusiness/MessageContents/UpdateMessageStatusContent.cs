/*
 * Holds one status value and the ids of the mailbox messages it applies to, in serializable form.
 */
using System;
using QuaveVik.Zalvero.Mail.MailBLClient.Business.Enums;

namespace QuaveVik.Zalvero.Mail.MailBLClient.MobileBusiness.MessageContents
{
    [Serializable]
    public class UpdateMessageStatusContent
    {
        private MailboxMessageStatusTypeBLClient _status;
        private Guid[] _mailboxMessageIds;

        #region Properties

        public MailboxMessageStatusTypeBLClient Status
        {
            get { return _status; }
            set { _status = value; }
        }

        public Guid[] MailboxMessageIds
        {
            get { return _mailboxMessageIds; }
            set { _mailboxMessageIds = value; }
        }
	
      
        #endregion


    }
}
