/*
 * Implements a mail search criteria panel that edits the criteria of a shared Search object and
 * runs the search in the background. Events from the main event board select a search or report
 * changes to it; selecting a search in modify-criteria mode first writes the controls back into
 * the old search, then loads them from the new one. Find Now writes the controls into the
 * criteria, validates them, and hands a copy of the reference to a BackgroundWorker that calls the
 * business layer. The worker's results are appended to the search that was running, which then
 * leaves modify-criteria mode and a SearchModified event is posted. The contact board supplies
 * chosen contacts for the sender and recipient bars, and a folder-structure XML event supplies the
 * tree that loadValues rebuilds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuaveVik.Zalvero.EventTools.EventBoard;
using QuaveVik.Zalvero.Mail.MailBLClient.Business.Interfaces;
using QuaveVik.Zalvero.Mail.MailBLClient.BoardEvents.MainWindow;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail.Enums;
using QuaveVik.Zalvero.Mail.MailBLClient.UIAddressBook;
using QuaveVik.Zalvero.WinF.Controls;
using QuaveVik.Zalvero.Mail.MailBLClient.WinFTools;
using QuaveVik.Zalvero.Mail.MailBLClient.FolderListItems;
using QuaveVik.Zalvero.Mail.UI.Containers;
using QuaveVik.Zalvero.WinF;
using QuaveVik.Zalvero.Mail.MailBLClient.BoardEvents.MessageEditor;

namespace QuaveVik.Zalvero.Mail.UI.Views
{
    internal class SearchCriteriaView : ViewControl, IEventBoardSubscriber
    {
        /// <summary>
        /// Pairs a display string with an enum value so list controls can show the text while the
        /// code reads the value back; ToString returns the text because the ComboBox and
        /// CheckedListBox display items by their ToString.
        /// </summary>
        private class ValueItem
        {
            private string _text;
            private object _value;

            public ValueItem(string text, object value)
            {
                _text = text;
                _value = value;
            }

            public string Text
            {
                get
                {
                    return _text;
                }
            }

            public object Value
            {
                get
                {
                    return _value;
                }
            }

            public override string ToString()
            {
                return _text;
            }
        }

        /// <summary>
        /// Collaborators set by Inject; every handler that uses them assumes Inject has already
        /// run.
        /// </summary>
        private IMailBusiness _business;
        private EventBoard _eventBoard;
        /// <summary>
        /// The search whose criteria the controls currently show and edit; null until the first
        /// SearchSelected event.
        /// </summary>
        private Search _search;
        private IAddressBookBusiness _addressBookBusiness;
        private List<IContact> _contacts;
        private ContactListView _contactListView;
        private EventBoard _contactEventBoard;
        private WaitIndicator _wait;
        private FloatingContactList _floatingContactList;
        private FolderListLoader loader;
        private BackgroundWorker getSearchResultsBackgroundWorker = new BackgroundWorker();
        /// <summary>
        /// The search whose results the background worker is filling, kept apart from _search
        /// because the user may select a different search before the worker finishes.
        /// </summary>
        private Search _runningSearch;
        /// <summary>
        /// Lets the worker thread marshal SetWaitEnabled onto the UI thread through Control.Invoke.
        /// </summary>
        private delegate void WaitEnabled(bool enabled);

        /// <summary>
        /// Populates the option lists in a fixed order; loadValues matches the send-action items by
        /// index and the combo items by value, so adding an option here is enough for it to
        /// round-trip.
        /// </summary>
        public SearchCriteriaView()
        {
            this.InitializeComponent();

            getSearchResultsBackgroundWorker.DoWork += new DoWorkEventHandler(getSearchResultsBackgroundWorker_DoWork);
            getSearchResultsBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(getSearchResultsBackgroundWorker_RunWorkerCompleted);

            cboSearchIn.Items.Add(new ValueItem("Subject and Body", SearchInUIModel.SubjectAndBody));
            cboSearchIn.Items.Add(new ValueItem("Subject Only", SearchInUIModel.SubjectOnly));

            lstSendActions.Items.Add(new ValueItem("Initial Messages", SendActionTypeUIModel.InitialMessage));
            lstSendActions.Items.Add(new ValueItem("Replies", SendActionTypeUIModel.Reply));
            lstSendActions.Items.Add(new ValueItem("Forwards", SendActionTypeUIModel.Forward));
        }

        /// <summary>
        /// Must be called once after the view is placed on a form, since ParentForm becomes the
        /// owner of the floating contact list and is handed to FormFitter. It subscribes the view
        /// to both event boards and gives each contact one autocomplete entry in both bars, built
        /// from the trimmed description and URL of its selected address.
        /// </summary>
        public void Inject(EventBoard eventBoard, IMailBusiness business, IAddressBookBusiness addressBookBusiness, List<IContact> contacts, ContactListView contactListView, EventBoard contactEventBoard, FolderListIcons icons, WaitIndicator wait)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);

            _business = business;
            _wait = wait;

            _addressBookBusiness = addressBookBusiness;
            _contacts = contacts;
            _contactListView = contactListView;
            _contactEventBoard = contactEventBoard;
            _contactEventBoard.AddSubscriber(this);
            
            loader = new FolderListLoader(this.treeFolders, icons);

            _floatingContactList = new FloatingContactList(this._contactListView);
            _floatingContactList.Owner = this.ParentForm;

            FormFitter fitter = new FormFitter(this.ParentForm);

            autoCompleteAddressBarRecipients.Text = "";
            autoCompleteAddressBarSender.Text = "";

            foreach (IContact contact in  _contacts)
            {
                this.autoCompleteAddressBarSender.Items.Add(new AutoCompleteEntry(contact.SelectedAddress.Description.Trim(), contact.SelectedAddress.Url.Trim(), contact, new string[] { contact.SelectedAddress.Description.Trim(), contact.SelectedAddress.Url.Trim() }));
                this.autoCompleteAddressBarRecipients.Items.Add(new AutoCompleteEntry(contact.SelectedAddress.Description.Trim(), contact.SelectedAddress.Url.Trim(), contact, new string[] { contact.SelectedAddress.Description.Trim(), contact.SelectedAddress.Url.Trim() }));
            }
            // Positions the sender row and send-action list under the recipient bar's current
            // height.
            alignControls();
        }

        protected void SetWaitEnabled(bool enabled)
        {
            _wait.Enabled = enabled;
        }

        /// <summary>
        /// Runs on the worker thread: the wait indicator is switched on through Invoke when called
        /// off the UI thread, then the criteria passed to RunWorkerAsync are searched and the list
        /// becomes e.Result.
        /// </summary>
        protected void getSearchResultsBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (this.InvokeRequired)
            {
                WaitEnabled method = new WaitEnabled(SetWaitEnabled);
                this.Invoke(method, new object[] { true });
            }
            else
            {
                _wait.Enabled = true;
            }
            e.Result = _business.SearchMailMessages((MailSearchCriteriaUIModel)e.Argument);
        }

        /// <summary>
        /// Turns the wait indicator off in every case; when the search threw, e.Error is set and
        /// e.Result is not read, so no results are added and no event is posted.
        /// </summary>
        protected void getSearchResultsBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (this.InvokeRequired)
            {
                WaitEnabled method = new WaitEnabled(SetWaitEnabled);
                this.Invoke(method, new object[] { false });
            }
            else
            {
                _wait.Enabled = false;
            }
            List<MailMessageListItemUIModel> list = e.Error == null ? (List<MailMessageListItemUIModel>)e.Result : null;
            if (list != null)
            {
                // Results are appended, not replaced; btnFindNow_Click clears them before starting
                // the worker.
                _runningSearch.Results.AddRange(list);
                _runningSearch.ModifyCriteriaMode = false;
                _eventBoard.PostEvent(this, new SearchModifiedEventArgs(_runningSearch));
            }
        }

        /// <summary>
        /// In modify-criteria mode the current control values are saved into the outgoing search
        /// before the new one is loaded into the controls; otherwise only the reference changes and
        /// the controls are left as they are.
        /// </summary>
        private void onSearchSelected(object sender, SearchSelectedEventArgs e)
        {
            if (e.Search.ModifyCriteriaMode)
            {
                persistValues();
                _search = e.Search;
                loadValues();
            }
            else
            {
                _search = e.Search;
            }
        }

        /// <summary>
        /// Copies every part of _search into the controls, reversing persistValues. The folder tree
        /// is rebuilt from the last XML received, so a FolderStructureXmlChanged event must have
        /// arrived first for folders to appear.
        /// </summary>
        private void loadValues()
        {
            chkAdvanced.Checked = _search.ShowAdvanced;
            chkChangeFindIn.Checked = _search.ShowFolders;
            this.txtFind.Text = _search.Criteria.SearchText;

            foreach (ValueItem item in cboSearchIn.Items)
            {
                if ((SearchInUIModel)item.Value == _search.Criteria.SearchIn)
                {
                    cboSearchIn.SelectedItem = item;
                    break;
                }
            }

            setDateTimePickerValue(this.dateFrom, _search.Criteria.StartDate);
            setDateTimePickerValue(this.dateTo, _search.Criteria.EndDate);

            ValueItem item2;
            for (int i = 0; i < lstSendActions.Items.Count; i++)
            {
                item2 = (ValueItem)lstSendActions.Items[i];
                lstSendActions.SetItemChecked(i, _search.Criteria.SendActionTypes.Contains((SendActionTypeUIModel)item2.Value));
            }

            // Setting node.Checked below raises AfterCheck, so the mailbox roots and the folder
            // summary label are updated as a side effect of each folder node checked or unchecked.
            loader.LoadFromXml(_folderStructureXml);

            List<TreeNode> nodes = getAllNodes(treeFolders.Nodes);
            Folder folder;
            foreach (TreeNode node in nodes)
            {
                folder = node.Tag as Folder;
                if (folder != null)
                {
                    // Only nodes tagged with a Folder carry a checked state from the criteria;
                    // mailbox nodes are left to the AfterCheck handler.
                    node.Checked = _search.Criteria.MailboxFolderIds.Contains(folder.MailboxFolderId);
                }
            }

            AutoCompleteAddressBar bar;

            // Each stored URL is shown as "Description <url>; " using the first contact whose
            // trimmed URL compares equal; a URL with no matching contact is not shown and so is
            // dropped the next time persistValues reads the bar.
            this.autoCompleteAddressBarRecipients.Text = string.Empty;
            foreach (string s in _search.Criteria.RecipientUrls)
            {
                foreach (IContact con in _contacts)
                {
                    if (string.Compare(con.SelectedAddress.Url.Trim(), s.Trim()) == 0)
                    {
                        bar = this.autoCompleteAddressBarRecipients;
                        bar.Text = bar.Text + con.SelectedAddress.Description.Trim() + " <" + con.SelectedAddress.Url.Trim() + ">; ";
                        break;
                    }
                }
            }

            this.autoCompleteAddressBarSender.Text = string.Empty;
            foreach (string s in _search.Criteria.SenderUrls)
            {
                foreach (IContact con in _contacts)
                {
                    if (string.Compare(con.SelectedAddress.Url.Trim(), s.Trim()) == 0)
                    {
                        bar = this.autoCompleteAddressBarSender;
                        bar.Text = bar.Text + con.SelectedAddress.Description.Trim() + " <" + con.SelectedAddress.Url.Trim() + ">; ";
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Reloads the controls only when the modified search is the one on display and still in
        /// modify-criteria mode, so a search whose results just arrived (mode switched off) does
        /// not overwrite the controls.
        /// </summary>
        private void onSearchModified(object sender, SearchModifiedEventArgs e)
        {
            if (e.Search == this._search && e.Search.ModifyCriteriaMode)
            {
                loadValues();
            }
        }

        /// <summary>
        /// A DateTimePicker always holds a date, so a missing date is shown as the current time
        /// with the check box cleared; the check box, not the value, carries whether a date is set.
        /// </summary>
        private void setDateTimePickerValue(DateTimePicker picker, DateTime? date)
        {
            if (date != null)
            {
                picker.Value = date.Value;
                picker.Checked = true;
            }
            else
            {
                picker.Value = DateTime.Now;
                picker.Checked = false;
            }
        }

        /// <summary>
        /// Inverse of setDateTimePickerValue: an unchecked picker yields null whatever date it
        /// shows.
        /// </summary>
        private DateTime? getDateTimePickerValue(DateTimePicker picker)
        {
            if (picker.Checked)
            {
                return picker.Value;
            }
            return null;
        }

        /// <summary>
        /// The toggle both shows the folder tree and stores the choice on the search so loadValues
        /// can restore it; it assumes _search is already set.
        /// </summary>
        private void chkChangeFindIn_CheckedChanged(object sender, EventArgs e)
        {
            pnlFolders.Visible = chkChangeFindIn.Checked;
            _search.ShowFolders = chkChangeFindIn.Checked;
        }

        private void chkAdvanced_CheckedChanged(object sender, EventArgs e)
        {
            pnlDetails.Visible = chkAdvanced.Checked;
            _search.ShowAdvanced = chkAdvanced.Checked;
        }

        /// <summary>
        /// Splits the bar text on semicolons and accepts a trimmed token that equals the entry in
        /// any of four forms. For entry DisplayName "Name" and Url "url", the tokens "Name
        /// &lt;url&gt;", "&lt;url&gt;", "url" and "Name" all match; empty tokens, such as the one
        /// after the trailing "; ", are skipped.
        /// </summary>
        private static bool containsEntry(string text, AutoCompleteEntry entry)
        {
            foreach (string part in text.Split(';'))
            {
                string token = part.Trim();
                if (token.Length == 0)
                {
                    continue;
                }
                if (token == entry.DisplayName + " <" + entry.Url + ">" || token == "<" + entry.Url + ">" || token == entry.Url || token == entry.DisplayName)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Writes every control back into _search.Criteria, clearing each list before rebuilding it
        /// so entries removed in the UI disappear, then posts SearchModified. Does nothing while no
        /// search is selected.
        /// </summary>
        private void persistValues()
        {
            if (_search != null)
            {
                // The search name follows the find text: "invoice" gives Find "invoice"; an empty
                // box gives just Find.
                if (this.txtFind.Text != "")
                {
                    _search.Name = string.Format("Find \"{0}\"", this.txtFind.Text);
                }
                else
                {
                    _search.Name = "Find";
                }
                this._search.Criteria.RecipientUrls.Clear();
                // Only contacts that have an autocomplete entry can be saved; text in the bar that
                // matches no entry is ignored.
                foreach(AutoCompleteEntry entry in this.autoCompleteAddressBarRecipients.Items)
                {
                    if (containsEntry(this.autoCompleteAddressBarRecipients.Text, entry))
                    {
                        this._search.Criteria.RecipientUrls.Add(((Contact)entry.ContactObj).SelectedAddress.Url);
                    }
                }

                this._search.Criteria.SenderUrls.Clear();
                foreach (AutoCompleteEntry entry in this.autoCompleteAddressBarSender.Items)
                {
                    if (containsEntry(this.autoCompleteAddressBarSender.Text, entry))
                    {
                        this._search.Criteria.SenderUrls.Add(((Contact)entry.ContactObj).SelectedAddress.Url);
                    }
                }

                _search.Criteria.SearchText = this.txtFind.Text;
                // Without a selection in cboSearchIn the previous SearchIn value is kept.
                if (cboSearchIn.SelectedItem != null)
                {
                    _search.Criteria.SearchIn = (SearchInUIModel)((ValueItem)cboSearchIn.SelectedItem).Value;
                }
                _search.Criteria.StartDate = getDateTimePickerValue(this.dateFrom);
                _search.Criteria.EndDate = getDateTimePickerValue(this.dateTo);

                _search.Criteria.SendActionTypes.Clear();
                foreach (ValueItem item in lstSendActions.CheckedItems)
                {
                    _search.Criteria.SendActionTypes.Add((SendActionTypeUIModel)item.Value);
                }

                _search.Criteria.MailboxFolderIds.Clear();
                Folder folder;
                // Only checked nodes tagged with a Folder are stored; checked mailbox nodes
                // contribute no ID of their own.
                foreach (TreeNode node in getAllNodes(treeFolders.Nodes))
                {
                    if (node.Checked)
                    {
                        folder = node.Tag as Folder;
                        if (folder != null)
                        {
                            _search.Criteria.MailboxFolderIds.Add(folder.MailboxFolderId);
                        }
                    }
                }

                _eventBoard.PostEvent(this, new SearchModifiedEventArgs(_search));
            }
        }

        /// <summary>
        /// The controls are saved first so validation and the search both see what is on screen. A
        /// non-empty validation message is shown and stops the search. If a search is already
        /// running, results are still cleared but no second run is started.
        /// </summary>
        private void btnFindNow_Click(object sender, EventArgs e)
        {
            persistValues();
            string validationMessage = _business.ValidateMailSearchCriteria(_search.Criteria);
            if (validationMessage != "")
            {
                MessageBox.Show(validationMessage);
                return;
            }
            this._search.Results.Clear();
            if (getSearchResultsBackgroundWorker.IsBusy == false)
            {
                _runningSearch = this._search;
                this.getSearchResultsBackgroundWorker.RunWorkerAsync(this._search.Criteria);
            }
        }

        /// <summary>
        /// Re-entrancy guard: the handler sets Checked on other nodes, which raises AfterCheck
        /// again, and those nested calls must return at once instead of cascading.
        /// </summary>
        private bool _inTreeFoldersAfterCheck;
        /// <summary>
        /// Keeps mailbox and folder checks consistent and refreshes the summary label.
        /// </summary>
        private void treeFolders_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (!_inTreeFoldersAfterCheck)
            {
                try
                {
                    _inTreeFoldersAfterCheck = true;

                    // Checking or unchecking a mailbox node applies the same state to every node
                    // below it.
                    if (e.Node.Tag is Mailbox)
                    {
                        List<TreeNode> children = getAllNodes(e.Node.Nodes);
                        foreach (TreeNode child in children)
                        {
                            child.Checked = e.Node.Checked;
                        }
                    }

                    // Checking any node checks its mailbox root; unchecking one clears the root
                    // only when no Folder node under it is still checked.
                    if (e.Node.Checked)
                    {
                        TreeNode mailboxRootNode = getMailboxRootNode(e.Node);
                        if (mailboxRootNode != null)
                        {
                            mailboxRootNode.Checked = true;
                        }
                    }
                    else
                    {
                        TreeNode mailboxRootNode = getMailboxRootNode(e.Node);
                        if (mailboxRootNode != null)
                        {
                            List<TreeNode> checkedChildren = getCheckedFolderNodes(mailboxRootNode.Nodes);
                            if (checkedChildren.Count == 0)
                            {
                                mailboxRootNode.Checked = false;
                            }
                        }
                    }

                    // Summary of checked Folder nodes across the whole tree: none shows "None
                    // Selected", one shows that folder's text, two or more show "Multiple
                    // Selected".
                    List<TreeNode> checkedNodes = getCheckedFolderNodes(this.treeFolders.Nodes);
                    if (checkedNodes.Count == 0)
                    {
                        this.lblFoldersDesc.Text = "None Selected";
                    }
                    else if (checkedNodes.Count == 1)
                    {
                        this.lblFoldersDesc.Text = checkedNodes[0].Text;

                    }
                    else
                    {
                        this.lblFoldersDesc.Text = "Multiple Selected";
                    }
                }
                finally
                {
                    _inTreeFoldersAfterCheck = false;
                }
            }
        }

        /// <summary>
        /// Walks up from the node, the node itself included, to the nearest node tagged with a
        /// Mailbox; returns null when no ancestor is one.
        /// </summary>
        private TreeNode getMailboxRootNode(TreeNode node)
        {
            if (node.Tag is Mailbox)
            {
                return node;
            }
            if (node.Parent == null)
            {
                return null;
            }
            return getMailboxRootNode(node.Parent);
        }

        /// <summary>
        /// Recursively collects checked nodes tagged with a Folder, parents before their
        /// descendants; mailbox nodes are never included even when checked.
        /// </summary>
        private List<TreeNode> getCheckedFolderNodes(TreeNodeCollection nodes)
        {
            List<TreeNode> checkedNodes = new List<TreeNode>();
            foreach (TreeNode node in nodes)
            {
                if (node.Checked && node.Tag is Folder)
                {
                    checkedNodes.Add(node);
                }
                if (nodes.Count != 0)
                {
                    checkedNodes.AddRange(this.getCheckedFolderNodes(node.Nodes));
                }
            }
            return checkedNodes;
        }

        /// <summary>
        /// Flattens the tree depth-first, each node listed before its children, so callers can
        /// visit every node without recursion of their own.
        /// </summary>
        private List<TreeNode> getAllNodes(TreeNodeCollection nodes)
        {
            List<TreeNode> list = new List<TreeNode>();
            foreach (TreeNode node in nodes)
            {
                list.Add(node);
                list.AddRange(this.getAllNodes(node.Nodes));
            }
            return list;
        }

        #region IEventBoardSubscriber Members

        /// <summary>
        /// Dispatches by the event's runtime type; event types not listed here are ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            if (e is SearchSelectedEventArgs)
            {
                onSearchSelected(sender, (SearchSelectedEventArgs)e);
            }
            else if (e is SearchModifiedEventArgs)
            {
                onSearchModified(sender, (SearchModifiedEventArgs)e);
            }
            else if (e is ContactChosenEventArgs)
            {
                onContactChosen(sender, (ContactChosenEventArgs)e);
            }
            else if (e is FolderStructureXmlChangedEventArgs)
            {
                onFolderStructureXmlChanged(sender, (FolderStructureXmlChangedEventArgs)e);
            }
        }

        private string _folderStructureXml;
        /// <summary>
        /// Only stores the XML; the tree is rebuilt from it on the next loadValues.
        /// </summary>
        private void onFolderStructureXmlChanged(object sender, FolderStructureXmlChangedEventArgs e)
        {
            _folderStructureXml = e.Xml;
        }

        /// <summary>
        /// Routes chosen contacts to the bar named by the target type; any other type is ignored.
        /// </summary>
        private void onContactChosen(object sender, ContactChosenEventArgs e)
        {
            switch (e.ContactType)
            {
                case (TargetContactType.SenderContact):
                    SenderContactChosen(e.Contacts);
                    break;

                case (TargetContactType.RecipientContact):
                    RecipientContactChosen(e.Contacts);
                    break;
            }
        }

        /// <summary>
        /// Appends each contact as "Description &lt;url&gt;; " unless the bar text already contains
        /// both its description and URL; the check uses the untrimmed values while the appended
        /// text uses trimmed ones.
        /// </summary>
        private void RecipientContactChosen(List<IContact> contacts)
        {
            foreach (IContact contact in contacts)
            {
                if (!(this.autoCompleteAddressBarRecipients.Text.Contains(contact.SelectedAddress.Description) && this.autoCompleteAddressBarRecipients.Text.Contains(contact.SelectedAddress.Url)))
                {
                    this.autoCompleteAddressBarRecipients.Text = this.autoCompleteAddressBarRecipients.Text + contact.SelectedAddress.Description.Trim() + " <" + contact.SelectedAddress.Url.Trim() + ">; ";
                }
            }
        }

        private void SenderContactChosen(List<IContact> contacts)
        {
            foreach (IContact contact in contacts)
            {
                if (!(this.autoCompleteAddressBarSender.Text.Contains(contact.SelectedAddress.Description) && this.autoCompleteAddressBarSender.Text.Contains(contact.SelectedAddress.Url)))
                {
                    this.autoCompleteAddressBarSender.Text = this.autoCompleteAddressBarSender.Text + contact.SelectedAddress.Description.Trim() + " <" + contact.SelectedAddress.Url.Trim() + ">; ";
                }
            }
        }

        /// <summary>
        /// Asks the contact board to show the contact list; the choice comes back as a
        /// ContactChosen event handled by onContactChosen.
        /// </summary>
        private void showContactList(TargetContactType defaultContactType)
        {
            _contactEventBoard.PostEvent(this, new ShowContactListEventArgs(defaultContactType));
        }
        #endregion


        private void btnRecipients_Click(object sender, EventArgs e)
        {
            this.showContactList(TargetContactType.RecipientContact);
        }

        private void btnSenders_Click(object sender, EventArgs e)
        {
            this.showContactList(TargetContactType.SenderContact);
        }

        private void autoCompleteAddressBarSender_Validating(object sender, CancelEventArgs e)
        {

        }

        private void autoCompleteAddressBarRecipients_Validating(object sender, CancelEventArgs e)
        {
            
        }

        private void autoCompleteAddressBar_SizeChanged(object sender, EventArgs e)
        {
            alignControls();
        }

        private bool _inAlignControls;
        /// <summary>
        /// The sender button and bar sit 5 px below the recipient bar and the send-action list 10
        /// px below the sender bar, so a bar that grows pushes the rows under it down. The flag
        /// makes a nested call return at once while positions are being changed.
        /// </summary>
        private void alignControls()
        {
            if (_inAlignControls)
            {
                return;
            }
            _inAlignControls = true;
            try
            {
                btnSenders.Top = autoCompleteAddressBarRecipients.Bottom + 5;
                autoCompleteAddressBarSender.Top = autoCompleteAddressBarRecipients.Bottom + 5;

                lstSendActions.Top = autoCompleteAddressBarSender.Bottom + 10;
            }
            finally
            {
                _inAlignControls = false;
            }
        }

        #region Component Designer generated code

        private IContainer components = null;

        /// <summary>
        /// Disposes designer-created components before the base class releases the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout: the find row, the advanced panel and the folder panels stack
        /// top-down in one scrolling flow panel, with the advanced and folder panels hidden until
        /// their toggles are checked.
        /// </summary>
        private void InitializeComponent()
        {
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlFind = new System.Windows.Forms.Panel();
            this.chkAdvanced = new System.Windows.Forms.CheckBox();
            this.btnFindNow = new System.Windows.Forms.Button();
            this.txtFind = new System.Windows.Forms.TextBox();
            this.lblFind = new System.Windows.Forms.Label();
            this.pnlDetails = new System.Windows.Forms.Panel();
            this.autoCompleteAddressBarSender = new QuaveVik.Zalvero.WinF.Controls.AutoCompleteAddressBar();
            this.autoCompleteAddressBarRecipients = new QuaveVik.Zalvero.WinF.Controls.AutoCompleteAddressBar();
            this.cboSearchIn = new System.Windows.Forms.ComboBox();
            this.lstSendActions = new System.Windows.Forms.CheckedListBox();
            this.btnSenders = new System.Windows.Forms.Button();
            this.btnRecipients = new System.Windows.Forms.Button();
            this.lblFindIn = new System.Windows.Forms.Label();
            this.dateTo = new System.Windows.Forms.DateTimePicker();
            this.lblDateTo = new System.Windows.Forms.Label();
            this.dateFrom = new System.Windows.Forms.DateTimePicker();
            this.lblFromDate = new System.Windows.Forms.Label();
            this.pnlFindIn = new System.Windows.Forms.Panel();
            this.chkChangeFindIn = new System.Windows.Forms.CheckBox();
            this.lblFoldersDesc = new System.Windows.Forms.Label();
            this.lblFolders = new System.Windows.Forms.Label();
            this.pnlFolders = new System.Windows.Forms.Panel();
            this.treeFolders = new System.Windows.Forms.TreeView();
            this.flowLayoutPanel1.SuspendLayout();
            this.pnlFind.SuspendLayout();
            this.pnlDetails.SuspendLayout();
            this.pnlFindIn.SuspendLayout();
            this.pnlFolders.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.BackColor = System.Drawing.SystemColors.Window;
            this.flowLayoutPanel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.flowLayoutPanel1.Controls.Add(this.pnlFind);
            this.flowLayoutPanel1.Controls.Add(this.pnlDetails);
            this.flowLayoutPanel1.Controls.Add(this.pnlFindIn);
            this.flowLayoutPanel1.Controls.Add(this.pnlFolders);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(456, 488);
            this.flowLayoutPanel1.TabIndex = 0;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // pnlFind
            // 
            this.pnlFind.Controls.Add(this.chkAdvanced);
            this.pnlFind.Controls.Add(this.btnFindNow);
            this.pnlFind.Controls.Add(this.txtFind);
            this.pnlFind.Controls.Add(this.lblFind);
            this.pnlFind.Location = new System.Drawing.Point(0, 0);
            this.pnlFind.Margin = new System.Windows.Forms.Padding(0);
            this.pnlFind.Name = "pnlFind";
            this.pnlFind.Size = new System.Drawing.Size(442, 34);
            this.pnlFind.TabIndex = 0;
            // 
            // chkAdvanced
            // 
            this.chkAdvanced.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkAdvanced.BackColor = System.Drawing.SystemColors.Window;
            this.chkAdvanced.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chkAdvanced.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.chkAdvanced.Location = new System.Drawing.Point(335, 5);
            this.chkAdvanced.Name = "chkAdvanced";
            this.chkAdvanced.Size = new System.Drawing.Size(97, 23);
            this.chkAdvanced.TabIndex = 2;
            this.chkAdvanced.Text = "Advanced >>";
            this.chkAdvanced.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkAdvanced.UseVisualStyleBackColor = false;
            this.chkAdvanced.CheckedChanged += new System.EventHandler(this.chkAdvanced_CheckedChanged);
            // 
            // btnFindNow
            // 
            this.btnFindNow.BackColor = System.Drawing.SystemColors.Window;
            this.btnFindNow.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnFindNow.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnFindNow.Location = new System.Drawing.Point(254, 5);
            this.btnFindNow.Name = "btnFindNow";
            this.btnFindNow.Size = new System.Drawing.Size(75, 23);
            this.btnFindNow.TabIndex = 1;
            this.btnFindNow.Text = "Find Now";
            this.btnFindNow.UseVisualStyleBackColor = false;
            this.btnFindNow.Click += new System.EventHandler(this.btnFindNow_Click);
            // 
            // txtFind
            // 
            this.txtFind.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtFind.Location = new System.Drawing.Point(55, 6);
            this.txtFind.Name = "txtFind";
            this.txtFind.Size = new System.Drawing.Size(186, 22);
            this.txtFind.TabIndex = 0;
            // 
            // lblFind
            // 
            this.lblFind.AutoSize = true;
            this.lblFind.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblFind.Location = new System.Drawing.Point(20, 9);
            this.lblFind.Name = "lblFind";
            this.lblFind.Size = new System.Drawing.Size(37, 16);
            this.lblFind.TabIndex = 0;
            this.lblFind.Text = "Find:";
            // 
            // pnlDetails
            // 
            this.pnlDetails.Controls.Add(this.autoCompleteAddressBarSender);
            this.pnlDetails.Controls.Add(this.autoCompleteAddressBarRecipients);
            this.pnlDetails.Controls.Add(this.cboSearchIn);
            this.pnlDetails.Controls.Add(this.lstSendActions);
            this.pnlDetails.Controls.Add(this.btnSenders);
            this.pnlDetails.Controls.Add(this.btnRecipients);
            this.pnlDetails.Controls.Add(this.lblFindIn);
            this.pnlDetails.Controls.Add(this.dateTo);
            this.pnlDetails.Controls.Add(this.lblDateTo);
            this.pnlDetails.Controls.Add(this.dateFrom);
            this.pnlDetails.Controls.Add(this.lblFromDate);
            this.pnlDetails.Location = new System.Drawing.Point(0, 34);
            this.pnlDetails.Margin = new System.Windows.Forms.Padding(0);
            this.pnlDetails.Name = "pnlDetails";
            this.pnlDetails.Size = new System.Drawing.Size(442, 263);
            this.pnlDetails.TabIndex = 4;
            this.pnlDetails.Visible = false;
            // 
            // autoCompleteAddressBarSender
            // 
            this.autoCompleteAddressBarSender.BackColor = System.Drawing.SystemColors.Window;
            this.autoCompleteAddressBarSender.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.autoCompleteAddressBarSender.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.autoCompleteAddressBarSender.Location = new System.Drawing.Point(93, 134);
            this.autoCompleteAddressBarSender.Name = "autoCompleteAddressBarSender";
            this.autoCompleteAddressBarSender.Padding = new System.Windows.Forms.Padding(4);
            this.autoCompleteAddressBarSender.PopupWidth = 460;
            this.autoCompleteAddressBarSender.SelectedItemBackColor = System.Drawing.Color.CornflowerBlue;
            this.autoCompleteAddressBarSender.SelectedItemForeColor = System.Drawing.Color.White;
            this.autoCompleteAddressBarSender.Size = new System.Drawing.Size(339, 23);
            this.autoCompleteAddressBarSender.TabIndex = 7;
            this.autoCompleteAddressBarSender.Validating += new System.ComponentModel.CancelEventHandler(this.autoCompleteAddressBarSender_Validating);
            this.autoCompleteAddressBarSender.SizeChanged += new System.EventHandler(this.autoCompleteAddressBar_SizeChanged);
            // 
            // autoCompleteAddressBarRecipients
            // 
            this.autoCompleteAddressBarRecipients.BackColor = System.Drawing.SystemColors.Window;
            this.autoCompleteAddressBarRecipients.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.autoCompleteAddressBarRecipients.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.autoCompleteAddressBarRecipients.Location = new System.Drawing.Point(93, 103);
            this.autoCompleteAddressBarRecipients.Name = "autoCompleteAddressBarRecipients";
            this.autoCompleteAddressBarRecipients.Padding = new System.Windows.Forms.Padding(4);
            this.autoCompleteAddressBarRecipients.PopupWidth = 460;
            this.autoCompleteAddressBarRecipients.SelectedItemBackColor = System.Drawing.Color.CornflowerBlue;
            this.autoCompleteAddressBarRecipients.SelectedItemForeColor = System.Drawing.Color.White;
            this.autoCompleteAddressBarRecipients.Size = new System.Drawing.Size(339, 23);
            this.autoCompleteAddressBarRecipients.TabIndex = 6;
            this.autoCompleteAddressBarRecipients.Validating += new System.ComponentModel.CancelEventHandler(this.autoCompleteAddressBarRecipients_Validating);
            this.autoCompleteAddressBarRecipients.SizeChanged += new System.EventHandler(this.autoCompleteAddressBar_SizeChanged);
            // 
            // cboSearchIn
            // 
            this.cboSearchIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cboSearchIn.FormattingEnabled = true;
            this.cboSearchIn.Location = new System.Drawing.Point(93, 7);
            this.cboSearchIn.Name = "cboSearchIn";
            this.cboSearchIn.Size = new System.Drawing.Size(200, 24);
            this.cboSearchIn.TabIndex = 3;
            // 
            // lstSendActions
            // 
            this.lstSendActions.CheckOnClick = true;
            this.lstSendActions.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lstSendActions.FormattingEnabled = true;
            this.lstSendActions.IntegralHeight = false;
            this.lstSendActions.Location = new System.Drawing.Point(93, 173);
            this.lstSendActions.Name = "lstSendActions";
            this.lstSendActions.Size = new System.Drawing.Size(259, 75);
            this.lstSendActions.TabIndex = 8;
            // 
            // btnSenders
            // 
            this.btnSenders.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSenders.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnSenders.Location = new System.Drawing.Point(6, 134);
            this.btnSenders.Name = "btnSenders";
            this.btnSenders.Size = new System.Drawing.Size(83, 25);
            this.btnSenders.TabIndex = 32;
            this.btnSenders.TabStop = false;
            this.btnSenders.Text = "Senders:";
            this.btnSenders.UseVisualStyleBackColor = true;
            this.btnSenders.Click += new System.EventHandler(this.btnSenders_Click);
            // 
            // btnRecipients
            // 
            this.btnRecipients.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnRecipients.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnRecipients.Location = new System.Drawing.Point(6, 103);
            this.btnRecipients.Name = "btnRecipients";
            this.btnRecipients.Size = new System.Drawing.Size(83, 25);
            this.btnRecipients.TabIndex = 30;
            this.btnRecipients.TabStop = false;
            this.btnRecipients.Text = "Recipients:";
            this.btnRecipients.UseVisualStyleBackColor = true;
            this.btnRecipients.Click += new System.EventHandler(this.btnRecipients_Click);
            // 
            // lblFindIn
            // 
            this.lblFindIn.AutoSize = true;
            this.lblFindIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblFindIn.Location = new System.Drawing.Point(44, 10);
            this.lblFindIn.Name = "lblFindIn";
            this.lblFindIn.Size = new System.Drawing.Size(50, 16);
            this.lblFindIn.TabIndex = 9;
            this.lblFindIn.Text = "Find in:";
            // 
            // dateTo
            // 
            this.dateTo.Checked = false;
            this.dateTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.dateTo.Location = new System.Drawing.Point(93, 64);
            this.dateTo.Name = "dateTo";
            this.dateTo.ShowCheckBox = true;
            this.dateTo.Size = new System.Drawing.Size(200, 22);
            this.dateTo.TabIndex = 5;
            // 
            // lblDateTo
            // 
            this.lblDateTo.AutoSize = true;
            this.lblDateTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblDateTo.Location = new System.Drawing.Point(66, 64);
            this.lblDateTo.Name = "lblDateTo";
            this.lblDateTo.Size = new System.Drawing.Size(28, 16);
            this.lblDateTo.TabIndex = 7;
            this.lblDateTo.Text = "To:";
            // 
            // dateFrom
            // 
            this.dateFrom.Checked = false;
            this.dateFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.dateFrom.Location = new System.Drawing.Point(93, 37);
            this.dateFrom.Name = "dateFrom";
            this.dateFrom.ShowCheckBox = true;
            this.dateFrom.Size = new System.Drawing.Size(200, 22);
            this.dateFrom.TabIndex = 4;
            // 
            // lblFromDate
            // 
            this.lblFromDate.AutoSize = true;
            this.lblFromDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblFromDate.Location = new System.Drawing.Point(52, 37);
            this.lblFromDate.Name = "lblFromDate";
            this.lblFromDate.Size = new System.Drawing.Size(42, 16);
            this.lblFromDate.TabIndex = 5;
            this.lblFromDate.Text = "From:";
            // 
            // pnlFindIn
            // 
            this.pnlFindIn.Controls.Add(this.chkChangeFindIn);
            this.pnlFindIn.Controls.Add(this.lblFoldersDesc);
            this.pnlFindIn.Controls.Add(this.lblFolders);
            this.pnlFindIn.Location = new System.Drawing.Point(0, 297);
            this.pnlFindIn.Margin = new System.Windows.Forms.Padding(0);
            this.pnlFindIn.Name = "pnlFindIn";
            this.pnlFindIn.Size = new System.Drawing.Size(442, 34);
            this.pnlFindIn.TabIndex = 3;
            // 
            // chkChangeFindIn
            // 
            this.chkChangeFindIn.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkChangeFindIn.BackColor = System.Drawing.SystemColors.Window;
            this.chkChangeFindIn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chkChangeFindIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.chkChangeFindIn.Location = new System.Drawing.Point(270, 5);
            this.chkChangeFindIn.Name = "chkChangeFindIn";
            this.chkChangeFindIn.Size = new System.Drawing.Size(82, 24);
            this.chkChangeFindIn.TabIndex = 9;
            this.chkChangeFindIn.Text = "Change >>";
            this.chkChangeFindIn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkChangeFindIn.UseVisualStyleBackColor = false;
            this.chkChangeFindIn.CheckedChanged += new System.EventHandler(this.chkChangeFindIn_CheckedChanged);
            // 
            // lblFoldersDesc
            // 
            this.lblFoldersDesc.AutoSize = true;
            this.lblFoldersDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblFoldersDesc.Location = new System.Drawing.Point(90, 9);
            this.lblFoldersDesc.Name = "lblFoldersDesc";
            this.lblFoldersDesc.Size = new System.Drawing.Size(111, 16);
            this.lblFoldersDesc.TabIndex = 3;
            this.lblFoldersDesc.Text = "None Selected";
            // 
            // lblFolders
            // 
            this.lblFolders.AutoSize = true;
            this.lblFolders.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblFolders.Location = new System.Drawing.Point(37, 9);
            this.lblFolders.Name = "lblFolders";
            this.lblFolders.Size = new System.Drawing.Size(57, 16);
            this.lblFolders.TabIndex = 0;
            this.lblFolders.Text = "Folders:";
            // 
            // pnlFolders
            // 
            this.pnlFolders.Controls.Add(this.treeFolders);
            this.pnlFolders.Location = new System.Drawing.Point(0, 331);
            this.pnlFolders.Margin = new System.Windows.Forms.Padding(0);
            this.pnlFolders.Name = "pnlFolders";
            this.pnlFolders.Size = new System.Drawing.Size(442, 138);
            this.pnlFolders.TabIndex = 2;
            this.pnlFolders.Visible = false;
            // 
            // treeFolders
            // 
            this.treeFolders.CheckBoxes = true;
            this.treeFolders.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.treeFolders.Location = new System.Drawing.Point(93, 0);
            this.treeFolders.Name = "treeFolders";
            this.treeFolders.Size = new System.Drawing.Size(259, 138);
            this.treeFolders.TabIndex = 10;
            this.treeFolders.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeFolders_AfterCheck);
            // 
            // SearchCriteriaView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Name = "SearchCriteriaView";
            this.Size = new System.Drawing.Size(456, 488);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.pnlFind.ResumeLayout(false);
            this.pnlFind.PerformLayout();
            this.pnlDetails.ResumeLayout(false);
            this.pnlDetails.PerformLayout();
            this.pnlFindIn.ResumeLayout(false);
            this.pnlFindIn.PerformLayout();
            this.pnlFolders.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Controls created in InitializeComponent; the code above reads and writes them directly.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel pnlFind;
        private System.Windows.Forms.TextBox txtFind;
        private System.Windows.Forms.Label lblFind;
        private System.Windows.Forms.CheckBox chkAdvanced;
        private System.Windows.Forms.Button btnFindNow;
        private System.Windows.Forms.Panel pnlFolders;
        private System.Windows.Forms.TreeView treeFolders;
        private System.Windows.Forms.Panel pnlFindIn;
        private System.Windows.Forms.Label lblFoldersDesc;
        private System.Windows.Forms.Label lblFolders;
        private System.Windows.Forms.CheckBox chkChangeFindIn;
        private System.Windows.Forms.Panel pnlDetails;
        private System.Windows.Forms.DateTimePicker dateTo;
        private System.Windows.Forms.Label lblDateTo;
        private System.Windows.Forms.DateTimePicker dateFrom;
        private System.Windows.Forms.Label lblFromDate;
        private System.Windows.Forms.Label lblFindIn;
        private System.Windows.Forms.Button btnSenders;
        private System.Windows.Forms.Button btnRecipients;
        private System.Windows.Forms.CheckedListBox lstSendActions;
        private System.Windows.Forms.ComboBox cboSearchIn;
        private QuaveVik.Zalvero.WinF.Controls.AutoCompleteAddressBar autoCompleteAddressBarRecipients;
        private QuaveVik.Zalvero.WinF.Controls.AutoCompleteAddressBar autoCompleteAddressBarSender;
    }
}
