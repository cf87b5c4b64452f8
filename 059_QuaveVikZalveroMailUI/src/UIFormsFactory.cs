/*
 * Builds the mail client's forms (floating message editor, main window, floating address book) and
 * wires each form's views to an EventBoard and to the shared business and DTO factory objects. The
 * constructor loads one flat list of organization/group/contact rows from the address-book service
 * and derives from it an organization tree, a contact list deduplicated by address and the current
 * user's sender; every form later created by this factory reuses these. The main window's contact
 * list view instead uses an organization tree fetched through separate per-organization and
 * per-group calls, which is cached on first use.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using QuaveVik.Zalvero.Dto.AddressBook;
using QuaveVik.Zalvero.Dto.Mail;
using QuaveVik.Zalvero.Dto.Security;
using QuaveVik.Zalvero.EventTools.EventBoard;
using QuaveVik.Zalvero.Mail.MailBLClient.Business.Interfaces;
using QuaveVik.Zalvero.Mail.MailBLClient.BoardEvents.MessageEditor;
using QuaveVik.Zalvero.Mail.MailBLClient.UIAddressBook;
using Contact = QuaveVik.Zalvero.Mail.MailBLClient.UIAddressBook.Contact;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.AddressBook;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Security;
using QuaveVik.Zalvero.Mail.MailBLClient.UIState;
using QuaveVik.Zalvero.Mail.MailBLClient.UIState.Cache;
using QuaveVik.Zalvero.Mail.MailBLClient.UIState.Interfaces;
using QuaveVik.Zalvero.Mail.MailBLClient.WinFTools;
using QuaveVik.Zalvero.Mail.UI.Containers;
using QuaveVik.Zalvero.Mail.UI.Views;
using QuaveVik.Zalvero.WinF;
using QuaveVik.Zalvero.Mail.UI.Properties;
using Organization = QuaveVik.Zalvero.Mail.MailBLClient.UIAddressBook.Organization;

namespace QuaveVik.Zalvero.Mail.UI
{
	internal class UIFormsFactory : IUIFormsFactory
	{

		#region Private Fields
		/// <summary>
		/// Flat rows with one entry per organization/group/contact/address combination, assigned
		/// once in PreFillLists; every "New" helper reads it, so they only work after that
		/// assignment.
		/// </summary>
		private List<OrgGroupContactListItemUIModel> listOrgGroupContact;
		private string _cmnDataPath = string.Empty;
		/// <summary>
		/// The three window-load fields are built once in the constructor and handed to every form
		/// this factory creates.
		/// </summary>
		private List<IContact> _windowLoadContacts;
		private SenderUIModel _windowLoadSender;
		private List<IOrganization> _windowLoadNewOrganizationList;

		private IMailBusiness _mailBusiness;
		private IAddressBookBusiness _addressBookBusiness;
		private IUserPermissions _permissions;
		private OrganizationUIModel _organization;
		private CredentialUIModel _credential;
		/// <summary>
		/// Lazy caches: null until the first call to the matching newContactList() or
		/// newOrganizationList(), then reused.
		/// </summary>
		private List<IContact> _contacts;
		private List<IOrganization> _organizations;
		private IMailDtoFactory _mailDtoFactory;
		private IAddressBookDtoFactory _addressBookDtoFactory;
		#endregion

		#region Constructors
		public UIFormsFactory(
			IMailBusiness mailBusiness, 
			IAddressBookBusiness addressBookBusiness, 
			IUserPermissions permissions, 
			OrganizationUIModel organization, 
			CredentialUIModel credential, 
			IMailDtoFactory mailDtoFactory, 
			IAddressBookDtoFactory addressBookDtoFactory, 
			string cmnDataPath)
		{
			_mailBusiness = mailBusiness;
			_addressBookBusiness = addressBookBusiness;
			_permissions = permissions;
			_organization = organization;
			_credential = credential;
			_mailDtoFactory = mailDtoFactory;
			_addressBookDtoFactory = addressBookDtoFactory;
			_cmnDataPath = cmnDataPath;
			// Runs during construction, so creating the factory already calls the address-book
			// service, and any failure there escapes from the constructor.
			PreFillLists();
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Collects distinct OrganizationIDs in first-seen order, using the equality of
		/// OrganizationComparer, then names each organization from the OrgNameLong of its first
		/// row; for example, rows for organizations A, B, A yield two organizations, A then B.
		/// </summary>
		private List<OrganizationUIModel> GetAllOrganizationsNew()
		{
			var listOrgGuid = new List<Guid>();
			var listOrgs = new List<OrganizationUIModel>();
			foreach (var contact in listOrgGroupContact)
			{
				if (!listOrgGuid.Contains(contact.OrganizationID, new OrganizationComparer()))
				{
					listOrgGuid.Add(contact.OrganizationID);
				}
			}
			foreach (var org in listOrgGuid)
			{
				var tmpOrg = new OrganizationUIModel(new QuaveVik.Zalvero.Dto.Security.Organization())
				             	{
				             		Id = org,
				             		Name = listOrgGroupContact.First(n => n.OrganizationID == org).OrgNameLong
				             	};
				listOrgs.Add(tmpOrg);
			}
			return listOrgs;
		}

		/// <summary>
		/// Builds one Group per distinct grouped row of the organization and then appends an
		/// AllContactsGroup, so the result always holds at least one entry, with the all-contacts
		/// entry last.
		/// </summary>
		private List<IGroup> GetGroupListNew(Guid organizationID)
		{
			// Rows whose MailGroupID is Guid.Empty belong to no group; they are left out here but
			// still reach the all-contacts group.
			var allGroups = listOrgGroupContact.Where(item => item.OrganizationID == organizationID && item.MailGroupID != Guid.Empty).ToList();
			var organizedGroups = new List<OrgGroupContactListItemUIModel>();
			foreach (var group in allGroups)
			{
				// Duplicates are judged by OrgGroupContactComparer, so which rows collapse into
				// one group depends on that comparer, not on reference identity.
				if (!organizedGroups.Contains(group, new OrgGroupContactComparer()))
				{
					organizedGroups.Add(group);
				}
			}

			var groups = new List<IGroup>();
			foreach (var group in organizedGroups)
			{
				var tmpGroup = new GroupListItemUIModel(new GroupListItem())
				               	{
				               		Id = group.MailGroupID,
				               		DisplayName = group.GroupName
				               	};
				// The contacts are looked up by group id only, without filtering by organization.
				var tmpContacts = GetContactListByGroupNew(group.MailGroupID);
				var contactList = new List<IContact>();
				foreach (var tmpContact in tmpContacts)
				{
					contactList.Add(new Contact(tmpContact));
				}
				groups.Add(new Group(tmpGroup, contactList));
			}
			groups.Add(new AllContactsGroup(GetContactListByOrgNew(organizationID)));
			return groups;
		}
		/// <summary>
		/// Makes one contact per matching row without deduplication, so a group member with two
		/// address rows appears twice.
		/// </summary>
		private List<ContactListItemUIModel> GetContactListByGroupNew(Guid groupID)
		{
			var allItems = listOrgGroupContact.Where(item => item.MailGroupID == groupID)
				.ToList();
			var tmpContacts = new List<ContactListItemUIModel>();
			foreach (var item in allItems)
			{
				var tmpContact = new ContactListItemUIModel(new ContactListItem())
				                 	{
				                 		Id = item.ContactID,
				                 		DisplayName = item.DisplayName,
				                 		PrimaryAddress = new AddressUIModel(new Address())
				                 		                 	{
				                 		                 		ContactId = item.ContactAddressURLID,
				                 		                 		Description = item.AddressURLDescription,
				                 		                 		Url = item.AddressURL
				                 		                 	}
				                 	};
				tmpContacts.Add(tmpContact);
			}
			return tmpContacts;
		}

		/// <summary>
		/// Takes the first row of each contact of the organization, whether grouped or not.
		/// </summary>
		private List<IContact> GetContactListByOrgNew(Guid organizationId)
		{
			// GroupBy keeps first-occurrence order, so each contact appears once, and the address
			// on its first row becomes its primary address.
			var allItems = listOrgGroupContact.Where(item => item.OrganizationID == organizationId)
				.GroupBy(item => item.ContactID).Select(g => g.First())
				.ToList();
			var contacts = new List<IContact>();
			foreach (OrgGroupContactListItemUIModel item in allItems)
			{
				var tmpContact = new ContactListItemUIModel(new ContactListItem())
				                 	{
				                 		Id = item.ContactID,
				                 		DisplayName = item.DisplayName,
				                 		PrimaryAddress = new AddressUIModel(new Address())
				                 		                 	{
				                 		                 		ContactId = item.ContactAddressURLID,
				                 		                 		Description = item.AddressURLDescription,
				                 		                 		Url = item.AddressURL
				                 		                 	}
				                 	};
				contacts.Add(new Contact(tmpContact));
			}
			return contacts;
		}

		/// <summary>
		/// Deduplicates by address string: Dictionary.Add throws on a repeated key, the empty catch
		/// swallows it and tryCatch stays false, so only the first row with each AddressURL yields
		/// a contact. For URLs x, y, x the result has two contacts; one contact with two different
		/// URLs appears twice.
		/// </summary>
		private List<ContactListItemUIModel> GetContactListNew()
		{
			var allItems = listOrgGroupContact.Select(item => item).ToList();
			var newContactsList = new List<ContactListItemUIModel>();
			var dict = new Dictionary<string, string>();
			foreach (var item in allItems)
			{
				var tryCatch = false;
				try
				{
					dict.Add(item.AddressURL, item.AddressURL);
					tryCatch = true;
				}
				catch
				{
				}
				finally
				{
					if (tryCatch)
					{
						var tmpContact = new ContactListItemUIModel(new ContactListItem())
						                 	{
						                 		Id = item.ContactID,
						                 		DisplayName = item.DisplayName,
						                 		PrimaryAddress = new AddressUIModel(new Address())
						                 		                 	{
						                 		                 		ContactId = item.ContactAddressURLID,
						                 		                 		Description = item.AddressURLDescription,
						                 		                 		Url = item.AddressURL
						                 		                 	}
						                 	};
						newContactsList.Add(tmpContact);
					}
				}
			}
			return newContactsList;
		}

		private void PreFillLists()
		{
			// Must come first, because every helper called below reads listOrgGroupContact.
			listOrgGroupContact = _addressBookBusiness.GetContactByOrgGroupContacts();
			_windowLoadNewOrganizationList = new List<IOrganization>();
			foreach (var org in GetAllOrganizationsNew())
			{
				_windowLoadNewOrganizationList.Add(new Organization(org, GetGroupListNew(org.Id)));
			}

			_windowLoadContacts = new List<IContact>();
			foreach (var contact in GetContactListNew())
			{
				_windowLoadContacts.Add(new Contact(contact));
			}

			// The sender takes the description and URL of the primary address of the contact
			// linked to the current credential.
			_windowLoadSender = getSenderForCurrentUser();
		}

		/// <summary>
		/// Gets a list of contacts for the current user.
		/// </summary>
		/// <returns>A list of contacts.</returns>
		private List<IContact> newContactList()
		{
			//using iteration * avoid null return value *
			if (_contacts == null)
			{
				// Built on the first call only; later calls return the same list instance, so
				// changes made through it are seen by every later caller.
				_contacts = new List<IContact>();
				foreach (var contact in _addressBookBusiness.GetContactList())
				{
					_contacts.Add(new Contact(contact));
				}
			}
			return _contacts;
		}

		/// <summary>
		/// Gets a list of contacts for the current user by organization.
		/// </summary>
		/// <param name="organizationId">The organization identifier.</param>
		/// <returns>A list of contacts.</returns>
		private List<IContact> newContactList(Guid organizationId)
		{
			//using iteration * avoid null return value *
			IList<ContactListItemUIModel> contacts = _addressBookBusiness.GetContactsByOrganization(organizationId);
			// Not cached: each call queries the service again.
			var result = new List<IContact>();
			foreach (var contactItem in contacts)
			{
				result.Add(new Contact(contactItem));
			}
			return result;
		}

		private List<IGroup> newGroupList(Guid organizationId)
		{
			//using iteration * avoid null return value *
			IList<GroupListItemUIModel> groupModels = _addressBookBusiness.GetGroupListByOrganization(organizationId);
			var result = new List<IGroup>();
			foreach (var groupItem in groupModels)
			{
				// One service call per group, on top of the group list and the per-organization
				// contact call, so an organization with N groups costs N + 2 calls.
				IList<ContactListItemUIModel> contactItems = _addressBookBusiness.GetContactsByGroup(groupItem.Id);
				var contacts = new List<IContact>();
				foreach (var contactModel in contactItems)
				{
					contacts.Add(new Contact(contactModel));
				}
				result.Add(new Group(groupItem, contacts));
			}
			// Appended last, giving the same layout as GetGroupListNew.
			result.Add(new AllContactsGroup(newContactList(organizationId)));
			return result;
		}

		private List<IOrganization> newOrganizationList()
		{
			//using iteration * avoid null return value *
			if (_organizations == null)
			{
				// Filled once, on the first main window; later main windows reuse the same
				// organization objects.
				_organizations = new List<IOrganization>();
				IList<OrganizationUIModel> orgModelList = _addressBookBusiness.GetOrganizations();
				foreach (OrganizationUIModel orgItem in orgModelList)
				{
					_organizations.Add(new Organization(orgItem, newGroupList(orgItem.Id)));
				}
			}
			return _organizations;
		}

		private ContactListView newContactListView(EventBoard eventBoard, List<IOrganization> organizations, TargetContactType targetContactTypes)
		{
			var contactListView = new ContactListView(targetContactTypes);
			IOrganization org = null;

			foreach (IOrganization organization in organizations)
			{
				// Selects the organization matching the current user's organization; if none
				// matches, org stays null and null is passed to the view.
				if (organization.OrganizationId == _organization.Id)
				{
					org = organization;
					break;
				}
			}
			contactListView.Inject(eventBoard, organizations, org);
			return contactListView;
		}

		private MessageEditorView newMessageEditorView(EventBoard eventBoard, List<IContact> contacts, MailMessageUIModel message)
		{
			var messageEditor = new MessageEditorView();
			// The editor receives the shared common-data path and the contact list chosen by the
			// caller.
			messageEditor.Inject(eventBoard, _mailBusiness, contacts, message, _mailDtoFactory, _cmnDataPath);
			return messageEditor;
		}

		private GroupEditorView newGroupEditorView(EventBoard eventBoard, OrganizationUIModel organization, IAddressBookDtoFactory factory)
		{
			var groupEditorView = new GroupEditorView();
			groupEditorView.Inject(eventBoard, _addressBookBusiness, organization, factory);
			return groupEditorView;
		}

		private EventBoard newEventBoard()
		{
			return new EventBoard();
		}

		private SenderUIModel getSenderForCurrentUser()
		{
			ContactUIModel contact = _addressBookBusiness.GetCredentialContact();
			var sender = new SenderUIModel(_mailDtoFactory) { Description = contact.PrimaryAddress.Description, Url = contact.PrimaryAddress.Url };
			return sender;
		}
		#endregion

		#region IUIFormsFactory Members

		public System.Windows.Forms.Form NewFloatingMessageEditor(MailMessageUIModel message)
		{
			EventBoard eventBoard = newEventBoard();

			MessageEditorView messageEditor = newMessageEditorView(eventBoard, _windowLoadContacts, message);
			// The floating editor uses the lists preloaded in the constructor, and its contact
			// list offers To and Cc targets; both views share one EventBoard.
			ContactListView contactListView = newContactListView(eventBoard, _windowLoadNewOrganizationList, TargetContactType.To | TargetContactType.Cc);
			return new FloatingMessageEditor(messageEditor, contactListView);
		}

		public System.Windows.Forms.Form NewMainWindow()
		{
			EventBoard eventBoard = newEventBoard();
			// Unlike the floating editor, the main window's contact list uses the cached
			// service-built organization tree.
			ContactListView contactListView = newContactListView(eventBoard, newOrganizationList(), TargetContactType.SelectTarget | TargetContactType.Target);
			// The contact list view and the eventBoard argument share one board, while the first
			// MainWindow argument gets a separate new board; each window also gets its own mailbox
			// cache and folder icons.
			return new MainWindow(newEventBoard(), this, _mailBusiness, _addressBookBusiness, _windowLoadContacts, contactListView, eventBoard, _windowLoadSender, newOptions(_permissions), getFolderListIcons(), _permissions, _organization, newMailboxCache(),_mailDtoFactory);
		}

		public System.Windows.Forms.Form NewMainWindow(SplashScreen splashScreen)
		{
			EventBoard eventBoard = newEventBoard();
			ContactListView contactListView = newContactListView(eventBoard, newOrganizationList(), TargetContactType.SelectTarget | TargetContactType.Target);
			// Same wiring as the overload without a splash screen, with the splash screen passed
			// on to the window.
			return new MainWindow(newEventBoard(), this, _mailBusiness, _addressBookBusiness, _windowLoadContacts, contactListView, eventBoard, _windowLoadSender, newOptions(_permissions), getFolderListIcons(), _permissions, _organization, newMailboxCache(), _mailDtoFactory, splashScreen);
		}


		private FolderListIcons getFolderListIcons()
		{
			// All folder icons are 16 by 16; the mailbox node uses the Home image and trash uses
			// the RecycleBin image.
			var icons = new FolderListIcons(new System.Drawing.Size(16, 16))
			            	{
			            		AgencyFolder = Resources.AgencyFolder,
			            		Drafts = Resources.Drafts,
			            		Folder = Resources.Folder,
			            		Inbox = Resources.Inbox,
			            		Mailbox = Resources.Home,
			            		Outbox = Resources.Outbox,
			            		Search = Resources.Search,
			            		Trash = Resources.RecycleBin
			            	};
			return icons;
		} 

		public System.Windows.Forms.Form NewFloatingAddressBook()
		{
			EventBoard eventBoard = newEventBoard();
			// The address book only holds a group editor for the current user's organization, on
			// its own new EventBoard.
			return new FloatingAddressBook(
				newGroupEditorView(eventBoard, _organization, _addressBookDtoFactory)
				);
		}

		private Options newOptions(IUserPermissions permissions)
		{
			// Whether replies include the original body by default comes from the user's
			// permissions.
			var options = new Options { IncludeBody = permissions.DefaultIncludeBodyInReply};
			return options;
		}

		private IMailboxCache newMailboxCache()
		{
			// A new CacheFactory and cache are created per call, so each main window gets its own
			// mailbox cache.
			CacheFactory cacheFactory = new CacheFactory();
			return cacheFactory.NewMailboxCache();
		}
		#endregion
	}
}
