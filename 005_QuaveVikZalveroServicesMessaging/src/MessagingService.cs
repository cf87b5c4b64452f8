/*
 * Exposes the mail business layer as a per-session WCF service and republishes the layer's change
 * events to a separate publishing service. Each contract operation passes its arguments unchanged
 * to one MailBL call. When that call throws, the operation traces the error and rethrows it as a
 * FaultException with the MessagingServiceFault code. The constructor subscribes private handlers
 * to MailBL events; each handler opens a fresh channel to the publishing endpoint, sends one
 * MailSubscriptionDTO keyed by an EventIDType, and aborts the channel. Several long operations
 * also have Begin/End pairs that run the synchronous method on a thread-pool thread and return its
 * result through a per-operation async-result object.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using QuaveVik.Zalvero.Services.ServiceContracts.Mail;
using QuaveVik.Zalvero.Mail.MailBL;
using QuaveVik.Zalvero.Dto.Mail;
using QuaveVik.Zalvero.Dto.Security;
using QuaveVik.Zalvero.Dto.Mail.Enums;
using QuaveVik.Zalvero.PublishSubscribe.CommonContracts;
using QuaveVik.Zalvero.PublishSubscribe.CommonContracts.Mail;
using QuaveVik.Zalvero.Mail.MailBL.Events;

namespace QuaveVik.Zalvero.Services.Messaging
{
  /// <summary>
  /// PerSession makes WCF create one instance per client session. The constructor, the BL object,
  /// the event subscriptions and the trace source therefore exist once per session and are shared
  /// by every call in that session. Because the class implements IDisposable, WCF calls Dispose
  /// when it releases the instance.
  /// </summary>
  [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession)]
  public class MessagingService : IMailServiceContract, IDisposable
  {
    /// <summary>
    /// Business-logic object built by the factory in the constructor. Every contract operation
    /// below delegates to it, and its events are what trigger publishing through _proxy.
    /// </summary>
    MailBL _MailBL;
    /// <summary>
    /// Kept after construction so Dispose can dispose it after the BL object it produced has been
    /// disposed.
    /// </summary>
    FactoryBL _MailBLFactory;
    /// <summary>
    /// Built in the constructor and cleared in Dispose.
    /// </summary>
    MailDtoFactory _mailDtoFactory;
    /// <summary>
    /// Channel to the publishing service. CreateProxy replaces it at the start of every event
    /// handler and the handler aborts it at the end, so between events it holds a channel that has
    /// already been aborted.
    /// </summary>
    IPublishing _proxy = null;
     
    /// <summary>
    /// WriteToTrace sends error traces here. SourceLevels.All lets every level through the source
    /// itself, and whatever listeners the application attaches to this named source receive the
    /// output.
    /// </summary>
    System.Diagnostics.TraceSource TS = 
         new System.Diagnostics.TraceSource("myTraceSrc", System.Diagnostics.SourceLevels.All);

    /// <summary>
    /// The BL object must exist before the subscriptions below, because they attach to its events.
    /// The handlers then stay attached for the life of this session instance, until Dispose
    /// detaches them.
    /// </summary>
    public MessagingService()
    {
      // The factory is created first because it is the only source of the MailBL instance this
      // session works with.
      _MailBLFactory = new FactoryBL();
      _MailBL = _MailBLFactory.NewMailBL();
      _mailDtoFactory = new MailDtoFactory();

      //wire up publish and subscribe event handlers
      _MailBL.MasterFolderStructureChanged += onMasterFolderStructureChanged;
      _MailBL.MailboxFolderStructureChanged += onMailboxFolderStructureChanged;
      _MailBL.TrashEmptied += onTrashEmptied;
      // MbMessageModified, NewMbMessageAdded, MbMessageMoved and MbMessageDeleted carry
      // per-message data, and their handlers copy that data into the published DTO.
      _MailBL.MbMessageModified += onMbMessageModified;
      _MailBL.NewMbMessageAdded += onNewMbMessageAdded;
      _MailBL.MbMessageMoved += onMbMessageMoved;
      // AllMailboxesPurged, MailboxPurged and MessageRecalled are all published under the
      // FlushCache event id by their handlers. They differ only in whether a specific mailbox id
      // or Guid.Empty is sent.
      _MailBL.AllMailboxesPurged += onAllMailboxesPurged;
      _MailBL.MailboxPurged += onMailboxPurged;
      _MailBL.MessageRecalled += onMessageRecalled;
      _MailBL.NewMailStatusChanged += onNewMailStatusChanged;
      _MailBL.MbMessageDeleted += onMbMessageDeleted;
      // The two folder-conversion events report the progress and the completion of a conversion
      // run, and their handlers copy those figures into the DTO.
      _MailBL.FolderConverted += onFolderConverted;
      _MailBL.FolderConversionCompleted += onFolderConversionCompleted;
    }

    /// <summary>
    /// Builds a new ChannelFactory from the client endpoint configuration named
    /// PublishingServiceEndpoint and stores a channel from it in _proxy. A new factory and channel
    /// are made on every call, which means one per published event.
    /// </summary>
    private void CreateProxy()
    {
      // Any exception thrown while reading the endpoint configuration or creating the channel is
      // caught and discarded, and _proxy is left as it was.
      try
      {
        //Create the publishing service proxy to be used when wiring the subscription service to the publishing service
        ChannelFactory<IPublishing> myChannelFactory = new ChannelFactory<IPublishing>("PublishingServiceEndpoint");
        // The object CreateChannel returns implements both IPublishing and IClientChannel. The
        // handlers rely on this when they cast _proxy to IClientChannel to abort it.
        _proxy = myChannelFactory.CreateChannel();
      }
      catch
      { }
    }
    #region IMailServiceContract Members

    /// <summary>
    /// A 'dummy' method to be called by Publish on the MessagingService
    /// </summary>
    /// <returns></returns>
    public bool Ping()
    {
      // Touches no state and calls nothing in MailBL, so a successful call only shows that this
      // service instance can be reached.
      return true;
    }

    /// <summary>
    /// Sends the message to the all the recipients
    /// </summary>
    /// <param name="message"></param>
    /// <param name="userCredential"></param>
    /// <returns></returns>
    public bool SendMessage(MailMessage message, Credential userCredential)
    {
      // The BL call sits inside a try so that any exception is traced and turned into a
      // FaultException before it leaves the service. The catches must stay in this order:
      // FaultException derives from CommunicationException, which derives from Exception, and C#
      // rejects a catch that a broader one above it already covers.
      try
      {
        // Returns MailBL's own success flag unchanged. Recipient handling and any events raised
        // during the send happen inside MailBL.SendMessage.
        return _MailBL.SendMessage(message, userCredential);
      }
      catch (FaultException faultEx)
      {
        // A fault from below is traced with its full ToString text, which includes the stack,
        // under the fixed summary label FaultException.
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "FaultException", faultEx.ToString());
        // The reason text and action are carried over, but the fault code is replaced with
        // MessagingServiceFault. For example, a fault with reason "Mailbox not found" reaches the
        // client with that same reason under this service's code.
        throw new FaultException(faultEx.Reason.ToString(), new FaultCode("MessagingServiceFault"), faultEx.Action);
      }
      catch (CommunicationException commEx)
      {
        // A communication failure is traced with its full text under the fixed label
        // CommunicationException.
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "CommunicationException", commEx.ToString());
        // The new fault uses the exception's Message as its reason, or an empty string if there is
        // none. The joined inner-exception text from GetCommunicationExceptionSummary is passed as
        // the action argument.
        throw new FaultException(this.GetCommunicationExceptionMessage(commEx), new FaultCode("MessagingServiceFault"), this.GetCommunicationExceptionSummary(commEx));
      }
      catch (Exception ex)
      {
        // Here the summary label is the inner-exception chain rather than a fixed name, and the
        // details are the top-level Message. An exception with no inner exception is therefore
        // traced with an empty summary.
        WriteToTrace(System.Diagnostics.TraceEventType.Error, this.GetExceptionSummary(ex), this.GetExceptionMessage(ex));
        // Example: an InvalidOperationException with message "bad state" wrapping an IOException.
        // The client sees reason "bad state" and code MessagingServiceFault, and the IOException's
        // ToString text is passed as the action argument.
        throw new FaultException(this.GetExceptionMessage(ex), new FaultCode("MessagingServiceFault"), this.GetExceptionSummary(ex));
      }
    }


    /// <summary>
    /// Save the message to the Sent Items folder, and, for any other recipient, that are Proxy Users by saving the message to the default mailbox of the Proxy User. 
    /// For those other recipients that are not proxy users, do not send the message until the message is explicitly sent using UpdateUserMailboxMessageStatus
    /// </summary>
    /// <param name="message"></param>
    /// <param name="userCredential"></param>
    /// <returns></returns>
    public bool SaveMessage(MailMessage message, Credential userCredential)
    {
      // Uses the same delegation and fault translation as SendMessage. Which recipients receive a
      // stored copy, and when the rest are sent, is decided inside MailBL.SaveMessage.
      try
      {
        return _MailBL.SaveMessage(message, userCredential);
      }
      catch (FaultException faultEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "FaultException", faultEx.ToString());
        throw new FaultException(faultEx.Reason.ToString(), new FaultCode("MessagingServiceFault"), faultEx.Action);
      }
      catch (CommunicationException commEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "CommunicationException", commEx.ToString());
        throw new FaultException(this.GetCommunicationExceptionMessage(commEx), new FaultCode("MessagingServiceFault"), this.GetCommunicationExceptionSummary(commEx));
      }
      catch (Exception ex)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, this.GetExceptionSummary(ex), this.GetExceptionMessage(ex));
        throw new FaultException(this.GetExceptionMessage(ex), new FaultCode("MessagingServiceFault"), this.GetExceptionSummary(ex));
      }
    }


    /// <summary>
    /// Get mail list items
    /// </summary>
    /// <param name="mailboxFolderId"></param>
    /// <param name="priorToDateTime"></param>
    /// <param name="includeRecipients"></param>
    /// <param name="userCredential"></param>
    /// <returns></returns>
    public List<MailMessageListItem> GetMailListItems(Guid mailboxFolderId, DateTime? priorToDateTime, bool includeRecipients, Credential userCredential)
    {
        // A null priorToDateTime is passed on as null. How MailBL reads that value, and what
        // includeRecipients adds to each item, is decided there. Errors are translated exactly as
        // in SendMessage.
        try
        {
            return _MailBL.GetMailListItems(mailboxFolderId, priorToDateTime, includeRecipients, userCredential);
        }
        catch (FaultException faultEx)
        {
            WriteToTrace(System.Diagnostics.TraceEventType.Error, "FaultException", faultEx.ToString());
            throw new FaultException(faultEx.Reason.ToString(), new FaultCode("MessagingServiceFault"), faultEx.Action);
        }
        catch (CommunicationException commEx)
        {
            WriteToTrace(System.Diagnostics.TraceEventType.Error, "CommunicationException", commEx.ToString());
            throw new FaultException(this.GetCommunicationExceptionMessage(commEx), new FaultCode("MessagingServiceFault"), this.GetCommunicationExceptionSummary(commEx));
        }
        catch (Exception ex)
        {
            WriteToTrace(System.Diagnostics.TraceEventType.Error, this.GetExceptionSummary(ex), this.GetExceptionMessage(ex));
            throw new FaultException(this.GetExceptionMessage(ex), new FaultCode("MessagingServiceFault"), this.GetExceptionSummary(ex));
        }
    }


    /// <summary>
    /// Get unread mail list items
    /// </summary>
    /// <param name="mailboxFolderId"></param>
    /// <param name="priorToDateTime"></param>
    /// <param name="includeRecipients"></param>
    /// <param name="userCredential"></param>
    /// <returns></returns>
    public List<MailMessageListItem> GetUnreadMailListItems(Guid mailboxFolderId, DateTime? priorToDateTime, bool includeRecipients, Credential userCredential)
    {
        // Takes the same four arguments as GetMailListItems and differs only in which MailBL query
        // it calls. The list is returned exactly as MailBL built it.
        try
        {
            return _MailBL.GetUnreadMailListItems(mailboxFolderId, priorToDateTime, includeRecipients, userCredential);
        }
        catch (FaultException faultEx)
        {
            WriteToTrace(System.Diagnostics.TraceEventType.Error, "FaultException", faultEx.ToString());
            throw new FaultException(faultEx.Reason.ToString(), new FaultCode("MessagingServiceFault"), faultEx.Action);
        }
        catch (CommunicationException commEx)
        {
            WriteToTrace(System.Diagnostics.TraceEventType.Error, "CommunicationException", commEx.ToString());
            throw new FaultException(this.GetCommunicationExceptionMessage(commEx), new FaultCode("MessagingServiceFault"), this.GetCommunicationExceptionSummary(commEx));
        }
        catch (Exception ex)
        {
            WriteToTrace(System.Diagnostics.TraceEventType.Error, this.GetExceptionSummary(ex), this.GetExceptionMessage(ex));
            throw new FaultException(this.GetExceptionMessage(ex), new FaultCode("MessagingServiceFault"), this.GetExceptionSummary(ex));
        }
    }


    /// <summary>
    /// Gets a fully populated MailMessage for a MailboxMessage.
    /// </summary>
    /// <param name="mailboxMessageId"></param>
    /// <param name="userCredential"></param>
    /// <returns></returns>
    public MailMessage GetMailMessage(Guid mailboxMessageId, Credential userCredential)
    {
      // The mailbox message id and credential go straight to MailBL, and the fully built message
      // it returns is passed back without change. Failures become MessagingServiceFault faults as
      // in SendMessage.
      try
      {
        return _MailBL.GetMailMessage(mailboxMessageId, userCredential);
      }
      catch (FaultException faultEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "FaultException", faultEx.ToString());
        throw new FaultException(faultEx.Reason.ToString(), new FaultCode("MessagingServiceFault"), faultEx.Action);
      }
      catch (CommunicationException commEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "CommunicationException", commEx.ToString());
        throw new FaultException(this.GetCommunicationExceptionMessage(commEx), new FaultCode("MessagingServiceFault"), this.GetCommunicationExceptionSummary(commEx));
      }
      catch (Exception ex)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, this.GetExceptionSummary(ex), this.GetExceptionMessage(ex));
        throw new FaultException(this.GetExceptionMessage(ex), new FaultCode("MessagingServiceFault"), this.GetExceptionSummary(ex));
      }
    }


    /// <summary>
    /// Forwards the status value and the client type to MailBL together with the message id.
    /// BeginUpdateMbMessageStatus runs this same method on a pool thread, so its tracing and fault
    /// translation apply to that path too.
    /// </summary>
    public bool UpdateMbMessageStatus(Guid mbMessageID, MailboxMessageStatusType status, MailClientType client, Credential userCredential)
    {
      try
      {
        return _MailBL.UpdateMbMessageStatus(mbMessageID, status, client, userCredential);
      }
      catch (FaultException faultEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "FaultException", faultEx.ToString());
        throw new FaultException(faultEx.Reason.ToString(), new FaultCode("MessagingServiceFault"), faultEx.Action);
      }
      catch (CommunicationException commEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "CommunicationException", commEx.ToString());
        throw new FaultException(this.GetCommunicationExceptionMessage(commEx), new FaultCode("MessagingServiceFault"), this.GetCommunicationExceptionSummary(commEx));
      }
      catch (Exception ex)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, this.GetExceptionSummary(ex), this.GetExceptionMessage(ex));
        throw new FaultException(this.GetExceptionMessage(ex), new FaultCode("MessagingServiceFault"), this.GetExceptionSummary(ex));
      }
    }


    /// <summary>
    /// Marks a mail message as Read
    /// </summary>
    /// <param name="mailboxMessageId"></param>
    /// <param name="userCredential"></param>
    /// <returns></returns>
    public bool MarkMailRead(Guid mailboxMessageId, Credential userCredential)
    {
      // The contract name MarkMailRead maps onto MailBL.MarkMessageRead. Only the message id and
      // credential are passed, with no status value or client type.
      try
      {
        return _MailBL.MarkMessageRead(mailboxMessageId, userCredential);
      }
      catch (FaultException faultEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "FaultException", faultEx.ToString());
        throw new FaultException(faultEx.Reason.ToString(), new FaultCode("MessagingServiceFault"), faultEx.Action);
      }
      catch (CommunicationException commEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "CommunicationException", commEx.ToString());
        throw new FaultException(this.GetCommunicationExceptionMessage(commEx), new FaultCode("MessagingServiceFault"), this.GetCommunicationExceptionSummary(commEx));
      }
      catch (Exception ex)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, this.GetExceptionSummary(ex), this.GetExceptionMessage(ex));
        throw new FaultException(this.GetExceptionMessage(ex), new FaultCode("MessagingServiceFault"), this.GetExceptionSummary(ex));
      }
    }


    /// <summary>
    /// Marks a mail message as Un-Read
    /// </summary>
    /// <param name="mailboxMessageId"></param>
    /// <param name="userCredential"></param>
    /// <returns></returns>
    public bool MarkMailUnRead(Guid mailboxMessageId, Credential userCredential)
    {
      // The unread counterpart of MarkMailRead, mapped onto MailBL.MarkMessageUnRead with the same
      // two arguments and the same error handling.
      try
      {
        return _MailBL.MarkMessageUnRead(mailboxMessageId, userCredential);
      }
      catch (FaultException faultEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "FaultException", faultEx.ToString());
        throw new FaultException(faultEx.Reason.ToString(), new FaultCode("MessagingServiceFault"), faultEx.Action);
      }
      catch (CommunicationException commEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "CommunicationException", commEx.ToString());
        throw new FaultException(this.GetCommunicationExceptionMessage(commEx), new FaultCode("MessagingServiceFault"), this.GetCommunicationExceptionSummary(commEx));
      }
      catch (Exception ex)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, this.GetExceptionSummary(ex), this.GetExceptionMessage(ex));
        throw new FaultException(this.GetExceptionMessage(ex), new FaultCode("MessagingServiceFault"), this.GetExceptionSummary(ex));
      }
    }


    /// <summary>
    /// Passes the message id and the target folder id in that order. Whatever checks the move needs
    /// on the target folder happen in MailBL.MoveToFolder, and any exception it raises is traced
    /// and rethrown as a fault.
    /// </summary>
    public bool MoveToFolder(Guid mailboxMessageId, Guid mailboxFolderId, Credential userCredential)
    {
      try
      {
        return _MailBL.MoveToFolder(mailboxMessageId, mailboxFolderId, userCredential);
      }
      catch (FaultException faultEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "FaultException", faultEx.ToString());
        throw new FaultException(faultEx.Reason.ToString(), new FaultCode("MessagingServiceFault"), faultEx.Action);
      }
      catch (CommunicationException commEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "CommunicationException", commEx.ToString());
        throw new FaultException(this.GetCommunicationExceptionMessage(commEx), new FaultCode("MessagingServiceFault"), this.GetCommunicationExceptionSummary(commEx));
      }
      catch (Exception ex)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, this.GetExceptionSummary(ex), this.GetExceptionMessage(ex));
        throw new FaultException(this.GetExceptionMessage(ex), new FaultCode("MessagingServiceFault"), this.GetExceptionSummary(ex));
      }
    }


    /// <summary>
    /// The credential alone identifies the mailbox here, and the definition comes back from MailBL
    /// as a string, which this method returns without parsing.
    /// </summary>
    public string GetMailboxDefinition(Credential userCredential)
    {
      try
      {
        return _MailBL.GetMailboxDefinition(userCredential);
      }
      catch (FaultException faultEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "FaultException", faultEx.ToString());
        throw new FaultException(faultEx.Reason.ToString(), new FaultCode("MessagingServiceFault"), faultEx.Action);
      }
      catch (CommunicationException commEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "CommunicationException", commEx.ToString());
        throw new FaultException(this.GetCommunicationExceptionMessage(commEx), new FaultCode("MessagingServiceFault"), this.GetCommunicationExceptionSummary(commEx));
      }
      catch (Exception ex)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, this.GetExceptionSummary(ex), this.GetExceptionMessage(ex));
        throw new FaultException(this.GetExceptionMessage(ex), new FaultCode("MessagingServiceFault"), this.GetExceptionSummary(ex));
      }
    }


    public string GetUserOption(Credential userCredential)
    {
      try
      {
        return null;
      }
      catch (FaultException faultEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "FaultException", faultEx.ToString());
        throw new FaultException(faultEx.Reason.ToString(), new FaultCode("MessagingServiceFault"), faultEx.Action);
      }
      catch (CommunicationException commEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "CommunicationException", commEx.ToString());
        throw new FaultException(this.GetCommunicationExceptionMessage(commEx), new FaultCode("MessagingServiceFault"), this.GetCommunicationExceptionSummary(commEx));
      }
      catch (Exception ex)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, this.GetExceptionSummary(ex), this.GetExceptionMessage(ex));
        throw new FaultException(this.GetExceptionMessage(ex), new FaultCode("MessagingServiceFault"), this.GetExceptionSummary(ex));
      }
    }


    /// <summary>
    /// Search mail messages matching the given search criteria.
    /// </summary>
    /// <param name="criteria"></param>
    /// <param name="userCredential"></param>
    /// <returns></returns>
    public List<MailMessageListItem> SearchMailMessages(MailSearchCriteria criteria, Credential userCredential)
    {
      // The criteria object is passed whole to MailBL, so which fields filter the search is
      // decided there. The list it returns uses the same item type as the folder list methods.
      try
      {
        return _MailBL.SearchMailMessages(criteria, userCredential);
      }
      catch (FaultException faultEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "FaultException", faultEx.ToString());
        throw new FaultException(faultEx.Reason.ToString(), new FaultCode("MessagingServiceFault"), faultEx.Action);
      }
      catch (CommunicationException commEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "CommunicationException", commEx.ToString());
        throw new FaultException(this.GetCommunicationExceptionMessage(commEx), new FaultCode("MessagingServiceFault"), this.GetCommunicationExceptionSummary(commEx));
      }
      catch (Exception ex)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, this.GetExceptionSummary(ex), this.GetExceptionMessage(ex));
        throw new FaultException(this.GetExceptionMessage(ex), new FaultCode("MessagingServiceFault"), this.GetExceptionSummary(ex));
      }
    }


    /// <summary>
    /// The new folder object is handed to MailBL as built by the caller, including its parent and
    /// name, and MailBL's success flag is returned.
    /// </summary>
    public bool AddFolder(MailboxFolder newFolder, Credential userCredential)
    {
      try
      {
        return _MailBL.AddFolder(newFolder, userCredential);
      }
      catch (FaultException faultEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "FaultException", faultEx.ToString());
        throw new FaultException(faultEx.Reason.ToString(), new FaultCode("MessagingServiceFault"), faultEx.Action);
      }
      catch (CommunicationException commEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "CommunicationException", commEx.ToString());
        throw new FaultException(this.GetCommunicationExceptionMessage(commEx), new FaultCode("MessagingServiceFault"), this.GetCommunicationExceptionSummary(commEx));
      }
      catch (Exception ex)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, this.GetExceptionSummary(ex), this.GetExceptionMessage(ex));
        throw new FaultException(this.GetExceptionMessage(ex), new FaultCode("MessagingServiceFault"), this.GetExceptionSummary(ex));
      }
    }


    /// <summary>
    /// thisMailboxID is passed as the first argument of MailBL.MoveFolder, followed by
    /// newParentFolderID. The order of the two Guids must match the BL signature.
    /// </summary>
    public bool MoveFolder(Guid thisMailboxID, Guid newParentFolderID, Credential userCredential)
    {
      try
      {
        return _MailBL.MoveFolder(thisMailboxID, newParentFolderID, userCredential);
      }
      catch (FaultException faultEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "FaultException", faultEx.ToString());
        throw new FaultException(faultEx.Reason.ToString(), new FaultCode("MessagingServiceFault"), faultEx.Action);
      }
      catch (CommunicationException commEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "CommunicationException", commEx.ToString());
        throw new FaultException(this.GetCommunicationExceptionMessage(commEx), new FaultCode("MessagingServiceFault"), this.GetCommunicationExceptionSummary(commEx));
      }
      catch (Exception ex)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, this.GetExceptionSummary(ex), this.GetExceptionMessage(ex));
        throw new FaultException(this.GetExceptionMessage(ex), new FaultCode("MessagingServiceFault"), this.GetExceptionSummary(ex));
      }
    }


    /// <summary>
    /// thisFoldeID and the new name are passed to MailBL unchanged. Any name rules are applied
    /// there, and a rejection arrives here as an exception that becomes a MessagingServiceFault.
    /// </summary>
    public bool RenameFolder(Guid thisFoldeID, string newFolderName, Credential userCredential)
    {
      try
      {
        return _MailBL.RenameFolder(thisFoldeID, newFolderName, userCredential);
      }
      catch (FaultException faultEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "FaultException", faultEx.ToString());
        throw new FaultException(faultEx.Reason.ToString(), new FaultCode("MessagingServiceFault"), faultEx.Action);
      }
      catch (CommunicationException commEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "CommunicationException", commEx.ToString());
        throw new FaultException(this.GetCommunicationExceptionMessage(commEx), new FaultCode("MessagingServiceFault"), this.GetCommunicationExceptionSummary(commEx));
      }
      catch (Exception ex)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, this.GetExceptionSummary(ex), this.GetExceptionMessage(ex));
        throw new FaultException(this.GetExceptionMessage(ex), new FaultCode("MessagingServiceFault"), this.GetExceptionSummary(ex));
      }
    }


    /// <summary>
    /// The trash folder id is given explicitly rather than looked up from the credential, and
    /// MailBL's success flag is returned.
    /// </summary>
    public bool EmptyTrashFolder(Guid trashFolderID, Credential userCredential)
    {
      try
      {
        return _MailBL.EmptyTrashFolder(trashFolderID, userCredential);
      }
      catch (FaultException faultEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "FaultException", faultEx.ToString());
        throw new FaultException(faultEx.Reason.ToString(), new FaultCode("MessagingServiceFault"), faultEx.Action);
      }
      catch (CommunicationException commEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "CommunicationException", commEx.ToString());
        throw new FaultException(this.GetCommunicationExceptionMessage(commEx), new FaultCode("MessagingServiceFault"), this.GetCommunicationExceptionSummary(commEx));
      }
      catch (Exception ex)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, this.GetExceptionSummary(ex), this.GetExceptionMessage(ex));
        throw new FaultException(this.GetExceptionMessage(ex), new FaultCode("MessagingServiceFault"), this.GetExceptionSummary(ex));
      }
    }
    #endregion


    /// <summary>
    /// Get the mailbox for the user that the session is running under.
    /// </summary>
    /// <returns></returns>
    private Mailbox GetMailBox(Credential userCredential)
    {
      // The user id is passed as both the first and the third argument. The organization is always
      // the first entry of the user's Organizations, so a user with no organizations makes the
      // indexer throw. There is no try here, so any exception reaches the caller as thrown.
      return _MailBL.GetUserMailbox(userCredential.User.Id, userCredential.User.Organizations[0].Id, userCredential.User.Id);
    }


    /// <summary>
    /// Unlike most operations here, the credential comes first in both this signature and the BL
    /// call, followed by the mailbox id to check.
    /// </summary>
    public bool NewMailExists(Credential userCredential, Guid mailboxId)
    {
      try
      {
        return _MailBL.NewMailExists(userCredential, mailboxId);
      }
      catch (FaultException faultEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "FaultException", faultEx.ToString());
        throw new FaultException(faultEx.Reason.ToString(), new FaultCode("MessagingServiceFault"), faultEx.Action);
      }
      catch (CommunicationException commEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "CommunicationException", commEx.ToString());
        throw new FaultException(this.GetCommunicationExceptionMessage(commEx), new FaultCode("MessagingServiceFault"), this.GetCommunicationExceptionSummary(commEx));
      }
      catch (Exception ex)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, this.GetExceptionSummary(ex), this.GetExceptionMessage(ex));
        throw new FaultException(this.GetExceptionMessage(ex), new FaultCode("MessagingServiceFault"), this.GetExceptionSummary(ex));
      }
    }

    /// <summary>
    /// throughDate is forwarded as given, so whether the boundary day itself is included is decided
    /// by MailBL. BeginPurgeMailThroughDate runs this method on a pool thread.
    /// </summary>
    public bool PurgeMailThroughDate(DateTime throughDate, Credential userCredential)
    {
      try
      {
        return _MailBL.PurgeMailThroughDate(throughDate, userCredential);
      }
      catch (FaultException faultEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "FaultException", faultEx.ToString());
        throw new FaultException(faultEx.Reason.ToString(), new FaultCode("MessagingServiceFault"), faultEx.Action);
      }
      catch (CommunicationException commEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "CommunicationException", commEx.ToString());
        throw new FaultException(this.GetCommunicationExceptionMessage(commEx), new FaultCode("MessagingServiceFault"), this.GetCommunicationExceptionSummary(commEx));
      }
      catch (Exception ex)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, this.GetExceptionSummary(ex), this.GetExceptionMessage(ex));
        throw new FaultException(this.GetExceptionMessage(ex), new FaultCode("MessagingServiceFault"), this.GetExceptionSummary(ex));
      }
    }

    /// <summary>
    /// Only the credential is passed, so which deleted mail is purged is decided entirely by
    /// MailBL. BeginPurgeDeletedMail runs this method on a pool thread.
    /// </summary>
    public bool PurgeDeletedMail( Credential userCredential)
    {
      try
      {
        return _MailBL.PurgeDeletedMail(userCredential);
      }
      catch (FaultException faultEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "FaultException", faultEx.ToString());
        throw new FaultException(faultEx.Reason.ToString(), new FaultCode("MessagingServiceFault"), faultEx.Action);
      }
      catch (CommunicationException commEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "CommunicationException", commEx.ToString());
        throw new FaultException(this.GetCommunicationExceptionMessage(commEx), new FaultCode("MessagingServiceFault"), this.GetCommunicationExceptionSummary(commEx));
      }
      catch (Exception ex)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, this.GetExceptionSummary(ex), this.GetExceptionMessage(ex));
        throw new FaultException(this.GetExceptionMessage(ex), new FaultCode("MessagingServiceFault"), this.GetExceptionSummary(ex));
      }
    }

    /// <summary>
    /// Combines the two previous purges: it passes a date limit together with the credential to
    /// MailBL's deleted-mail purge. BeginPurgeDeletedMailThroughDate runs this method
    /// asynchronously.
    /// </summary>
    public bool PurgeDeletedMailThroughDate(DateTime throughDate, Credential userCredential)
    {
      try
      {
        return _MailBL.PurgeDeletedMailThroughDate(throughDate, userCredential);
      }
      catch (FaultException faultEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "FaultException", faultEx.ToString());
        throw new FaultException(faultEx.Reason.ToString(), new FaultCode("MessagingServiceFault"), faultEx.Action);
      }
      catch (CommunicationException commEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "CommunicationException", commEx.ToString());
        throw new FaultException(this.GetCommunicationExceptionMessage(commEx), new FaultCode("MessagingServiceFault"), this.GetCommunicationExceptionSummary(commEx));
      }
      catch (Exception ex)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, this.GetExceptionSummary(ex), this.GetExceptionMessage(ex));
        throw new FaultException(this.GetExceptionMessage(ex), new FaultCode("MessagingServiceFault"), this.GetExceptionSummary(ex));
      }
    }

    /// <summary>
    /// Purges the one mailbox named by mailboxId. MailBL may raise MailboxPurged, which
    /// onMailboxPurged publishes as FlushCache for that mailbox id. BeginPurgeMailbox runs this
    /// method on a pool thread.
    /// </summary>
    public bool PurgeMailbox(Guid mailboxId, Credential userCredential)
    {
      try
      {
        return _MailBL.PurgeMailbox(mailboxId, userCredential);
      }
      catch (FaultException faultEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "FaultException", faultEx.ToString());
        throw new FaultException(faultEx.Reason.ToString(), new FaultCode("MessagingServiceFault"), faultEx.Action);
      }
      catch (CommunicationException commEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "CommunicationException", commEx.ToString());
        throw new FaultException(this.GetCommunicationExceptionMessage(commEx), new FaultCode("MessagingServiceFault"), this.GetCommunicationExceptionSummary(commEx));
      }
      catch (Exception ex)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, this.GetExceptionSummary(ex), this.GetExceptionMessage(ex));
        throw new FaultException(this.GetExceptionMessage(ex), new FaultCode("MessagingServiceFault"), this.GetExceptionSummary(ex));
      }
    }

    /// <summary>
    /// Only the credential is passed, so MailBL decides which mailboxes count as inactive.
    /// BeginPurgeInactiveMailboxes wraps this method for asynchronous callers.
    /// </summary>
    public bool PurgeInactiveMailboxes( Credential userCredential)
    {
      try
      {
        return _MailBL.PurgeInactiveMailboxes(userCredential);
      }
      catch (FaultException faultEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "FaultException", faultEx.ToString());
        throw new FaultException(faultEx.Reason.ToString(), new FaultCode("MessagingServiceFault"), faultEx.Action);
      }
      catch (CommunicationException commEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "CommunicationException", commEx.ToString());
        throw new FaultException(this.GetCommunicationExceptionMessage(commEx), new FaultCode("MessagingServiceFault"), this.GetCommunicationExceptionSummary(commEx));
      }
      catch (Exception ex)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, this.GetExceptionSummary(ex), this.GetExceptionMessage(ex));
        throw new FaultException(this.GetExceptionMessage(ex), new FaultCode("MessagingServiceFault"), this.GetExceptionSummary(ex));
      }
    }

    /// <summary>
    /// The mailbox message id identifies the message to recall. MailBL may raise MessageRecalled,
    /// which onMessageRecalled publishes as a FlushCache with Guid.Empty.
    /// </summary>
    public bool RecallMessage(Guid mailboxMessageId, Credential userCredential)
    {
      try
      {
        return _MailBL.RecallMessage(mailboxMessageId, userCredential);
      }
      catch (FaultException faultEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "FaultException", faultEx.ToString());
        throw new FaultException(faultEx.Reason.ToString(), new FaultCode("MessagingServiceFault"), faultEx.Action);
      }
      catch (CommunicationException commEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "CommunicationException", commEx.ToString());
        throw new FaultException(this.GetCommunicationExceptionMessage(commEx), new FaultCode("MessagingServiceFault"), this.GetCommunicationExceptionSummary(commEx));
      }
      catch (Exception ex)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, this.GetExceptionSummary(ex), this.GetExceptionMessage(ex));
        throw new FaultException(this.GetExceptionMessage(ex), new FaultCode("MessagingServiceFault"), this.GetExceptionSummary(ex));
      }
    }

    /// <summary>
    /// Passes only the message id and credential, and returns MailBL's flag for the printed notice.
    /// </summary>
    public bool NotifyMessagePrinted(Guid mailboxMessageId, Credential userCredential)
    {
      try
      {
        return _MailBL.NotifyMessagePrinted(mailboxMessageId, userCredential);
      }
      catch (FaultException faultEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "FaultException", faultEx.ToString());
        throw new FaultException(faultEx.Reason.ToString(), new FaultCode("MessagingServiceFault"), faultEx.Action);
      }
      catch (CommunicationException commEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "CommunicationException", commEx.ToString());
        throw new FaultException(this.GetCommunicationExceptionMessage(commEx), new FaultCode("MessagingServiceFault"), this.GetCommunicationExceptionSummary(commEx));
      }
      catch (Exception ex)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, this.GetExceptionSummary(ex), this.GetExceptionMessage(ex));
        throw new FaultException(this.GetExceptionMessage(ex), new FaultCode("MessagingServiceFault"), this.GetExceptionSummary(ex));
      }
    }

    /// <summary>
    /// Deletes the single message identified by mailboxMessageId. MailBL may raise
    /// MbMessageDeleted, which onMbMessageDeleted publishes with the same message id.
    /// </summary>
    public bool DeleteSelectedMailMessage(Guid mailboxMessageId, Credential userCredential)
    {
      try
      {
        return _MailBL.DeleteSelectedMailMessage(mailboxMessageId, userCredential);
      }
      catch (FaultException faultEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "FaultException", faultEx.ToString());
        throw new FaultException(faultEx.Reason.ToString(), new FaultCode("MessagingServiceFault"), faultEx.Action);
      }
      catch (CommunicationException commEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "CommunicationException", commEx.ToString());
        throw new FaultException(this.GetCommunicationExceptionMessage(commEx), new FaultCode("MessagingServiceFault"), this.GetCommunicationExceptionSummary(commEx));
      }
      catch (Exception ex)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, this.GetExceptionSummary(ex), this.GetExceptionMessage(ex));
        throw new FaultException(this.GetExceptionMessage(ex), new FaultCode("MessagingServiceFault"), this.GetExceptionSummary(ex));
      }
    }

    /// <summary>
    /// Returns the dictionary exactly as MailBL built it, with mailbox Guids as keys and string
    /// values. An empty organization gives whatever MailBL returns for it.
    /// </summary>
    public Dictionary<Guid, string> GetMailboxesByOrganization(Guid organizationID, Credential userCredential)
    {
      try
      {
        return _MailBL.GetMailboxesByOrganization(organizationID, userCredential);
      }
      catch (FaultException faultEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "FaultException", faultEx.ToString());
        throw new FaultException(faultEx.Reason.ToString(), new FaultCode("MessagingServiceFault"), faultEx.Action);
      }
      catch (CommunicationException commEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "CommunicationException", commEx.ToString());
        throw new FaultException(this.GetCommunicationExceptionMessage(commEx), new FaultCode("MessagingServiceFault"), this.GetCommunicationExceptionSummary(commEx));
      }
      catch (Exception ex)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, this.GetExceptionSummary(ex), this.GetExceptionMessage(ex));
        throw new FaultException(this.GetExceptionMessage(ex), new FaultCode("MessagingServiceFault"), this.GetExceptionSummary(ex));
      }
    }

    /// <summary>
    /// Gets the delivery/read status of all users with a mailbox that received a copy of the message.
    /// </summary>
    /// <param name="messageId"></param>
    /// <param name="userCredential"></param>
    /// <returns></returns>
    public List<MailboxMessageStatus> GetMailboxMessageStatus(Guid messageId, Credential userCredential)
    {
      // The id passed is a message id, not a mailbox message id. The per-recipient status list
      // MailBL builds for it is returned unchanged.
      try
      {
        return _MailBL.GetMailboxMessageStatus(messageId, userCredential);
      }
      catch (FaultException faultEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "FaultException", faultEx.ToString());
        throw new FaultException(faultEx.Reason.ToString(), new FaultCode("MessagingServiceFault"), faultEx.Action);
      }
      catch (CommunicationException commEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "CommunicationException", commEx.ToString());
        throw new FaultException(this.GetCommunicationExceptionMessage(commEx), new FaultCode("MessagingServiceFault"), this.GetCommunicationExceptionSummary(commEx));
      }
      catch (Exception ex)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, this.GetExceptionSummary(ex), this.GetExceptionMessage(ex));
        throw new FaultException(this.GetExceptionMessage(ex), new FaultCode("MessagingServiceFault"), this.GetExceptionSummary(ex));
      }
    }

    /// <summary>
    /// Passes the folder id, both date bounds and the unread-only flag straight through. Unlike
    /// GetMailListItems, both dates are required and full messages are returned rather than list
    /// items.
    /// </summary>
    public List<MailMessage> GetMailMessages(Guid MbFolderId, DateTime startDate, DateTime endDate, bool unReadOnly, Credential userCredential)
    {
      try
      {
        return _MailBL.GetMailMessages(MbFolderId, startDate, endDate, unReadOnly, userCredential);
      }
      catch (FaultException faultEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "FaultException", faultEx.ToString());
        throw new FaultException(faultEx.Reason.ToString(), new FaultCode("MessagingServiceFault"), faultEx.Action);
      }
      catch (CommunicationException commEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "CommunicationException", commEx.ToString());
        throw new FaultException(this.GetCommunicationExceptionMessage(commEx), new FaultCode("MessagingServiceFault"), this.GetCommunicationExceptionSummary(commEx));
      }
      catch (Exception ex)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, this.GetExceptionSummary(ex), this.GetExceptionMessage(ex));
        throw new FaultException(this.GetExceptionMessage(ex), new FaultCode("MessagingServiceFault"), this.GetExceptionSummary(ex));
      }
    }

    /// <summary>
    /// The argument is named mbFolderId and is passed as MailBL's folder argument. The answer is a
    /// single flag rather than a list or count.
    /// </summary>
    public bool MailboxHasUnreadMessages(Guid mbFolderId, Credential userCredential)
    {
      try
      {
        return _MailBL.MailboxHasUnreadMessages(mbFolderId, userCredential);
      }
      catch (FaultException faultEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "FaultException", faultEx.ToString());
        throw new FaultException(faultEx.Reason.ToString(), new FaultCode("MessagingServiceFault"), faultEx.Action);
      }
      catch (CommunicationException commEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "CommunicationException", commEx.ToString());
        throw new FaultException(this.GetCommunicationExceptionMessage(commEx), new FaultCode("MessagingServiceFault"), this.GetCommunicationExceptionSummary(commEx));
      }
      catch (Exception ex)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, this.GetExceptionSummary(ex), this.GetExceptionMessage(ex));
        throw new FaultException(this.GetExceptionMessage(ex), new FaultCode("MessagingServiceFault"), this.GetExceptionSummary(ex));
      }
    }

    /// <summary>
    /// Returns the ids MailBL collects below mbFolderId as a flat list. Whether nested levels are
    /// included is decided by MailBL.GetAllSubfolders.
    /// </summary>
    public List<Guid> GetAllSubfolders(Guid mbFolderId, Credential userCredential)
    {
      try
      {
        return _MailBL.GetAllSubfolders(mbFolderId, userCredential);
      }
      catch (FaultException faultEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "FaultException", faultEx.ToString());
        throw new FaultException(faultEx.Reason.ToString(), new FaultCode("MessagingServiceFault"), faultEx.Action);
      }
      catch (CommunicationException commEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "CommunicationException", commEx.ToString());
        throw new FaultException(this.GetCommunicationExceptionMessage(commEx), new FaultCode("MessagingServiceFault"), this.GetCommunicationExceptionSummary(commEx));
      }
      catch (Exception ex)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, this.GetExceptionSummary(ex), this.GetExceptionMessage(ex));
        throw new FaultException(this.GetExceptionMessage(ex), new FaultCode("MessagingServiceFault"), this.GetExceptionSummary(ex));
      }
    }


    /// <summary>
    /// Takes both a parent folder id and the mailbox id, and lets MailBL walk the folder chain. The
    /// flag it returns is passed back without change.
    /// </summary>
    public bool AnyParentFoldersAreTrash(Guid parentFolderID, Guid mailboxID, Credential userCredential)
    {
      try
      {
        return _MailBL.AnyParentFoldersAreTrash(parentFolderID, mailboxID, userCredential);
      }
      catch (FaultException faultEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "FaultException", faultEx.ToString());
        throw new FaultException(faultEx.Reason.ToString(), new FaultCode("MessagingServiceFault"), faultEx.Action);
      }
      catch (CommunicationException commEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "CommunicationException", commEx.ToString());
        throw new FaultException(this.GetCommunicationExceptionMessage(commEx), new FaultCode("MessagingServiceFault"), this.GetCommunicationExceptionSummary(commEx));
      }
      catch (Exception ex)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, this.GetExceptionSummary(ex), this.GetExceptionMessage(ex));
        throw new FaultException(this.GetExceptionMessage(ex), new FaultCode("MessagingServiceFault"), this.GetExceptionSummary(ex));
      }
    }


    /// <summary>
    /// Like every handler here, this runs synchronously on whatever thread raises the BL event, so
    /// the publish round trip is added to that raising call.
    /// </summary>
    private void onMasterFolderStructureChanged(object sender, EventArgs e)
    {
      //Create the proxy to be used when publishing the MasterFolderStructureChanged event
      this.CreateProxy();
      // A fresh DTO is built for each event, so no field carries over from an earlier publish.
      MailSubscriptionDTO wireSubscribe = new MailSubscriptionDTO();

      //Null GUID represents all other defined mailboxes
      wireSubscribe.MailboxId = Guid.Empty;

      // A master-folder change is sent under the MailboxFolderStructureChanged id rather than its
      // own id. The Guid.Empty mailbox set above is what sets it apart from the per-mailbox case
      // in onMailboxFolderStructureChanged.
      wireSubscribe.EventID = EventIDType.MailboxFolderStructureChanged;
      // The event id travels both inside the DTO and as the second argument of Publish. Every
      // handler here sets the DTO field first and passes that same value.
      _proxy.Publish(wireSubscribe, wireSubscribe.EventID);

      //Abort the publishing client connection
      ((IClientChannel)_proxy).Abort();
    }

    /// <summary>
    /// Publishes the same event id as the master case, but with the specific mailbox from the event
    /// arguments instead of Guid.Empty.
    /// </summary>
    private void onMailboxFolderStructureChanged(object sender, MailboxFolderStructureChangedEventArgs e)
    {
      //Create the proxy to be used when publishing the MailboxFolderStructureChanged event
      this.CreateProxy();
      MailSubscriptionDTO wireSubscribe = new MailSubscriptionDTO();

      // The mailbox id comes from the event arguments, so it names the mailbox whose folders
      // changed.
      wireSubscribe.MailboxId = e.MailboxId;

      wireSubscribe.EventID = EventIDType.MailboxFolderStructureChanged;
      _proxy.Publish(wireSubscribe, wireSubscribe.EventID);

      //Abort the publishing client connection
      ((IClientChannel)_proxy).Abort();
    }

    /// <summary>
    /// Publishes TrashEmptied with both the mailbox id and the emptied trash folder id taken from
    /// the event arguments.
    /// </summary>
    private void onTrashEmptied(object sender, TrashEmptiedEventArgs e)
    {
      //Create the proxy to be used when publishing the TrashEmptied event
      this.CreateProxy();
      MailSubscriptionDTO wireSubscribe = new MailSubscriptionDTO();

      wireSubscribe.MailboxId = e.MailboxId;

      wireSubscribe.EventID = EventIDType.TrashEmptied;

      // Sending the folder id alongside the mailbox lets a receiver tell which trash folder of
      // that mailbox was emptied.
      wireSubscribe.TrashFolderId = e.TrashFolderId;

      _proxy.Publish(wireSubscribe, wireSubscribe.EventID);

      //Abort the publishing client connection
      ((IClientChannel)_proxy).Abort();
    }

    /// <summary>
    /// Publishes a modified message with both its list-item form and its full message form, so a
    /// receiver can update a list row or a full view from the same DTO.
    /// </summary>
    private void onMbMessageModified(object sender, MbMessageModifiedEventArgs e)
    {
      //Create the proxy to be used when publishing the MbMessageModified event
      this.CreateProxy();
      MailSubscriptionDTO wireSubscribe = new MailSubscriptionDTO();

      wireSubscribe.MailboxId = e.MailboxId;

      wireSubscribe.EventID = EventIDType.MbMessageModified;

      wireSubscribe.MailMessageListItem = e.MailMessageListItem;

      wireSubscribe.Message = e.MailMessage;

      _proxy.Publish(wireSubscribe, wireSubscribe.EventID);

      //Abort the publishing client connection
      ((IClientChannel)_proxy).Abort();
    }

    /// <summary>
    /// Publishes a newly added message with the folder it landed in, the full message and its list
    /// item, all copied from the event arguments.
    /// </summary>
    private void onNewMbMessageAdded(object sender, NewMbMessageAddedEventArgs e)
    {
      //Create the proxy to be used when publishing the NewMbMessageAdded event
      this.CreateProxy();
      MailSubscriptionDTO wireSubscribe = new MailSubscriptionDTO();

      wireSubscribe.MailboxId = e.MailboxId;

      wireSubscribe.EventID = EventIDType.NewMbMessageAdded;

      // The folder id is set on MbFolderId here, while onMbMessageMoved uses DestinationMbFolderId
      // for its target folder.
      wireSubscribe.MbFolderId = e.MbFolderId;

      wireSubscribe.Message = e.MailMessage;
      wireSubscribe.MailMessageListItem = e.MailMessageListItem;

      _proxy.Publish(wireSubscribe, wireSubscribe.EventID);

      //Abort the publishing client connection
      ((IClientChannel)_proxy).Abort();
    }

    /// <summary>
    /// Publishes a moved message by its id and its destination folder only. No message body or list
    /// item is sent.
    /// </summary>
    private void onMbMessageMoved(object sender, MbMessageMovedEventArgs e)
    {
      //Create the proxy to be used when publishing the MbMessageMoved event
      this.CreateProxy();
      MailSubscriptionDTO wireSubscribe = new MailSubscriptionDTO();

      wireSubscribe.MailboxId = e.MailboxId;

      wireSubscribe.EventID = EventIDType.MbMessageMoved;

      //Source folder is not needed for this event.
      wireSubscribe.DestinationMbFolderId = e.DestinationMbFolderId;
      wireSubscribe.MbMessageId = e.MbMessageId;

      _proxy.Publish(wireSubscribe, wireSubscribe.EventID);

      //Abort the publishing client connection
      ((IClientChannel)_proxy).Abort();
    }

    /// <summary>
    /// Uses plain EventArgs, so there is no mailbox id to copy and the handler falls back to
    /// Guid.Empty.
    /// </summary>
    private void onAllMailboxesPurged(object sender, EventArgs e)
    {
      //Create the proxy to be used when publishing the AllMailboxesPurged event
      this.CreateProxy();
      MailSubscriptionDTO wireSubscribe = new MailSubscriptionDTO();

      //  Null GUID represents all other defined mailboxes
      wireSubscribe.MailboxId = Guid.Empty;

      // A purge of all mailboxes is published as the per-mailbox FlushCache event, with
      // Guid.Empty in place of a mailbox.
      wireSubscribe.EventID = EventIDType.FlushCache;
      _proxy.Publish(wireSubscribe, wireSubscribe.EventID);

      //Abort the publishing client connection
      ((IClientChannel)_proxy).Abort();
    }

    /// <summary>
    /// Publishes FlushCache for the one purged mailbox named in the event arguments.
    /// </summary>
    private void onMailboxPurged(object sender, MailboxPurgedEventArgs e)
    {
      //Create the proxy to be used when publishing the MailboxPurged event
      this.CreateProxy();
      MailSubscriptionDTO wireSubscribe = new MailSubscriptionDTO();

      wireSubscribe.MailboxId = e.MailboxId;

      // This is the same FlushCache id the all-mailboxes purge uses. Only the specific mailbox id
      // above narrows this one.
      wireSubscribe.EventID = EventIDType.FlushCache;
      _proxy.Publish(wireSubscribe, wireSubscribe.EventID);

      //Abort the publishing client connection
      ((IClientChannel)_proxy).Abort();
    }

    /// <summary>
    /// The event carries plain EventArgs, so neither the recalled message nor its mailbox is known
    /// here. The handler publishes a FlushCache addressed with Guid.Empty.
    /// </summary>
    private void onMessageRecalled(object sender, EventArgs e)
    {
      //Create the proxy to be used when publishing the MessageRecalled event
      this.CreateProxy();
      MailSubscriptionDTO wireSubscribe = new MailSubscriptionDTO();

      //  Null GUID represents all other defined mailboxes
      wireSubscribe.MailboxId = Guid.Empty;

      wireSubscribe.EventID = EventIDType.FlushCache;
      _proxy.Publish(wireSubscribe, wireSubscribe.EventID);

      //Abort the publishing client connection
      ((IClientChannel)_proxy).Abort();
    }
    #region MailBL Events

    /// <summary>
    /// Publishes the new-mail flag of one mailbox, copied from the event arguments into the DTO's
    /// NewMailExists field.
    /// </summary>
    private void onNewMailStatusChanged(object sender, NewMailStatusChangedEventArgs e)
    {
      //Create the proxy to be used when publishing the NewMailStatusChanged event
      this.CreateProxy();
      MailSubscriptionDTO wireSubscribe = new MailSubscriptionDTO();

      wireSubscribe.MailboxId = e.MailboxId;

      wireSubscribe.EventID = EventIDType.NewMailStatusChanged;
      wireSubscribe.NewMailExists = e.NewMailExists;

      _proxy.Publish(wireSubscribe, wireSubscribe.EventID);

      //Abort the publishing client connection
      ((IClientChannel)_proxy).Abort();
    }


    /// <summary>
    /// Publishes a deleted message by its id and mailbox. As with moves, no message content is
    /// sent.
    /// </summary>
    private void onMbMessageDeleted(object sender, MbMessageDeletedEventArgs e)
    {
      //Create the proxy to be used when publishing the MbMessageDeleted event
      this.CreateProxy();
      MailSubscriptionDTO wireSubscribe = new MailSubscriptionDTO();

      wireSubscribe.MailboxId = e.MailboxId;

      wireSubscribe.EventID = EventIDType.MbMessageDeleted;
      wireSubscribe.MbMessageId = e.MbMessageId;

      _proxy.Publish(wireSubscribe, wireSubscribe.EventID);

      //Abort the publishing client connection
      ((IClientChannel)_proxy).Abort();
    }


    /// <summary>
    /// Publishes the progress of a folder conversion for one mailbox. The four progress fields are
    /// sent as text.
    /// </summary>
    private void onFolderConverted(object sender, FolderConvertedEventArgs e)
    {
      //Create the proxy to be used when publishing the FolderConverted event
      this.CreateProxy();
      MailSubscriptionDTO wireSubscribe = new MailSubscriptionDTO();

      wireSubscribe.MailboxId = e.MailboxId;

      wireSubscribe.EventID = EventIDType.FolderConverted;
      // Convert.ToString turns each progress value from the event arguments into text for the
      // DTO's string fields. For example, a count of 12 is sent as "12".
      wireSubscribe.FolderBeingConverted = Convert.ToString(e.FolderBeingConverted);
      wireSubscribe.TotalFoldersToConvert = Convert.ToString(e.TotalFoldersToConvert);
      wireSubscribe.TotalUsersToConvert = Convert.ToString(e.TotalUsersToConvert);
      wireSubscribe.UserBeingConverted = Convert.ToString(e.UserBeingConverted);

      _proxy.Publish(wireSubscribe, wireSubscribe.EventID);

      //Abort the publishing client connection
      ((IClientChannel)_proxy).Abort();
    }


    /// <summary>
    /// Publishes the end state of a folder conversion for one mailbox, copying the event's
    /// IsComplete value into the DTO's IsCompleted field.
    /// </summary>
    private void onFolderConversionCompleted(object sender, FolderConversionCompletedEventArgs e)
    {
      //Create the proxy to be used when publishing the FolderConversionCompleted event
      this.CreateProxy();
      MailSubscriptionDTO wireSubscribe = new MailSubscriptionDTO();

      wireSubscribe.MailboxId = e.MailboxId;

      wireSubscribe.EventID = EventIDType.FolderConversionCompleted;
      wireSubscribe.IsCompleted = e.IsComplete;

      _proxy.Publish(wireSubscribe, wireSubscribe.EventID);

      //Abort the publishing client connection
      ((IClientChannel)_proxy).Abort();
    }
    #endregion

    #region Async IMailService Methods
    
    /// <summary>
    /// Initiate the asynchronous SendMessage operation
    /// </summary>
    /// <param name="message"></param>
    /// <param name="userCredential"></param>
    /// <param name="callback"></param>
    /// <param name="state"></param>
    /// <returns></returns>
    public System.IAsyncResult BeginSendMessage(MailMessage message, Credential userCredential, AsyncCallback callback, Object state)
    {
      // Returns before any sending happens. The arguments are stored on a SendMessageAsyncResult
      // and the work is queued to the thread pool, so these catches only see failures from
      // building that object or queuing it, not from the send itself.
      try
      {
        SendMessageAsyncResult asyncResult = new SendMessageAsyncResult(callback, state);
        asyncResult.Message = message;
        asyncResult.UserCredential = userCredential;
        // SendMessageCallback receives this same object, reads the stored message and credential
        // back from it, and writes Result onto it.
        System.Threading.ThreadPool.QueueUserWorkItem(SendMessageCallback, asyncResult);
        return asyncResult;
       }
      catch (FaultException faultEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "FaultException", faultEx.ToString());
        throw new FaultException(faultEx.Reason.ToString(), new FaultCode("MessagingServiceFault"), faultEx.Action);
      }
      catch (CommunicationException commEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "CommunicationException", commEx.ToString());
        throw new FaultException(this.GetCommunicationExceptionMessage(commEx), new FaultCode("MessagingServiceFault"), this.GetCommunicationExceptionSummary(commEx));
      }
      catch (Exception ex)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, this.GetExceptionSummary(ex), this.GetExceptionMessage(ex));
        throw new FaultException(this.GetExceptionMessage(ex), new FaultCode("MessagingServiceFault"), this.GetExceptionSummary(ex));
      }
    }

    /// <summary>
    /// Returns the result of the asynchronous SendMessage operation
    /// </summary>
    /// <param name="asyncResult"></param>
    /// <returns></returns>
    public bool EndSendMessage(System.IAsyncResult asyncResult)
    {
      // Holds the value to return. It is overwritten with the async result's Result once the wait
      // ends.
      bool result = false;

      // The cast uses as, so the argument must be the object BeginSendMessage returned. The using
      // block disposes that object as soon as Result has been read.
      using(SendMessageAsyncResult messageResult = asyncResult as SendMessageAsyncResult)
      {
        // Blocks the calling thread until OnCompleted in SendMessageCallback signals the handle.
        // The finally there makes that signal happen even when the send throws.
        messageResult.AsyncWaitHandle.WaitOne();
        result = messageResult.Result;
      }

      return result;
    }

    /// <summary>
    /// Runs on a pool thread and calls the public SendMessage, so errors pass through the same
    /// tracing and fault translation as a direct call.
    /// </summary>
    void SendMessageCallback(object asyncResult)
    {
      SendMessageAsyncResult messageResult = (SendMessageAsyncResult)asyncResult;

      try
      {
        // Result is assigned only when SendMessage returns normally. If it throws, the assignment
        // is skipped but the finally below still signals completion.
        messageResult.Result = this.SendMessage(messageResult.Message, messageResult.UserCredential);
      }
      finally
      {
        //Release any threads waiting on the result, 
        //   setting CompletedSynchronously to False indicates that this method is being executed on a different thread
        messageResult.OnCompleted();
      }
    }


    /// <summary>
    /// The async result used here is MarkMessageReadAsyncResult. It carries the message id, status,
    /// client type and credential to MarkMessageReadCallback on a pool thread.
    /// </summary>
    public IAsyncResult BeginUpdateMbMessageStatus(Guid mbMessageID, MailboxMessageStatusType status, MailClientType client, Credential userCredential, AsyncCallback callback, object state)
    {
      try
      {
        MarkMessageReadAsyncResult asyncResult = new MarkMessageReadAsyncResult(callback, state);
        asyncResult.MbMessageID = mbMessageID;
        asyncResult.Status = status;
        asyncResult.Client = client;
        asyncResult.UserCredential = userCredential;
        System.Threading.ThreadPool.QueueUserWorkItem(MarkMessageReadCallback, asyncResult);
        return asyncResult;
      }
      catch (FaultException faultEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "FaultException", faultEx.ToString());
        throw new FaultException(faultEx.Reason.ToString(), new FaultCode("MessagingServiceFault"), faultEx.Action);
      }
      catch (CommunicationException commEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "CommunicationException", commEx.ToString());
        throw new FaultException(this.GetCommunicationExceptionMessage(commEx), new FaultCode("MessagingServiceFault"), this.GetCommunicationExceptionSummary(commEx));
      }
      catch (Exception ex)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, this.GetExceptionSummary(ex), this.GetExceptionMessage(ex));
        throw new FaultException(this.GetExceptionMessage(ex), new FaultCode("MessagingServiceFault"), this.GetExceptionSummary(ex));
      }
    }

    /// <summary>
    /// Waits for MarkMessageReadCallback to signal, reads the stored flag, and disposes the async
    /// result through the using block.
    /// </summary>
    public bool EndUpdateMbMessageStatus(System.IAsyncResult asyncResult)
    {
      bool result = false;

      using (MarkMessageReadAsyncResult messageResult = asyncResult as MarkMessageReadAsyncResult)
      {
        messageResult.AsyncWaitHandle.WaitOne();
        result = messageResult.Result;
      }

      return result;
    }

    /// <summary>
    /// Calls UpdateMbMessageStatus rather than MarkMailRead, so the status stored by
    /// BeginUpdateMbMessageStatus decides the new state of the message.
    /// </summary>
    void MarkMessageReadCallback(object asyncResult)
    {
      MarkMessageReadAsyncResult messageResult = (MarkMessageReadAsyncResult)asyncResult;

      try
      {
        messageResult.Result = this.UpdateMbMessageStatus(messageResult.MbMessageID, messageResult.Status, messageResult.Client, messageResult.UserCredential);
      }
      finally
      {
        //Release any threads waiting on the result, 
        //   setting CompletedSynchronously to False indicates that this method is being executed on a different thread
        messageResult.OnCompleted();
      }
    }


    /// <summary>
    /// Stores the date and credential on a PurgeMailThroughDateAsyncResult and queues
    /// PurgeMailThroughDateCallback. The caller gets that object back at once and later passes it
    /// to EndPurgeMailThroughDate.
    /// </summary>
    public System.IAsyncResult BeginPurgeMailThroughDate(DateTime throughDate, Credential userCredential, AsyncCallback callback, Object state)
    {
      try
      {
        PurgeMailThroughDateAsyncResult asyncResult = new PurgeMailThroughDateAsyncResult(callback, state);
        asyncResult.ThroughDate = throughDate;
        asyncResult.UserCredential = userCredential;
        System.Threading.ThreadPool.QueueUserWorkItem(PurgeMailThroughDateCallback, asyncResult);
        return asyncResult;
      }
      catch (FaultException faultEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "FaultException", faultEx.ToString());
        throw new FaultException(faultEx.Reason.ToString(), new FaultCode("MessagingServiceFault"), faultEx.Action);
      }
      catch (CommunicationException commEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "CommunicationException", commEx.ToString());
        throw new FaultException(this.GetCommunicationExceptionMessage(commEx), new FaultCode("MessagingServiceFault"), this.GetCommunicationExceptionSummary(commEx));
      }
      catch (Exception ex)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, this.GetExceptionSummary(ex), this.GetExceptionMessage(ex));
        throw new FaultException(this.GetExceptionMessage(ex), new FaultCode("MessagingServiceFault"), this.GetExceptionSummary(ex));
      }
    }

    /// <summary>
    /// Blocks until the queued purge signals completion, then returns its flag. The argument must
    /// be the object that BeginPurgeMailThroughDate returned.
    /// </summary>
    public bool EndPurgeMailThroughDate(IAsyncResult asyncResult)
    {
      bool result = false;

      using (PurgeMailThroughDateAsyncResult messageResult = asyncResult as PurgeMailThroughDateAsyncResult)
      {
        messageResult.AsyncWaitHandle.WaitOne();
        result = messageResult.Result;
      }

      return result;
    }

    /// <summary>
    /// Runs the synchronous PurgeMailThroughDate on a pool thread with the stored date, so its
    /// faults are traced exactly as for a direct call.
    /// </summary>
    void PurgeMailThroughDateCallback(object asyncResult)
    {
      PurgeMailThroughDateAsyncResult messageResult = (PurgeMailThroughDateAsyncResult)asyncResult;

      try
      {
        messageResult.Result = this.PurgeMailThroughDate(messageResult.ThroughDate, messageResult.UserCredential);
      }
      finally
      {
        //Release any threads waiting on the result, 
        //   setting CompletedSynchronously to False indicates that this method is being executed on a different thread
        messageResult.OnCompleted();
      }
    }

    /// <summary>
    /// Only the credential needs storing, because the purge takes no other input.
    /// PurgeDeletedMailCallback reads it back on the pool thread.
    /// </summary>
    public System.IAsyncResult BeginPurgeDeletedMail( Credential userCredential, AsyncCallback callback, Object state)
    {
      try
      {
        PurgeDeletedMailAsyncResult asyncResult = new PurgeDeletedMailAsyncResult(callback, state);
        asyncResult.UserCredential = userCredential;
        System.Threading.ThreadPool.QueueUserWorkItem(PurgeDeletedMailCallback, asyncResult);
        return asyncResult;
      }
      catch (FaultException faultEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "FaultException", faultEx.ToString());
        throw new FaultException(faultEx.Reason.ToString(), new FaultCode("MessagingServiceFault"), faultEx.Action);
      }
      catch (CommunicationException commEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "CommunicationException", commEx.ToString());
        throw new FaultException(this.GetCommunicationExceptionMessage(commEx), new FaultCode("MessagingServiceFault"), this.GetCommunicationExceptionSummary(commEx));
      }
      catch (Exception ex)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, this.GetExceptionSummary(ex), this.GetExceptionMessage(ex));
        throw new FaultException(this.GetExceptionMessage(ex), new FaultCode("MessagingServiceFault"), this.GetExceptionSummary(ex));
      }
    }

    /// <summary>
    /// Waits on the handle that PurgeDeletedMailCallback signals, returns the stored flag, and
    /// disposes the async result.
    /// </summary>
    public bool EndPurgeDeletedMail(IAsyncResult asyncResult)
    {
      bool result = false;

      using (PurgeDeletedMailAsyncResult messageResult = asyncResult as PurgeDeletedMailAsyncResult)
      {
        messageResult.AsyncWaitHandle.WaitOne();
        result = messageResult.Result;
      }

      return result;
    }

    /// <summary>
    /// Calls PurgeDeletedMail with the stored credential. Completion is signalled in the finally,
    /// whether the purge returns or throws.
    /// </summary>
    void PurgeDeletedMailCallback(object asyncResult)
    {
      PurgeDeletedMailAsyncResult messageResult = (PurgeDeletedMailAsyncResult)asyncResult;

      try
      {
        messageResult.Result = this.PurgeDeletedMail(messageResult.UserCredential);
      }
      finally
      {
        //Release any threads waiting on the result, 
        //   setting CompletedSynchronously to False indicates that this method is being executed on a different thread
        messageResult.OnCompleted();
      }
    }

    /// <summary>
    /// Stores both the date limit and the credential, because the deleted-mail purge by date needs
    /// both when it runs on the pool thread.
    /// </summary>
    public System.IAsyncResult BeginPurgeDeletedMailThroughDate(DateTime throughDate, Credential userCredential, AsyncCallback callback, Object state)
    {
      try
      {
        PurgeDeletedMailThroughDateAsyncResult asyncResult = new PurgeDeletedMailThroughDateAsyncResult(callback, state);
        asyncResult.ThroughDate = throughDate;
        asyncResult.UserCredential = userCredential;
        System.Threading.ThreadPool.QueueUserWorkItem(PurgeDeletedMailThroughDateCallback, asyncResult);
        return asyncResult;
      }
      catch (FaultException faultEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "FaultException", faultEx.ToString());
        throw new FaultException(faultEx.Reason.ToString(), new FaultCode("MessagingServiceFault"), faultEx.Action);
      }
      catch (CommunicationException commEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "CommunicationException", commEx.ToString());
        throw new FaultException(this.GetCommunicationExceptionMessage(commEx), new FaultCode("MessagingServiceFault"), this.GetCommunicationExceptionSummary(commEx));
      }
      catch (Exception ex)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, this.GetExceptionSummary(ex), this.GetExceptionMessage(ex));
        throw new FaultException(this.GetExceptionMessage(ex), new FaultCode("MessagingServiceFault"), this.GetExceptionSummary(ex));
      }
    }

    /// <summary>
    /// Blocks until the dated deleted-mail purge finishes, then reads its flag. The using block
    /// disposes the async result afterwards.
    /// </summary>
    public bool EndPurgeDeletedMailThroughDate(IAsyncResult asyncResult)
    {
      bool result = false;

      using (PurgeDeletedMailThroughDateAsyncResult messageResult = asyncResult as PurgeDeletedMailThroughDateAsyncResult)
      {
        messageResult.AsyncWaitHandle.WaitOne();
        result = messageResult.Result;
      }

      return result;
    }

    /// <summary>
    /// Passes the stored date and credential to the synchronous PurgeDeletedMailThroughDate, and
    /// signals waiters in the finally.
    /// </summary>
    void PurgeDeletedMailThroughDateCallback(object asyncResult)
    {
      PurgeDeletedMailThroughDateAsyncResult messageResult = (PurgeDeletedMailThroughDateAsyncResult)asyncResult;

      try
      {
        messageResult.Result = this.PurgeDeletedMailThroughDate(messageResult.ThroughDate, messageResult.UserCredential);
      }
      finally
      {
        //Release any threads waiting on the result, 
        //   setting CompletedSynchronously to False indicates that this method is being executed on a different thread
        messageResult.OnCompleted();
      }
    }

    /// <summary>
    /// Stores the mailbox id and credential and queues PurgeMailboxCallback. Any MailboxPurged
    /// event MailBL raises during the purge is published from that pool thread.
    /// </summary>
    public System.IAsyncResult BeginPurgeMailbox(Guid mailboxId, Credential userCredential, AsyncCallback callback, Object state)
    {
      try
      {
        PurgeMailboxAsyncResult asyncResult = new PurgeMailboxAsyncResult(callback, state);
        asyncResult.MailboxId = mailboxId;
        asyncResult.UserCredential = userCredential;
        System.Threading.ThreadPool.QueueUserWorkItem(PurgeMailboxCallback, asyncResult);
        return asyncResult;
      }
      catch (FaultException faultEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "FaultException", faultEx.ToString());
        throw new FaultException(faultEx.Reason.ToString(), new FaultCode("MessagingServiceFault"), faultEx.Action);
      }
      catch (CommunicationException commEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "CommunicationException", commEx.ToString());
        throw new FaultException(this.GetCommunicationExceptionMessage(commEx), new FaultCode("MessagingServiceFault"), this.GetCommunicationExceptionSummary(commEx));
      }
      catch (Exception ex)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, this.GetExceptionSummary(ex), this.GetExceptionMessage(ex));
        throw new FaultException(this.GetExceptionMessage(ex), new FaultCode("MessagingServiceFault"), this.GetExceptionSummary(ex));
      }
    }

    /// <summary>
    /// Waits for the single-mailbox purge queued by BeginPurgeMailbox, then returns the flag it
    /// stored.
    /// </summary>
    public bool EndPurgeMailbox(IAsyncResult asyncResult)
    {
      bool result = false;

      using (PurgeMailboxAsyncResult messageResult = asyncResult as PurgeMailboxAsyncResult)
      {
        messageResult.AsyncWaitHandle.WaitOne();
        result = messageResult.Result;
      }

      return result;
    }

    /// <summary>
    /// Runs PurgeMailbox for the stored mailbox id. Result is set only if the call returns
    /// normally.
    /// </summary>
    void PurgeMailboxCallback(object asyncResult)
    {
      PurgeMailboxAsyncResult messageResult = (PurgeMailboxAsyncResult)asyncResult;

      try
      {
        messageResult.Result = this.PurgeMailbox(messageResult.MailboxId, messageResult.UserCredential);
      }
      finally
      {
        //Release any threads waiting on the result, 
        //   setting CompletedSynchronously to False indicates that this method is being executed on a different thread
        messageResult.OnCompleted();
      }
    }

    /// <summary>
    /// Stores only the credential. PurgeInactiveMailboxesCallback runs the purge on a pool thread,
    /// and this method returns at once.
    /// </summary>
    public System.IAsyncResult BeginPurgeInactiveMailboxes( Credential userCredential, AsyncCallback callback, Object state)
    {
      try
      {
        PurgeInactiveMailboxesAsyncResult asyncResult = new PurgeInactiveMailboxesAsyncResult(callback, state);
        asyncResult.UserCredential = userCredential;
        System.Threading.ThreadPool.QueueUserWorkItem(PurgeInactiveMailboxesCallback, asyncResult);
        return asyncResult;
      }
      catch (FaultException faultEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "FaultException", faultEx.ToString());
        throw new FaultException(faultEx.Reason.ToString(), new FaultCode("MessagingServiceFault"), faultEx.Action);
      }
      catch (CommunicationException commEx)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, "CommunicationException", commEx.ToString());
        throw new FaultException(this.GetCommunicationExceptionMessage(commEx), new FaultCode("MessagingServiceFault"), this.GetCommunicationExceptionSummary(commEx));
      }
      catch (Exception ex)
      {
        WriteToTrace(System.Diagnostics.TraceEventType.Error, this.GetExceptionSummary(ex), this.GetExceptionMessage(ex));
        throw new FaultException(this.GetExceptionMessage(ex), new FaultCode("MessagingServiceFault"), this.GetExceptionSummary(ex));
      }
    }

    /// <summary>
    /// Blocks on the handle that PurgeInactiveMailboxesCallback signals, then returns the stored
    /// flag and disposes the async result.
    /// </summary>
    public bool EndPurgeInactiveMailboxes(IAsyncResult asyncResult)
    {
      bool result = false;

      using (PurgeInactiveMailboxesAsyncResult messageResult = asyncResult as PurgeInactiveMailboxesAsyncResult)
      {
        messageResult.AsyncWaitHandle.WaitOne();
        result = messageResult.Result;
      }

      return result;
    }

    /// <summary>
    /// Calls the synchronous PurgeInactiveMailboxes with the stored credential and signals
    /// completion in the finally.
    /// </summary>
    void PurgeInactiveMailboxesCallback(object asyncResult)
    {
      PurgeInactiveMailboxesAsyncResult messageResult = (PurgeInactiveMailboxesAsyncResult)asyncResult;

      try
      {
        messageResult.Result = this.PurgeInactiveMailboxes(messageResult.UserCredential);
      }
      finally
      {
        //Release any threads waiting on the result, 
        //   setting CompletedSynchronously to False indicates that this method is being executed on a different thread
        messageResult.OnCompleted();
      }
    }
    #endregion

    #region IDisposable Members

    /// <summary>
    /// Detaches the handlers listed below from the BL object before disposing it. None of these
    /// handlers then runs if the BL object raises its events during its own Dispose, and the BL
    /// object no longer refers back to this instance through them.
    /// </summary>
    public void Dispose()
    {
      _MailBL.MasterFolderStructureChanged -= this.onMasterFolderStructureChanged;
      _MailBL.MailboxFolderStructureChanged -= this.onMailboxFolderStructureChanged;
      _MailBL.TrashEmptied -= this.onTrashEmptied;
      _MailBL.MbMessageModified -= this.onMbMessageModified;
      _MailBL.NewMbMessageAdded -= this.onNewMbMessageAdded;
      _MailBL.MbMessageMoved -= this.onMbMessageMoved;
      _MailBL.AllMailboxesPurged -= this.onAllMailboxesPurged;
      _MailBL.MailboxPurged -= this.onMailboxPurged;
      _MailBL.MessageRecalled -= this.onMessageRecalled;
      _MailBL.NewMailStatusChanged -= this.onNewMailStatusChanged;
      _MailBL.MbMessageDeleted -= this.onMbMessageDeleted;

      // The BL object is disposed before the factory further down, the reverse of the order in
      // which the constructor created them.
      if (this._MailBL != null)
      {
        this._MailBL.Dispose();
      }

      if (this._MailBL != null)
      {
        this._MailBL = null;
      }

      // The DTO factory is only dropped, not disposed.
      if (this._mailDtoFactory != null)
      {
        this._mailDtoFactory = null;
      }

      // The factory that produced the BL object is disposed last, after the BL object it made has
      // been released.
      if (this._MailBLFactory != null)
      {
        this._MailBLFactory.Dispose();
      }

      if (this._MailBLFactory != null)
      {
        this._MailBLFactory = null;
      }
    }

    #endregion
    /// <summary>
    /// Standard method to return the Message string off an exception stack
    /// </summary>
    /// <param name="e">Exception whose Message value is required</param>
    /// <returns>Message string of the exception, or an empty string</returns>
    private string GetExceptionMessage(Exception e)
    {
      // Starts as an empty string, so a null exception, or one whose Message is null or empty,
      // yields an empty string. The result is never null and can always be passed as a fault
      // reason.
      String exceptionMessage = String.Empty;

      if (e != null && !String.IsNullOrEmpty(e.Message))
      {
        exceptionMessage = e.Message;
      }

      return exceptionMessage;
    }

    /// <summary>
    /// Standard method to return all InnerExceptions as strings off an exception stack
    /// </summary>
    /// <param name="e">Exception whose InnerExceptions are required</param>
    /// <returns>Concatenated string of all InnerException messages on the Exception stack</returns>
    private string GetExceptionSummary(Exception e)
    {
      // Walks the chain starting at the first inner exception and writes each one's full ToString
      // text on its own line; the outer exception's own text is not included. Example: A wrapping
      // B wrapping C gives B's text followed by C's text. An exception with no inner exception
      // gives an empty string.
      System.Text.StringBuilder result = new System.Text.StringBuilder();

      // Each pass moves e one level deeper, so the loop stops after the innermost exception has
      // been written.
      while (e.InnerException != null)
      {
        result.AppendLine(e.InnerException.ToString());
        e = e.InnerException;
      }
      return result.ToString();
    }


    /// <summary>
    /// Standard method to return the Message string off an exception stack
    /// </summary>
    /// <param name="ce">Exception whose Message value is required</param>
    /// <returns>Message string of the exception, or an empty string</returns>
    private string GetCommunicationExceptionMessage(CommunicationException ce)
    {
      String exceptionMessage = String.Empty;

      if (ce != null && !String.IsNullOrEmpty(ce.Message))
      {
        exceptionMessage = ce.Message;
      }

      return exceptionMessage;
    }

    /// <summary>
    /// Standard method to return all InnerExceptions as strings off an exception stack
    /// </summary>
    /// <param name="ce">Exception whose InnerExceptions are required</param>
    /// <returns>Concatenated string of all InnerException messages on the Exception stack</returns>
    private string GetCommunicationExceptionSummary(CommunicationException ce)
    {
      // Uses the same walk as GetExceptionSummary. Because the loop also tests e for null, a null
      // argument yields an empty string.
      System.Text.StringBuilder result = new System.Text.StringBuilder();
      Exception e = ce;

      // Stops at the innermost exception, whose InnerException is null. A CommunicationException
      // with no inner exception therefore adds nothing.
      while (e != null && e.InnerException != null)
      {
        result.AppendLine(e.InnerException.ToString());
        e = e.InnerException;
      }

      return result.ToString();
    }

    /// <summary>
    /// Writes only Error events; any other event type produces no output. Every entry uses event id
    /// 1.
    /// </summary>
    private void WriteToTrace(System.Diagnostics.TraceEventType traceEventType, string summary, string details)
    {
      if (traceEventType == System.Diagnostics.TraceEventType.Error)
      {
        // The text is "Summary:" plus the summary, then a line break, then "Details:" plus the
        // details. For example, summary "FaultException" with details "x" gives
        // "Summary:FaultException", a newline, then " Details:x".
        this.TS.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1} \n {2}:{3}", "Summary", summary, "Details", details);
      }
    }

    #region legacy

    /// <summary>
    /// Get the mailbox for the user that the session is running under.
    /// </summary>
    /// <returns></returns>
    /// <remarks>Internal only</remarks>
    public Mailbox GetUserMailBox(Credential userCredential)
    {
      // Uses the same lookup as the private GetMailBox: the user id twice and the user's first
      // organization. This method has no fault translation, so MailBL errors, or an empty
      // Organizations list, reach the caller as thrown.
      return _MailBL.GetUserMailbox(userCredential.User.Id, userCredential.User.Organizations[0].Id, userCredential.User.Id);
    }
    #endregion
  }
}
