/*
 * Builds the right-click menu for a mail message list and supplies the checks a list view runs
 * before acting on selected messages. The constructor stores the business object and image list,
 * creates the menu strip with its font, and then fills it, so the image list must be ready before
 * construction. Each menu click goes to a protected on* method, which re-raises it as one of the
 * public events with the clicked menu item as sender. Several check methods show a message box
 * themselves before they return, so callers only need to act on the boolean result.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using QuaveVik.Zalvero.Mail.MailBLClient.Business.Interfaces;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail.Enums;


namespace QuaveVik.Zalvero.Mail.UI.Views
{
	/// <summary>
	/// Holds the menu strip and the check helpers for one message list; subscribers listen to its
	/// events to carry out the actual mail operations.
	/// </summary>
	public class ExtMessageListViewHelper
	{
        #region Event Delegates

        public delegate void ForwardEventHandler(object sender, EventArgs e);

        public delegate void ReplyEventHandler(object sender, EventArgs e);

        public delegate void ReplyToAllEventHandler(object sender, EventArgs e);

        public delegate void RecallEventHandler(object sender, EventArgs e);

        public delegate void MarkAsReadEventHandler(object sender, EventArgs e);

        public delegate void MarkAsUnreadEventHandler(object sender, EventArgs e);

        public delegate void MoveToFolderEventHandler(object sender, EventArgs e);

        public delegate void MoveToTrashEventHandler(object sender, EventArgs e);

        #endregion


        #region Event declarations

        /// <summary>
        /// Raised when the Forward menu item is clicked; the sender is that ToolStripMenuItem, not
        /// this helper.
        /// </summary>
        public event ForwardEventHandler Forward;

        public event ForwardEventHandler Reply;

        public event ForwardEventHandler ReplyToAll;

        public event ForwardEventHandler Recall;

        public event ForwardEventHandler MarkAsRead;

        public event ForwardEventHandler MarkAsUnread;

        public event ForwardEventHandler MoveToFolder;

        public event ForwardEventHandler MoveToTrash;

        #endregion


        #region Event handlers

        /// <summary>
        /// Wired as the Click handler of the Forward item; the null check skips raising when
        /// nothing has subscribed, because invoking a null delegate would throw.
        /// </summary>
        protected void onForward(object sender, EventArgs e)
        {
            if (Forward != null)
            {
                Forward(sender, e);
            }
        }

        /// <summary>
        /// Same pattern as onForward for the Reply item; the remaining on* methods below repeat it
        /// for their own events.
        /// </summary>
        protected void onReply(object sender, EventArgs e)
        {
            if (Reply != null)
            {
                Reply(sender, e);
            }
        }

        protected void onReplyToAll(object sender, EventArgs e)
        {
            if (ReplyToAll != null)
            {
                ReplyToAll(sender, e);
            }
        }

        protected void onRecall(object sender, EventArgs e)
        {
            if (Recall != null)
            {
                Recall(sender, e);
            }
        }

        protected void onMarkAsRead(object sender, EventArgs e)
        {
            if (MarkAsRead != null)
            {
                MarkAsRead(sender, e);
            }
        }

        protected void onMarkAsUnread(object sender, EventArgs e)
        {
            if (MarkAsUnread != null)
            {
                MarkAsUnread(sender, e);
            }
        }

        protected void onMoveToFolder(object sender, EventArgs e)
        {
            if (MoveToFolder != null)
            {
                MoveToFolder(sender, e);
            }
        }

        protected void onMoveToTrash(object sender, EventArgs e)
        {
            if (MoveToTrash != null)
            {
                MoveToTrash(sender, e);
            }
        }

        #endregion





        #region Members
        /// <summary>
        /// Used only by AnyParentFoldersAreTrash, which hands the query to the business layer.
        /// </summary>
        private IMailBusiness _business;

        private ContextMenuStrip _messageListContextMenuStrip;

        /// <summary>
        /// Source of menu icons, looked up by key names such as "Forward", "Reply" and "Recycle"
        /// when the menu is built.
        /// </summary>
        private ImageList _imageList;

        #endregion Members


        #region Constructor(s)

        public ExtMessageListViewHelper(IMailBusiness business, ImageList imageList)
		{
			_business = business;
			_imageList = imageList;

			// A 10 pt regular Microsoft Sans Serif font, assigned to the strip before any items
			// are added.
			Font contextMenuFont = new System.Drawing.Font(new System.Drawing.FontFamily("Microsoft Sans Serif"), 10.0F, System.Drawing.FontStyle.Regular);
			_messageListContextMenuStrip = new ContextMenuStrip();
			_messageListContextMenuStrip.Font = contextMenuFont;

			// Must run last, because it reads both _imageList and _messageListContextMenuStrip,
			// which are assigned above.
			LoadContextMenuStrip();
		}

		#endregion Constructor(s)


		#region Public Properties

		/// <summary>
		/// Returns the same strip instance on every call, so any changes a caller makes to its
		/// items persist for later users.
		/// </summary>
		public ContextMenuStrip MessageListContextMenuStrip
		{
			get
			{
				return _messageListContextMenuStrip;
			}
		}
		
		#endregion Public Properties


		#region Private Methods

        /// <summary>
        /// Creates eight menu items and adds them in three groups split by separators; it runs
        /// once, from the constructor.
        /// </summary>
        private void LoadContextMenuStrip()
        {
            // The three-argument constructor sets the text (the & marks the access key), the icon
            // taken from the image list by key, and onForward as the Click handler.
            ToolStripMenuItem forwardMessageMenu =
                new ToolStripMenuItem("&Forward...", _imageList.Images["Forward"],
                                      new EventHandler(onForward));
            forwardMessageMenu.ToolTipText = "Forward the selected message(s)";
            // Name gives the item a key, so it can be looked up through the strip's Items
            // collection by name.
            forwardMessageMenu.Name = "Forward";

            ToolStripMenuItem replyMessageMenu =
                new ToolStripMenuItem("&Reply...", _imageList.Images["Reply"],
                                      new EventHandler(onReply));
            replyMessageMenu.ToolTipText = "Reply to the sender of the selected message(s)";
            replyMessageMenu.Name = "Reply";

            ToolStripMenuItem replyToAllMessageMenu =
                new ToolStripMenuItem("Reply to &All...", _imageList.Images["ReplyToAll"],
                                      new EventHandler(onReplyToAll));
            replyToAllMessageMenu.ToolTipText = "Reply to the sender and all recipients of the selected message(s)";
            replyToAllMessageMenu.Name = "ReplyToAll";

            ToolStripMenuItem recallMessageMenu =
                new ToolStripMenuItem("Re&call Message", _imageList.Images["Recall"],
                                      new EventHandler(onRecall));
            recallMessageMenu.ToolTipText = "Recall the selected message(s)";
            recallMessageMenu.Name = "RecallMessage";

            // Mark as Read is the only item built with no icon; a null image is passed explicitly.
            ToolStripMenuItem markAsReadMenu =
                new ToolStripMenuItem("Mar&k as Read", null, new EventHandler(onMarkAsRead));
            markAsReadMenu.ToolTipText = "Marks the selected message(s) that have already been opened, to read";
            markAsReadMenu.Name = "MarkAsRead";

            ToolStripMenuItem markAsUnreadMenu =
                new ToolStripMenuItem("Mark as &Unread", _imageList.Images["OrangeBall"], new EventHandler(onMarkAsUnread));
            markAsUnreadMenu.ToolTipText = "Marks the selected message(s) that have already been opened, to unread";
            markAsUnreadMenu.Name = "MarkAsUnRead";

            ToolStripMenuItem moveToFolderMenu =
                new ToolStripMenuItem("&Move to Folder...", _imageList.Images["Folder"],
                                      new EventHandler(onMoveToFolder));
            moveToFolderMenu.ToolTipText = "Moves the selected message(s) to a folder";
            moveToFolderMenu.Name = "MoveToFolder";

            ToolStripMenuItem moveToTrashMenu =
                new ToolStripMenuItem("&Move to Trash", _imageList.Images["Recycle"], new EventHandler(onMoveToTrash));
            moveToTrashMenu.ToolTipText = "Moves the selected message(s) to trash";
            moveToTrashMenu.Name = "MoveToTrash";

            // The resulting order is Forward, Reply, Reply to All, separator, Recall, Mark as
            // Read, Mark as Unread, separator, Move to Folder, Move to Trash.
            ToolStripMenuItem[] itemGroup1 =
                new ToolStripMenuItem[] {forwardMessageMenu, replyMessageMenu, replyToAllMessageMenu};
            ToolStripMenuItem[] itemGroup2 = new ToolStripMenuItem[] {recallMessageMenu, markAsReadMenu, markAsUnreadMenu};
            ToolStripMenuItem[] itemGroup3 = new ToolStripMenuItem[] {moveToFolderMenu, moveToTrashMenu};
            _messageListContextMenuStrip.Items.AddRange(itemGroup1);
            _messageListContextMenuStrip.Items.Add(new ToolStripSeparator());
            _messageListContextMenuStrip.Items.AddRange(itemGroup2);
            _messageListContextMenuStrip.Items.Add(new ToolStripSeparator());
            _messageListContextMenuStrip.Items.AddRange(itemGroup3);
        }

        #endregion Private Methods



		#region Public Methods

        /// <summary>
        /// Returns true when no selected message has status Unopened, and stops at the first one
        /// that does. An empty list returns true because the loop never runs; a null list throws.
        /// </summary>
        public bool AllSelectedMessagesAreUnOpened(List<MailMessageListItemUIModel> selectedMessages)
        {
            bool allMessagesAreUnOpened = true;

            foreach (MailMessageListItemUIModel message in selectedMessages)
            {
                if (message.MessageStatus == MailboxMessageStatusTypeUIModel.Unopened)
                {
                    allMessagesAreUnOpened = false;
                    break;
                }
            }

            return allMessagesAreUnOpened;
        }

        /// <summary>
        /// True only if every message has IsRead set; for example, [read, unread] turns false at
        /// the second item. An empty list gives true.
        /// </summary>
        public bool AllSelectedMessagesAreShowAsRead(List<MailMessageListItemUIModel> selectedMessages)
        {
            bool allMessagesAreRead = true;

            foreach (MailMessageListItemUIModel message in selectedMessages)
            {
                if (message.IsRead == false)
                {
                    allMessagesAreRead = false;
                    break;
                }
            }

            return allMessagesAreRead;
        }

        /// <summary>
        /// Mirror of the previous check: true only if no message has IsRead set, and an empty list
        /// again gives true.
        /// </summary>
        public bool AllSelectedMessagesAreShowAsUnRead(List<MailMessageListItemUIModel> selectedMessages)
        {
            bool allMessagesAreUnRead = true;

            foreach (MailMessageListItemUIModel message in selectedMessages)
            {
                if (message.IsRead)
                {
                    allMessagesAreUnRead = false;
                    break;
                }
            }

            return allMessagesAreUnRead;
        }

        /// <summary>
        /// Names are upper-cased, trimmed and stripped of spaces before comparing, so "Unread Mail"
        /// becomes "UNREADMAIL" and " sent " becomes "SENT". A match shows an error box and returns
        /// true. folderName must not be null, since ToUpper would throw.
        /// </summary>
        public bool IsIllegalMailDrop(string folderName)
        {
            //If the folder is Unread Mail or Sent, show a message
            //and do not execute Move/Delete
            if (folderName.ToUpper().Trim().Replace(" ", "") == "UNREADMAIL")
            {
                string errorMessage = String.Format("{0}","Folder does not support this operation");
                MessageBox.Show(errorMessage, "Secure Mail", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return true;
            }
            if (folderName.ToUpper().Trim().Replace(" ", "") == "SENT")
            {
                string errorMessage = String.Format("{0}", "Folder does not support this operation");
                MessageBox.Show(errorMessage, "Secure Mail", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true only when the status equals Unopened; any other status shows an error box
        /// and returns false.
        /// </summary>
        public bool CanMessageBeDeleted(MailMessageListItemUIModel item)
        {
            if (item.MessageStatus != MailboxMessageStatusTypeUIModel.Unopened)
            {
                string errorMessage = String.Format("{0}","Cannot delete unread messages");
                MessageBox.Show(errorMessage, "Secure Mail", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Applies the same Unopened test as CanMessageBeDeleted and differs only in the error text
        /// shown.
        /// </summary>
        public bool CanMessageBeMoved(MailMessageListItemUIModel item)
        {
            if (item.MessageStatus != MailboxMessageStatusTypeUIModel.Unopened)
            {
                string errorMessage = String.Format("{0}","Unread messages cannot be moved");
                MessageBox.Show(errorMessage, "Secure Mail", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Passes both IDs straight to the business layer, so the result and any exceptions come
        /// from there. No message box is shown here.
        /// </summary>
        public bool AnyParentFoldersAreTrash(Guid parentFolderID, Guid mailboxID)
        {
            return _business.AnyParentFoldersAreTrash(parentFolderID, mailboxID);
        }

        /// <summary>
        /// Guid equality compares values. Equal IDs show an error box and return true, which tells
        /// the caller to cancel the move.
        /// </summary>
        public bool IsItsOwnFolder(Guid sourceFolderID, Guid targetFolderID)
        {
            if (sourceFolderID == targetFolderID)
            {
                string errorMessage = String.Format("{0}","This message already exists in this folder");
                MessageBox.Show(errorMessage, "Secure Mail", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return true;
            }
            return false;
        }

		#endregion Public Methods
	}
}
