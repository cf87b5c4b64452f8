/*
 * Connects a mail UI to a mobile connection. Each public request wraps its content in a
 * MobileMessage, serializes the content into the payload with DataContractSerializer, records the
 * content in a history dictionary keyed by the message id, and sends it. Replies arrive through
 * the connection's MessageReceived event and are routed by message type. They are matched back to
 * the recorded request by that same id before an event is raised, and failures are shown to the
 * user in a message box. Mailbox definition requests are repeated by a timer that runs from
 * connect until the first definition reply, and by a counter that limits retries after failed
 * replies. Message composing and preview calls go straight to the wrapped IMailBusiness.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Timers;
using System.Windows.Forms;
using System.Xml;

using QuaveVik.Zalvero.Mail.MailBLClient.Business;
using QuaveVik.Zalvero.Mail.MailBLClient.Business.Enums;
using QuaveVik.Zalvero.Mail.MailBLClient.Business.Interfaces;
using QuaveVik.Zalvero.Mail.MailBLClient.MobileBusiness.Interfaces;
using QuaveVik.Zalvero.Mail.MailBLClient.MobileBusiness.MessageContents;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail;

namespace QuaveVik.Zalvero.Mail.MailBLClient.MobileBusiness
{
    /// <summary>
    /// Each outgoing operation that expects a reply keeps its content in a history dictionary until
    /// the MailOperationReply with the same MobileMessageId returns. The raised event can then
    /// carry the original ids, status or folder, which the reply itself does not contain.
    /// </summary>
    public class MobileMailBusiness : IMobileMailBusiness
    {
        #region Private Variables

        
        /// <summary>
        /// With MaxRetry at 5 and the check RetryCounter &gt; MaxRetry, six failed definition
        /// replies each trigger a new request as the counter goes from 1 to 6. The seventh failure
        /// only shows the maximum-retries message. The first non-empty definition resets
        /// RetryCounter to 0.
        /// </summary>
        private int MaxRetry = 5;
        private int RetryCounter = 0;
        IMobileConnection _connection;
        IMailBusiness _business;
        /// <summary>
        /// Started in onConnected, it calls processLogin on each tick. System.Timers.Timer raises
        /// Elapsed on a thread-pool thread and, with its default AutoReset, keeps firing until the
        /// next definition reply stops it.
        /// </summary>
        private System.Timers.Timer _retryTimer = new System.Timers.Timer();

        /// <summary>
        /// Pending requests keyed by the MobileMessageId they were sent with. Dictionary.Add throws
        /// on a duplicate key, and each new MobileMessage gets a fresh Guid.NewGuid id.
        /// </summary>
        private Dictionary<Guid, UpdateMessageStatusContent> _updateMessageStatusHistory = new Dictionary<Guid, UpdateMessageStatusContent>();
        private Dictionary<Guid, MoveToFolderContent> _moveToFolderHistory = new Dictionary<Guid, MoveToFolderContent>();
        private Dictionary<Guid, MailMessageContent> _sendMessageHistory = new Dictionary<Guid, MailMessageContent>();
        private Dictionary<Guid, Guid> _emptyTrashFolderHistory = new Dictionary<Guid, Guid>();
        private Dictionary<Guid, Guid> _requestMailBoxDefinitionHistory = new Dictionary<Guid, Guid>();
        private Dictionary<Guid, RequestMessagesInFolderContent> _requestMessagesInFolderHistory = new Dictionary<Guid, RequestMessagesInFolderContent>();

        /// <summary>
        /// Last unread state reported to the mobile side, so the two unread notifications send only
        /// on a change. Because it starts false, a first NoUnreadExist call sends nothing.
        /// </summary>
        private bool _unreadExist = false;

        #endregion

        #region Constructors

        /// <summary>
        /// Handlers are attached here, before StartConnection, so no incoming message or Connected
        /// event can be missed. Nothing is sent until the connection raises Connected.
        /// </summary>
        public MobileMailBusiness(IMobileConnection connection, IMailBusiness business)
        {
             _connection             = connection;
             _business               = business;
             _connection.MessageReceived += this.onMessageReceived;
             _connection.Connected       += this.onConnected;
             _retryTimer.Elapsed         += this.onRetryTimerTick;
        }

        #endregion 


        #region Private Event Handlers
     
        /// <summary>
        /// Each tick repeats the parameterless definition request.
        /// </summary>
        private void onRetryTimerTick(object sender, System.Timers.ElapsedEventArgs e)
        {
            this.processLogin();
        }

        /// <summary>
        /// Routes incoming messages by type, passing payload and id on unchanged. Types not listed
        /// here, including Unknown and any request type, are ignored.
        /// </summary>
        private void onMessageReceived(object sender , MessageReceivedEventArgs e) 
        {
            switch (e.Message.Type)
            {
                case MobileMessageTypes.LoggedIn:
                    this.processLogin();
                    break;
                case MobileMessageTypes.LoggedOff:
                    this.processLogOff();
                    break;
                case MobileMessageTypes.Shutdown:
                    this.processShutdown();
                    break;
                case MobileMessageTypes.MailboxDefinitionRefresh:
                    this.processMailboxDefinitionRefresh(e.Message.Payload, e.Message.MobileMessageId);
                    break;
                case MobileMessageTypes.MessagesInFolderRefresh:
                    this.processMessagesInFolderRefresh(e.Message.Payload, e.Message.MobileMessageId);
                    break;
                case MobileMessageTypes.NewMessagesReceived:
                    this.processNewMessagesReceived(e.Message.Payload, e.Message.MobileMessageId);
                    break;
                case MobileMessageTypes.MailOperationReply:
                    this.processMailOperationReply(e.Message.Payload , e.Message.MobileMessageId);
                    break;
            }
        }

        /// <summary>
        /// Requests the mailbox definition at once, then arms the timer at 150000 ms, so the
        /// request repeats every 150 seconds until a definition reply stops the timer.
        /// </summary>
        private void onConnected(object sender, EventArgs e)
        {
            this.processLogin();
           
            this._retryTimer.Interval = 150000;
            this._retryTimer.Start(); 
        }

        #endregion

        /// <summary>
        /// Sends only a RequestMailboxDefinition with no payload and no history entry. The answer
        /// comes back as MailboxDefinitionRefresh. A LoggedIn message, a timer tick, a connect and
        /// each retry all end here.
        /// </summary>
        private void processLogin()
        {
            MobileMessage msg = new MobileMessage(MobileMessageTypes.RequestMailboxDefinition);
            _connection.SendMessage(msg);
        }

        private void processLogOff()
        {
            notifyLogOff();
        }

        private void processShutdown()
        {
            notifyShutdownRequested();
        }

        /// <summary>
        /// Any definition reply, good or bad, stops the periodic timer. From then on, retries
        /// happen only through failed replies and RetryCounter.
        /// </summary>
        private void processMailboxDefinitionRefresh(string payload, Guid mobileMessageID)
        {
            this._retryTimer.Stop();

            // A serialized MailOperationReplyContent is recognized by its type name appearing in
            // the XML text. Anything else is taken as the definition XML itself.
            if (payload.Contains("MailOperationReplyContent"))
            {
                var reply = DeserializeObject<MailOperationReplyContent>(payload);
                
                // Example: after six failures RetryCounter is 6, so 6 > 5 holds and the failure is
                // shown without another request being sent.
                if (this.RetryCounter > this.MaxRetry)
                {
                    this.notifyUserOperationFailed(reply.OriginatingMessageType, "Folder refresh retry maximum retries reached");
                }
                else
                {
                    RetryCounter++;
                    this.notifyUserOperationFailed(reply.OriginatingMessageType, "Folder refresh retry number " + RetryCounter.ToString());
                    this.processLogin();
                }
            }
            else
            {
                // A non-empty payload is the definition XML, which subscribers receive unparsed;
                // it also resets the retry count.
                if (string.Empty != payload)
                {
                    this._retryTimer.Enabled = false;
                    this.RetryCounter = 0;

                    notifyMailboxDefinitionRefreshed(payload);
                    
                }
                else
                {
                    // An empty payload is treated like a failed reply. A default reply object is
                    // built only to supply a message type for the failure text.
                    MailOperationReplyContent reply = new MailOperationReplyContent(); 
                    if (this.RetryCounter > this.MaxRetry)
                    {
                        this.notifyUserOperationFailed(reply.OriginatingMessageType, "Folder refresh retry maximum retries reached");
                    }
                    else
                    {
                       RetryCounter++;                        
                       reply.OriginatingMessageType = MobileMessageTypes.MailOperationReply;
                       this.notifyUserOperationFailed(reply.OriginatingMessageType, "Folder refresh retry number " + RetryCounter.ToString());
                       this.processLogin();
                    }
                    
                }
            }
        }

        private void processMessagesInFolderRefresh(string payload, Guid mobileMessageID)
        {
            // Only an unsuccessful reply is shown to the user; a successful reply in place of
            // folder content raises no event.
            if (payload.Contains("MailOperationReplyContent"))
            {
                var reply = DeserializeObject<MailOperationReplyContent>(payload);
                if (!reply.MailOperationSucceeded)
                {
                    this.notifyUserOperationFailed(reply.OriginatingMessageType, reply.MailOperationReply);
                }
            }
            else
            {
                // The folder content is turned into UI models and its Truncated flag goes to
                // subscribers unchanged. This history is not consulted here.
                var refreshedMessageFolder = DeserializeObject<MessagesInFolderContent>(payload);
                notifyMailboxFolderRefreshed(refreshedMessageFolder.MailboxFolderId, refreshedMessageFolder.GetListOfMailMessageUIModels(), refreshedMessageFolder.Truncated, mobileMessageID);
            }
        }

        private void processNewMessagesReceived(string payload, Guid mobileMessageID)
        {
            // Same split as folder refresh: a failed reply is shown, and anything else is parsed
            // as new-message content for the given folder.
            if (payload.Contains("MailOperationReplyContent"))
            {
                var reply = DeserializeObject<MailOperationReplyContent>(payload);
                if (!reply.MailOperationSucceeded)
                {
                    this.notifyUserOperationFailed(reply.OriginatingMessageType, reply.MailOperationReply);
                }
            }
            else
            {
                var receivedMessages = DeserializeObject<NewMessagesReceivedContent>(payload);
                notifyNewMessagesReceived(receivedMessages.MailboxFolderId, receivedMessages.GetListOfMailMessageUIModels(), mobileMessageID);
            }
        }

        /// <summary>
        /// Matches an operation result to its request by mobileMessageID. On success, the stored
        /// content supplies the ids, status or folder for the event. A reply with no stored request
        /// raises nothing, except EmptyTrash, which raises TrashEmptied either way.
        /// </summary>
        private void processMailOperationReply(string payload, Guid mobileMessageID)
        {
            var reply = DeserializeObject<MailOperationReplyContent>(payload);
            if (reply.MailOperationSucceeded)
            {
                switch (reply.OriginatingMessageType)
                {
                    case MobileMessageTypes.EmptyTrash:
                        if (this._emptyTrashFolderHistory.ContainsKey(mobileMessageID))
                        {
                            this._emptyTrashFolderHistory.Remove(mobileMessageID);
                        }
                        this.notifyTrashEmptied();
                        break;

                    case MobileMessageTypes.UpdateMessageSatus:
                        if (this._updateMessageStatusHistory.ContainsKey(mobileMessageID))
                        {
                            UpdateMessageStatusContent message = this._updateMessageStatusHistory[mobileMessageID];
                            // A new List is built from the stored array, so subscribers get a
                            // separate list rather than the array held in the history entry.
                            notifyMessageStatusUpdated(new List<Guid>(message.MailboxMessageIds), message.Status);
                            this._updateMessageStatusHistory.Remove(mobileMessageID);
                        }
                        break;

                    case MobileMessageTypes.MoveToFolder:
                        if (this._moveToFolderHistory.ContainsKey(mobileMessageID))
                        {
                            MoveToFolderContent message = this._moveToFolderHistory[mobileMessageID];
                            notifyMessageMovedToFolder(new List<Guid>(message.MailboxMessageIds), message.MailboxFolderId);
                            this._moveToFolderHistory.Remove(mobileMessageID);
                        }
                        break;

                    case MobileMessageTypes.SendMessage:
                        if (this._sendMessageHistory.ContainsKey(mobileMessageID))
                        {
                            // Nothing to report here: a reply does not tell whether the message was delivered or rejected.
                            this._sendMessageHistory.Remove(mobileMessageID);
                        }
                        break;
                }
            }
            else
            {
                // The failure is shown before the history entry is dropped. MessageBox.Show blocks
                // this handler until the user closes the box.
                this.notifyUserOperationFailed(reply.OriginatingMessageType, reply.MailOperationReply);
            
                // If failed just remove from the tracking collections.
                switch (reply.OriginatingMessageType)
                {
                    case MobileMessageTypes.UpdateMessageSatus:
                        if (this._updateMessageStatusHistory.ContainsKey(mobileMessageID))
                        {
                            this._updateMessageStatusHistory.Remove(mobileMessageID);
                        }
                        break;

                    case MobileMessageTypes.MoveToFolder:
                        if (this._moveToFolderHistory.ContainsKey(mobileMessageID))
                        {
                            this._moveToFolderHistory.Remove(mobileMessageID);
                        }
                        break;

                    case MobileMessageTypes.SendMessage:
                        if (this._sendMessageHistory.ContainsKey(mobileMessageID))
                        {
                            this._sendMessageHistory.Remove(mobileMessageID);
                        }
                        break;
                }
            }
        }

        #region IMobileMailBusiness events

        public event MailboxDefinitionRefreshedEventHandler MailboxDefinitionRefreshed;        
        public event MailboxFolderRefreshedEventHandler MailboxFolderRefreshed;
        public event NewMessagesReceivedEventHandler NewMessagesReceived;
        public event EventHandler ShutdownRequested;
        public event EventHandler LogOff;
        public event MessageStatusUpdatedEventHandler MessageStatusUpdated;
        public event MessageMovedToFolderEventHandler MessageMovedToFolder;
        public event EventHandler TrashEmptied;

        #endregion

        #region IMobileMailBusiness Methods

        /// <summary>
        /// Once the connection raises Connected, onConnected sends the first definition request and
        /// starts the retry timer.
        /// </summary>
        public void StartConnection()
        {
            _connection.Start();
        }

        /// <summary>
        /// Sends the folder id as a plain-text payload, not XML, and records it. A null folder
        /// sends nothing, so the parameterless request is only made through processLogin.
        /// </summary>
        public void RequestMailboxDefinition(Guid? mailboxMessageFolder)
        {
            MobileMessage msg = new MobileMessage(MobileMessageTypes.RequestMailboxDefinition);

            // If a mailbox folder was passed in, set it to the payload.
            if (mailboxMessageFolder != null)
            {
                msg.Payload = mailboxMessageFolder.ToString();
                this._requestMailBoxDefinitionHistory.Add(msg.MobileMessageId , (Guid)mailboxMessageFolder);
                _connection.SendMessage(msg);
            }
        }

        /// <summary>
        /// ToArray copies the caller's list, so later changes to that list do not alter the
        /// serialized payload or the pending entry.
        /// </summary>
        public void UpdateMbMessageStatus(List<Guid> mailboxMessageIds, MailboxMessageStatusTypeBLClient status)
        {
            UpdateMessageStatusContent content = new UpdateMessageStatusContent();
            content.Status = status;
            content.MailboxMessageIds = mailboxMessageIds.ToArray();

            MobileMessage msg = new MobileMessage(MobileMessageTypes.UpdateMessageSatus);
            msg.Payload = SerializeObject(content);

            this._updateMessageStatusHistory.Add(msg.MobileMessageId, content);

            _connection.SendMessage(msg);
        }

        public void MoveToFolder(List<Guid> mailboxMessageIds, Guid mailboxFolderId)
        {
            MoveToFolderContent content = new MoveToFolderContent();
            content.MailboxFolderId    = mailboxFolderId;
            content.MailboxMessageIds  = mailboxMessageIds.ToArray();

            MobileMessage msg = new MobileMessage(MobileMessageTypes.MoveToFolder);
            msg.Payload = SerializeObject(content);
            this._moveToFolderHistory.Add(msg.MobileMessageId, content);
            
            _connection.SendMessage(msg);
        }

        /// <summary>
        /// The reply to this request comes back as MessagesInFolderRefresh, which is handled
        /// without looking at this history.
        /// </summary>
        public void RequestMessagesInFolder(Guid mailboxFolderId, bool unreadOnly, DateTime? fromDate, DateTime? toDate)
        {
            RequestMessagesInFolderContent content = new RequestMessagesInFolderContent();
            content.MailboxFolderId = mailboxFolderId;
            content.UnreadOnly      = unreadOnly;
            content.FromDate        = fromDate;
            content.ToDate          = toDate;

            MobileMessage msg = new MobileMessage(MobileMessageTypes.RequestMessagesInFolder);
            msg.Payload = SerializeObject(content);

            this._requestMessagesInFolderHistory.Add(msg.MobileMessageId, content);
            
            _connection.SendMessage(msg);
        }

        // Mail Operations
        public MailMessageUIModel GetNewMailMessage(SenderUIModel sender)
        {
            // The composing and preview methods send nothing over the connection; each returns
            // whatever the wrapped IMailBusiness returns.
            return this._business.GetNewMailMessage(sender);
        }

        public MailMessageUIModel GetForwardMailMessage(MailMessageUIModel originatingMessage, SenderUIModel sender)
        {
            return this._business.GetForwardMailMessage(originatingMessage, sender);
        }

        public MailMessageUIModel GetReplyMailMessage(MailMessageUIModel originatingMessage, SenderUIModel sender, bool includeBody)
        {
            return this._business.GetReplyMailMessage(originatingMessage, sender, includeBody);
        }

        public MailMessageUIModel GetReplyToAllMailMessage(MailMessageUIModel originatingMessage, SenderUIModel sender, bool includeBody)
        {
            return this._business.GetReplyToAllMailMessage(originatingMessage, sender, includeBody);
        }

        public string GetMessagePreviewRtf(MailMessageUIModel message)
        {
            // Always passes false and null for the wrapped call's extra preview arguments.
            return this._business.GetMessagePreviewRtf(message , false , null);
        }

        public Dictionary<string, string> GetMessagePreviewRtfAsCollapsed(MailMessageUIModel message, bool test, SenderUIModel sender)
        {
            return this._business.GetMessagePreviewRtfAsCollapsed(message, test, sender);
        }

        /// <summary>
        /// If serialization fails, SerializeObject returns an empty string, and that empty payload
        /// is still recorded and sent.
        /// </summary>
        public void SendMessage(MailMessageUIModel messageUIModel)
        {
            MailMessageContent content = new MailMessageContent(messageUIModel);
            MobileMessage msg = new MobileMessage(MobileMessageTypes.SendMessage);
            msg.Payload = SerializeObject(content);

            this._sendMessageHistory.Add(msg.MobileMessageId, content);
            
            _connection.SendMessage(msg);
        }

        public void EmptyTrashFolder(Guid trashFolderId)
        {
            MobileMessage msg = new MobileMessage(MobileMessageTypes.EmptyTrash);
            // The trash folder id is sent as plain text rather than serialized content.
            msg.Payload = trashFolderId.ToString();
            this._emptyTrashFolderHistory.Add(msg.MobileMessageId, trashFolderId);

            _connection.SendMessage(msg);
        }

        public void NotifyMobileUnreadExist()
        {
            // Sends only on a change from no-unread to unread; repeated calls while unread is
            // already reported do nothing.
            if (!this._unreadExist)
            {
                this._unreadExist = true;
                MobileMessage msg = new MobileMessage(MobileMessageTypes.NotifyMobileUnreadExist);
                _connection.SendMessage(msg);
            }
        }

        public void NotifyMobileNoUnreadExist()
        {
            if (this._unreadExist)
            {
                this._unreadExist = false;
                MobileMessage msg = new MobileMessage(MobileMessageTypes.NotifyMobileNoUnreadExist);
                _connection.SendMessage(msg);
            }
        }

        #endregion
                
        #region Notify events
        
        /// <summary>
        /// Each notify method checks for subscribers first, because invoking an event with no
        /// handlers attached throws a NullReferenceException.
        /// </summary>
        private void notifyMailboxDefinitionRefreshed(string xml)
        {
            if (MailboxDefinitionRefreshed != null)
            {
                MailboxDefinitionRefreshed(this, new MailboxDefinitionRefreshedEventArgs(xml));
            }
        }

        /// <summary>
        /// mobileMessageID is accepted but not passed into the event arguments.
        /// </summary>
        private void notifyMailboxFolderRefreshed(Guid mailboxFolderId, List<MailMessageUIModel> messages, bool truncated, Guid mobileMessageID)
        {
            if (MailboxFolderRefreshed != null)
            {
                MailboxFolderRefreshed(this, new MailboxFolderRefreshedEventArgs(mailboxFolderId, messages, truncated));
            }
        }

        private void notifyNewMessagesReceived(Guid mailboxFolderId, List<MailMessageUIModel> messages, Guid mobileMessageID)
        {
            if (NewMessagesReceived != null)
            {
                NewMessagesReceived(this, new NewMessagesReceivedEventArgs(mailboxFolderId, messages));
            }
        }

        private void notifyShutdownRequested()
        {
            if (ShutdownRequested != null)
            {
                ShutdownRequested(this, new EventArgs());
            }
        }

        private void notifyLogOff()
        {
            if (LogOff != null)
            {
                LogOff(this, new EventArgs());
            }
        }

        private void notifyMessageStatusUpdated(List<Guid> mailboxMessageIds, MailboxMessageStatusTypeBLClient status)
        {
            if (MessageStatusUpdated != null)
            {
                MessageStatusUpdated(this, new MessageStatusUpdatedEventArgs(mailboxMessageIds, status));
            }
        }

        private void notifyMessageMovedToFolder(List<Guid> mailboxMessageIds, Guid mailboxFolderId)
        {
            if (MessageMovedToFolder != null)
            {
                MessageMovedToFolder(this, new MessageMovedToFolderEventArgs(mailboxMessageIds, mailboxFolderId));
            }
        }

        private void notifyTrashEmptied()
        {
            if (TrashEmptied != null)
            {
                TrashEmptied(this, new EventArgs());
            }
        }

        #endregion
               
        #region Messages to User

        /// <summary>
        /// Shows a mail operation failure to the user.
        /// </summary>
        private bool notifyUserOperationFailed(MobileMessageTypes mobileMessageType, string failureMessage)
        {
            // Always returns false. The text combines the type name and the details, for example
            // "Mail Operation Failure - MoveToFolder" followed by the failure message.
            bool result = false;
            MessageBox.Show(((string.Format("Mail Operation Failure - {0}\r\n\r\nDetails: {1}", mobileMessageType.ToString(), failureMessage))), "MobileMailBusiness"); 
            return result;    
        }
        
        #endregion   


        #region De\Serialization methods

        /// <summary>
        /// Writes the object into a memory stream, rewinds to position 0 so the reader starts at
        /// the beginning rather than the end, and reads it back as text. T comes from the
        /// argument's static type, which decides the root element name. Any exception yields an
        /// empty string instead of propagating.
        /// </summary>
        public static string SerializeObject<T>(T obj)
        {
            try
            {
                MemoryStream output = new MemoryStream();
                new DataContractSerializer(typeof(T)).WriteObject(output, obj);
                StreamReader reader = new StreamReader(output);
                output.Position = 0;
                return reader.ReadToEnd();
            }
            catch
            {
                return string.Empty;
            }
        }

        public static T DeserializeObject<T>(string xml)
        {
            // Every reader quota is raised to Int32.MaxValue, so large folder listings and message
            // bodies are not rejected by the default limits.
            MemoryStream stream = new MemoryStream(new UTF8Encoding().GetBytes(xml));
            XmlDictionaryReaderQuotas readerQuotas = new XmlDictionaryReaderQuotas();
            readerQuotas.MaxArrayLength = Int32.MaxValue;
            readerQuotas.MaxBytesPerRead = Int32.MaxValue;
            readerQuotas.MaxDepth = Int32.MaxValue;
            readerQuotas.MaxNameTableCharCount = Int32.MaxValue;
            readerQuotas.MaxStringContentLength = Int32.MaxValue;
            XmlDictionaryReader reader = XmlDictionaryReader.CreateTextReader(stream, readerQuotas);
            var ser = new DataContractSerializer(typeof(T));
            // Passing true makes ReadObject check that the root element matches T's contract, so
            // XML of another type throws. Exceptions here reach the caller uncaught.
            var result = (T)ser.ReadObject(reader, true);
            reader.Close();
            return result;
        }

        #endregion
    }
}
