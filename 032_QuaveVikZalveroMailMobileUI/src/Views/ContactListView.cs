/*
 * Shows the contacts in a list and posts the user's choice on the shared event board as a
 * ContactChosenEventArgs, tagged by the button pressed. The constructor flags decide which buttons
 * show first. Each ShowContactListEventArgs seen on the board replaces that choice and asks the
 * container to show the view. Inject must run before any click, since clicks post through the
 * board it stores.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using QuaveVik.Zalvero.EventTools.EventBoard;
using QuaveVik.Zalvero.Mail.MailBLClient.BoardEvents.MessageEditor;
using QuaveVik.Zalvero.Mail.MailBLClient.UIAddressBook;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.AddressBook;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail;
using QuaveVik.Zalvero.WinF;

namespace QuaveVik.Zalvero.Mail.MobileUI.Views
{
	internal partial class ContactListView : ViewControl, IEventBoardSubscriber
	{
		private EventBoard _eventBoard;
		private TargetContactType _defaultContactType;

		public ContactListView(TargetContactType targetContactTypes)
		{
			InitializeComponent();

			Text = "Contact List";

			//
			// Set up toolbar to pass info back to MainWindow.
			//
			if ((targetContactTypes & TargetContactType.ToRecipients) != 0)
			{
				butTo.Visible = true;
			}
			if ((targetContactTypes & TargetContactType.CcRecipients) != 0)
			{
				butCc.Visible = true;
			}
			if ((targetContactTypes & TargetContactType.BccRecipients) != 0)
			{
				butBcc.Visible = true;
			}
		}

		public void Inject(EventBoard eventBoard, List<IContact> contacts)
		{
			_eventBoard = eventBoard;
			lstContacts.DataSource = contacts;
			eventBoard.AddSubscriber(this);
		}

		public void EventBoard_EventPosted(object sender, System.EventArgs e)
		{
			if (e is ShowContactListEventArgs)
			{
				OnShowContactList(sender, (ShowContactListEventArgs)e);
			}
		}

		private void OnShowContactList(object sender, ShowContactListEventArgs e)
		{
			//
			// Set up toolbar to pass info back to MainWindow.
			//
			butTo.Visible = false;
			// All buttons are hidden first so flags from an earlier show do not linger. For
			// example, a To|Cc show after a Bcc-only one leaves only To and Cc visible.
			butCc.Visible = false;
			butBcc.Visible = false;

			// Double-click uses this value. Until the first show event it holds the enum's
			// default.
			_defaultContactType = e.DefaultContactType;

			if ((e.DefaultContactType & TargetContactType.ToRecipients) != 0)
			{
				butTo.Visible = true;
			}
			if ((e.DefaultContactType & TargetContactType.CcRecipients) != 0)
			{
				butCc.Visible = true;
			}
			if ((e.DefaultContactType & TargetContactType.BccRecipients) != 0)
			{
				butBcc.Visible = true;
			}

			RequestContainerShow(e.Location);
		}

		private void RaiseContactSelected(TargetContactType contactType)
		{
			List<IContact> chosenContacts = new List<IContact>();
			// Copies the selection into a new list. With nothing selected, an empty list is
			// posted.
			foreach (IContact contact in lstContacts.SelectedItems)
			{
				chosenContacts.Add(contact);
			}
			_eventBoard.PostEvent(this, new ContactChosenEventArgs(contactType, chosenContacts));
		}

		private void butTo_Click(object sender, System.EventArgs e)
		{
			lstContacts.Focus();
			RaiseContactSelected(TargetContactType.ToRecipients);
		}

		private void butCc_Click(object sender, System.EventArgs e)
		{
			lstContacts.Focus();
			RaiseContactSelected(TargetContactType.CcRecipients);
		}

		private void butBcc_Click(object sender, System.EventArgs e)
		{
			lstContacts.Focus();
			RaiseContactSelected(TargetContactType.BccRecipients);
		}

		private void lstContacts_DoubleClick(object sender, System.EventArgs e)
		{
			// Posts the stored value as it is, which may combine flags such as To|Cc.
			RaiseContactSelected(_defaultContactType);
		}
	}
}
