/*
 * Builds the application's forms and wires them to the business services and common data path
 * given at construction. The main window gets a new event board, this factory so it can ask for
 * more forms, the current user's sender and the folder icons. A floating message editor gets one
 * new event board and one contact list, and both go to its message editor view and its contact
 * list view. Events one view posts on that board therefore reach the other, and both work on the
 * same contact objects.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using QuaveVik.Zalvero.EventTools.EventBoard;
using QuaveVik.Zalvero.Mail.MailBLClient.BoardEvents.MessageEditor;
using QuaveVik.Zalvero.Mail.MailBLClient.MobileBusiness.Interfaces;
using QuaveVik.Zalvero.Mail.MailBLClient.UIAddressBook;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.AddressBook;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail;
using QuaveVik.Zalvero.Mail.MailBLClient.UIState;
using QuaveVik.Zalvero.Mail.MailBLClient.WinFTools;
using QuaveVik.Zalvero.Mail.MobileUI.Containers;
using QuaveVik.Zalvero.Mail.MobileUI.Views;

namespace QuaveVik.Zalvero.Mail.MobileUI
{
	internal class MobileUIFactory : IMobileUIFactory
	{
		private readonly IMobileMailBusiness _mailBusiness;
		private readonly IMobileAddressBookBusiness _addressBookBusiness;
		private readonly IMobileSecurityBusiness _securityBusiness;
		private string _cmnDataPath = string.Empty;

		public MobileUIFactory(
			IMobileSecurityBusiness securityBusiness,
			IMobileMailBusiness mailBusiness,
			IMobileAddressBookBusiness addressBookBusiness,
			string cmnDataPath)
		{
			_mailBusiness = mailBusiness;
			_addressBookBusiness = addressBookBusiness;
			_securityBusiness = securityBusiness;
			_cmnDataPath = cmnDataPath;
		}

		public Form NewMainWindow()
		{
			return new MainWindow(
					newEventBoard(),
					this,
					new Options(),
					_mailBusiness,
					getSenderForCurrentUser(),
					newFolderListIcons());
		}

		public Form NewFloatingMessageEditor(MailMessageUIModel message)
		{
			// Board and contacts are created once and shared by both views. Giving each view its
			// own board would stop the editor and the contact list from seeing each other's
			// events.
			EventBoard board = newEventBoard();
			List<IContact> contacts = newContactList();
			// The flags passed to the contact list view leave out Bcc, so only its To and Cc
			// buttons start visible.
			return new FloatingMessageEditor(
					newMessageEditorView(board, contacts, message),
					newContactListView(board, contacts, newGroupList(), TargetContactType.ToRecipients | TargetContactType.CcRecipients));
		}

		private FolderListIcons newFolderListIcons()
		{
			// Icons are 32 by 32. Search reuses the plain folder image, and Mailbox uses the Home
			// resource.
			return new FolderListIcons(new System.Drawing.Size(32, 32))
			{
				AgencyFolder = QuaveVik.Zalvero.Mail.MobileUI.Properties.Resources.AgencyFolder,
				Drafts = QuaveVik.Zalvero.Mail.MobileUI.Properties.Resources.Drafts,
				Folder = QuaveVik.Zalvero.Mail.MobileUI.Properties.Resources.Folder,
				Inbox = QuaveVik.Zalvero.Mail.MobileUI.Properties.Resources.Inbox,
				Mailbox = QuaveVik.Zalvero.Mail.MobileUI.Properties.Resources.Home,
				Outbox = QuaveVik.Zalvero.Mail.MobileUI.Properties.Resources.Outbox,
				Search = QuaveVik.Zalvero.Mail.MobileUI.Properties.Resources.Folder,
				Trash = QuaveVik.Zalvero.Mail.MobileUI.Properties.Resources.Recycle_Bin
			};
		}

		private SenderUIModel getSenderForCurrentUser()
		{
			return _addressBookBusiness.GetSender();
		}

		/// <summary>
		/// Fetches the address book again on every call and wraps each item in a new Contact. An
		/// empty address book gives an empty list.
		/// </summary>
		private List<IContact> newContactList()
		{
			List<IContact> list = new List<IContact>();
			foreach (
					ContactListItemUIModel contact in
							_addressBookBusiness.GetContactList())
			{
				list.Add(new Contact(contact));
			}
			return list;
		}

		private List<IGroup> newGroupList()
		{
			List<IGroup> list = new List<IGroup>();
			foreach (
					GroupListItemUIModel group in
							_addressBookBusiness.GetGroupList())
			{
				list.Add(new Group(group, new List<IContact>()));
			}
			return list;
		}

		private ContactListView newContactListView(
				EventBoard eventBoard, List<IContact> contacts, List<IGroup> groups, TargetContactType targetContactTypes)
		{
			var view = new ContactListView(targetContactTypes);
			view.Inject(eventBoard, contacts);
			return view;
		}

		private MessageEditorView newMessageEditorView(
				EventBoard eventBoard, List<IContact> contacts, MailMessageUIModel message)
		{
			var view = new MessageEditorView();
			view.Inject(eventBoard, _mailBusiness, contacts, message, _cmnDataPath);
			return view;
		}

		private EventBoard newEventBoard()
		{
			return new EventBoard();
		}
	}
}
