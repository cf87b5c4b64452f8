/*
 * Client-side mail logic. A WCF request/response proxy carries mailbox operations, and a separate
 * duplex channel receives mail events pushed by the server. The constructor calls StartProxy,
 * which rebuilds both channels, and Faulted or Closed events arm a 5-second timer whose ticks
 * repeat StartProxy until a Ping succeeds. Subscribe stores the wanted event IDs in _eventsList,
 * and every successful rebuild replays that list to the server. Pushed events enter through
 * Publish, which turns each DTO into UI-model event args. Service wrappers swallow exceptions and
 * return defaults, and the RTF builders use a RichTextBox to render previews, quoted replies and
 * delivery history.
 */
using System;
using System.Collections.Generic;

using System.ServiceModel;
using System.Windows.Forms;
using System.Configuration;
using QuaveVik.Zalvero.PublishSubscribe.CommonContracts;
using QuaveVik.Zalvero.PublishSubscribe.CommonContracts.Mail;
using QuaveVik.Zalvero.Mail.MailBLClient.Business.Interfaces;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail;
using QuaveVik.Zalvero.Mail.MailBLClient.MailServiceProxy;
using QuaveVik.Zalvero.Mail.MailBLClient.Business.Events;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Security;
using QuaveVik.Zalvero.Mail.MailBLClient.WcfClient;
using QuaveVik.Zalvero.Mail.MailBLClient.UIState.Interfaces;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail.Enums;
using QuaveVik.Zalvero.Mail.MailBLClient.Business.Enums;
using QuaveVik.Zalvero.WinF.Drawing;
using System.Drawing;
using QuaveVik.Zalvero.Dto.Mail.Enums;

namespace QuaveVik.Zalvero.Mail.MailBLClient.Business
{
    /// <summary>
    /// Implements IMailBusiness for callers, IPublishing so the InstanceContext built around this
    /// object can deliver server callbacks into Publish, and IDisposable to drop both channels and
    /// stop reconnect attempts.
    /// </summary>
    public class MailBusiness : IMailBusiness, IDisposable, IPublishing
    {
        #region fields

        /// <summary>
        /// Request/response proxy, replaced on every StartProxy. It is null when the constructor
        /// got no factory, and briefly null during a rebuild between CloseProxy and CreateProxy.
        /// </summary>
        private MailServiceContractClient _proxy;
        /// <summary>
        /// Credential converted with UIModelToDto and sent with every service call; subscribe also
        /// uses it to look up the user's mailbox, and UserName reads from it.
        /// </summary>
        private CredentialUIModel _credential;
        /// <summary>
        /// Reconnect timer with a 5000 ms interval. A new System.Timers.Timer starts disabled and
        /// resets automatically by default, so once armed it keeps firing until Enabled is set to
        /// false. Only the Faulted and Closed handlers and a failed timer attempt arm it.
        /// </summary>
        private System.Timers.Timer _reconnectTimer = new System.Timers.Timer(5000);
        private System.Configuration.Configuration _configuration;
        /// <summary>
        /// Builds mail proxies and supplies the subscription endpoint; set only when the
        /// constructor receives a non-null factory.
        /// </summary>
        private IWcfProxyFactory _proxyFactory;
        // Callback and subscription fields
        private QuaveVik.Zalvero.PublishSubscribe.CommonContracts.ISubscription _callBackProxy;
        /// <summary>
        /// Payload passed with every Subscribe and UnSubscribe call on the callback channel.
        /// subscribe replaces it with a new instance on each run, so flags and ID from an earlier
        /// run do not carry over.
        /// </summary>
        private MailSubscription _mailSubscription = new MailSubscription();
        /// <summary>
        /// Event IDs requested through Subscribe, kept across reconnects. A non-empty list is what
        /// makes StartProxy resubscribe after a rebuild. Entries are only ever appended, so calling
        /// Subscribe again adds the same IDs a second time.
        /// </summary>
        private List<EventIDType> _eventsList = new List<EventIDType>();  
        /// <summary>
        /// Result of the latest Ping made in OpenProxy, false when the ping threw. StartProxy reads
        /// it to decide whether to resubscribe, and the timer handler reads it to decide whether to
        /// try again.
        /// </summary>
        private bool _proxyIsConnected;
        /// <summary>
        /// Set by the first Faulted or Closed notification and cleared only by OnProxyOpened, so
        /// repeated notifications during one outage arm the timer just once.
        /// </summary>
        private bool _isInReconnect;
        /// <summary>
        /// Permission flags. They decide which event IDs Subscribe requests and how much recipient
        /// and user detail the RTF builders reveal.
        /// </summary>
        private IUserPermissions _permissions;
        /// <summary>
        /// Colour applied to the quoted original in replies and forwards built by
        /// getOriginatingMessageBodyRtf.
        /// </summary>
        private readonly System.Drawing.Color originatingMessageColor = System.Drawing.Color.DarkSlateBlue;
        private const string previewRtfFontNameConstant = "Arial";
        private const float previewRtfFontSizeConstant = 9f;
        /// <summary>
        /// Line placed between the blank lines at the top of a reply or forward and the quoted
        /// original.
        /// </summary>
        private const string messageSeparatorConstant = "_______________________";
        /// <summary>
        /// Subject prefixes. Each is added unless the subject already starts with it, compared
        /// case-insensitively under the current culture.
        /// </summary>
        private const string replySubjectPrefixConstant = "Re:";
        private const string forwardSubjectPrefixConstant = "Fwd:";

        #endregion

        #region constructors

        /// <summary>
        /// The Elapsed handler is wired before StartProxy runs, so a failed first attempt that
        /// faults the proxy can already arm a retry. With a null factory nothing is started and
        /// _proxy stays null. Each service wrapper then fails inside its try block and returns its
        /// default, and Subscribe returns false.
        /// </summary>
        public MailBusiness(IWcfProxyFactory proxyFactory, CredentialUIModel credential, IUserPermissions permissions)
        {
            _credential = credential;
            _permissions = permissions;
            // Opens the executable's own configuration file; ConfigurationUserLevel.None excludes
            // per-user settings.
            _configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            _reconnectTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnProxyReconnectTimerElapsed);

            if (proxyFactory != null)
            {
                _proxyFactory = proxyFactory;
                StartProxy();
            }          
        }


        #endregion

        #region proxy methods

        /// <summary>
        /// Asks the factory for a new proxy and hooks its lifecycle events into the reconnect
        /// logic. StartProxy calls CloseProxy first, so the previous proxy's handlers are detached
        /// before this field is overwritten.
        /// </summary>
        private void CreateProxy()
        {
            _proxy = _proxyFactory.newMailProxy();

            ((ICommunicationObject)_proxy).Faulted += new EventHandler(OnProxyFaulted);
            ((ICommunicationObject)_proxy).Opened += new EventHandler(OnProxyOpened);
            ((ICommunicationObject)_proxy).Closed += new EventHandler(OnProxyClosed);      

        }
        /// <summary>
        /// Pings only a freshly created proxy. A WCF client in the Created state opens itself on
        /// its first call, so a successful Ping both opens the channel, raising Opened, and
        /// confirms that the service answers. Any exception counts as not connected. In any other
        /// state the flag keeps its previous value.
        /// </summary>
        private void OpenProxy()
        {
            if (_proxy.State == CommunicationState.Created)
            {
                try
                {
                    _proxyIsConnected = _proxy.Ping();
                }
                catch
                {
                    _proxyIsConnected = false;
                }
            }
        }
        /// <summary>
        /// Detaches the three handlers before Abort, so the Closed event raised by aborting does
        /// not arm the reconnect timer. Abort is used because, unlike Close, it does not throw on a
        /// faulted channel. The removals match because delegates to the same method on the same
        /// instance compare equal.
        /// </summary>
        private void CloseProxy()
        {
            if (_proxy != null)
            {
                ((ICommunicationObject)_proxy).Faulted -= new EventHandler(OnProxyFaulted);
                ((ICommunicationObject)_proxy).Opened -= new EventHandler(OnProxyOpened);
                ((ICommunicationObject)_proxy).Closed -= new EventHandler(OnProxyClosed);
                _proxy.Abort();

                if (_proxy != null)
                {
                    _proxy = null;
                }
            }
        }
        /// <summary>
        /// InstanceContext(this) routes the server's duplex callbacks to this object, so pushed
        /// events arrive in Publish. A channel is built only when none exists, and CloseCallback
        /// nulls the field so each StartProxy gets a fresh one. It is built by subscribe, just
        /// before its first call: Mono's net.tcp channel connects when it is created, and the
        /// service reads that connection's handshake before it accepts the next one, so a
        /// channel left unopened would hold up every other client's subscription.
        /// </summary>
        private void CreateCallback()
        {
            if (_callBackProxy == null)
            {
                WcfClientConfigurationLoader.EndPoint endpoint = _proxyFactory.GetSubscriptionClientProxyEndpoint();
                DuplexChannelFactory<QuaveVik.Zalvero.PublishSubscribe.CommonContracts.ISubscription> duplexFactory = new DuplexChannelFactory<QuaveVik.Zalvero.PublishSubscribe.CommonContracts.ISubscription>(new InstanceContext(this), endpoint.Binding, endpoint.Address);
                _callBackProxy = duplexFactory.CreateChannel();
            }
        }
        /// <summary>
        /// Withdraws the registrations while the old channel may still be open, then aborts the
        /// channel and clears the field so CreateCallback builds a new one on the next subscribe.
        /// Unsubscribe catches its own errors, so the abort is reached even when unsubscribing
        /// fails.
        /// </summary>
        private void CloseCallback()
        {
            if (_callBackProxy != null)
            {
                Unsubscribe();

                if (_callBackProxy != null)
                {
                    ((ICommunicationObject)_callBackProxy).Abort();
                }

                if (_callBackProxy != null)
                {
                    _callBackProxy = null;
                }
            }
        }
        /// <summary>
        /// Full rebuild, used by the constructor and by every timer tick. The old proxy and
        /// callback are torn down, a new proxy is created and pinged, and the stored subscription
        /// is replayed only if the ping succeeded and Subscribe was called earlier. Callers
        /// therefore never need to subscribe again after a reconnect.
        /// </summary>
        private void StartProxy()
        {
            // Disabling first stops the auto-resetting timer from firing again every 5000 ms while
            // this attempt runs. The timer is re-armed by the Faulted or Closed handlers below, or
            // by the timer handler after a failed attempt.
            _reconnectTimer.Enabled = false;

            // Between here and CreateProxy, _proxy is null. A public call arriving in that window
            // reads State on null, fails inside its try block and returns its default.
            CloseProxy();
            CloseCallback();
            CreateProxy();
            OpenProxy();
            // Replaying needs a working proxy, because subscribe first calls GetUserMailBox on it.
            // It also needs a non-empty _eventsList; an empty list means nothing was ever
            // requested, so nothing is sent.
            if (_proxyIsConnected == true)
            {
                if (_eventsList.Count > 0)
                {
                    subscribe(_credential);
                }
            }
        }
        /// <summary>
        /// Drops both channels. The reconnect timer is not armed, because CloseProxy detaches the
        /// handlers before aborting.
        /// </summary>
        private void StopProxy()
        {
            CloseProxy();
            CloseCallback();
  
        }

        /// <summary>
        /// Normally raised by the first Ping on a new proxy. It ends a reconnect cycle by clearing
        /// the flag and stopping the timer.
        /// </summary>
        protected void OnProxyOpened(object sender, EventArgs e)
        {
            _isInReconnect = false;
            _reconnectTimer.Enabled = false;
        }
        /// <summary>
        /// Only the first Closed or Faulted notification of an outage arms the timer. While
        /// _isInReconnect stays set, later notifications are ignored and the timer handler re-arms
        /// itself.
        /// </summary>
        protected void OnProxyClosed(object sender, EventArgs e)
        {
            if (!_isInReconnect)
            {
                _isInReconnect = true;
                _reconnectTimer.Enabled = true;
            }
        }
        /// <summary>
        /// Same rule as OnProxyClosed. A faulted proxy is not reused; the next tick's StartProxy
        /// replaces it.
        /// </summary>
        protected void OnProxyFaulted(object sender, EventArgs e)
        {
            if (!_isInReconnect)
            {
                _isInReconnect = true;
                _reconnectTimer.Enabled = true;
            }
        }
        /// <summary>
        /// Each tick makes one full rebuild attempt. A failed ping re-arms the timer for another attempt.
        /// </summary>
        private void OnProxyReconnectTimerElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // System.Timers.Timer raises Elapsed on a thread-pool thread, so this rebuild runs off
            // the thread that calls the public methods. When the ping succeeds, the new proxy's
            // Opened handler has already disabled the timer and cleared _isInReconnect.
            StartProxy();
            // StartProxy disabled the timer, and the new proxy's Faulted event is ignored because
            // _isInReconnect is still set. Without this re-arm a failed attempt would end all
            // retries.
            if (!_proxyIsConnected)
            {
                _reconnectTimer.Enabled = true;
            }
        }

        #endregion

        #region proxy error

        public event ProxyErrorEventHandler ProxyError { add { } remove { } } 

        #endregion

        #region events

        /// <summary>
        /// Publish raises each of these events with a null sender, and only when the server pushes
        /// the matching event ID.
        /// </summary>
        public event MailboxFolderStructureChangedEventHandler MailboxFolderStructureChanged;
        public event TrashEmptiedEventHandler TrashEmptied;
        public event MbMessageModifiedEventHandler MbMessageModified;
        public event NewMbMessageAddedEventHandler NewMbMessageAdded;
        public event MbMessageMovedEventHandler MbMessageMoved;
        public event FlushCacheEventHandler FlushCache;
        public event NewMailStatusChangedEventHandler NewMailStatusChanged;
        public event MbMessageDeletedEventHandler MbMessageDeleted;
        public event FolderConvertedEventHandler FolderConverted;
        public event FolderConversionCompletedEventHandler FolderConversionCompleted;

        #endregion

        #region IPublishing

        /// <summary>
        /// Records which event IDs to receive and registers them immediately. With forMobile only
        /// new-message notices are requested. Otherwise the desktop set is requested, plus the two
        /// folder-conversion IDs when MaintainAgencyFolders is true. Neither branch adds
        /// NewMailStatusChanged. The result is subscribe's: false if anything during registration
        /// threw.
        /// </summary>
        public bool Subscribe(bool forMobile)
        {
            if (forMobile)
            {
                _eventsList.Add(QuaveVik.Zalvero.PublishSubscribe.CommonContracts.Mail.EventIDType.NewMbMessageAdded);
            }
            else
            {
                _eventsList.Add(QuaveVik.Zalvero.PublishSubscribe.CommonContracts.Mail.EventIDType.FlushCache);
                _eventsList.Add(QuaveVik.Zalvero.PublishSubscribe.CommonContracts.Mail.EventIDType.MailboxFolderStructureChanged);
                _eventsList.Add(QuaveVik.Zalvero.PublishSubscribe.CommonContracts.Mail.EventIDType.MbMessageDeleted);
                _eventsList.Add(QuaveVik.Zalvero.PublishSubscribe.CommonContracts.Mail.EventIDType.MbMessageModified);
                _eventsList.Add(QuaveVik.Zalvero.PublishSubscribe.CommonContracts.Mail.EventIDType.MbMessageMoved);
                _eventsList.Add(QuaveVik.Zalvero.PublishSubscribe.CommonContracts.Mail.EventIDType.NewMbMessageAdded);
                _eventsList.Add(QuaveVik.Zalvero.PublishSubscribe.CommonContracts.Mail.EventIDType.TrashEmptied);
                // Both conversion IDs depend on the same permission, so either both are added or
                // neither is.
                if (_permissions.MaintainAgencyFolders)
                {
                    _eventsList.Add(QuaveVik.Zalvero.PublishSubscribe.CommonContracts.Mail.EventIDType.FolderConverted);
                }
                if (_permissions.MaintainAgencyFolders)
                {
                    _eventsList.Add(QuaveVik.Zalvero.PublishSubscribe.CommonContracts.Mail.EventIDType.FolderConversionCompleted);
                }
            }

            // The IDs stay in _eventsList even when this returns false, so the next successful
            // StartProxy registers them.
            return subscribe(_credential);
        }
        /// <summary>
        /// Registers each ID in _eventsList on the duplex channel, tagged with the user's mailbox
        /// ID. The same _mailSubscription object is passed every time while its flags are switched
        /// on one by one, so each request carries the flags set so far. For the list FlushCache,
        /// MailboxFolderStructureChanged, the first call sends only FlushCache true and the second
        /// sends both true. Any exception stops the loop and returns false, and IDs already
        /// registered stay registered.
        /// </summary>
        private bool subscribe(CredentialUIModel credential)
        {
            try
            {
                // The null-then-new sequence always leaves a fresh MailSubscription with no flags
                // and no ID.
                if (_mailSubscription != null)
                {
                    _mailSubscription = null;
                }

                if (_mailSubscription == null)
                {
                    _mailSubscription = new MailSubscription();
                }

                // The mailbox lookup runs on the request/response proxy before the callback
                // channel exists. If it throws, no channel is created and nothing is registered.
                Zalvero.Dto.Mail.Mailbox mailbox = _proxy.GetUserMailBox(credential.UIModelToDto());
                _mailSubscription.SubscriptionID = mailbox.Id;

                CreateCallback();
                foreach (QuaveVik.Zalvero.PublishSubscribe.CommonContracts.Mail.EventIDType eventID in _eventsList)
                {
                    switch (eventID)
                    {
                        case QuaveVik.Zalvero.PublishSubscribe.CommonContracts.Mail.EventIDType.FlushCache:
                            _mailSubscription.FlushCache = true;
                            break;
                        case QuaveVik.Zalvero.PublishSubscribe.CommonContracts.Mail.EventIDType.FolderConversionCompleted:
                            _mailSubscription.FolderConversionCompleted = true;
                            break;
                        case QuaveVik.Zalvero.PublishSubscribe.CommonContracts.Mail.EventIDType.FolderConverted:
                            _mailSubscription.FolderConverted = true;
                            break;
                        case QuaveVik.Zalvero.PublishSubscribe.CommonContracts.Mail.EventIDType.MailboxFolderStructureChanged:
                            _mailSubscription.MailboxFolderStructureChanged = true;
                            break;
                        case QuaveVik.Zalvero.PublishSubscribe.CommonContracts.Mail.EventIDType.MbMessageDeleted:
                            _mailSubscription.MbMessageDeleted = true;
                            break;
                        case QuaveVik.Zalvero.PublishSubscribe.CommonContracts.Mail.EventIDType.MbMessageModified:
                            _mailSubscription.MbMessageModified = true;
                            break;
                        case QuaveVik.Zalvero.PublishSubscribe.CommonContracts.Mail.EventIDType.MbMessageMoved:
                            _mailSubscription.MbMessageMoved = true;
                            break;
                        case QuaveVik.Zalvero.PublishSubscribe.CommonContracts.Mail.EventIDType.NewMailStatusChanged:
                            _mailSubscription.NewMailStatusChanged = true;
                            break;
                        case QuaveVik.Zalvero.PublishSubscribe.CommonContracts.Mail.EventIDType.NewMbMessageAdded:
                            _mailSubscription.NewMbMessageAdded = true;
                            break;
                        case QuaveVik.Zalvero.PublishSubscribe.CommonContracts.Mail.EventIDType.TrashEmptied:
                            _mailSubscription.TrashEmptied = true;
                            break;
                    }

                    // One request per list entry, so duplicate entries from repeated Subscribe
                    // calls are each sent.
                    _callBackProxy.Subscribe(eventID, _mailSubscription);
                }

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Withdraws each ID in _eventsList, but only while the callback channel is Opened; in any
        /// other state it returns true without contacting the server. A null channel makes the
        /// State read throw, which is caught and reported as false. _eventsList is left as it is,
        /// so a later rebuild still resubscribes.
        /// </summary>
        public bool Unsubscribe()
        {
            try
            {
                if (((ICommunicationObject)_callBackProxy).State == CommunicationState.Opened)
                {
                    foreach (QuaveVik.Zalvero.PublishSubscribe.CommonContracts.Mail.EventIDType eventID in _eventsList)
                    {
                        _callBackProxy.UnSubscribe(eventID, _mailSubscription);
                    }

                    return true;
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Entry point for server pushes. The event is chosen from mailSubscription.EventID; the
        /// eventIDType argument is not read. A null DTO is ignored, and so is an event with no
        /// handlers attached, in which case its DTO fields are never read.
        /// </summary>
        public void Publish(MailSubscriptionDTO mailSubscription, QuaveVik.Zalvero.PublishSubscribe.CommonContracts.Mail.EventIDType eventIDType)
        {
            if (mailSubscription != null)
            {

                // An EventID with no case here falls through without raising anything.
                switch (mailSubscription.EventID)
                {
                    case QuaveVik.Zalvero.PublishSubscribe.CommonContracts.Mail.EventIDType.FlushCache:
                        if (FlushCache != null)
                        {
                            Guid mailboxId = mailSubscription.MailboxId;
                            FlushCacheEventArgs e = new FlushCacheEventArgs(mailboxId);
                            FlushCache(null, e);
                        }
                        break;
                    case QuaveVik.Zalvero.PublishSubscribe.CommonContracts.Mail.EventIDType.TrashEmptied:
                        if (TrashEmptied != null)
                        {
                            Guid mailboxId = mailSubscription.MailboxId;
                            Guid trashFolderId = mailSubscription.TrashFolderId;
                            TrashEmptiedEventArgs e = new TrashEmptiedEventArgs(mailboxId, trashFolderId);
                            TrashEmptied(null, e);
                        }
                        break;
                    // IsCompleted is set on the args after construction, because the constructor
                    // call here takes only the mailbox ID.
                    case QuaveVik.Zalvero.PublishSubscribe.CommonContracts.Mail.EventIDType.FolderConversionCompleted:
                        if (FolderConversionCompleted != null)
                        {
                            Guid mailboxId = mailSubscription.MailboxId;
                            bool isComplete = mailSubscription.IsCompleted;
                            FolderConversionCompletedEventArgs e = new FolderConversionCompletedEventArgs(mailboxId);
                            e.IsComplete = isComplete;
                            FolderConversionCompleted(null, e);
                        }
                        break;
                    // Progress values are copied from the DTO as they arrive, without parsing or
                    // checks.
                    case QuaveVik.Zalvero.PublishSubscribe.CommonContracts.Mail.EventIDType.FolderConverted:
                        if (FolderConverted != null)
                        {
                            Guid mailboxId = mailSubscription.MailboxId;
                            FolderConvertedEventArgs e = new FolderConvertedEventArgs(mailboxId);
                            e.UserBeingConverted = mailSubscription.UserBeingConverted;
                            e.TotalUsersToConvert = mailSubscription.TotalUsersToConvert;
                            e.FolderBeingConverted = mailSubscription.FolderBeingConverted;
                            e.TotalFoldersToConvert = mailSubscription.TotalFoldersToConvert;
                            FolderConverted(null, e);
                        }
                        break;
                    case QuaveVik.Zalvero.PublishSubscribe.CommonContracts.Mail.EventIDType.MailboxFolderStructureChanged:
                        if (MailboxFolderStructureChanged != null)
                        {
                            Guid mailboxId = mailSubscription.MailboxId;
                            MailboxFolderStructureChangedEventArgs e = new MailboxFolderStructureChangedEventArgs(mailboxId);
                            MailboxFolderStructureChanged(null, e);
                        }
                        break;
                    case QuaveVik.Zalvero.PublishSubscribe.CommonContracts.Mail.EventIDType.MbMessageDeleted:
                        if (MbMessageDeleted != null)
                        {
                            Guid mailboxId = mailSubscription.MailboxId;
                            Guid mbMessageId = mailSubscription.MbMessageId;
                            MbMessageDeletedEventArgs e = new MbMessageDeletedEventArgs(mailboxId, mbMessageId);
                            MbMessageDeleted(null, e);
                        }
                        break;
                    // Both the list-row DTO and the full message DTO are wrapped in UI models, so
                    // handlers receive UI models rather than DTOs.
                    case QuaveVik.Zalvero.PublishSubscribe.CommonContracts.Mail.EventIDType.MbMessageModified:
                        if (MbMessageModified != null)
                        {
                            Guid mailboxId = mailSubscription.MailboxId;
                            MailMessageListItemUIModel mailMessageListItem = new MailMessageListItemUIModel(mailSubscription.MailMessageListItem);
                            MailMessageUIModel message = new MailMessageUIModel(mailSubscription.Message);
                            MbMessageModifiedEventArgs e = new MbMessageModifiedEventArgs(mailboxId, mailMessageListItem, message);
                            MbMessageModified(null, e);
                        }
                        break;
                    case QuaveVik.Zalvero.PublishSubscribe.CommonContracts.Mail.EventIDType.MbMessageMoved:
                        if (MbMessageMoved != null)
                        {
                            Guid mailboxId = mailSubscription.MailboxId;
                            Guid mbMessageId = mailSubscription.MbMessageId;
                            Guid destinationMbFolderId = mailSubscription.DestinationMbFolderId;
                            MbMessageMovedEventArgs e = new MbMessageMovedEventArgs(mailboxId, mbMessageId, destinationMbFolderId);
                            MbMessageMoved(null, e);
                        }
                        break;
                    case QuaveVik.Zalvero.PublishSubscribe.CommonContracts.Mail.EventIDType.NewMailStatusChanged:
                        if (NewMailStatusChanged != null)
                        {
                            Guid mailboxId = mailSubscription.MailboxId;
                            bool newMailExists = mailSubscription.NewMailExists;
                            NewMailStatusChangedEventArgs e = new NewMailStatusChangedEventArgs(mailboxId, newMailExists);
                            NewMailStatusChanged(null, e);
                        }
                        break;
                    // Carries the folder the message landed in, alongside the same two wrapped
                    // models as MbMessageModified.
                    case QuaveVik.Zalvero.PublishSubscribe.CommonContracts.Mail.EventIDType.NewMbMessageAdded:
                        if (NewMbMessageAdded != null)
                        {
                            Guid mailboxId = mailSubscription.MailboxId;
                            Guid mbFolderId = mailSubscription.MbFolderId;
                            MailMessageListItemUIModel mailMessageListItem = new MailMessageListItemUIModel(mailSubscription.MailMessageListItem);
                            MailMessageUIModel message = new MailMessageUIModel(mailSubscription.Message);
                            NewMbMessageAddedEventArgs e = new NewMbMessageAddedEventArgs(mailboxId, mbFolderId, mailMessageListItem, message);
                            NewMbMessageAdded(null, e);
                        }
                        break;
                }
            }
        }

        public IAsyncResult BeginOnMailboxFolderStructureChanged(Guid mailboxId, AsyncCallback callback, object asyncState)
        {
            return null;
        }
        public void EndOnMailboxFolderStructureChanged(IAsyncResult result)
        {
        }
        public IAsyncResult BeginOnTrashEmptied(Guid mailboxId, Guid trashFolderId, AsyncCallback callback, object asyncState)
        {
            return null;
        }
        public void EndOnTrashEmptied(IAsyncResult result)
        {
        }
        public IAsyncResult BeginOnMbMessageModified(Guid mailboxId, Zalvero.Dto.Mail.MailMessageListItem mailMessageListItem, Zalvero.Dto.Mail.MailMessage message, AsyncCallback callback, object asyncState)
        {
            return null;
        }
        public void EndOnMbMessageModified(IAsyncResult result)
        {
        }
        public IAsyncResult BeginOnNewMbMessageAdded(Guid mailboxId, Guid mbFolderId, Zalvero.Dto.Mail.MailMessageListItem mailMessageListItem, Zalvero.Dto.Mail.MailMessage message, AsyncCallback callback, object asyncState)
        {
            return null;
        }
        public void EndOnNewMbMessageAdded(IAsyncResult result)
        {
        }
        public IAsyncResult BeginOnMbMessageMoved(Guid mailboxId, Guid mbMessageId, Guid destinationMbFolderId, AsyncCallback callback, object asyncState)
        {
            return null;
        }
        public void EndOnMbMessageMoved(IAsyncResult result)
        {
        }
        public IAsyncResult BeginOnFlushCache(Guid mailboxId, AsyncCallback callback, object asyncState)
        {
            return null;
        }
        public void EndOnFlushCache(IAsyncResult result)
        {
        }
        public IAsyncResult BeginOnNewMailStatusChanged(Guid mailboxId, bool newMailExists, AsyncCallback callback, object asyncState)
        {
            return null;
        }
        public void EndOnNewMailStatusChanged(IAsyncResult result)
        {
        }
        public IAsyncResult BeginOnMbMessageDeleted(Guid mailboxId, Guid mbMessageId, AsyncCallback callback, object asyncState)
        {
            return null;
        }
        public void EndOnMbMessageDeleted(IAsyncResult result)
        {
        }
        public IAsyncResult BeginOnFolderConverted(Guid mailboxId, string userBeingConverted, string totalUsersToConvert, string folderBeingConverted, string totalFoldersToConvert, AsyncCallback callback, object asyncState)
        {
            return null;
        }
        public void EndOnFolderConverted(IAsyncResult result)
        {
        }
        public IAsyncResult BeginOnFolderConversionCompleted(Guid mailboxId, bool isComplete, AsyncCallback callback, object asyncState)
        {
            return null;
        }
        public void EndOnFolderConversionCompleted(IAsyncResult result)
        {
        }

        #endregion

        #region public properties

        public IUserPermissions Permissions
        {
            get { return _permissions; }
        }
        /// <summary>
        /// Read directly from the credential supplied to the constructor.
        /// </summary>
        public string UserName
        {
            get { return _credential.Username; }
        }

        #endregion

        #region public functions

        /// <summary>
        /// Pattern shared by every synchronous wrapper below. The call is attempted only while the
        /// proxy is Opened or Created, since a Created client opens itself on its first call, and
        /// the credential is sent as a DTO. Any exception is swallowed. Outside those states, or on
        /// error, the method returns false, so false can mean that the service refused, that the
        /// channel was faulted or closed, or that the call threw.
        /// </summary>
        public bool AddFolder(UIModel.Mail.MailboxFolderUIModel newFolder)
        {
            try
            {
                if (_proxy.State == System.ServiceModel.CommunicationState.Opened || _proxy.State == System.ServiceModel.CommunicationState.Created)
                {
                    return _proxy.AddFolder(newFolder.UIModelToDto(), _credential.UIModelToDto());
                }

            }
            catch (Exception ex)
            {
            }

            return false;
        }
        /// <summary>
        /// Sends synchronously and returns the service's answer. The UIModelToDto conversions run
        /// inside the try block, so a conversion error also gives false.
        /// </summary>
        public bool SendMessage(UIModel.Mail.MailMessageUIModel message)
        {
            try
            {
                if (_proxy.State == System.ServiceModel.CommunicationState.Opened || _proxy.State == System.ServiceModel.CommunicationState.Created)
                {
                    return _proxy.SendMessage(message.UIModelToDto(), _credential.UIModelToDto());
                }

            }
            catch (Exception ex)
            {
            }

            return false;
        }

        /// <summary>
        /// Fire-and-forget variant. BeginSendMessage returns at once and OnEndSendMessage completes
        /// the call later. Nothing reports success or failure back to the caller, and while the
        /// proxy is neither Opened nor Created the message is not sent at all.
        /// </summary>
        public void SendMessageAsync(UIModel.Mail.MailMessageUIModel message)
        {
            try
            {
                if (_proxy.State == System.ServiceModel.CommunicationState.Opened || _proxy.State == System.ServiceModel.CommunicationState.Created)
                {
                    _proxy.BeginSendMessage(message.UIModelToDto(), _credential.UIModelToDto(),new AsyncCallback(OnEndSendMessage),null);
                }

            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Completion callback, run by WCF when the send finishes. EndSendMessage completes the
        /// asynchronous call and rethrows any service error, which is swallowed here. Its result is
        /// turned into a string and dropped.
        /// </summary>
        public void OnEndSendMessage(IAsyncResult asyncResult)
        {
            try
            {
                if (_proxy.State == System.ServiceModel.CommunicationState.Opened || _proxy.State == System.ServiceModel.CommunicationState.Created)
                {
                    _proxy.EndSendMessage(asyncResult).ToString();
                }

            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Same wrapper pattern as SendMessage, asking the service to store the message rather than
        /// send it.
        /// </summary>
        public bool SaveMessage(UIModel.Mail.MailMessageUIModel message)
        {
            try
            {
                if (_proxy.State == CommunicationState.Opened || _proxy.State == System.ServiceModel.CommunicationState.Created)
                {
                    return _proxy.SaveMessage(message.UIModelToDto(), _credential.UIModelToDto());
                }

            }
            catch (Exception ex)
            {
            }

            return false;
        }
        /// <summary>
        /// Passes the folder ID and credential straight to the service; false on an unusable proxy
        /// or any exception.
        /// </summary>
        public bool EmptyTrashFolder(Guid trashFolderId)
        {
            try
            {
                if (_proxy.State == CommunicationState.Opened || _proxy.State == System.ServiceModel.CommunicationState.Created)
                {
                    return _proxy.EmptyTrashFolder(trashFolderId, _credential.UIModelToDto());
                }

            }
            catch (Exception ex)
            {
            }

            return false;
        }
        /// <summary>
        /// Converts each DTO row into a MailMessageListItemUIModel, keeping the service's order.
        /// Null comes back both when the service returns null and on any failure, while an empty
        /// service list gives an empty list, so "no messages" and "no answer" differ only in that
        /// way. priorToDateTime is passed through as given, null included.
        /// </summary>
        public List<MailMessageListItemUIModel> GetMailListItems(Guid mailboxFolderId, DateTime? priorToDateTime, bool includeRecipeints)
        {
            try
            {
                if (_proxy.State == CommunicationState.Opened || _proxy.State == System.ServiceModel.CommunicationState.Created)
                {
                    List<Zalvero.Dto.Mail.MailMessageListItem> dto = _proxy.GetMailListItems(mailboxFolderId, priorToDateTime, includeRecipeints, _credential.UIModelToDto());

                    if (dto != null)
                    {
                        List<MailMessageListItemUIModel> items = new List<MailMessageListItemUIModel>();
                        
                        dto.ForEach(delegate(Zalvero.Dto.Mail.MailMessageListItem item) { items.Add(new MailMessageListItemUIModel(item)); });

                        return items;
                    }

                    return null;
                }
            }
            catch (Exception ex)
            {
            }

            return null;
        }
         /// <summary>
         /// Same conversion and null rules as GetMailListItems, using the service's unread-only
         /// query.
         /// </summary>
         public List<MailMessageListItemUIModel> GetUnreadMailListItems(Guid mailboxFolderId, DateTime? priorToDateTime, bool includeRecipeints)
         {
             try
             {
                 if (_proxy.State == CommunicationState.Opened || _proxy.State == System.ServiceModel.CommunicationState.Created)
                 {
                     List<Zalvero.Dto.Mail.MailMessageListItem> dto = _proxy.GetUnreadMailListItems(mailboxFolderId, priorToDateTime, includeRecipeints, _credential.UIModelToDto());

                     if (dto != null)
                     {
                         List<MailMessageListItemUIModel> items = new List<MailMessageListItemUIModel>();

                         dto.ForEach(delegate(Zalvero.Dto.Mail.MailMessageListItem item) { items.Add(new MailMessageListItemUIModel(item)); });

                         return items;
                     }

                     return null;
                 }
             }
             catch (Exception ex)
             {
             }

             return null;
         }
        /// <summary>
        /// Wraps the service's DTO in a MailMessageUIModel. Null is returned when the proxy is
        /// unusable, or when the call or the wrapping throws.
        /// </summary>
        public MailMessageUIModel GetMailMessage(Guid mailboxMessageId)
        {
            try
            {
                if (_proxy.State == CommunicationState.Opened || _proxy.State == System.ServiceModel.CommunicationState.Created)
                {
                    MailMessageUIModel message = new MailMessageUIModel(_proxy.GetMailMessage(mailboxMessageId, _credential.UIModelToDto()));

                    if (message != null)
                    {
                        return message;
                    }

                    return null;
                }
            }
            catch (Exception ex)
            {
            }

            return null;
        }
        /// <summary>
        /// The BLClient enums are cast directly to the service enums, which keeps the numeric
        /// value. The two enum sets therefore have to keep matching numbers, and a value with no
        /// counterpart is still sent as its number.
        /// </summary>
        public bool UpdateMbMessageStatus(Guid mbMessageID, MailboxMessageStatusTypeBLClient status, MailClientTypeBLClient client)
        {
            try
            {
                if (_proxy.State == CommunicationState.Opened || _proxy.State == System.ServiceModel.CommunicationState.Created)
                {
                    return _proxy.UpdateMbMessageStatus(mbMessageID, (MailboxMessageStatusType)status, (MailClientType)client, _credential.UIModelToDto());
                }

            }
            catch (Exception ex)
            {
            }

            return false;
        }
        /// <summary>
        /// Asynchronous form of UpdateMbMessageStatus, with the same enum casts. Only
        /// OnUpdateMbMessageStatus sees the outcome, and it discards it.
        /// </summary>
        public void UpdateMbMessageStatusAsync(Guid mbMessageID, MailboxMessageStatusTypeBLClient status, MailClientTypeBLClient client)
        {
            try
            {
                if (_proxy.State == CommunicationState.Opened || _proxy.State == System.ServiceModel.CommunicationState.Created)
                {
                    _proxy.BeginUpdateMbMessageStatus(mbMessageID, (MailboxMessageStatusType)status, (MailClientType)client, _credential.UIModelToDto(), new AsyncCallback(OnUpdateMbMessageStatus), null);
                }

            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Ends the asynchronous status update, but only while the current proxy is Opened or
        /// Created; any error from EndUpdateMbMessageStatus is swallowed.
        /// </summary>
        public void OnUpdateMbMessageStatus(IAsyncResult asyncResult)
        {
            try
            {
                if (_proxy.State == System.ServiceModel.CommunicationState.Opened || _proxy.State == System.ServiceModel.CommunicationState.Created)
                {
                    _proxy.EndUpdateMbMessageStatus(asyncResult);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Returns true only when the service reports the message as marked read; false also covers
        /// local failures.
        /// </summary>
        public bool MarkMailRead(Guid mailboxMessageId)
        {
            try
            {
                if (_proxy.State == CommunicationState.Opened || _proxy.State == System.ServiceModel.CommunicationState.Created)
                {
                    return _proxy.MarkMailRead(mailboxMessageId, _credential.UIModelToDto());
                }

            }
            catch (Exception ex)
            {
            }

            return false;
        }

        /// <summary>
        /// Mirror of MarkMailRead for clearing the read state, with the same false-on-failure rule.
        /// </summary>
        public bool MarkMailUnRead(Guid mailboxMessageId)
        {
            try
            {
                if (_proxy.State == CommunicationState.Opened || _proxy.State == System.ServiceModel.CommunicationState.Created)
                {
                    return _proxy.MarkMailUnRead(mailboxMessageId, _credential.UIModelToDto());
                }

            }
            catch (Exception ex)
            {
            }

            return false;
        }

        /// <summary>
        /// Passes both folder IDs to the service unchanged and returns its answer.
        /// </summary>
        public bool MoveFolder(Guid thisFolderID, Guid parentFolderID)
        {

            try
            {
                if (_proxy.State == CommunicationState.Opened || _proxy.State == System.ServiceModel.CommunicationState.Created)
                {
                    return _proxy.MoveFolder(thisFolderID, parentFolderID, _credential.UIModelToDto());
                }

            }
            catch (Exception ex)
            {
            }

            return false;
        }
        /// <summary>
        /// Moves one mailbox message into folderId and returns the service's answer.
        /// </summary>
        public bool MoveToFolder(Guid mailboxMessageId, Guid folderId)
        {
            try
            {
                if (_proxy.State == CommunicationState.Opened || _proxy.State == System.ServiceModel.CommunicationState.Created)
                {
                    return _proxy.MoveToFolder(mailboxMessageId, folderId, _credential.UIModelToDto());
                }

            }
            catch (Exception ex)
            {
            }

            return false;
        }

        /// <summary>
        /// String results fall back to an empty string, not null, when the proxy is unusable or the
        /// call throws. A null from the service is returned as null.
        /// </summary>
        public string GetMailboxDefinition()
        {
            try
            {
                if (_proxy.State == CommunicationState.Opened || _proxy.State == System.ServiceModel.CommunicationState.Created)
                {
                    return _proxy.GetMailboxDefinition(_credential.UIModelToDto());
                }
            }
            catch (Exception ex)
            {
            }

            return "";
        }

        /// <summary>
        /// Same empty-string fallback as GetMailboxDefinition, for the user's stored options.
        /// </summary>
        public string GetUserOption()
        {
            try
            {
                if (_proxy.State == CommunicationState.Opened || _proxy.State == System.ServiceModel.CommunicationState.Created)
                {
                    return _proxy.GetUserOption(_credential.UIModelToDto());
                }
            }
            catch (Exception ex)
            {
            }

            return "";
        }

        /// <summary>
        /// The criteria go to the service as given; ValidateMailSearchCriteria is a separate step
        /// for the caller. Conversion and null rules match GetMailListItems.
        /// </summary>
        public List<MailMessageListItemUIModel> SearchMailMessages(MailSearchCriteriaUIModel criteria)
        {
            try
            {
                if (_proxy.State == CommunicationState.Opened || _proxy.State == System.ServiceModel.CommunicationState.Created)
                {
                    List<Zalvero.Dto.Mail.MailMessageListItem> dto = _proxy.SearchMailMessages(criteria.UIModelToDto(),_credential.UIModelToDto());

                    if (dto != null)
                    {
                        List<MailMessageListItemUIModel> items = new List<MailMessageListItemUIModel>();
                        
                        dto.ForEach(delegate(Zalvero.Dto.Mail.MailMessageListItem item) { items.Add(new MailMessageListItemUIModel(item)); });

                        return items;
                    }

                    return null;
                }
            }
            catch (Exception ex)
            {
            }

            return null;
        }
        /// <summary>
        /// The new name is sent exactly as given and the service decides whether to accept it;
        /// false also covers local failures.
        /// </summary>
        public bool RenameFolder(Guid thisFolderID , string newFolderName)
        {
            try
            {
                if (_proxy.State == CommunicationState.Opened || _proxy.State == System.ServiceModel.CommunicationState.Created)
                {
                    return _proxy.RenameFolder(thisFolderID, newFolderName, _credential.UIModelToDto());
                }
            }
            catch (Exception ex)
            {
            }

            return false;
        }
        /// <summary>
        /// Synchronous purge of mail up to throughDate; the date is sent as given.
        /// </summary>
        public bool PurgeMailThroughDate(DateTime throughDate)
        {
            try
            {
                if (_proxy.State == CommunicationState.Opened || _proxy.State == System.ServiceModel.CommunicationState.Created)
                {
                    return _proxy.PurgeMailThroughDate(throughDate, _credential.UIModelToDto());
                }
            }
            catch (Exception ex)
            {
            }

            return false;
        }
        /// <summary>
        /// Starts the purge and returns immediately. OnPurgeMailThroughDate finishes it and drops
        /// any result or error, so callers get no completion signal.
        /// </summary>
        public void PurgeMailThroughDateAsync(DateTime throughDate)
        {
            try
            {
                if (_proxy.State == CommunicationState.Opened || _proxy.State == System.ServiceModel.CommunicationState.Created)
                {
                    _proxy.BeginPurgeMailThroughDate(throughDate, _credential.UIModelToDto(), new AsyncCallback(OnPurgeMailThroughDate), null);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Ends the purge only if the current proxy is still Opened or Created; otherwise
        /// EndPurgeMailThroughDate is not called for this request.
        /// </summary>
        public void OnPurgeMailThroughDate(IAsyncResult asyncResult)
        {
            try
            {
                if (_proxy.State == System.ServiceModel.CommunicationState.Opened || _proxy.State == System.ServiceModel.CommunicationState.Created)
                {
                    _proxy.EndPurgeMailThroughDate(asyncResult);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Synchronous purge of deleted mail for the credential's user; false on refusal or any
        /// failure.
        /// </summary>
        public bool PurgeDeletedMail()
        {
            try
            {
                if (_proxy.State == CommunicationState.Opened || _proxy.State == System.ServiceModel.CommunicationState.Created)
                {
                    return _proxy.PurgeDeletedMail(_credential.UIModelToDto());
                }
            }
            catch (Exception ex)
            {
            }

            return false;
        }
        /// <summary>
        /// Asynchronous form of PurgeDeletedMail; completion is handled only by OnPurgeDeletedMail.
        /// </summary>
        public void PurgeDeletedMailAsync()
        {
            try
            {
                if (_proxy.State == CommunicationState.Opened || _proxy.State == System.ServiceModel.CommunicationState.Created)
                {
                    _proxy.BeginPurgeDeletedMail(_credential.UIModelToDto(), new AsyncCallback(OnPurgeDeletedMail), null);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Ends the deleted-mail purge under the same state check, swallowing errors.
        /// </summary>
        public void OnPurgeDeletedMail(IAsyncResult asyncResult)
        {
            try
            {
                if (_proxy.State == System.ServiceModel.CommunicationState.Opened || _proxy.State == System.ServiceModel.CommunicationState.Created)
                {
                    _proxy.EndPurgeDeletedMail(asyncResult);
                }

            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Combines the deleted-only purge with a cut-off date; the date is sent unchanged.
        /// </summary>
        public bool PurgeDeletedMailThroughDate(DateTime throughDate)
        {
            try
            {
                if (_proxy.State == CommunicationState.Opened || _proxy.State == System.ServiceModel.CommunicationState.Created)
                {
                    return _proxy.PurgeDeletedMailThroughDate(throughDate, _credential.UIModelToDto());
                }
            }
            catch (Exception ex)
            {
            }

            return false;
        }
        /// <summary>
        /// Begins the dated deleted-mail purge and returns immediately; nothing signals the caller
        /// when it ends.
        /// </summary>
        public void PurgeDeletedMailThroughDateAsync(DateTime throughDate)
        {
            try
            {
                if (_proxy.State == CommunicationState.Opened || _proxy.State == System.ServiceModel.CommunicationState.Created)
                {
                    _proxy.BeginPurgeDeletedMailThroughDate(throughDate, _credential.UIModelToDto(), new AsyncCallback(OnPurgeDeletedMailThroughDate), null);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Completes the dated deleted-mail purge; any result or error is discarded.
        /// </summary>
        public void OnPurgeDeletedMailThroughDate(IAsyncResult asyncResult)
        {
            try
            {
                if (_proxy.State == CommunicationState.Opened || _proxy.State == System.ServiceModel.CommunicationState.Created)
                {
                    _proxy.EndPurgeDeletedMailThroughDate(asyncResult);
                }

            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Purges a whole mailbox by ID; the service's answer is returned, and false also on local
        /// failure.
        /// </summary>
        public bool PurgeMailbox(Guid mailboxId)
        {
            try
            {
                if (_proxy.State == CommunicationState.Opened || _proxy.State == System.ServiceModel.CommunicationState.Created)
                {
                    return _proxy.PurgeMailbox(mailboxId, _credential.UIModelToDto());
                }
            }
            catch (Exception ex)
            {
            }           

            return false;
        }
        /// <summary>
        /// Asynchronous mailbox purge; OnPurgeMailbox finishes it.
        /// </summary>
        public void PurgeMailboxAsync(Guid mailboxId)
        {
            try
            {
                if (_proxy.State == CommunicationState.Opened || _proxy.State == System.ServiceModel.CommunicationState.Created)
                {
                    _proxy.BeginPurgeMailbox(mailboxId, _credential.UIModelToDto(), new AsyncCallback(OnPurgeMailbox), null);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Ends the mailbox purge while the proxy is usable; errors are swallowed.
        /// </summary>
        public void OnPurgeMailbox(IAsyncResult asyncResult)
        {
            try
            {
                if (_proxy.State == CommunicationState.Opened || _proxy.State == System.ServiceModel.CommunicationState.Created)
                {
                    _proxy.EndPurgeMailbox(asyncResult);
                }

            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Takes no target ID; the service chooses which mailboxes count as inactive.
        /// </summary>
        public bool PurgeInactiveMailboxes()
        {
            try
            {
                if (_proxy.State == CommunicationState.Opened || _proxy.State == System.ServiceModel.CommunicationState.Created)
                {
                    return _proxy.PurgeInactiveMailboxes(_credential.UIModelToDto());
                }
            }
            catch (Exception ex)
            {
            }

            return false;
        }

        /// <summary>
        /// Asynchronous form of PurgeInactiveMailboxes, with no completion signal to the caller.
        /// </summary>
        public void PurgeInactiveMailboxesAsync()
        {
            try
            {
                if (_proxy.State == CommunicationState.Opened || _proxy.State == System.ServiceModel.CommunicationState.Created)
                {
                    _proxy.BeginPurgeInactiveMailboxes(_credential.UIModelToDto(), new AsyncCallback(OnPurgeInactiveMailboxes), null);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Ends the inactive-mailbox purge under the usual state check.
        /// </summary>
        public void OnPurgeInactiveMailboxes(IAsyncResult asyncResult)
        {
            try
            {
                if (_proxy.State == CommunicationState.Opened || _proxy.State == System.ServiceModel.CommunicationState.Created)
                {
                    _proxy.EndPurgeInactiveMailboxes(asyncResult);
                }

            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Recall request for one mailbox message. The service's bool is returned, and false also
        /// on any local failure.
        /// </summary>
        public bool RecallMessage(Guid mailboxMessageId)
        {
            try
            {
                if (_proxy.State == CommunicationState.Opened || _proxy.State == System.ServiceModel.CommunicationState.Created)
                {
                    return _proxy.RecallMessage(mailboxMessageId, _credential.UIModelToDto());
                }
            }
            catch (Exception ex)
            {
            }

            return false;
        }
        /// <summary>
        /// Reports a print of one message to the service. As with the other wrappers, exceptions
        /// are not passed to the caller.
        /// </summary>
        public bool  NotifyMessagePrinted(Guid mailboxMessageId)
        {
            try
            {
                if (_proxy.State == CommunicationState.Opened || _proxy.State == System.ServiceModel.CommunicationState.Created)
                {
                    return _proxy.NotifyMessagePrinted(mailboxMessageId, _credential.UIModelToDto());
                } 
            }
            catch (Exception ex)
            {
            }

            return false;
        }
        /// <summary>
        /// Returns full messages rather than list rows, filtered by folder, date range and
        /// unReadOnly. The result is null on failure or when the service sends null, otherwise one
        /// MailMessageUIModel per DTO in the service's order.
        /// </summary>
        public List<MailMessageUIModel> GetMailMessages(Guid MbFolderId,DateTime startDate, DateTime endDate, bool unReadOnly)
        {
            try
            {
                if (_proxy.State == CommunicationState.Opened || _proxy.State == System.ServiceModel.CommunicationState.Created)
                {
                    List<Zalvero.Dto.Mail.MailMessage> dto = _proxy.GetMailMessages(MbFolderId, startDate, endDate, unReadOnly, _credential.UIModelToDto());

                    if (dto != null)
                    {
                        List<MailMessageUIModel> items = new List<MailMessageUIModel>();
                        
                        dto.ForEach(delegate(Zalvero.Dto.Mail.MailMessage item) { items.Add(new MailMessageUIModel(item)); });

                        return items;
                    }

                    return null;
                }
            }
            catch (Exception ex)
            {
            }

            return null;
        }

        /// <summary>
        /// Deletes one message through the service and returns its answer.
        /// </summary>
        public bool DeleteSelectedMailMessage(Guid mailboxMessageId)
        {
            try
            {
                if (_proxy.State == CommunicationState.Opened || _proxy.State == System.ServiceModel.CommunicationState.Created)
                {
                    return _proxy.DeleteSelectedMailMessage(mailboxMessageId, _credential.UIModelToDto());

                }
            }
            catch (Exception ex)
            {
            }
            return false;
        }

        /// <summary>
        /// The dictionary from the service, keyed by Guid with string values, is returned directly
        /// without conversion; null on failure.
        /// </summary>
        public Dictionary<Guid, string> GetMailboxesByOrganization(Guid organizationID)
        {
            try
            {
                if (_proxy.State == CommunicationState.Opened || _proxy.State == System.ServiceModel.CommunicationState.Created)
                {
                    System.Collections.Generic.Dictionary<System.Guid, string> list = _proxy.GetMailboxesByOrganization(organizationID, _credential.UIModelToDto());

                    if (list != null)
                    {
                        return list;
                    }

                    return null;
                }
            }
            catch (Exception ex)
            {
            }

            return null;
        }

        /// <summary>
        /// Converts each status DTO to a MailboxMessageStatusUIModel. GetMessageDetailsRtf calls
        /// this to refresh a message's statuses before rendering them.
        /// </summary>
        public List<MailboxMessageStatusUIModel> GetMailboxMessageStatus(Guid messageId)
        {
            try
            {
                if (_proxy.State == CommunicationState.Opened || _proxy.State == System.ServiceModel.CommunicationState.Created)
                {
                    System.Collections.Generic.List<Zalvero.Dto.Mail.MailboxMessageStatus> list = _proxy.GetMailboxMessageStatus(messageId, _credential.UIModelToDto());

                    if (list != null)
                    {
                        List<MailboxMessageStatusUIModel> items = new List<MailboxMessageStatusUIModel>();
                        
                        list.ForEach(delegate(Zalvero.Dto.Mail.MailboxMessageStatus item) { items.Add(new MailboxMessageStatusUIModel(item)); });

                        return items;
                    }

                    return null;
                }
            }
            catch (Exception ex)
            {
            }

            return null;
        }

        /// <summary>
        /// Returns the subfolder IDs as received. Null means the proxy was unusable, the call
        /// threw, or the service sent null.
        /// </summary>
        public List<Guid> GetAllSubfolders(Guid mbFolderId)
        {
            try
            {
                if (_proxy.State == CommunicationState.Opened || _proxy.State == System.ServiceModel.CommunicationState.Created)
                {
                    List<Guid> list = _proxy.GetAllSubfolders(mbFolderId, _credential.UIModelToDto());

                    if (list != null)
                    {
                        return list;
                    }

                    return null;
                }
            }
            catch (Exception ex)
            {
            }

            return null;
        }

        /// <summary>
        /// false is returned both for "no unread messages" and for any failure.
        /// </summary>
        public bool MailboxHasUnreadMessages(Guid mbFolderId)
        {
            try
            {
                if (_proxy.State == CommunicationState.Opened || _proxy.State == System.ServiceModel.CommunicationState.Created)
                {
                    return _proxy.MailboxHasUnreadMessages(mbFolderId, _credential.UIModelToDto());
                }
            }
            catch (Exception ex)
            {
            }

            return false;
        }

        /// <summary>
        /// Any failure reads as false, the same value as "no ancestor is a trash folder".
        /// </summary>
        public bool AnyParentFoldersAreTrash(Guid parentFolderID, Guid mailboxID)
        {
            try
            {
                if (_proxy.State == CommunicationState.Opened || _proxy.State == System.ServiceModel.CommunicationState.Created)
                {
                    return _proxy.AnyParentFoldersAreTrash(parentFolderID, mailboxID, _credential.UIModelToDto());
                }
            }
            catch
            {
            }

            return false;
        }

        /// <summary>
        /// Returns a blank new MailMessageUIModel populated with defaults. 
        /// </summary>
        /// <param name="sender">SenderUIModel for the sender of the new message.</param>
        /// <returns></returns>
        public MailMessageUIModel GetNewMailMessage(SenderUIModel sender)
        {
            // Two separate NewGuid calls make the mailbox message ID and the message ID distinct.
            // OriginatingMessageId stays empty until a reply or forward builder sets it. The
            // initializer sets every listed property after the wrapper is built from a blank DTO.
            return new MailMessageUIModel(new Zalvero.Dto.Mail.MailMessage())
            {
                MailboxMessageId = Guid.NewGuid(),
                SendAction = SendActionTypeUIModel.New,
                MessageId = Guid.NewGuid(),
                OriginatingMessageId = Guid.Empty,
                Body = string.Empty,
                SubjectText = string.Empty,
                BodyFormatCode = BodyFormatTypeUIModel.Unknown,
                PriorityCode = MessagePriorityTypeUIModel.Normal,
                Recipients = new List<RecipientUIModel>(),
                Sender = sender,
                MailMessageActions = new List<MailMessageActionUIModel>(),
                MailboxMessageStatuses = new List<MailboxMessageStatusUIModel>()
            };
        }

        /// <summary>
        /// Returns a MailMessageUIModel to be used to reply directly (private message) to the sender of the originating message. This allows the caller
        /// to assign a new recipient to the message by, say, looking up the sender via Mug Book and returning a Notification Address.
        /// </summary>
        /// <param name="originatingMessage"></param>
        /// <param name="includeBody"></param>
        /// <param name="sender"></param>
        /// <returns></returns>
        public MailMessageUIModel GetReplyMailMessage(MailMessageUIModel originatingMessage, SenderUIModel sender, bool includeBody)
        {
            // Starting from GetNewMailMessage keeps the fresh IDs and empty lists, so only the
            // reply-specific fields change below.
            MailMessageUIModel replyMessage = GetNewMailMessage(sender);

            // The original sender becomes the only To recipient. Only Description and Url are
            // copied; the other recipient fields keep the blank DTO's defaults.
            RecipientUIModel to = getNewRecipient();
            to.RecipientType = RecipientTypeUIModel.To;
            to.Description = originatingMessage.Sender.Description;
            to.Url = originatingMessage.Sender.Url;
            replyMessage.Recipients.Add(to);

            // The prefix check ignores case: "RE: Budget" is kept as it is, while "Budget" becomes
            // "Re: Budget". An empty subject becomes "Re: ".
            if (originatingMessage.SubjectText.StartsWith(replySubjectPrefixConstant, StringComparison.CurrentCultureIgnoreCase))
                replyMessage.SubjectText = originatingMessage.SubjectText;
            else
                replyMessage.SubjectText = replySubjectPrefixConstant + " " + originatingMessage.SubjectText;

            // Without includeBody the body stays the empty string set by GetNewMailMessage.
            if (includeBody)
                replyMessage.Body = getOriginatingMessageBodyRtf(originatingMessage);

            // Links the reply to the original's MessageId, not to its MailboxMessageId.
            replyMessage.OriginatingMessageId = originatingMessage.MessageId;
            replyMessage.SendAction = SendActionTypeUIModel.Reply;
            return replyMessage;
        }

        /// <summary>
        /// Returns a MailMessageUIModel to be used to reply to the sender and all recipients of the originating message. This allows the caller to assign
        /// other recipients to the message by, say, looking up the sender and each recipient in Mug Book.
        /// </summary>
        /// <param name="originatingMessage"></param>
        /// <param name="includeBody"></param>
        /// <param name="sender"></param>
        /// <returns></returns>
        public MailMessageUIModel GetReplyToAllMailMessage(MailMessageUIModel originatingMessage, SenderUIModel sender, bool includeBody)
        {
            MailMessageUIModel newMessage = GetNewMailMessage(sender);

            RecipientUIModel to = getNewRecipient();
            to.RecipientType = RecipientTypeUIModel.To;
            to.Description = originatingMessage.Sender.Description;
            to.Url = originatingMessage.Sender.Url;
            newMessage.Recipients.Add(to);

            // Recipients whose Url equals the replying user's Url are dropped, so the user is not
            // added to their own reply. With original recipients at u1 and u2 and sender.Url u1,
            // only u2 is copied. Copied recipients keep their type, so Cc stays Cc and Bcc stays
            // Bcc.
            Func<string, bool> UrlDoesNotMatch = url => sender.Url != url;

            // The filter does not compare against the To entry added above, so an original sender
            // who is also in the recipient list is added a second time.
            originatingMessage.Recipients
                .FindAll(rec => UrlDoesNotMatch(rec.Url))
                .ForEach(rec => newMessage.Recipients.Add(rec));

            if (originatingMessage.SubjectText.StartsWith(replySubjectPrefixConstant, StringComparison.CurrentCultureIgnoreCase))
                newMessage.SubjectText = originatingMessage.SubjectText;
            else
                newMessage.SubjectText = replySubjectPrefixConstant + " " + originatingMessage.SubjectText;

            if (includeBody) 
                newMessage.Body = getOriginatingMessageBodyRtf(originatingMessage);
            
            newMessage.OriginatingMessageId = originatingMessage.MessageId;
            newMessage.SendAction = SendActionTypeUIModel.Reply;
            return newMessage;
        }

        /// <summary>
        /// Returns a MailMessageUIModel to be used in forwarding the message. The caller's forward form must allow the user to assign recipients.
        /// </summary>
        /// <param name="originatingMessage"></param>
        /// <param name="sender"></param>
        /// <returns></returns>
        public MailMessageUIModel GetForwardMailMessage(MailMessageUIModel originatingMessage, SenderUIModel sender)
        {
            // A forward starts with no recipients, and the quoted original is always included.
            MailMessageUIModel forwardMessage = GetNewMailMessage(sender);

            // Same prefix rule as replies, with "Fwd:". A subject starting with "Re:" still gets
            // "Fwd: " added in front.
            if (originatingMessage.SubjectText.StartsWith(forwardSubjectPrefixConstant, StringComparison.CurrentCultureIgnoreCase))
                forwardMessage.SubjectText = originatingMessage.SubjectText;
            else
                forwardMessage.SubjectText = forwardSubjectPrefixConstant + " " + originatingMessage.SubjectText;

            forwardMessage.Body = getOriginatingMessageBodyRtf(originatingMessage);
            forwardMessage.OriginatingMessageId = originatingMessage.MessageId;
            forwardMessage.SendAction = SendActionTypeUIModel.Forward;
            return forwardMessage;
        }

        /// <summary>
        /// Builds a header block (From, optional To, Cc and Bcc, Sent, optional Subject) followed
        /// by the body, and returns the whole document as RTF. Text is appended by assigning
        /// SelectedText, which inserts at the caret and moves the caret past the new text, so each
        /// assignment adds to the end. Setting SelectionFont before each assignment makes labels
        /// bold and values regular.
        /// </summary>
        public string GetMessagePreviewRtf(MailMessageUIModel message, bool includeRecipients, SenderUIModel sender)
        {
            RichTextBox rich = new RichTextBox();

            // Starts from the RichTextBox's default font; only Size and Bold are changed, and
            // NewFont is called each time a changed font is applied.
            FontSetter fs = new FontSetter(rich.Font);
            fs.Size = 10f;


            fs.Bold = true;
            rich.SelectionFont = fs.NewFont();
            rich.SelectedText = "From: ";
            fs.Bold = false;
            rich.SelectionFont = fs.NewFont();
            rich.SelectedText = message.Sender.Description + "\n";

            Func<RecipientTypeUIModel, bool> RecipientToTypeDoesMatch = rectype => RecipientTypeUIModel.To == rectype;
            Func<RecipientTypeUIModel, bool> RecipientCcTypeDoesMatch = rectype => RecipientTypeUIModel.Cc == rectype;
            Func<RecipientTypeUIModel, bool> RecipientBccTypeDoesMatch = rectype => RecipientTypeUIModel.Bcc == rectype;

            // Recipient lines appear when the user may view recipients, or when the viewer is the
            // message's own sender by Url; includeRecipients false hides them in both cases. Lines
            // always come out in To, Cc, Bcc order, whatever the list order, and each name is
            // followed by "; ". For example, To recipients A and B give "To: A; B; ".
            if (this._permissions.ViewRecipients && includeRecipients)
            {
                // recipientTypeExists stops a bare label such as "To: " being written when no
                // recipient has that type.
                if (recipientTypeExists(message.Recipients, RecipientTypeUIModel.To))
                {
                    fs.Bold = true;
                    rich.SelectionFont = fs.NewFont();
                    rich.SelectedText = "To: ";

                    fs.Bold = false;
                    rich.SelectionFont = fs.NewFont();
                    message.Recipients.FindAll(rec => RecipientToTypeDoesMatch(rec.RecipientType))
                       .ForEach(rec => rich.SelectedText = rec.Description + "; ");

                    rich.SelectedText = "\n";
                }

                if (recipientTypeExists(message.Recipients, RecipientTypeUIModel.Cc))
                {
                    fs.Bold = true;
                    rich.SelectionFont = fs.NewFont();
                    rich.SelectedText = "Cc: ";

                    fs.Bold = false;
                    rich.SelectionFont = fs.NewFont();
                    message.Recipients.FindAll(rec => RecipientCcTypeDoesMatch(rec.RecipientType))
                       .ForEach(rec => rich.SelectedText = rec.Description + "; ");

                    rich.SelectedText = "\n";
                }

                if (recipientTypeExists(message.Recipients, RecipientTypeUIModel.Bcc))
                {
                    fs.Bold = true;
                    rich.SelectionFont = fs.NewFont();
                    rich.SelectedText = "Bcc: ";

                    fs.Bold = false;
                    rich.SelectionFont = fs.NewFont();
                    message.Recipients.FindAll(rec => RecipientBccTypeDoesMatch(rec.RecipientType))
                       .ForEach(rec => rich.SelectedText = rec.Description + "; ");

                    rich.SelectedText = "\n";
                }
            } 
            else if (!this._permissions.ViewRecipients && includeRecipients && sender.Url == message.Sender.Url)
            {
                if (recipientTypeExists(message.Recipients, RecipientTypeUIModel.To))
                {
                    fs.Bold = true;
                    rich.SelectionFont = fs.NewFont();
                    rich.SelectedText = "To: ";

                    fs.Bold = false;
                    rich.SelectionFont = fs.NewFont();
                    message.Recipients.FindAll(rec => RecipientToTypeDoesMatch(rec.RecipientType))
                       .ForEach(rec => rich.SelectedText = rec.Description + "; ");

                    rich.SelectedText = "\n";
                }

                if (recipientTypeExists(message.Recipients, RecipientTypeUIModel.Cc))
                {
                    fs.Bold = true;
                    rich.SelectionFont = fs.NewFont();
                    rich.SelectedText = "Cc: ";

                    fs.Bold = false;
                    rich.SelectionFont = fs.NewFont();
                    message.Recipients.FindAll(rec => RecipientCcTypeDoesMatch(rec.RecipientType))
                       .ForEach(rec => rich.SelectedText = rec.Description + "; ");

                    rich.SelectedText = "\n";
                }

                if (recipientTypeExists(message.Recipients, RecipientTypeUIModel.Bcc))
                {
                    fs.Bold = true;
                    rich.SelectionFont = fs.NewFont();
                    rich.SelectedText = "Bcc: ";

                    fs.Bold = false;
                    rich.SelectionFont = fs.NewFont();
                    message.Recipients.FindAll(rec => RecipientBccTypeDoesMatch(rec.RecipientType))
                       .ForEach(rec => rich.SelectedText = rec.Description + "; ");

                    rich.SelectedText = "\n";
                }
            }

            fs.Bold = true;
            rich.SelectionFont = fs.NewFont();
            rich.SelectedText = "Sent: ";
            fs.Bold = false;
            rich.SelectionFont = fs.NewFont();
            // SentTimeUTC is converted to local time and formatted with the current culture's long
            // date and long time patterns, joined by " at ".
            rich.SelectedText = message.SentTimeUTC.ToLocalTime().ToLongDateString() + " at " + message.SentTimeUTC.ToLocalTime().ToLongTimeString() + "\n";

            // An empty subject leaves the Subject line out entirely.
            if (message.SubjectText != "")
            {
                fs.Bold = true;
                rich.SelectionFont = fs.NewFont();
                rich.SelectedText = "Subject: ";
                fs.Bold = false;
                rich.SelectionFont = fs.NewFont();
                rich.SelectedText = message.SubjectText + "\n";
            }

            // Blank line between the header and the body.
            rich.SelectedText = "\n";
            rich.SelectionFont = fs.NewFont();

            fs.Size = 10f;

            // The body is first inserted as RTF. The RichTextBox throws ArgumentException when the
            // string is not valid RTF, and the body is then inserted as plain text instead, so
            // plain-text and HTML bodies still show, HTML as its raw markup.
            try
            {
                rich.SelectedRtf = message.Body;
            }
            catch (ArgumentException ae)
            {
                rich.SelectedText = message.Body;
            }

            // Rtf returns header and body together as one RTF string.
            return rich.Rtf;
        }
        
        /// <summary>
        /// Builds an RTF history of a message: send action, recall time, message-level actions,
        /// then one block per mailbox with address, recipient type, status, folders and
        /// mailbox-level actions. It first reloads the statuses from the service and stores them on
        /// the message passed in, so the caller's model changes as a side effect. User names and
        /// addresses follow the preview's permission rules, plus a per-entry match on the viewing
        /// user.
        /// </summary>
        public string GetMessageDetailsRtf(MailMessageUIModel message, SenderUIModel sender)
        {
            message.MailboxMessageStatuses = GetMailboxMessageStatus(message.MessageId);

            RichTextBox rich = new RichTextBox();

            FontSetter fs = new FontSetter(rich.Font);
            fs.Size = 10f;


            fs.Bold = true;
            rich.SelectionFont = fs.NewFont();
            rich.SelectedText = "Send Action: ";

            fs.Bold = false;
            rich.SelectionFont = fs.NewFont();
            rich.SelectedText = message.SendAction.ToString() + "\n";


            rich.SelectedText = "\n";

            
            // The Recalled block appears only for a recalled message. The nullable value is cast
            // to DateTime once it is known to be set, then shown in local time.
            if (message.RecalledTimeUTC != null)
            {
                rich.SelectedText = "\n";
                fs.Bold = true;
                rich.SelectionFont = fs.NewFont();
                rich.SelectedText = "Recalled: ";

                fs.Bold = false;
                rich.SelectionFont = fs.NewFont();
                rich.SelectedText = ((DateTime)message.RecalledTimeUTC).ToLocalTime().ToString() + "\n";
            }

            // Each message action gets When and Description lines; whether a User line follows
            // depends on the rules below.
            if (message.MailMessageActions.Count != 0)
            {
                rich.SelectedText = "\n";
                fs.Bold = true;
                rich.SelectionFont = fs.NewFont();
                rich.SelectedText = "Message Actions:\n";

                foreach (MailMessageActionUIModel action in message.MailMessageActions)
                {
                    fs.Bold = true;
                    rich.SelectionFont = fs.NewFont();
                    rich.SelectedText = "\tWhen: ";

                    fs.Bold = false;
                    rich.SelectionFont = fs.NewFont();
                    rich.SelectedText = action.ActionTimeUTC.ToLocalTime().ToString() + "\n";

                    fs.Bold = true;
                    rich.SelectionFont = fs.NewFont();
                    rich.SelectedText = "\tDescription: ";

                    fs.Bold = false;
                    rich.SelectionFont = fs.NewFont();
                    rich.SelectedText = action.Description + "\n";

                    // User names are shown to users with ViewRecipients, to the message's own
                    // sender, or when the viewing user's Description contains the action's user
                    // name as a substring, so a Description "Night Desk (nd01)" matches an action
                    // by "nd01". An action that fails all three gets no User line.
                    if (this._permissions.ViewRecipients)
                    {
                        fs.Bold = true;
                        rich.SelectionFont = fs.NewFont();
                        rich.SelectedText = "\tUser: ";

                        fs.Bold = false;
                        rich.SelectionFont = fs.NewFont();
                        rich.SelectedText = action.User.UserName + "\n";
                    }
                    else if (!this._permissions.ViewRecipients && sender.Url == message.Sender.Url)
                    {
                        fs.Bold = true;
                        rich.SelectionFont = fs.NewFont();
                        rich.SelectedText = "\tUser: ";

                        fs.Bold = false;
                        rich.SelectionFont = fs.NewFont();
                        rich.SelectedText = action.User.UserName + "\n";
                    }
                    else if (!this._permissions.ViewRecipients && sender.Url != message.Sender.Url && sender.Description.Contains(action.User.UserName))
                    {
                        fs.Bold = true;
                        rich.SelectionFont = fs.NewFont();
                        rich.SelectedText = "\tUser: ";

                        fs.Bold = false;
                        rich.SelectionFont = fs.NewFont();
                        rich.SelectedText = action.User.UserName + "\n";
                    }

                    rich.SelectedText = "\n";
                }
            }

            if (message.MailboxMessageStatuses.Count != 0) 
            {
                rich.SelectedText = "\n";
                fs.Bold = true;
                rich.SelectionFont = fs.NewFont();
                rich.SelectedText = "Mailboxes:\n";


                foreach (MailboxMessageStatusUIModel status in message.MailboxMessageStatuses) 
                {
                    // Address and recipient type are shown with ViewRecipients, to the message's
                    // sender, or when the row is the viewer's own mailbox (sender.Url equals
                    // status.Address). The Status line, the folders and the mailbox actions below
                    // are written for every row whatever these rules decide.
                    if (this._permissions.ViewRecipients)
                    {
                        fs.Bold = true;
                        rich.SelectionFont = fs.NewFont();
                        rich.SelectedText = "\tAddress: ";

                        fs.Bold = false;
                        rich.SelectionFont = fs.NewFont();
                        // The address is written as "Description" <address>.
                        rich.SelectedText = "\"" + status.AddressDescription + "\"" + " <" + status.Address + ">\n";

                        fs.Bold = true;
                        rich.SelectionFont = fs.NewFont();
                        rich.SelectedText = "\tRecipient Type: ";

                        fs.Bold = false;
                        rich.SelectionFont = fs.NewFont();
                        rich.SelectedText = status.RecipientType.ToString() + "\n";
                    } 
                    else if (!this._permissions.ViewRecipients && sender.Url == message.Sender.Url)
                    {
                        fs.Bold = true;
                        rich.SelectionFont = fs.NewFont();
                        rich.SelectedText = "\tAddress: ";

                        fs.Bold = false;
                        rich.SelectionFont = fs.NewFont();
                        rich.SelectedText = "\"" + status.AddressDescription + "\"" + " <" + status.Address + ">\n";

                        fs.Bold = true;
                        rich.SelectionFont = fs.NewFont();
                        rich.SelectedText = "\tRecipient Type: ";

                        fs.Bold = false;
                        rich.SelectionFont = fs.NewFont();
                        rich.SelectedText = status.RecipientType.ToString() + "\n";
                    }
                    else if (!this._permissions.ViewRecipients && sender.Url != message.Sender.Url && sender.Url == status.Address)
                    {
                        fs.Bold = true;
                        rich.SelectionFont = fs.NewFont();
                        rich.SelectedText = "\tAddress: ";

                        fs.Bold = false;
                        rich.SelectionFont = fs.NewFont();
                        rich.SelectedText = "\"" + status.AddressDescription + "\"" + " <" + status.Address + ">\n";

                        fs.Bold = true;
                        rich.SelectionFont = fs.NewFont();
                        rich.SelectedText = "\tRecipient Type: ";

                        fs.Bold = false;
                        rich.SelectionFont = fs.NewFont();
                        rich.SelectedText = status.RecipientType.ToString() + "\n";
                    }

                    fs.Bold = true;
                    rich.SelectionFont = fs.NewFont();
                    rich.SelectedText = "\tStatus: ";

                    fs.Bold = false;
                    rich.SelectionFont = fs.NewFont();
                    rich.SelectedText = status.Status.ToString() + "\n";

                    // Folder names are joined with ", ", so Inbox and Archive give "Inbox,
                    // Archive". With no folders the Folders line is left out.
                    string folders = "";
                    foreach (MailboxMessageFolderUIModel folder in status.Folders)
                    {
                        if (folders.Length != 0)
                        {
                            folders += ", ";
                        }

                        folders += folder.Name;
                    }

                    if (folders.Length != 0)
                    {
                        fs.Bold = true;
                        rich.SelectionFont = fs.NewFont();
                        rich.SelectedText = "\tFolders: ";

                        fs.Bold = false;
                        rich.SelectionFont = fs.NewFont();
                        rich.SelectedText = folders + "\n";
                    }

                    // Mailbox actions use the same User-line rules as message actions, one tab
                    // deeper, and take the name from UserName directly rather than from a User
                    // object.
                    if (status.Actions.Count != 0)
                    {
                        rich.SelectedText = "\n";
                        fs.Bold = true;
                        rich.SelectionFont = fs.NewFont();
                        rich.SelectedText = "\tMailbox Actions:\n";

                        foreach (MailboxMessageActionUIModel action in status.Actions)
                        {
                            fs.Bold = true;
                            rich.SelectionFont = fs.NewFont();
                            rich.SelectedText = "\t\tWhen: ";

                            fs.Bold = false;
                            rich.SelectionFont = fs.NewFont();
                            rich.SelectedText = action.ActionTimeUTC.ToLocalTime().ToString() + "\n";

                            fs.Bold = true;
                            rich.SelectionFont = fs.NewFont();
                            rich.SelectedText = "\t\tDescription: ";

                            fs.Bold = false;
                            rich.SelectionFont = fs.NewFont();
                            rich.SelectedText = action.Description + "\n";

                            if (this._permissions.ViewRecipients)
                            {
                                fs.Bold = true;
                                rich.SelectionFont = fs.NewFont();
                                rich.SelectedText = "\t\tUser: ";

                                fs.Bold = false;
                                rich.SelectionFont = fs.NewFont();
                                rich.SelectedText = action.UserName + "\n";
                            }
                            else if (!this._permissions.ViewRecipients && sender.Url == message.Sender.Url)
                            {
                                fs.Bold = true;
                                rich.SelectionFont = fs.NewFont();
                                rich.SelectedText = "\t\tUser: ";

                                fs.Bold = false;
                                rich.SelectionFont = fs.NewFont();
                                rich.SelectedText = action.UserName + "\n";
                            }
                            else if (!this._permissions.ViewRecipients && sender.Url != message.Sender.Url && sender.Description.Contains(action.UserName))
                            {
                                fs.Bold = true;
                                rich.SelectionFont = fs.NewFont();
                                rich.SelectedText = "\t\tUser: ";

                                fs.Bold = false;
                                rich.SelectionFont = fs.NewFont();
                                rich.SelectedText = action.UserName + "\n";
                            }

                            rich.SelectedText = "\n";
                        }

                        rich.SelectedText = "\n";
                    }

                    rich.SelectedText = "\n";
                }
            }

            return rich.Rtf;
        }

        /// <summary>
        /// Returns the message for the first rule that fails, or an empty string when the criteria
        /// pass. Folders are checked first, then send action types, then whether any of the dates,
        /// recipient URLs, sender URLs or search text was given. One of those is enough; a
        /// StartDate alone passes.
        /// </summary>
        public string ValidateMailSearchCriteria(MailSearchCriteriaUIModel criteria)
        {
            string errMsg = "";

            if (criteria.MailboxFolderIds.Count == 0) 
            {
                errMsg = "You must select at least one folder in which to search.";
            } else if (criteria.SendActionTypes.Count == 0)
            {
                errMsg = "You must select at least one type of message (e.g. initial message, reply, forward).";
            } else if (!criteria.EndDate.HasValue &&
                       !criteria.StartDate.HasValue &&
                       criteria.RecipientUrls.Count == 0 &&
                       criteria.SenderUrls.Count == 0 &&
                       criteria.SearchText == "")
            {
                errMsg = "You must enter some criteria by which to search."; 
            }

            return errMsg;
        }
        
        /// <summary>
        /// Splits the preview into three parts so they can be shown separately. The "Subject" key
        /// holds the From line and "Recipients" holds the To, Cc and Bcc lines, both as plain text
        /// from Text, so their bold formatting is lost. "Body" holds Sent, Subject and the body as
        /// RTF. Recipients is an empty string when the visibility rules hide them.
        /// </summary>
        public Dictionary<string, string> GetMessagePreviewRtfAsCollapsed(MailMessageUIModel message, bool includeRecipients, SenderUIModel sender)
        {
            Dictionary<string, string> strSections = new Dictionary<string, string>();

            RichTextBox richSender = new RichTextBox();

            FontSetter fs = new FontSetter(richSender.Font);
            fs.Size = 10f;


            fs.Bold = true;
            richSender.SelectionFont = fs.NewFont();
            richSender.SelectedText = "From: ";
            fs.Bold = false;
            richSender.SelectionFont = fs.NewFont();
            richSender.SelectedText = message.Sender.Description + "\n";
            strSections.Add("Subject", richSender.Text);


            Func<RecipientTypeUIModel, bool> RecipientToTypeDoesMatch = rectype => RecipientTypeUIModel.To == rectype;
            Func<RecipientTypeUIModel, bool> RecipientCcTypeDoesMatch = rectype => RecipientTypeUIModel.Cc == rectype;
            Func<RecipientTypeUIModel, bool> RecipientBccTypeDoesMatch = rectype => RecipientTypeUIModel.Bcc == rectype;

            RichTextBox richRecipients = new RichTextBox();
            // Same visibility rules as GetMessagePreviewRtf, written into a separate box so the
            // recipient text can be stored on its own.
            if (this._permissions.ViewRecipients && includeRecipients)
            {
                if (recipientTypeExists(message.Recipients, RecipientTypeUIModel.To))
                {
                    fs.Bold = true;
                    richRecipients.SelectionFont = fs.NewFont();
                    richRecipients.SelectedText = "To: ";

                    fs.Bold = false;
                    richRecipients.SelectionFont = fs.NewFont();
                    message.Recipients.FindAll(rec => RecipientToTypeDoesMatch(rec.RecipientType))
                       .ForEach(rec => richRecipients.SelectedText = rec.Description + "; ");

                    richRecipients.SelectedText = "\n";
                }

                if (recipientTypeExists(message.Recipients, RecipientTypeUIModel.Cc))
                {
                    fs.Bold = true;
                    richRecipients.SelectionFont = fs.NewFont();
                    richRecipients.SelectedText = "Cc: ";

                    fs.Bold = false;
                    richRecipients.SelectionFont = fs.NewFont();
                    message.Recipients.FindAll(rec => RecipientCcTypeDoesMatch(rec.RecipientType))
                       .ForEach(rec => richRecipients.SelectedText = rec.Description + "; ");

                    richRecipients.SelectedText = "\n";
                }

                if (recipientTypeExists(message.Recipients, RecipientTypeUIModel.Bcc))
                {
                    fs.Bold = true;
                    richRecipients.SelectionFont = fs.NewFont();
                    richRecipients.SelectedText = "Bcc: ";

                    fs.Bold = false;
                    richRecipients.SelectionFont = fs.NewFont();
                    message.Recipients.FindAll(rec => RecipientBccTypeDoesMatch(rec.RecipientType))
                       .ForEach(rec => richRecipients.SelectedText = rec.Description + "; ");

                    richRecipients.SelectedText = "\n";
                }
            }
            else if (!this._permissions.ViewRecipients && includeRecipients && sender.Url == message.Sender.Url)
            {
                if (recipientTypeExists(message.Recipients, RecipientTypeUIModel.To))
                {
                    fs.Bold = true;
                    richRecipients.SelectionFont = fs.NewFont();
                    richRecipients.SelectedText = "To: ";

                    fs.Bold = false;
                    richRecipients.SelectionFont = fs.NewFont();
                    message.Recipients.FindAll(rec => RecipientToTypeDoesMatch(rec.RecipientType))
                       .ForEach(rec => richRecipients.SelectedText = rec.Description + "; ");

                    richRecipients.SelectedText = "\n";
                }

                if (recipientTypeExists(message.Recipients, RecipientTypeUIModel.Cc))
                {
                    fs.Bold = true;
                    richRecipients.SelectionFont = fs.NewFont();
                    richRecipients.SelectedText = "Cc: ";

                    fs.Bold = false;
                    richRecipients.SelectionFont = fs.NewFont();
                    message.Recipients.FindAll(rec => RecipientCcTypeDoesMatch(rec.RecipientType))
                       .ForEach(rec => richRecipients.SelectedText = rec.Description + "; ");

                    richRecipients.SelectedText = "\n";
                }

                if (recipientTypeExists(message.Recipients, RecipientTypeUIModel.Bcc))
                {
                    fs.Bold = true;
                    richRecipients.SelectionFont = fs.NewFont();
                    richRecipients.SelectedText = "Bcc: ";

                    fs.Bold = false;
                    richRecipients.SelectionFont = fs.NewFont();
                    message.Recipients.FindAll(rec => RecipientBccTypeDoesMatch(rec.RecipientType))
                       .ForEach(rec => richRecipients.SelectedText = rec.Description + "; ");

                    richRecipients.SelectedText = "\n";
                }
            }
            // Added even when empty, so a normal return always has all three keys; each key is
            // added once per call, so Add never meets a duplicate.
            strSections.Add("Recipients", richRecipients.Text);
            

            // Third box: Sent, an optional Subject and the body, kept as RTF so formatting
            // survives.
            RichTextBox richTheRest = new RichTextBox();

            fs.Bold = true;
            richTheRest.SelectionFont = fs.NewFont();
            richTheRest.SelectedText = "Sent: ";
            fs.Bold = false;
            richTheRest.SelectionFont = fs.NewFont();
            richTheRest.SelectedText = message.SentTimeUTC.ToLocalTime().ToLongDateString() + " at " + message.SentTimeUTC.ToLocalTime().ToLongTimeString() + "\n";

            if (message.SubjectText != "")
            {
                fs.Bold = true;
                richTheRest.SelectionFont = fs.NewFont();
                richTheRest.SelectedText = "Subject: ";
                fs.Bold = false;
                richTheRest.SelectionFont = fs.NewFont();
                richTheRest.SelectedText = message.SubjectText + "\n";
            }

            richTheRest.SelectedText = "\n";
            richTheRest.SelectionFont = fs.NewFont();

            fs.Size = 10f;

            // Same RTF-then-plain-text fallback as the non-collapsed preview.
            try
            {
                richTheRest.SelectedRtf = message.Body;
            }
            catch (ArgumentException ae)
            {
                richTheRest.SelectedText = message.Body;
            }
            
            strSections.Add("Body", richTheRest.Rtf);

            return strSections;
        }

        #endregion

        #region private functions

        /// <summary>
        /// Returns standard message preview rich text, with the resultant rich text set in originatingMessageColor.
        /// </summary>
        /// <param name="originatingMessage"></param>
        /// <returns></returns>
        private string getOriginatingMessageBodyRtf(MailMessageUIModel originatingMessage)
        {
            // With the original sender passed as the viewer, the two visibility branches reduce to
            // the permission alone. With ViewRecipients the first branch runs; without it
            // includeRecipients is false and neither branch runs. Quoted recipient lines therefore
            // appear exactly when the user may view recipients.
            string body = GetMessagePreviewRtf(originatingMessage, _permissions.ViewRecipients, originatingMessage.Sender);
            RichTextBox rich = new RichTextBox();
            FontSetter fs = new FontSetter(rich.Font);

            // Two blank lines, the separator and two more blank lines come first, so the quote
            // sits below the separator.
            rich.SelectedText = "\n\n" + messageSeparatorConstant + "\n\n";

            try
            {
                // The caret position after the separator marks where the quote starts, so only the
                // quote is recoloured and the separator is left as it is.
                int selstart = rich.SelectionStart;
                rich.SelectedRtf = body;
                rich.Select(selstart, rich.TextLength - selstart); // Select just what we wrote
                rich.SelectionColor = originatingMessageColor;
            }
            catch (ArgumentException ae)
            {
                // Fallback when the preview cannot be loaded as RTF. Setting SelectionColor first
                // makes the raw body text inserted next appear in the quote colour.
                rich.SelectionColor = originatingMessageColor;
                rich.SelectedText = originatingMessage.Body;
            }

            string body2 = string.Empty;

            // The output format follows the original message. RichText keeps the RTF, so the
            // colour survives; the other formats return plain text and the colour is lost.
            // RichTextBox.Text separates lines with "\n" alone, so the plain-text cases convert to
            // "\r\n" and the leading "\n\n" becomes "\r\n\r\n". HTML returns the text with "\n"
            // unchanged.
            switch (originatingMessage.BodyFormatCode)
            {
                case BodyFormatTypeUIModel.HTML:
                    body2 = rich.Text;
                    break;
                case BodyFormatTypeUIModel.PlainText:
                    body2 = rich.Text;
                    body2 = body2.Replace("\n", "\r\n");
                    break;
                case BodyFormatTypeUIModel.RichText:
                    body2 = rich.Rtf;
                    break;
                case BodyFormatTypeUIModel.Unknown: // unknowns default to plaintext
                    body2 = rich.Text;
                    body2 = body2.Replace("\n", "\r\n");
                    break;
                default: // any other format is treated like PlainText
                    body2 = rich.Text;
                    body2 = body2.Replace("\n", "\r\n");
                    break;
            }

            return body2;
        }

        /// <summary>
        /// Linear scan that stops at the first recipient of the given type; an empty list gives
        /// false.
        /// </summary>
        private bool recipientTypeExists(List<RecipientUIModel> recipients, RecipientTypeUIModel type)
        {
            bool exists = false;
            foreach (RecipientUIModel rec in recipients)
            {
                if (rec.RecipientType == type)
                {
                    exists = true;
                    break;
                }
            }
            return exists;
        }
        /// <summary>
        /// Wraps a blank Recipient DTO; callers then fill in type, description and Url.
        /// </summary>
        private RecipientUIModel getNewRecipient()
        {
            return new RecipientUIModel(new Zalvero.Dto.Mail.Recipient());
        }        
        #endregion

        #region IDisposable

        /// <summary>
        /// Stops the timer first so no tick starts a rebuild during disposal. The proxy is then
        /// dropped with its handlers detached, and the callback channel is unsubscribed and
        /// aborted. _callBackProxy is not cleared, so a second Dispose calls Unsubscribe on the
        /// aborted channel, which is no longer Opened and so returns true without contacting the
        /// server, and then aborts it again.
        /// </summary>
        public void Dispose()
        {
            _reconnectTimer.Enabled = false;

            if (_proxy != null)
            {
                CloseProxy();
            }

            if (_callBackProxy != null)
            {
                Unsubscribe();
                ((ICommunicationObject)_callBackProxy).Abort();
            }
        }

        #endregion
    }
}
