using System;
using System.Windows.Forms;
using QuaveVik.Zalvero.EventTools.EventBoard;
using QuaveVik.Zalvero.Mail.MailBLClient.BoardEvents.MainWindow;
using QuaveVik.Zalvero.Mail.MailBLClient.UIState;
using QuaveVik.Zalvero.Mail.MobileUI.Properties;
using QuaveVik.Zalvero.WinF;

namespace QuaveVik.Zalvero.Mail.MobileUI.Views
{
    /// <summary>
    /// The main window's tool bar: each button posts the same board event as its menu item.
    /// </summary>
    internal class MainToolbarView : ViewControl, IEventBoardSubscriber
    {
        private EventBoard _eventBoard;
        private Options _options;
        private ToolStrip _toolStrip = new ToolStrip();
        private ToolStripButton _reply;
        private ToolStripButton _replyToAll;
        private ToolStripButton _forward;
        private ToolStripButton _delete;

        public MainToolbarView()
        {
            _toolStrip.Dock = DockStyle.Fill;
            _toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            _toolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            add("New", Resources.New_Message, delegate { _eventBoard.PostEvent(this, new InitiateNewMessageEventArgs()); });
            _reply = add("Reply", Resources.Reply, delegate { _eventBoard.PostEvent(this, new ReplyToSelectedMessageEventArgs(_options.IncludeBody)); });
            _replyToAll = add("Reply All", Resources.Reply_to_All, delegate { _eventBoard.PostEvent(this, new ReplyAllToSelectedMessageEventArgs(_options.IncludeBody)); });
            _forward = add("Forward", Resources.Forward, delegate { _eventBoard.PostEvent(this, new ForwardSelectedMessageEventArgs()); });
            _delete = add("Delete", Resources.Recycle_Bin, delegate { _eventBoard.PostEvent(this, new DeleteSelectedMessageEventArgs()); });
            add("Refresh", Resources.Refresh, delegate { _eventBoard.PostEvent(this, new RefreshMailBoxEventArgs()); });
            toggleMessageButtons(false);
            this.Controls.Add(_toolStrip);
        }

        private ToolStripButton add(string text, System.Drawing.Image image, EventHandler click)
        {
            ToolStripButton button = new ToolStripButton(text, image, click);
            button.Name = text;
            button.TextImageRelation = TextImageRelation.ImageAboveText;
            _toolStrip.Items.Add(button);
            return button;
        }

        public void Inject(EventBoard eventBoard, Options options)
        {
            _eventBoard = eventBoard;
            _options = options;
            _eventBoard.AddSubscriber(this);
        }

        private void toggleMessageButtons(bool enabled)
        {
            _reply.Enabled = enabled;
            _replyToAll.Enabled = enabled;
            _forward.Enabled = enabled;
            _delete.Enabled = enabled;
        }

        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            if (e is MessageSelectedEventArgs)
            {
                toggleMessageButtons(((MessageSelectedEventArgs)e).Message != null);
            }
            else if (e is MailboxSelectedEventArgs)
            {
                toggleMessageButtons(false);
            }
        }
    }
}
