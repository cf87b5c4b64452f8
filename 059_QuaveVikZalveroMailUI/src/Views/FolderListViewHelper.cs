/*
 * Builds the right-click menus for a mail folder tree and provides the checks a view runs before
 * folder and message drag-and-drop, delete and move actions. The constructor creates seven
 * ContextMenuStrip objects that share one font, then fills them. Each menu item's click goes to a
 * private handler that re-raises a matching public event (CreateFolder, RenameFolder,
 * DeleteFolder, EmptyTrash, ModifySearchCriteria or RemoveSearch), so the owning view only
 * subscribes to events and reads the strips through the properties. The validation methods show a
 * modal "Secure Mail" warning box when they refuse an action, so callers only act on the returned
 * bool. Unread-message, trash-ancestry and subfolder queries are passed to the IMailBusiness given
 * at construction.
 */
#region [ usings ]

using QuaveVik.Zalvero.WinF.Dialogs;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using QuaveVik.Zalvero.Mail.MailBLClient.Business.BusinessModel;
using QuaveVik.Zalvero.Mail.MailBLClient.Business.Interfaces;
using QuaveVik.Zalvero.Mail.MailBLClient.Configuration;
using QuaveVik.Zalvero.Mail.MailBLClient.FolderListItems;
using QuaveVik.Zalvero.Mail.MailBLClient.Interfaces;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail.Enums;
using QuaveVik.Zalvero.Mail.MailBLClient.UIState.States.UI;
using QuaveVik.Zalvero.Mail.MailBLClient.UIState.Cache;
using QuaveVik.Zalvero.Mail.MailBLClient.UIState.Interfaces;
using QuaveVik.Zalvero.Mail.MailBLClient.WinFTools;

#endregion

namespace QuaveVik.Zalvero.Mail.UI.Views
{
    /// <summary>
    /// Holds no folder state of its own. Apart from the menus and icons, each check works only on
    /// the arguments it is given or on a call to the business layer.
    /// </summary>
    public class FolderListViewHelper
    {
        /// <summary>
        /// Business layer used by MailboxHasUnreadMessages, AnyParentFoldersAreTrash and
        /// GetAllSubfolders, and indirectly by CanDeleteFolder.
        /// </summary>
        private IMailBusiness _business;

        // Context menu strips
        private ContextMenuStrip _systemFolderContextMenuStrip;
        private ContextMenuStrip _agencyFolderContextMenuStrip;
        private ContextMenuStrip _userFolderContextMenuStrip;
        private ContextMenuStrip _trashFolderContextMenuStrip;
        private ContextMenuStrip _searchFolderContextMenuStrip;
        private ContextMenuStrip _mailboxContextMenuStrip;
        private ContextMenuStrip _folderContextMenuStrip;

        /// <summary>
        /// Supplies the Folder, Trash and Search images for the menu items. It must be set before
        /// LoadContextMenuStrips runs.
        /// </summary>
        private FolderListIcons _icons;

        /// <summary>
        /// Upper bound used by ExceedsMaximumAllowedFolders. A count equal to this value is still
        /// allowed.
        /// </summary>
        private const int _maximumAllowedFolders = 40;

        /// <summary>
        /// The seven properties expose the strips built in the constructor. The same instances are
        /// returned on every call, so items and handlers persist for the helper's lifetime.
        /// </summary>
        public ContextMenuStrip SystemFolderContextMenuStrip
        {
            get { return _systemFolderContextMenuStrip; }
        }

        public ContextMenuStrip AgencyFolderContextMenuStrip
        {
            get { return _agencyFolderContextMenuStrip; }
        }

        public ContextMenuStrip UserFolderContextMenuStrip
        {
            get { return _userFolderContextMenuStrip; }
        }

        public ContextMenuStrip TrashFolderContextMenuStrip
        {
            get { return _trashFolderContextMenuStrip; }
        }

        public ContextMenuStrip SearchFolderContextMenuStrip
        {
            get { return _searchFolderContextMenuStrip; }
        }

        public ContextMenuStrip MailboxContextMenuStrip
        {
            get { return _mailboxContextMenuStrip; }
        }

        public ContextMenuStrip FolderContextMenuStrip
        {
            get { return _folderContextMenuStrip; }
        }

        /// <summary>
        /// The order matters here: _icons is assigned before LoadContextMenuStrips, which reads
        /// _icons.Folder, _icons.Trash and _icons.Search for the item images.
        /// </summary>
        public FolderListViewHelper(IMailBusiness business, FolderListIcons icons)
        {
            _business = business;
            _icons = icons;

            // A single Font instance is created and assigned to all seven strips, so every strip
            // shows its items at the same size and style.
            Font strip = new Font(new FontFamily("Microsoft Sans Serif"), 10, FontStyle.Regular);

            // Construct context menu strips:
            _systemFolderContextMenuStrip = new ContextMenuStrip();
            _agencyFolderContextMenuStrip = new ContextMenuStrip();
            _userFolderContextMenuStrip   = new ContextMenuStrip();
            _trashFolderContextMenuStrip  = new ContextMenuStrip();
            _searchFolderContextMenuStrip = new ContextMenuStrip();
            _mailboxContextMenuStrip      = new ContextMenuStrip();
            _folderContextMenuStrip       = new ContextMenuStrip();

            // Set fonts
            _systemFolderContextMenuStrip.Font  = strip;
            _agencyFolderContextMenuStrip.Font  = strip;
            _userFolderContextMenuStrip.Font    = strip;
            _trashFolderContextMenuStrip.Font   = strip;
            _searchFolderContextMenuStrip.Font  = strip;
            _mailboxContextMenuStrip.Font       = strip;
            _folderContextMenuStrip.Font        = strip;

            // Filling the strips last means every strip already exists and has its font when items
            // are added.
            LoadContextMenuStrips();
        }

        #region Context menus

            /// <summary>
            /// Fills each strip with its items. Several items in different strips share one
            /// handler, for example four "Create" items all call onCreateFolder. The unique Name on
            /// each item is what lets a subscriber tell from the event sender which menu was used.
            /// </summary>
            private void LoadContextMenuStrips()
            {
                // The mailbox-level items are built as separate variables and their Click is wired
                // with +=. The other strips pass the handler through the ToolStripMenuItem
                // constructor, which has the same effect.
                ToolStripMenuItem create = new ToolStripMenuItem("&Create Folder...", _icons.Folder);
                create.Click += new EventHandler(onCreateFolder);
                create.ToolTipText = "Create a folder";
                create.Name = "MailboxCreateFolder";
                // This item and the single item on the trash strip both route to onEmptyTrash, so
                // EmptyTrash is raised from either the mailbox menu or the trash folder menu.
                ToolStripMenuItem emptyTrash = new ToolStripMenuItem("&Empty Trash", _icons.Trash);
                emptyTrash.Click += new EventHandler(onEmptyTrash);
                emptyTrash.ToolTipText = "Empty the trash";
                emptyTrash.Name = "MailboxEmptyTrash";

                // Mailbox
                _mailboxContextMenuStrip.Items.AddRange(new ToolStripMenuItem[]
                {
                    create,
                    emptyTrash
                });

                // Folder
                _folderContextMenuStrip.Items.AddRange(new ToolStripMenuItem[]
                {
                    new ToolStripMenuItem("&Create Sub-folder...", _icons.Folder, new EventHandler(onCreateFolder)) 
                    {
                        // The "FolderCreateSubFolder" name separates this item from the
                        // mailbox-level "MailboxCreateFolder", although both raise CreateFolder.
                        ToolTipText = "Create a subfolder", 
                        Name = "FolderCreateSubFolder"
                    }
                });

                // System
                _systemFolderContextMenuStrip.Items.AddRange(new ToolStripMenuItem[]
                {
                    new ToolStripMenuItem("&Create Sub-folder...", _icons.Folder, new EventHandler(onCreateFolder)) 
                    {
                        // The system, agency and user strips each offer the same three actions,
                        // create, rename and move to trash. They differ only in the Name prefix.
                        ToolTipText = "Create a subfolder", 
                        Name = "SystemCreateSubFolder"            
                    },

                    new ToolStripMenuItem("&Rename", _icons.Folder, new EventHandler(onRenameFolder)) 
                    {
                        ToolTipText = "Rename a folder", 
                        Name = "SystemRenameFolder"            
                    },

                    new ToolStripMenuItem("&Move to Trash", _icons.Trash, new EventHandler(onDeleteFolder)) 
                    {
                        ToolTipText = "Move to trash",
                        Name = "SystemMoveToTrash"
                    }
                });

                // Agency
                _agencyFolderContextMenuStrip.Items.AddRange(new ToolStripMenuItem[]
                {
                    new ToolStripMenuItem("&Create Sub-folder...", _icons.Folder, new EventHandler(onCreateFolder)) 
                    {
                        // Agency items keep an "Agency" prefix so a CreateFolder, RenameFolder or
                        // DeleteFolder subscriber can single them out through the sender's Name.
                        ToolTipText = "Create a subfolder", 
                        Name = "AgencyCreateSubFolder"            
                    },

                    new ToolStripMenuItem("&Rename", _icons.Folder, new EventHandler(onRenameFolder)) 
                    {
                        ToolTipText = "Rename a folder", 
                        Name = "AgencyRenameFolder"            
                    },

                    new ToolStripMenuItem("&Move to Trash", _icons.Trash, new EventHandler(onDeleteFolder)) 
                    {
                        ToolTipText = "Move to trash",
                        Name = "AgencyMoveToTrash"
                    }
                });

                // User
                _userFolderContextMenuStrip.Items.AddRange(new ToolStripMenuItem[]
                {
                    new ToolStripMenuItem("&Create Sub-folder...", _icons.Folder, new EventHandler(onCreateFolder)) 
                    { 
                        // User folder items mirror the system and agency items one for one and
                        // raise the same three events.
                        ToolTipText = "Create a subfolder", 
                        Name = "UserCreateSubFolder"
                    },

                    new ToolStripMenuItem("&Rename", _icons.Folder, new EventHandler(onRenameFolder)) 
                    { 
                        ToolTipText = "Rename a folder", 
                        Name = "UserRenameFolder"
                    },

                    new ToolStripMenuItem("&Move to Trash", _icons.Trash, new EventHandler(onDeleteFolder)) 
                    {
                        ToolTipText = "Move to trash",
                        Name = "UserMoveToTrash"
                    }
                });

                // Trash
                _trashFolderContextMenuStrip.Items.AddRange(new ToolStripMenuItem[]
                {
                    new ToolStripMenuItem("&Empty Trash", _icons.Trash, new EventHandler(onEmptyTrash)) 
                    { 
                        // The trash strip has only the empty action. The folder create, rename and
                        // move items are not offered here.
                        ToolTipText = "Empty the trash", 
                        Name = "TrashEmptyTrash"
                    }
                });

                // Search
                _searchFolderContextMenuStrip.Items.AddRange(new ToolStripMenuItem[]
                {
                    new ToolStripMenuItem("&Modify Criteria...", _icons.Search, new EventHandler(onModifySearchCriteria))
                    {
                        // Both search items use the Search icon and raise their own events,
                        // ModifySearchCriteria and RemoveSearch, rather than the folder events.
                        ToolTipText = "Modify the search criteria",
                        Name = "SearchModifyCriteria"
                    },

                    new ToolStripMenuItem("&Remove", _icons.Search, new EventHandler(onRemoveSearch))
                    {
                        ToolTipText = "Delete the search",
                        Name = "SearchRemove"
                    }
                });
            }
        #endregion

        /// <summary>
        /// Returns true if exceeds allowes else false
        /// </summary>
        public bool ExceedsMaximumAllowedFolders(int folderCount)
        {
            // The test is folderCount >= 41. A count of 40 returns false without a dialog, while
            // 41 shows the warning naming 40 as the limit and returns true.
            if (folderCount >= _maximumAllowedFolders + 1)
            {
                MessageBox.Show(string.Format("{0} {1}\n{2}",
                                              "You have exceeded the maximum number of allowed folders",
                                              Convert.ToString(_maximumAllowedFolders),
                                              "Please delete any unwanted folders before you create a new one")
                                              , "Secure Mail",
                                              MessageBoxButtons.OK,
                                              MessageBoxIcon.Hand);
                return true;
            }
            return false;
        }

        public bool IsIllegalMailDrop(Folder folder)
        {
            // The name is upper-cased, trimmed and has all spaces removed before the comparison.
            // For example, " Unread Mail " becomes "UNREADMAIL" and is rejected. A null Name would
            // throw here.
            if (folder.Name.ToUpper().Trim().Replace(" ", "") == "UNREADMAIL")
            {
                MessageBox.Show(string.Format("{0}",
                                              "Folder does not support this operation"),
                                              "Secure Mail",
                                              MessageBoxButtons.OK,
                                              MessageBoxIcon.Hand);
                return true;
            }
            // A drop onto the Sent folder is refused with the same wording as the unread-mail
            // check. The name check runs first, so only one box appears.
            if (folder.Type == MailFolderTypeUIModel.Sent)
            {
                MessageBox.Show(string.Format("{0}",
                                              "Folder does not support this operation"),
                                              "Secure Mail",
                                              MessageBoxButtons.OK,
                                              MessageBoxIcon.Hand);
                return true;
            }
            return false;
        }

        /// <summary>
        /// This overload decides by folder type. The Guid overload below decides by comparing two
        /// identifiers, where the caller supplies the trash folder's id.
        /// </summary>
        public bool IsDropFolderTrash(Folder folder)
        {
            return (folder.Type == MailFolderTypeUIModel.Trash);
        }

        public bool IsDropFolderTrash(System.Guid folderID, System.Guid trashID)
        {
            return (folderID == trashID);
        }

        /// <summary>
        /// The result depends only on the message's status. Any status other than READ shows the
        /// warning and returns false. Note that the return polarity here is "allowed" rather than
        /// "illegal".
        /// </summary>
        public bool CanMessageBeDeleted(Folder folder, MailMessageListItemUIModel message)
        {
            if (message.MessageStatus != MailboxMessageStatusTypeUIModel.READ)
            {
                MessageBox.Show(string.Format("{0}",
                                              "Cannot move any unread messages into the trash folder"),
                                              "Secure Mail",
                                              MessageBoxButtons.OK,
                                              MessageBoxIcon.Hand);
                return false;
            }
            return true;
        }

        /// <summary>
        /// This uses the same READ-only rule as CanMessageBeDeleted, with a different message. A
        /// true result means the move may go ahead.
        /// </summary>
        public bool CanMessageBeMoved(Folder folder, MailMessageListItemUIModel message)
        {
            if (message.MessageStatus != MailboxMessageStatusTypeUIModel.READ)
            {
                MessageBox.Show(string.Format("{0}",
                                              "Unread messages cannot be moved"),
                                              "Secure Mail",
                                              MessageBoxButtons.OK,
                                              MessageBoxIcon.Hand);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Looks the message's MailboxMessageId up in the target folder's cache. A hit means the
        /// message would be dropped where it already is, so the method warns and returns true.
        /// </summary>
        public bool IsItsOwnFolder(IFolderCache folder, MailMessageListItemUIModel message)
        {
            if (folder.MessageExistsInCache(message.MailboxMessageId))
            {
                MessageBox.Show(string.Format("{0}",
                                              "This message already exists in this folder"),
                                              "Secure Mail",
                                              MessageBoxButtons.OK,
                                              MessageBoxIcon.Hand);
                return true;
            }
            return false;
        }

        /// <summary>
        /// The checks run in a fixed order and stop at the first match: agency into personal, then
        /// Sent as target, then a target named like "Unread Mail" after the same upper-case, trim
        /// and space-removal normalisation. Only one warning is ever shown.
        /// </summary>
        public bool IsIllegalFolderDrop(Folder sourceFolder, Folder targetFolder)
        {
            if (sourceFolder.Type == MailFolderTypeUIModel.PersonalAgency && targetFolder.Type == MailFolderTypeUIModel.Personal)
            {
                MessageBox.Show(string.Format("{0}",
                                              "Cannot move an agency folder into a personal folder"),
                                              "Secure Mail",
                                              MessageBoxButtons.OK,
                                              MessageBoxIcon.Hand);
                return true;
            }
            if (targetFolder.Type == MailFolderTypeUIModel.Sent)
            {
                MessageBox.Show(string.Format("{0}",
                                              "Folder does not support this operation"),
                                              "Secure Mail",
                                              MessageBoxButtons.OK,
                                              MessageBoxIcon.Hand);
                return true;
            }
            if (targetFolder.Name.ToUpper().Trim().Replace(" ", "") == "UNREADMAIL")
            {
                MessageBox.Show(string.Format("{0}",
                                              "Folder does not support this operation"),
                                              "Secure Mail",
                                              MessageBoxButtons.OK,
                                              MessageBoxIcon.Hand);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same Sent-type test as in IsIllegalMailDrop, but with no dialog. This suits callers that
        /// only need to branch.
        /// </summary>
        public bool IsSentFolder(Folder folder)
        {
            if (folder.Type == MailFolderTypeUIModel.Sent)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Starts from true, so a null folder or any type other than Personal and PersonalAgency
        /// passes without a business-layer call. For those two types, the answer comes from
        /// MailboxHasUnreadMessages on the folder's MailboxFolderId.
        /// </summary>
        public bool CanDeleteFolder(Folder folder)
        {
            bool result = true;
            
            if( folder != null )
            {
                switch( folder.Type )
                {
                    case MailFolderTypeUIModel.Personal:
                    case MailFolderTypeUIModel.PersonalAgency:
                        if (MailboxHasUnreadMessages(folder.MailboxFolderId))
                        {
                            result = false;
                        }
                        else
                        {
                            result = true;
                        }
                        break;
                }
            }
            
            // The warning is shown only on the unread-messages path, because that is the only
            // place result becomes false.
            if( result == false )
            {
                MessageBox.Show(string.Format("{0}",
                                              "Cannot delete a folder with unread messages in it"),
                                              "Secure Mail",
                                              MessageBoxButtons.OK,
                                              MessageBoxIcon.Hand);
                return false;
            }
            return result;
        }

        /// <summary>
        /// Delegates to the business layer. CanDeleteFolder depends on this call for its only
        /// refusal case.
        /// </summary>
        public bool MailboxHasUnreadMessages(Guid mbFolderId)
        {
            return _business.MailboxHasUnreadMessages(mbFolderId);
        }

        /// <summary>
        /// Delegates to the business layer with the parent folder and mailbox ids. The walk up the
        /// folder chain happens there.
        /// </summary>
        public bool AnyParentFoldersAreTrash(Guid parentFolderID, Guid mailboxID)
        {
            return _business.AnyParentFoldersAreTrash(parentFolderID, mailboxID);
        }

        /// <summary>
        /// Starts from false, so a null folder and every type other than the two handled below
        /// cannot be moved. A Personal folder always may. A PersonalAgency folder may only when
        /// permissions.MaintainAgencyFolders is true. No dialog is shown, so callers supply their
        /// own feedback.
        /// </summary>
        public bool CanMoveFolder(Folder folder, IUserPermissions permissions)
        {
            bool result = false;

            if( folder != null )
            {
                switch( folder.Type )
                {
                    case MailFolderTypeUIModel.Personal:
                    {
                        result = true;
                    }
                    break;
                    case MailFolderTypeUIModel.PersonalAgency:
                    {
                        if( permissions.MaintainAgencyFolders == false )
                        {
                            result = false;
                        }
                        else
                        {
                            result = true;
                        }
                    }
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the business layer's list of subfolder ids for the given mailbox folder. Whether
        /// that list is nested or flat is decided there.
        /// </summary>
        public List<Guid> GetAllSubfolders(Guid mbFolderId)
        {
            return _business.GetAllSubfolders(mbFolderId);
        }
        
        #region CreateFolder

        public delegate void CreateFolderEventHandler(object sender, EventArgs e);

        public event CreateFolderEventHandler CreateFolder;

        /// <summary>
        /// Raises CreateFolder with the clicked menu item as sender. When nothing is subscribed,
        /// the click does nothing. The other five handlers below follow the same pattern.
        /// </summary>
        private void onCreateFolder(object sender, EventArgs e)
        {
            if (CreateFolder != null)
            {
                CreateFolder(sender, e);
            }
        }
        #endregion

        #region RenameFolder

            public delegate void RenameFolderEventHandler(object sender, EventArgs e);

            public event RenameFolderEventHandler RenameFolder;

            /// <summary>
            /// Raised by the Rename item on the system, agency and user strips.
            /// </summary>
            private void onRenameFolder(object sender, EventArgs e)
            {
                if (RenameFolder != null)
                {
                    RenameFolder(sender, e);
                }
            }
        #endregion

        #region DeleteFolder

            public delegate void DeleteFolderEventHandler(object sender, EventArgs e);

            public event DeleteFolderEventHandler DeleteFolder;

            /// <summary>
            /// Raised by the "Move to Trash" item on the system, agency and user strips. Checks
            /// such as CanDeleteFolder are not called here and are left to the subscriber.
            /// </summary>
            private void onDeleteFolder(object sender, EventArgs e)
            {
                if (DeleteFolder != null)
                {
                    DeleteFolder(sender, e);
                }
            }
        #endregion

        #region EmptyTrash

            public delegate void EmptyTrashEventHandler(object sender, EventArgs e);

            public event EmptyTrashEventHandler EmptyTrash;

            /// <summary>
            /// Raised both from the mailbox strip and from the trash folder strip.
            /// </summary>
            private void onEmptyTrash(object sender, EventArgs e)
            {
                if (EmptyTrash != null)
                {
                    EmptyTrash(sender, e);
                }
            }
        #endregion

        #region Search Options

            public delegate void ModifySearchCriteriaEventHandler(object sender, EventArgs e);

            public event ModifySearchCriteriaEventHandler ModifySearchCriteria;

            /// <summary>
            /// Raised only by the search strip's Modify Criteria item.
            /// </summary>
            private void onModifySearchCriteria(object sender, EventArgs e)
            {
                if (ModifySearchCriteria != null)
                {
                    ModifySearchCriteria(sender, e);
                }
            }

            public delegate void RemoveSearchEventHandler(object sender, EventArgs e);

            public event RemoveSearchEventHandler RemoveSearch;

            /// <summary>
            /// Raised only by the search strip's Remove item.
            /// </summary>
            private void onRemoveSearch(object sender, EventArgs e)
            {
                if (RemoveSearch != null)
                {
                    RemoveSearch(sender, e);
                }
            }
        #endregion
    }


    /// <summary>
    /// An equality comparer for Guid keys, for use with collections and LINQ calls that accept an
    /// IEqualityComparer.
    /// </summary>
    public class GroupComparer : IEqualityComparer<Guid>
    {
        public bool Equals(Guid x, Guid y)
        {
            // Compares the default string forms. Equal Guids always produce equal strings, so this
            // matches Guid equality.
            return x.ToString() == y.ToString();
        }

        public int GetHashCode(Guid obj)
        {
            // Uses the Guid's own hash, which agrees with Equals because equal Guids have equal
            // hash codes.
            return obj.GetHashCode();
        }
    }
}
