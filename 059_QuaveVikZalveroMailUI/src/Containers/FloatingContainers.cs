using System.Windows.Forms;
using QuaveVik.Zalvero.Mail.UI.Views;
using QuaveVik.Zalvero.WinF;

namespace QuaveVik.Zalvero.Mail.UI.Containers
{
    /// <summary>
    /// The contact list in a window of its own; closing it only hides it.
    /// </summary>
    internal class FloatingContactList : FloatingViewControlContainer
    {
        public FloatingContactList(ContactListView contactListView) : base(contactListView)
        {
            this.Text = "Contacts";
            this.ClientSize = new System.Drawing.Size(400, 450);
            new FormFitter(this);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
            base.OnFormClosing(e);
        }
    }

    /// <summary>
    /// The message editor in a window of its own, with its contact list as a floating window it owns.
    /// </summary>
    internal class FloatingMessageEditor : FloatingViewControlContainer
    {
        private MessageEditorView _messageEditorView;
        private FloatingContactList _floatingContactList;

        public FloatingMessageEditor(MessageEditorView messageEditorView, ContactListView contactListView) : base(messageEditorView)
        {
            _messageEditorView = messageEditorView;
            _floatingContactList = new FloatingContactList(contactListView);
            _floatingContactList.Owner = this;
            this.Text = "Message";
            this.ClientSize = new System.Drawing.Size(640, 560);
            new FormFitter(this);
        }

        public MessageEditorView MessageEditorView
        {
            get { return _messageEditorView; }
        }
    }

    /// <summary>
    /// The address book (the group editor) in a window of its own.
    /// </summary>
    internal class FloatingAddressBook : FloatingViewControlContainer
    {
        public FloatingAddressBook(GroupEditorView groupEditorView) : base(groupEditorView)
        {
            this.Text = "Address Book";
            this.ClientSize = new System.Drawing.Size(640, 480);
            new FormFitter(this);
        }
    }
}
