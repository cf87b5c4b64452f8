/*
 * Holds a serializable snapshot of a folder's messages. The constructor converts each model to
 * MailMessageContent, and GetListOfMailMessageUIModels rebuilds the models in the same order.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail;

namespace QuaveVik.Zalvero.Mail.MailBLClient.MobileBusiness.MessageContents
{
    [Serializable]
    public class MessagesInFolderContent
    {
        #region Fields

        private Guid _mailboxFolderId;
        private MailMessageContent[] _messages;
        private bool _truncated;

        #endregion

        #region Constructor

        public MessagesInFolderContent() { }

        public MessagesInFolderContent(Guid mailboxFolderId, List<MailMessageUIModel> messages, bool truncated)
        {
            _mailboxFolderId = mailboxFolderId;
            // The messages list must be non-null. Its count sizes the array, so an empty list
            // yields an empty array.
            _messages = new MailMessageContent[messages.Count];
            for (int i = 0; i < messages.Count; i++)
            {
                _messages[i] = new MailMessageContent(messages[i]);
            }
            _truncated = truncated;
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

        public bool Truncated
        {
            get { return _truncated; }
            set { _truncated = value; }
        }      
    
        #endregion

        #region Methods

        /// <summary>
        /// Returns a new list on every call, with one freshly built model per content entry.
        /// </summary>
        public List<MailMessageUIModel> GetListOfMailMessageUIModels() {

            List<MailMessageUIModel> messages = new List<MailMessageUIModel>();
            // Messages must have been set, because a null array throws here. That can happen after
            // the parameterless constructor.
            foreach (MailMessageContent message in _messages) {
                messages.Add(message.GetMailMessageUIModel());
            }
            return messages;
        }
        #endregion

    }
}
