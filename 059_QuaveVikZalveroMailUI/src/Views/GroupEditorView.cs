using System;
using System.Windows.Forms;
using QuaveVik.Zalvero.Dto.AddressBook;
using QuaveVik.Zalvero.EventTools.EventBoard;
using QuaveVik.Zalvero.Mail.MailBLClient.Business.Interfaces;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.AddressBook;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Security;
using QuaveVik.Zalvero.WinF;

namespace QuaveVik.Zalvero.Mail.UI.Views
{
    /// <summary>
    /// The address book of the user's organization: its groups, the members of the chosen group and all its
    /// contacts. Groups are created and deleted, and contacts added to or removed from a group, through the
    /// address book business; the lists are read again after each change.
    /// </summary>
    internal class GroupEditorView : ViewControl, IEventBoardSubscriber
    {
        private IAddressBookBusiness _business;
        private OrganizationUIModel _organization;
        private IAddressBookDtoFactory _factory;
        private ListBox _groups = new ListBox() { DisplayMember = "DisplayName" };
        private ListBox _members = new ListBox() { DisplayMember = "DisplayName" };
        private ListBox _contacts = new ListBox() { DisplayMember = "DisplayName" };
        private TextBox _groupName = new TextBox();

        public GroupEditorView()
        {
            TableLayoutPanel layout = new TableLayoutPanel() { Dock = DockStyle.Fill, ColumnCount = 3, RowCount = 3 };
            for (int i = 0; i < 3; i++)
            {
                layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.3F));
            }
            layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            layout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            layout.Controls.Add(new Label() { Text = "Groups", AutoSize = true }, 0, 0);
            layout.Controls.Add(new Label() { Text = "Members", AutoSize = true }, 1, 0);
            layout.Controls.Add(new Label() { Text = "Contacts", AutoSize = true }, 2, 0);
            foreach (ListBox list in new ListBox[] { _groups, _members, _contacts })
            {
                list.Dock = DockStyle.Fill;
                layout.Controls.Add(list);
            }
            FlowLayoutPanel groupButtons = new FlowLayoutPanel() { AutoSize = true, Dock = DockStyle.Fill };
            groupButtons.Controls.Add(_groupName);
            groupButtons.Controls.Add(button("New Group", delegate { createGroup(); }));
            groupButtons.Controls.Add(button("Delete Group", delegate { deleteGroup(); }));
            layout.Controls.Add(groupButtons, 0, 2);
            layout.Controls.Add(button("Remove", delegate { changeMember(false); }), 1, 2);
            layout.Controls.Add(button("Add", delegate { changeMember(true); }), 2, 2);
            _groups.SelectedIndexChanged += delegate { showMembers(); };
            this.Controls.Add(layout);
        }

        private static Button button(string text, EventHandler click)
        {
            Button b = new Button() { Text = text, AutoSize = true, Name = "but" + text.Replace(" ", "") };
            b.Click += click;
            return b;
        }

        public void Inject(EventBoard eventBoard, IAddressBookBusiness business, OrganizationUIModel organization, IAddressBookDtoFactory factory)
        {
            _business = business;
            _organization = organization;
            _factory = factory;
            eventBoard.AddSubscriber(this);
            _contacts.Items.AddRange(_business.GetContactsByOrganization(_organization.Id).ToArray());
            showGroups();
        }

        private void showGroups()
        {
            _groups.Items.Clear();
            _groups.Items.AddRange(_business.GetGroupListByOrganization(_organization.Id).ToArray());
            _members.Items.Clear();
        }

        private void showMembers()
        {
            _members.Items.Clear();
            GroupListItemUIModel group = _groups.SelectedItem as GroupListItemUIModel;
            if (group != null)
            {
                _members.Items.AddRange(_business.GetContactsByGroup(group.Id).ToArray());
            }
        }

        private void createGroup()
        {
            if (_groupName.Text.Trim().Length > 0)
            {
                GroupUIModel group = new GroupUIModel(_factory) { Name = _groupName.Text.Trim(), Organization = _organization.Id };
                _business.CreateGroup(group);
                _groupName.Text = string.Empty;
                showGroups();
            }
        }

        private void deleteGroup()
        {
            GroupListItemUIModel item = _groups.SelectedItem as GroupListItemUIModel;
            if (item != null)
            {
                GroupUIModel group = new GroupUIModel(_factory) { Id = item.Id, Name = item.DisplayName, Organization = _organization.Id };
                _business.DeleteGroup(group);
                showGroups();
            }
        }

        private void changeMember(bool add)
        {
            GroupListItemUIModel group = _groups.SelectedItem as GroupListItemUIModel;
            ContactListItemUIModel contact = (add ? _contacts.SelectedItem : _members.SelectedItem) as ContactListItemUIModel;
            if (group != null && contact != null)
            {
                if (add)
                {
                    _business.AddContactToGroup(contact.Id, group.Id);
                }
                else
                {
                    _business.RemoveContactFromGroup(contact.Id, group.Id);
                }
                showMembers();
            }
        }

        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
        }
    }
}
