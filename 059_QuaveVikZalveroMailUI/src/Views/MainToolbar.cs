using System;
using System.Drawing;
using System.Windows.Forms;
using QuaveVik.Zalvero.EventTools.EventBoard;
using QuaveVik.Zalvero.Mail.MailBLClient.BoardEvents.MainWindow;
using QuaveVik.Zalvero.Mail.MailBLClient.UIState;
using QuaveVik.Zalvero.Mail.MailBLClient.UIState.Interfaces;
using QuaveVik.Zalvero.Mail.UI.Properties;
using QuaveVik.Zalvero.WinF;

namespace QuaveVik.Zalvero.Mail.UI.Views
{
    /// <summary>
    /// The main window's tool bar: each button posts the same board event as its menu item. The message
    /// buttons follow the message selection; the address book button needs the right to maintain groups.
    /// </summary>
    internal class MainToolbar : ViewControl, IEventBoardSubscriber
    {
        private EventBoard _eventBoard;
        private Options _options;
        private ToolStrip _toolStrip = new ToolStrip();
        private ToolStripButton[] _messageButtons;
        private ToolStripButton _addressBook;

        public MainToolbar()
        {
            _toolStrip.Dock = DockStyle.Fill;
            _toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            add("New", Resources.Send, delegate { _eventBoard.PostEvent(this, new InitiateNewMessageEventArgs()); });
            _messageButtons = new ToolStripButton[]
            {
                add("Reply", Resources.Reply, delegate { _eventBoard.PostEvent(this, new ReplyToSelectedMessageEventArgs(_options.IncludeBody)); }),
                add("Reply All", Resources.ReplyToAll, delegate { _eventBoard.PostEvent(this, new ReplyAllToSelectedMessageEventArgs(_options.IncludeBody)); }),
                add("Forward", Resources.Forward, delegate { _eventBoard.PostEvent(this, new ForwardSelectedMessageEventArgs()); }),
                add("Delete", Resources.RecycleBin, delegate { _eventBoard.PostEvent(this, new DeleteSelectedMessageEventArgs()); }),
                add("Print", Resources.Print, delegate { _eventBoard.PostEvent(this, new PrintSelectedMessage()); })
            };
            add("Search", Resources.Search, delegate { _eventBoard.PostEvent(this, new InitiateSearchEventArgs()); });
            add("Refresh", Resources.Refresh, delegate { _eventBoard.PostEvent(this, new RefreshMailBoxEventArgs()); });
            _addressBook = add("Address Book", Resources.Groups, delegate { _eventBoard.PostEvent(this, new ShowAddressBookEventArgs()); });
            toggleMessageButtons(false);
            this.Controls.Add(_toolStrip);
        }

        private ToolStripButton add(string text, Image image, EventHandler click)
        {
            ToolStripButton button = new ToolStripButton(text, image, click) { Name = text };
            _toolStrip.Items.Add(button);
            return button;
        }

        public void Inject(EventBoard eventBoard, Options options, IUserPermissions permissions)
        {
            _eventBoard = eventBoard;
            _options = options;
            _addressBook.Enabled = permissions.MaintainGroups;
            _eventBoard.AddSubscriber(this);
        }

        private void toggleMessageButtons(bool enabled)
        {
            foreach (ToolStripButton button in _messageButtons)
            {
                button.Enabled = enabled;
            }
        }

        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            if (e is MessageSelectedEventArgs)
            {
                toggleMessageButtons(((MessageSelectedEventArgs)e).Message != null);
            }
            else if (e is MailboxSelectedEventArgs || e is FolderSelectedEventArgs)
            {
                toggleMessageButtons(false);
            }
        }
    }
}
