/*
 * Defines the EventArgs payloads that the mobile business layer raises. Each constructor stores
 * the values it is given, and read-only properties expose them. Lists are kept by reference, so
 * later changes the caller makes to them show through the event arguments.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail;
using QuaveVik.Zalvero.Mail.MailBLClient.Business.Enums;
using QuaveVik.Zalvero.Mail.MailBLClient.UIState.Interfaces;

namespace QuaveVik.Zalvero.Mail.MailBLClient.MobileBusiness.Interfaces
{
    /// <summary>
    /// Carries one MobileMessage. MobileConnection raises it once for each framed payload that it
    /// extracts from the socket.
    /// </summary>
    public class MessageReceivedEventArgs : EventArgs
    {
        private MobileMessage _message;

        public MessageReceivedEventArgs(MobileMessage message)
        {
            _message = message;
        }

        public MobileMessage Message
        {
            get { return _message; }
        }

    }

    /// <summary>
    /// Carries the mailbox definition as a raw XML string; nothing here parses or validates it.
    /// </summary>
    public class MailboxDefinitionRefreshedEventArgs : EventArgs
    {
        #region Fields

        private string _xml;

        #endregion

        #region Constructor

        public MailboxDefinitionRefreshedEventArgs(string xml)
        {
            _xml = xml;
        }

        #endregion

        #region Properties

        public string Xml
        {
            get { return _xml; }
        }
        #endregion
    }

    /// <summary>
    /// Pairs a folder id with its message list. The Truncated flag is passed through as given and
    /// is never checked against the list.
    /// </summary>
    public class MailboxFolderRefreshedEventArgs : EventArgs
    {


        private Guid _mailboxFolderId;
        private List<MailMessageUIModel> _messages;
        private bool _truncated;

        public MailboxFolderRefreshedEventArgs(Guid mailboxFolderId, List<MailMessageUIModel> messages,
                                               bool truncated)
        {
            _mailboxFolderId = mailboxFolderId;
            _messages = messages;
            _truncated = truncated;
        }

        #region Properties

        public Guid MailboxFolderId
        {
            get { return _mailboxFolderId; }
        }

        public List<MailMessageUIModel> Messages
        {
            get { return _messages; }
        }

        public bool Truncated
        {
            get { return _truncated; }
        }

        #endregion


    }

    /// <summary>
    /// Carries the folder id and the message models that were received for it.
    /// </summary>
    public class NewMessagesReceivedEventArgs : EventArgs
    {

        private Guid _mailboxFolderId;
        private List<MailMessageUIModel> _messages;
        
        public NewMessagesReceivedEventArgs(Guid mailboxFolderId, List<MailMessageUIModel> messages)
        {
            _messages = messages;
            _mailboxFolderId = mailboxFolderId;
        }

        public Guid MailboxFolderId
        {
            get { return _mailboxFolderId; }
        }

        public List<MailMessageUIModel> Messages
        {
            get { return _messages; }
        }
    }

    /// <summary>
    /// Applies one status value to every id in the list.
    /// </summary>
    public class MessageStatusUpdatedEventArgs : EventArgs
    {
        #region Fields

        private List<Guid> _mailboxMessageIds;
        private MailboxMessageStatusTypeBLClient _status;


        public MessageStatusUpdatedEventArgs(List<Guid> mailboxMessageIds, MailboxMessageStatusTypeBLClient status)
        {
            _mailboxMessageIds = mailboxMessageIds;
            _status = status;
        }

        #endregion

        #region Properties

        public List<Guid> MailboxMessageIds
        {
            get { return _mailboxMessageIds; }
        }

        public MailboxMessageStatusTypeBLClient Status
        {
            get { return _status; }
        }
        #endregion

    }


    /// <summary>
    /// Names the destination folder that all the listed message ids were moved to.
    /// </summary>
    public class MessageMovedToFolderEventArgs : EventArgs
    {

        #region Fields

        private List<Guid> _mailboxMessageIds;
        private Guid _mailboxFolderId;

        #endregion

        #region Constructor

        public MessageMovedToFolderEventArgs(List<Guid> mailboxMessageIds, Guid mailboxFolderId)
        {
            _mailboxMessageIds = mailboxMessageIds;
            _mailboxFolderId = mailboxFolderId;
        }



        #endregion

        #region Properties

        public List<Guid> MailboxMessageIds
        {
            get { return _mailboxMessageIds; }
        }

        public Guid MailboxFolderId
        {
            get { return _mailboxFolderId; }
        }
        #endregion
        
    }
}
