using System;
using System.Collections.Generic;
using System.Windows.Forms;
using QuaveVik.Zalvero.EventTools.EventBoard;
using QuaveVik.Zalvero.Mail.MailBLClient.BoardEvents.MessageEditor;
using QuaveVik.Zalvero.Mail.MailBLClient.UIAddressBook;
using QuaveVik.Zalvero.WinF;

namespace QuaveVik.Zalvero.Mail.UI.Views
{
    /// <summary>
    /// The contacts of one organization (its last group holds them all), chosen from a list of organizations.
    /// A button per target type that the view was made for posts the selected contacts for that type; a show
    /// request names the types offered and brings up the window holding the view.
    /// </summary>
    internal class ContactListView : ViewControl, IEventBoardSubscriber
    {
        private readonly TargetContactType _targetContactTypes;
        private EventBoard _eventBoard;
        private ComboBox _organizations = new ComboBox();
        private ListBox _contacts = new ListBox();
        private FlowLayoutPanel _buttons = new FlowLayoutPanel();
        private Dictionary<TargetContactType, Button> _typeButtons = new Dictionary<TargetContactType, Button>();

        public ContactListView(TargetContactType targetContactTypes)
        {
            _targetContactTypes = targetContactTypes;
            _organizations.Dock = DockStyle.Top;
            _organizations.DropDownStyle = ComboBoxStyle.DropDownList;
            _organizations.DisplayMember = "Name";
            _organizations.SelectedIndexChanged += delegate { showOrganization(); };
            _contacts.Dock = DockStyle.Fill;
            _contacts.SelectionMode = SelectionMode.MultiExtended;
            _contacts.DisplayMember = "DisplayName";
            _buttons.Dock = DockStyle.Bottom;
            _buttons.AutoSize = true;
            foreach (TargetContactType type in new TargetContactType[] { TargetContactType.To, TargetContactType.Cc, TargetContactType.Bcc, TargetContactType.Sender, TargetContactType.Recipient })
            {
                if ((targetContactTypes & type) != 0)
                {
                    TargetContactType chosenType = type;
                    Button button = new Button() { Text = type.ToString(), Name = "but" + type };
                    button.Click += delegate { choose(chosenType); };
                    _typeButtons[type] = button;
                    _buttons.Controls.Add(button);
                }
            }
            this.Controls.Add(_contacts);
            this.Controls.Add(_organizations);
            this.Controls.Add(_buttons);
        }

        public void Inject(EventBoard eventBoard, List<IOrganization> organizations, IOrganization organization)
        {
            _eventBoard = eventBoard;
            foreach (IOrganization o in organizations)
            {
                _organizations.Items.Add(o);
            }
            if (organization != null)
            {
                _organizations.SelectedItem = organization;
            }
            else if (_organizations.Items.Count > 0)
            {
                _organizations.SelectedIndex = 0;
            }
            _eventBoard.AddSubscriber(this);
        }

        private void showOrganization()
        {
            _contacts.Items.Clear();
            IOrganization organization = _organizations.SelectedItem as IOrganization;
            if (organization != null && organization.Groups.Count > 0)
            {
                foreach (IContact contact in organization.Groups[organization.Groups.Count - 1].Contacts)
                {
                    _contacts.Items.Add(contact);
                }
            }
        }

        private void choose(TargetContactType type)
        {
            List<IContact> contacts = new List<IContact>();
            foreach (IContact contact in _contacts.SelectedItems)
            {
                contacts.Add(contact);
            }
            _eventBoard.PostEvent(this, new ContactChosenEventArgs(type, contacts));
        }

        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            if (e is ShowContactListEventArgs)
            {
                ShowContactListEventArgs show = (ShowContactListEventArgs)e;
                foreach (KeyValuePair<TargetContactType, Button> button in _typeButtons)
                {
                    button.Value.Visible = (show.DefaultContactType & button.Key) != 0;
                }
                RequestContainerShow(show.Location);
            }
        }
    }
}
