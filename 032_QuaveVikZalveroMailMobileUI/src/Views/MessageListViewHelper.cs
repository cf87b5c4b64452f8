/*
 * Builds the right-click menu for a message list and turns each of its clicks into a public event
 * that other code can handle. The constructor stores the business object and image list, creates
 * the strip with a 10-point font, and fills it through LoadContextMenuStrip. Each item's click
 * calls its matching on* method, which raises Forward, Reply, ReplyToAll or Delete with the
 * clicked menu item as sender. If no handler is attached, a click does nothing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using QuaveVik.Zalvero.Mail.MailBLClient.MobileBusiness.Interfaces;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail.Enums;
using Keyoti.RapidSpell;

namespace QuaveVik.Zalvero.Mail.MobileUI.Views
{
    public class MessageListViewHelper
    {
        public delegate void ForwardEventHandler(object sender, EventArgs e);
        public delegate void ReplyEventHandler(object sender, EventArgs e);
        public delegate void ReplyToAllEventHandler(object sender, EventArgs e);
        public delegate void DeleteEventHandler(object sender, EventArgs e);

        private IMobileMailBusiness _business;

        private ContextMenuStrip _messageListContextMenuStrip;

        /// <summary>
        /// Icons are looked up by the keys "Forward", "Reply", "ReplyToAll" and "Recycle". A key
        /// that is not in the list gives a null image, and the item is then shown without an icon.
        /// </summary>
        private ImageList _imageList;

        /// <summary>
        /// imageList must not be null, because LoadContextMenuStrip reads from it during
        /// construction.
        /// </summary>
        public MessageListViewHelper(IMobileMailBusiness business, ImageList imageList)
        {
            _business = business;

            _imageList = imageList;

            Font font = new Font(new FontFamily("Microsoft Sans Serif"), 10.0F, FontStyle.Regular);
            _messageListContextMenuStrip = new ContextMenuStrip();
            _messageListContextMenuStrip.Font = font;
            // Must run after the strip is created, since it adds to the strip's Items.
            LoadContextMenuStrip();
        }

        public ContextMenuStrip MessageListContextMenuStrip
        {
            get
            {
                return _messageListContextMenuStrip;
            }
        }

        private void LoadContextMenuStrip()
        {
            // Each item is given a Name so callers can find it later through Items by key, for
            // example Items["Forward"].
            ToolStripMenuItem forward = new ToolStripMenuItem("&Forward...", _imageList.Images["Forward"], new EventHandler(onForward));
            forward.ToolTipText = "Forward the selected message(s)";
            forward.Name = "Forward";
            ToolStripMenuItem reply = new ToolStripMenuItem("&Reply...", _imageList.Images["Reply"], new EventHandler(onReply));
            reply.ToolTipText = "Reply to the sender of the selected message(s)";
            reply.Name = "Reply";
            ToolStripMenuItem replyToAll = new ToolStripMenuItem("Reply to &All...", _imageList.Images["ReplyToAll"], new EventHandler(onReplyToAll));
            replyToAll.ToolTipText = "Reply to the sender and all recipients of the selected message(s)";
            replyToAll.Name = "ReplyToAll";

            ToolStripMenuItem delete = new ToolStripMenuItem("&Delete", _imageList.Images["Recycle"], new EventHandler(onDelete));
            delete.ToolTipText = "Delete the selected message(s)";
            delete.Name = "Delete";


            // Resulting menu order is Forward, Reply, Reply to All, a separator, then Delete.
            ToolStripMenuItem[] contextMenuItems1 = { forward, reply, replyToAll };
            ToolStripMenuItem[] contextMenuItems2 = { delete };

            _messageListContextMenuStrip.Items.AddRange(contextMenuItems1);
            _messageListContextMenuStrip.Items.Add(new ToolStripSeparator());
            _messageListContextMenuStrip.Items.AddRange(contextMenuItems2);
        }

        public event ForwardEventHandler Forward;
        /// <summary>
        /// sender is the clicked ToolStripMenuItem and is passed on unchanged. The null check
        /// leaves the click without effect when nothing has subscribed.
        /// </summary>
        protected void onForward(object sender, EventArgs e)
        {
            if (Forward != null)
            {
                Forward(sender, e);
            }
        }

        public event ForwardEventHandler Reply;
        protected void onReply(object sender, EventArgs e)
        {
            if (Reply != null)
            {
                Reply(sender, e);
            }
        }

        public event ForwardEventHandler ReplyToAll;
        protected void onReplyToAll(object sender, EventArgs e)
        {
            if (ReplyToAll != null)
            {
                ReplyToAll(sender, e);
            }
        }

        public event DeleteEventHandler Delete;
        /// <summary>
        /// Follows the same pattern as the other handlers: Delete is raised only when at least one
        /// handler is attached.
        /// </summary>
        protected void onDelete(object sender, EventArgs e)
        {
            if (Delete != null)
            {
                Delete(sender, e);
            }
        }
    }
}
