/*
 * Holds one user's mail session: identity fields, a credential fetched from ISecurityBusiness, and
 * an IMailBusiness instance that raises new-message events. Callers set the identity through a
 * constructor or loadCredential, and then call loadMailBusiness. loadMailBusiness needs the
 * credential: it creates the mail business from the factory, subscribes to it, hooks its
 * new-message event and parses the mailbox definition XML into the mailbox and inbox IDs. Unread
 * messages that arrive in the inbox are re-raised as NewMailExists, unless the unit is flagged
 * unreachable or the cache is marked for deletion. Most methods log and return false rather than
 * throw; Dispose or closeUserCache tears the session down.
 */
using System;
using System.Linq;
using System.Xml.Linq;

using QuaveVik.Zalvero.Mail.MailBLClient;
using QuaveVik.Zalvero.Mail.MailBLClient.Business.Interfaces;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Security;
using QuaveVik.Zalvero.Mail.IMsgMail.Events;

using QuaveVik.Zalvero.Mail.IMsgMail.HelperClasses;

namespace QuaveVik.Zalvero.Mail.IMsgMail
{
	public class UserCache : IDisposable
	{
		/// <summary>
		/// Filled by loadMailboxIDs from the Id attribute of the Mailbox element; null until a
		/// definition has been parsed.
		/// </summary>
		private Nullable<Guid> _mailboxID;
		/// <summary>
		/// Filled by loadMailboxIDs from the folder whose Type is inbox; onNewMbMessageAdded
		/// forwards only messages whose folder ID equals this value.
		/// </summary>
		private Nullable<Guid> _inboxFolderID;
		private string _officerID;
		private string _loginID;
		private string _unitID;
		private string _unitType;
		private string _system;
		private string _mpsPath;
		private string _agency;
		private string _msgProcessorCol;
		/// <summary>
		/// Set once when the object is built; in the code shown it changes only through the
		/// LastAccessed setter.
		/// </summary>
		private DateTime _lastAccessed = DateTime.Now;
		private bool _unitCurrentlyUnreachable;
		private bool _markedForDeletion;

		private CredentialUIModel _credential;
		private IMailBusiness _mailBusiness;

        private void WriteToNewLog(string ID, string message, bool Always)
        {
            try
            {
                LogFileHelper.WriteToNewLog(string.Format("{0:MM/dd/yyyy HH:mm:ss}", DateTime.Now), ID, message, Always);
            }
            catch
            { }
        }
		public UserCache() { }
		public UserCache(string loginID, string system, string mpsPath, string agency)
		{
			// Only stores the non-empty values; no credential is fetched, so loadCredential must
			// still be called before loadMailBusiness.
			loadUserItems(loginID, system, mpsPath, agency);
		}
		public UserCache(ISecurityBusiness securityBusiness, string password, string loginID, string system, string mpsPath, string agency)
		{
            // The bool result is discarded, so a failed lookup leaves Credential null and the
            // caller must check it.
            loadCredential(securityBusiness, password, loginID, system, mpsPath, agency);
		}

		/// <summary>
		/// Dispose(false) does no work, so the mail business is released only through Dispose or
		/// closeUserCache, never by the finalizer.
		/// </summary>
		~UserCache()
		{
			Dispose(false);
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		protected void Dispose(bool disposing)
		{
			if (disposing)
			{
				closeUserCache();
			}
		}
		/// <summary>
		/// Unsubscribes and disposes the mail business, then, whether that succeeded or not,
		/// detaches the event handler and drops both references; a second call finds MailBusiness
		/// null and only clears the credential.
		/// </summary>
		public void closeUserCache()
		{
			try
			{
				if (MailBusiness != null)
				{
					try
					{
						try
						{
							MailBusiness.Unsubscribe();
							MailBusiness.Dispose();
						}
						catch { }
					}
					finally
					{
						if (MailBusiness != null)
						{
							MailBusiness.NewMbMessageAdded -= onNewMbMessageAdded;
							// Assigning null goes through the MailBusiness setter, which
							// unsubscribes the outgoing instance before clearing it.
							MailBusiness = null;
						}
						if (_credential != null)
						{
							_credential = null;
						}
					}
				}
				if (_credential != null)
				{
					_credential = null;
				}
			}
			catch
			{ }
        }
		public Nullable<Guid> MailboxID
		{
		    get { return _mailboxID; }
		    set { _mailboxID = value; }
		}
		public Nullable<Guid> InboxFolderID
		{
			get { return _inboxFolderID; }
			set { _inboxFolderID = value; }
		}

        public string OfficerID
        {
            get { return _officerID; }
            set { _officerID = value; }
        }

        public string LoginID
		{
			get { return _loginID; }
			set { _loginID = value; }
		}

        public string UnitID
        {
            get { return _unitID; }
            set { _unitID = value; }
        }

        public string UnitType
        {
            get { return _unitType; }
            set { _unitType = value; }
        }

		public string System
		{
			get { return _system; }
			set { _system = value; }
		}

		public string MpsPath
		{
			get { return _mpsPath; }
			set { _mpsPath = value; }
		}
		public string Agency
		{
			get { return _agency; }
			set { _agency = value; }
		}
		public string MsgProcessorCol
		{
			get { return _msgProcessorCol; }
			set { _msgProcessorCol = value; }
		}
		/// <summary>
		/// Only a change to null unsubscribes the old instance; assigning another non-null instance
		/// replaces it without any cleanup, which is why loadMailBusiness tears the old one down
		/// first.
		/// </summary>
		public IMailBusiness MailBusiness
		{
			get { return _mailBusiness; }
			set
			{
				if (_mailBusiness != null && value == null)
				{
					_mailBusiness.Unsubscribe();
				}
				_mailBusiness = value;
			}
		}
		public DateTime LastAccessed
		{
			get { return _lastAccessed; }
			set { _lastAccessed = value; }
		}
		public bool UnitCurrentlyUnreachable
		{
			get { return _unitCurrentlyUnreachable; }
			set { _unitCurrentlyUnreachable = value; }
		}
		public bool MarkedForDeletion
		{
			get { return _markedForDeletion; }
			set { _markedForDeletion = value; }
		}
		public CredentialUIModel Credential
		{
			get { return _credential; }
			set { _credential = value; }
		}
		/// <summary>
		/// Uses the identity already stored on this cache. An empty password returns false without
		/// calling the security service, but a null password passes the check and is handed to
		/// GetUserCredential.
		/// </summary>
		public bool loadCredential(ISecurityBusiness securityBusiness, string password)
		{
			try
			{
				if (securityBusiness != null && password != string.Empty)
				{
					return getCredential(securityBusiness, password);
				}
				return false;

			}
			catch (Exception ex)
			{
			    if (ex.InnerException != null) {
			        WriteToNewLog("LogonID " + LoginID, LogFileHelper.FormatErrorMessage("Error", ex.GetType().ToString(), ex.Source, ex.Message, ex.InnerException.Message), false);
			    } else if (ex.InnerException == null) {
			        WriteToNewLog("LogonID " + LoginID, LogFileHelper.FormatErrorMessage("Error", ex.GetType().ToString(), ex.Source, ex.Message, string.Empty), false);
			    }
                return false;
			}
		}
        /// <summary>
        /// An empty loginID returns false before anything is stored; otherwise the non-empty
        /// identity values are saved first, so they remain even when the credential lookup then
        /// fails.
        /// </summary>
        public bool loadCredential(ISecurityBusiness securityBusiness, string password, string loginID, string system, string mpsPath, string agency) {
            try
            {
                if (!string.IsNullOrEmpty(loginID))
                {
                    loadUserItems(loginID, system, mpsPath, agency);
                    if (securityBusiness != null && password != string.Empty)
                    {
                        return getCredential(securityBusiness, password);
                    }
                    return false;
                }
                return false;
            }
            catch (Exception ex) {
                if (ex.InnerException != null) {
                    WriteToNewLog("LogonID " + loginID, LogFileHelper.FormatErrorMessage("Error", ex.GetType().ToString(), ex.Source, ex.Message, ex.InnerException.Message), false);
                } else if (ex.InnerException == null) {
                    WriteToNewLog("LogonID " + loginID, LogFileHelper.FormatErrorMessage("Error", ex.GetType().ToString(), ex.Source, ex.Message, string.Empty), false);
                }
                return false;
            }
            
        }
		/// <summary>
		/// Returns true only when a credential exists, the factory yields an instance and
		/// loadMailboxIDs succeeds; a null factory result leaves MailBusiness null.
		/// </summary>
		public bool loadMailBusiness(MailBLClientFactory blFactory)
		{
			try
			{
				if (_credential != null)
				{
					if (blFactory != null)
					{
						if (MailBusiness != null)
						{
							try
							{
								MailBusiness.Unsubscribe();
								MailBusiness.Dispose();
							}
							catch { }
							finally
							{
								if (MailBusiness != null)
								{
									// Detaching before the reference is dropped keeps an old
									// instance from raising events into this cache after it has
									// been replaced.
									MailBusiness.NewMbMessageAdded -= onNewMbMessageAdded;
									MailBusiness = null;
								}
							}
						}
						MailBusiness = blFactory.NewMailBusiness(_credential);
						if (MailBusiness != null)
						{
							// Subscription and the event hook come before the mailbox IDs are
							// read, so a message that arrives in between is compared against a
							// still-null or previous inbox ID.
							MailBusiness.Subscribe(true);
							MailBusiness.NewMbMessageAdded += new QuaveVik.Zalvero.Mail.MailBLClient.Business.Events.NewMbMessageAddedEventHandler(onNewMbMessageAdded);
							return loadMailboxIDs();
						}
						return false;
					}
					return false;
				}
				return false;
			}
			catch (Exception ex)
			{
                if (ex.InnerException != null) {
                    WriteToNewLog("LogonID " + LoginID, LogFileHelper.FormatErrorMessage("Error", ex.GetType().ToString(), ex.Source, ex.Message, ex.InnerException.Message), false);
                } else if (ex.InnerException == null) {
                    WriteToNewLog("LogonID " + LoginID, LogFileHelper.FormatErrorMessage("Error", ex.GetType().ToString(), ex.Source, ex.Message, string.Empty), false);
                }
                return false;
			}
		}
		/// <summary>
		/// The comparison is exact and case-sensitive after trimming both sides, so " 42 " matches
		/// "42" but "A1" does not match "a1"; a null argument or an unset field throws, and this
		/// method does not catch it.
		/// </summary>
		public bool matchesOfficerIDandSystem(string officerID, string system)
		{
			
            WriteToNewLog("LogonID " + LoginID, LogFileHelper.FormatGeneralMessage("Information", "UserCache.cs", "matchesOfficerIDandSystem", "entering method with officerID " + officerID + " to compare with this usercache officerID " + OfficerID + " for system " + system), false);
			if (officerID.Trim() == _officerID.Trim())
			{
				if (system.Trim() == _system.Trim())
				{
					WriteToNewLog("LogonID " + LoginID, LogFileHelper.FormatGeneralMessage("Information", "UserCache.cs", "matchesOfficerIDandSystem", "exiting method with officerID " + officerID + " for system " + system), false);
					return true;
				}
				return false;
			}
			return false;
		}
		public bool matchesLoginIDandSystem(string loginID, string system)
		{
            WriteToNewLog("LogonID " + LoginID, LogFileHelper.FormatGeneralMessage("Information", "UserCache.cs", "matchesLoginIDandSystem", "entering method with logonID " + loginID + " to compare with this usercache ID " + LoginID + " for system " + system), false);
			// Same trimmed, case-sensitive rule as the officer check; an unset _loginID or _system
			// throws.
			if (loginID.Trim() == _loginID.Trim())
			{
				if (system.Trim() == _system.Trim())
				{
                    WriteToNewLog("LogonID " + LoginID, LogFileHelper.FormatGeneralMessage("Information", "UserCache.cs", "matchesLoginIDandSystem", "exiting method with logonID " + loginID + " for system " + system), false);
					return true;
				}
				return false;
			}
			return false;
		}

		public event ZALVEROUserCacheNewMailExistsEventHandler NewMailExists;
		/// <summary>
		/// Forwards one new-message notification with a count of 1 and the processor column value,
		/// and only when the cache is active, the folder is the inbox and the message is not shown
		/// as read.
		/// </summary>
		private void onNewMbMessageAdded(object sender, QuaveVik.Zalvero.Mail.MailBLClient.Business.Events.NewMbMessageAddedEventArgs e)
		{
			WriteToNewLog("NewMailExistsEvent", LogFileHelper.FormatGeneralMessage("Information", "UserCache.cs", "onNewMbMessageAdded", "procedure entry"), false);
			if (!_unitCurrentlyUnreachable && !_markedForDeletion)
			{
				if (e.MbFolderId == _inboxFolderID && !e.MailMessage.ShowAsRead)
				{
					if (NewMailExists != null)
					{
						ZALVEROUserCacheNewMailExistsEventArgs returner = new ZALVEROUserCacheNewMailExistsEventArgs(_msgProcessorCol, e.MbFolderId, e.MailMessage, 1);
						NewMailExists(this, returner);
					}
				}
			}
			WriteToNewLog("NewMailExistsEvent", LogFileHelper.FormatGeneralMessage("Information", "UserCache.cs", "onNewMbMessageAdded", "procedure exit"), false);
		}

		/// <summary>
		/// Null or empty arguments leave the current field values in place, so a later call can
		/// overwrite values but cannot clear them.
		/// </summary>
		private void loadUserItems(string loginID, string system, string mpsPath, string agency)
		{
			if (!string.IsNullOrEmpty(loginID))
			{
				_loginID = loginID;
			}
			if (!string.IsNullOrEmpty(system))
			{
				_system = system;
			}
			if (!string.IsNullOrEmpty(mpsPath))
			{
				_mpsPath = mpsPath;
			}
			if (!string.IsNullOrEmpty(agency))
			{
				_agency = agency;
			}
		}
        /// <summary>
        /// The credential is replaced only when the service returns one; a null result or an
        /// exception keeps any earlier credential.
        /// </summary>
        private bool getCredential(ISecurityBusiness securityBusiness, string password)
		{
			try
			{
				if (securityBusiness != null)
				{
					if (!string.IsNullOrEmpty(_loginID))
					{
						CredentialUIModel cred = null;
						cred = securityBusiness.GetUserCredential(_loginID, password, _system, _mpsPath, _agency);
						if (cred == null)
						{
							return false;
						}
						else
						{
							_credential = cred;
							return true;
						}
					}
					return false;
				}
				else
				{
					return false;
				}
			}
			catch (Exception ex)
			{
                if (ex.InnerException != null) {
                    WriteToNewLog("LogonID " + LoginID, LogFileHelper.FormatErrorMessage("Error", ex.GetType().ToString(), ex.Source, ex.Message, ex.InnerException.Message), false);
                } else if (ex.InnerException == null) {
                    WriteToNewLog("LogonID " + LoginID, LogFileHelper.FormatErrorMessage("Error", ex.GetType().ToString(), ex.Source, ex.Message, string.Empty), false);
                }
                return false;
			}
		}
		/// <summary>
		/// Expects a definition shaped like Mail, then Mailbox with an Id attribute, then Folder
		/// elements with Type and Id. A missing Mail or Mailbox element, an attributed folder
		/// without Type, or a malformed Guid throws and ends in false. True is returned even if no
		/// folder has type inbox, and in that case the inbox ID keeps its previous value.
		/// </summary>
		private bool loadMailboxIDs()
		{
			try
			{
				string mboxDef = MailBusiness.GetMailboxDefinition();
				// A null definition throws on Trim and is logged like any other failure; a blank
				// one returns false without parsing.
				if (mboxDef.Trim().Length > 0)
				{
					XDocument xDoc = XDocument.Parse(mboxDef);
                    var xInbox = from sysNodes in xDoc.Element("Mail").Element("Mailbox").Elements("Folder") select sysNodes;
					if (xInbox != null)
					{
						foreach (XElement xElem in xInbox)
						{
							// ToLower makes the type match case-insensitive, so "Inbox" and
							// "INBOX" both select the folder; only the first match is used.
							if (xElem.HasAttributes && xElem.Attribute("Type").Value.ToLower() == "inbox")
							{
								_inboxFolderID = new Guid(xElem.Attribute("Id").Value);
								break;
							}
						}
						var xMailbox = from sysNodes in xDoc.Elements("Mail").Elements("Mailbox") select sysNodes;
						if (xMailbox != null)
						{
							foreach (XElement xElem in xMailbox)
							{
								// The mailbox ID comes from the first Mailbox element that has any
								// attribute at all; one without an Id attribute throws and the
								// method returns false.
								if (xElem.HasAttributes)
								{
									_mailboxID = new Guid(xElem.Attribute("Id").Value);
									break;
								}
							}
							return true;
						}
						return false;
					}
					return false;
				}
				return false;
			}
			catch (Exception ex)
			{
                if (ex.InnerException != null) {
                    WriteToNewLog("LogonID " + LoginID, LogFileHelper.FormatErrorMessage("Error", ex.GetType().ToString(), ex.Source, ex.Message, ex.InnerException.Message), false);
                } else if (ex.InnerException == null) {
                    WriteToNewLog("LogonID " + LoginID, LogFileHelper.FormatErrorMessage("Error", ex.GetType().ToString(), ex.Source, ex.Message, string.Empty), false);
                }
                return false;
			}
		}
	}
}
