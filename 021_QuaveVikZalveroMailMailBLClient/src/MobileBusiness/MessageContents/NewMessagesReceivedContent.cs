/*
 * Holds the serializable form of newly received messages for one folder. Conversion in both
 * directions goes through MailMessageContent, and the message order is kept.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail;

namespace QuaveVik.Zalvero.Mail.MailBLClient.MobileBusiness.MessageContents
{
    [Serializable]
    public class NewMessagesReceivedContent
    {

        #region Fields

        private Guid _mailboxFolderId;
        private MailMessageContent[] _messages;

        #endregion

        #region Constructor

        public NewMessagesReceivedContent() { }

        public NewMessagesReceivedContent(Guid mailboxFolderId, List<MailMessageUIModel> messages)
        {
            _mailboxFolderId = mailboxFolderId;
            // The messages list must be non-null, and each entry is converted eagerly here.
            _messages = new MailMessageContent[messages.Count];
            for (int i = 0; i < messages.Count; i++)
            {
                _messages[i] = new MailMessageContent(messages[i]);
            }
        }

        #endregion

        #region Properties

        public Guid MailboxFolderId
        {
            get { return _mailboxFolderId; }
            set { _mailboxFolderId = value; }
        }

        public MailMessageContent[] Messages
        {
            get { return _messages; }
            set { _messages = value; }
        } 

        #endregion

        #region Methods

        /// <summary>
        /// Builds a new list of models on every call. It throws if Messages is null, as it is after
        /// the parameterless constructor.
        /// </summary>
        public List<MailMessageUIModel> GetListOfMailMessageUIModels()
        {
            List<MailMessageUIModel> messages = new List<MailMessageUIModel>();
            foreach (MailMessageContent message in _messages)
            {
                messages.Add(message.GetMailMessageUIModel());
            }
            return messages;
        } 

        #endregion


    }
}
