/*
 * Hosts the main mail window: a menu bar, a toolbar, a folder list on the left, and a right pane
 * that switches between an empty panel, a message list over a preview, and a search criteria
 * editor, with a status strip at the bottom. The constructor stores the collaborators it is given.
 * The child views receive them only once the application first goes idle after loading, at which
 * point the window also subscribes to the shared event board. Board events are dispatched by type
 * to handlers that swap the visible right-hand panel and enable or disable message menus, while
 * most menu clicks just post events back to the board. Folder conversion events drive the status
 * label and progress bar from any thread, and a flag set during conversion blocks closing.
 */
namespace QuaveVik.Zalvero.Mail.UI.Containers
{
	#region using

	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using Dto.Mail;
	using EventTools.EventBoard;
	using MailBLClient.Business.Interfaces;
	using MailBLClient.BoardEvents.MainWindow;
	using MailBLClient.UIAddressBook;
	using MailBLClient.UIModel.Mail;
	using MailBLClient.UIModel.Security;
	using MailBLClient.UIState;
	using MailBLClient.UIState.Cache;
	using MailBLClient.UIState.Interfaces;
	using MailBLClient.WinFTools;
	using Views;
	using WinF;

	#endregion

	internal class MainWindow : Form, IEventBoardSubscriber
	{
		#region Fields

		private IContainer components;
		private SplitContainer mainWindowSplitter;
		private SplitContainer rightSidebarSplitter;
		/// <summary>
		/// Created in InitializeComponent but not placed in any container there; the right pane
		/// shows viewExtMessageList instead.
		/// </summary>
		private MessageListView viewMessageList;
		private ExtMessageListView viewExtMessageList;
		private MessagePreviewView viewMessagePreview;
		private ExtMessagePreviewView viewExtMessagePreview;
		private MainToolbar viewMainToolbar;
		private FolderListView viewFolderList;
		private SearchCriteriaView viewSearchCriteria;
		private Panel pnlRightSideBarEmpty;
		private MenuStrip menuStripMain;
		private ToolStripMenuItem mnuFile;
		private ToolStripMenuItem mnuNewMessage;
		private ToolStripMenuItem mnuExit;
		private ToolStripMenuItem mnuEdit;
		private ToolStripMenuItem mnuActions;
		private ToolStripMenuItem mnuDelete;
		private ToolStripMenuItem mnuOptions;
		private ToolStripMenuItem mnuIncludeBody;
		private ToolStripMenuItem mnuReply;
		private ToolStripMenuItem mnuReplyToAll;
		private ToolStripMenuItem mnuForward;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem mnuFind;
		private ToolStripMenuItem mnuRefresh;
		private ToolStripMenuItem mnuPrint;
		private ToolStripMenuItem mnuMove;
		private ToolStripMenuItem mnuEmptyTrash;
		private ToolStripMenuItem mnuTools;
		private ToolStripMenuItem mnuPurge;
		private ToolStripMenuItem mnuAddressBook;
		private ToolStripMenuItem mnuPrintRecipients;
		private ToolStripMenuItem mnuPrintDetails;
		private ToolStripSeparator toolStripSeparator2;
		private SplitContainer splitContainerSubTop;
		private StatusStrip statusStripMain;
		private ToolStripStatusLabel labelUsers;
		private ToolStripProgressBar progressBarUsers;
		private SplitContainer splitContainerSubBottom;

		/// <summary>
		/// Shared board that this window both posts menu actions to and, after OnLoaded, receives
		/// events from through EventBoard_EventPosted.
		/// </summary>
		private EventBoard _eventBoard;
		private IUIFormsFactory _factory;
		private IMailBusiness _business;
		private SenderUIModel _sender;
		private Options _options;
		/// <summary>
		/// Last mailbox, folder or search chosen; onSearchModified compares against it by reference
		/// to decide whether the modified search is the one on screen.
		/// </summary>
		private object _currentSelection;
		private WaitIndicator _wait;
		private OrganizationUIModel _organization;
		private IUserPermissions _permissions;
		private FolderListIcons _icons;
		private IAddressBookBusiness _addressBookBusiness;
		private List<IContact> _contacts;
		private ContactListView _searchContactListView;
		private EventBoard _searchEventBoard;
		private IMailboxCache _mailboxCache;
		private IMailDtoFactory _mailDtoFactory;
		private SplashScreen _splashScreen;
		/// <summary>
		/// True from the first folder-converted-count event until the conversion-complete event;
		/// while set, OnClosing cancels any attempt to close the window.
		/// </summary>
		private bool _doingAgencyFolderUpdate;

		#endregion Fields

		#region Delegates

		/// <summary>
		/// Signature matches SetProgress so GetProgress can queue it with BeginInvoke, passing the
		/// five arguments as an object array in parameter order.
		/// </summary>
		private delegate void GetProgressDelegate(ToolStripProgressBar prgb, string userBeingConverted,
			string totalUsersToConvert, string folderBeingConverted, string totalFoldersToConvert);

		/// <summary>
		/// Signature matches SetText so GetText can queue it with BeginInvoke, in the same way as
		/// GetProgressDelegate.
		/// </summary>
		private delegate void GetTextDelegate(ToolStripStatusLabel txt, string userBeingConverted,
			string totalUsersToConvert, string folderBeingConverted, string totalFoldersToConvert);

		#endregion Delegates

		#region Constructors (2)

		public MainWindow(EventBoard eventBoard, IUIFormsFactory factory, IMailBusiness business,
			IAddressBookBusiness addressBookBusiness, List<IContact> contacts, ContactListView searchContactListView,
			EventBoard searchEventBoard, SenderUIModel sender, Options options, FolderListIcons icons,
			IUserPermissions permissions, OrganizationUIModel oganization, IMailboxCache mailboxCache,
			IMailDtoFactory mailDtoFactory)
		{
			// Builds the controls first, because every later step here touches menus, the status
			// bar or the form text.
			InitializeComponent();

			// This overload keeps no splash screen; otherwise it runs the same steps as the
			// overload that takes one.
			_splashScreen = null;

			_wait = new WaitIndicator(this);
			_mailDtoFactory = mailDtoFactory;

			_eventBoard = eventBoard;
			_factory = factory;
			_business = business;
			_sender = sender;
			_options = options;
			_organization = oganization;
			_mailboxCache = mailboxCache;
			_permissions = permissions;
			_icons = icons;

			_addressBookBusiness = addressBookBusiness;
			_contacts = contacts;
			_searchContactListView = searchContactListView;
			_searchEventBoard = searchEventBoard;

			// Keeps the Include Body menu check in line when the option is changed elsewhere; see
			// onOptionsChanged.
			_options.PropertyChanged += onOptionsChanged;

			// No message is selected yet, so Delete, Reply, Reply to All, Forward, Print and Move
			// start disabled until a MessageSelected event says otherwise.
			toggleMessageMenus(false);

			new FormFitter(this);

			// Appends the sender description to the designer title, e.g. a title of T and a
			// description of D give "T - D".
			Text = Text + @" - " + _sender.Description;

			// Permission checks run once, here; nothing later re-enables these two menus.
			if (!permissions.MaintainGroups)
			{
				mnuAddressBook.Enabled = false;
			}
			if (!permissions.PurgeMail)
			{
				mnuPurge.Enabled = false;
			}

			// The progress bar stays hidden until SetProgress receives the first conversion
			// update.
			progressBarUsers.Visible = false;
		}

		public MainWindow(EventBoard eventBoard, IUIFormsFactory factory, IMailBusiness business,
			IAddressBookBusiness addressBookBusiness, List<IContact> contacts, ContactListView searchContactListView,
			EventBoard searchEventBoard, SenderUIModel sender, Options options, FolderListIcons icons,
			IUserPermissions permissions, OrganizationUIModel oganization, IMailboxCache mailboxCache,
			IMailDtoFactory mailDtoFactory, SplashScreen splashScreen)
		{
			// Same construction sequence as the other overload, except that the splash screen is
			// kept.
			InitializeComponent();

			_splashScreen = splashScreen;

			_wait = new WaitIndicator(this);
			_mailDtoFactory = mailDtoFactory;

			_eventBoard = eventBoard;
			_factory = factory;
			_business = business;
			_sender = sender;
			_options = options;
			_organization = oganization;
			_mailboxCache = mailboxCache;
			_permissions = permissions;
			_icons = icons;

			_addressBookBusiness = addressBookBusiness;
			_contacts = contacts;
			_searchContactListView = searchContactListView;
			_searchEventBoard = searchEventBoard;

			_options.PropertyChanged += onOptionsChanged;

			toggleMessageMenus(false);

			new FormFitter(this);

			Text = Text + @" - " + _sender.Description;

			if (!permissions.MaintainGroups)
			{
				mnuAddressBook.Enabled = false;
			}
			if (!permissions.PurgeMail)
			{
				mnuPurge.Enabled = false;
			}

			progressBarUsers.Visible = false;
		}

		#endregion Constructors

		#region Designer

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Layout from top to bottom: the menu strip, then splitContainerSubTop with a fixed
		/// 25-pixel toolbar panel, whose lower panel holds splitContainerSubBottom with the main
		/// splitter above a fixed status strip panel. The main splitter puts the folder list on the
		/// left and stacks three fill-docked controls on the right. The selection handlers choose
		/// among those three by toggling Visible and BringToFront.
		/// </summary>
		private void InitializeComponent()
		{
			var resources = new ComponentResourceManager(typeof(MainWindow));
			mainWindowSplitter = new SplitContainer();
			pnlRightSideBarEmpty = new Panel();
			rightSidebarSplitter = new SplitContainer();
			menuStripMain = new MenuStrip();
			mnuFile = new ToolStripMenuItem();
			mnuNewMessage = new ToolStripMenuItem();
			mnuPrint = new ToolStripMenuItem();
			mnuEmptyTrash = new ToolStripMenuItem();
			mnuExit = new ToolStripMenuItem();
			mnuEdit = new ToolStripMenuItem();
			mnuMove = new ToolStripMenuItem();
			mnuDelete = new ToolStripMenuItem();
			mnuOptions = new ToolStripMenuItem();
			mnuIncludeBody = new ToolStripMenuItem();
			toolStripSeparator2 = new ToolStripSeparator();
			mnuPrintRecipients = new ToolStripMenuItem();
			mnuPrintDetails = new ToolStripMenuItem();
			mnuActions = new ToolStripMenuItem();
			mnuReply = new ToolStripMenuItem();
			mnuReplyToAll = new ToolStripMenuItem();
			mnuForward = new ToolStripMenuItem();
			toolStripSeparator1 = new ToolStripSeparator();
			mnuFind = new ToolStripMenuItem();
			mnuRefresh = new ToolStripMenuItem();
			mnuTools = new ToolStripMenuItem();
			mnuPurge = new ToolStripMenuItem();
			mnuAddressBook = new ToolStripMenuItem();
			splitContainerSubTop = new SplitContainer();
			splitContainerSubBottom = new SplitContainer();
			statusStripMain = new StatusStrip();
			labelUsers = new ToolStripStatusLabel();
			progressBarUsers = new ToolStripProgressBar();
			viewMainToolbar = new MainToolbar();
			viewFolderList = new FolderListView();
			viewExtMessageList = new ExtMessageListView();
			viewExtMessagePreview = new ExtMessagePreviewView();
			viewSearchCriteria = new SearchCriteriaView();
			viewMessageList = new MessageListView();
			viewMessagePreview = new MessagePreviewView();
			mainWindowSplitter.Panel1.SuspendLayout();
			mainWindowSplitter.Panel2.SuspendLayout();
			mainWindowSplitter.SuspendLayout();
			rightSidebarSplitter.Panel1.SuspendLayout();
			rightSidebarSplitter.Panel2.SuspendLayout();
			rightSidebarSplitter.SuspendLayout();
			menuStripMain.SuspendLayout();
			splitContainerSubTop.Panel1.SuspendLayout();
			splitContainerSubTop.Panel2.SuspendLayout();
			splitContainerSubTop.SuspendLayout();
			splitContainerSubBottom.Panel1.SuspendLayout();
			splitContainerSubBottom.Panel2.SuspendLayout();
			splitContainerSubBottom.SuspendLayout();
			statusStripMain.SuspendLayout();
			SuspendLayout();

			// mainWindowSplitter
			mainWindowSplitter.Dock = DockStyle.Fill;
			mainWindowSplitter.Location = new Point(0, 0);
			mainWindowSplitter.Name = "mainWindowSplitter";
			mainWindowSplitter.Panel1.Controls.Add(viewFolderList);
			mainWindowSplitter.Panel2.Controls.Add(pnlRightSideBarEmpty);
			mainWindowSplitter.Panel2.Controls.Add(rightSidebarSplitter);
			mainWindowSplitter.Panel2.Controls.Add(viewSearchCriteria);
			mainWindowSplitter.Size = new Size(791, 649);
			mainWindowSplitter.SplitterDistance = 208;
			mainWindowSplitter.TabIndex = 2;
			mainWindowSplitter.TabStop = false;

			// pnlRightSideBarEmpty
			pnlRightSideBarEmpty.BackColor = SystemColors.Window;
			pnlRightSideBarEmpty.BorderStyle = BorderStyle.Fixed3D;
			pnlRightSideBarEmpty.Dock = DockStyle.Fill;
			pnlRightSideBarEmpty.Location = new Point(0, 0);
			pnlRightSideBarEmpty.Name = "pnlRightSideBarEmpty";
			pnlRightSideBarEmpty.Padding = new Padding(0, 0, 4, 0);
			pnlRightSideBarEmpty.Size = new Size(579, 649);
			pnlRightSideBarEmpty.TabIndex = 1;

			// rightSidebarSplitter
			rightSidebarSplitter.Dock = DockStyle.Fill;
			rightSidebarSplitter.Location = new Point(0, 0);
			rightSidebarSplitter.Name = "rightSidebarSplitter";
			rightSidebarSplitter.Orientation = Orientation.Horizontal;
			rightSidebarSplitter.Panel1.Controls.Add(viewExtMessageList);
			rightSidebarSplitter.Panel2.Controls.Add(viewExtMessagePreview);
			rightSidebarSplitter.Size = new Size(579, 649);
			rightSidebarSplitter.SplitterDistance = 166;
			rightSidebarSplitter.TabIndex = 0;
			rightSidebarSplitter.TabStop = false;
			rightSidebarSplitter.Visible = false;

			// menuStripMain
			menuStripMain.Items.AddRange(new ToolStripItem[] {mnuFile, mnuEdit, mnuActions, mnuTools});
			menuStripMain.Location = new Point(0, 0);
			menuStripMain.Name = "menuStripMain";
			menuStripMain.Padding = new Padding(0, 2, 0, 2);
			menuStripMain.Size = new Size(791, 24);
			menuStripMain.TabIndex = 4;
			menuStripMain.TabStop = true;
			menuStripMain.Text = "menuStrip1";

			// mnuFile
			mnuFile.DropDownItems.AddRange(new ToolStripItem[] {mnuNewMessage, mnuPrint, mnuEmptyTrash, mnuExit});
			mnuFile.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			mnuFile.Name = "mnuFile";
			mnuFile.Size = new Size(42, 20);
			mnuFile.Text = "&File";

			// mnuNewMessage
			mnuNewMessage.Image = Properties.Resources.Send;
			mnuNewMessage.Name = "mnuNewMessage";
			mnuNewMessage.Size = new Size(176, 22);
			mnuNewMessage.Text = "&New Message...";
			mnuNewMessage.ToolTipText = "Send a new message";
			mnuNewMessage.Click += mnuNewMessage_Click;

			// mnuPrint
			mnuPrint.Image = Properties.Resources.Print;
			mnuPrint.Name = "mnuPrint";
			mnuPrint.Size = new Size(176, 22);
			mnuPrint.Text = "&Print Message...";
			mnuPrint.ToolTipText = "Print a message";
			mnuPrint.Click += mnuPrint_Click;

			// mnuEmptyTrash
			mnuEmptyTrash.Image = Properties.Resources.RecycleBin;
			mnuEmptyTrash.Name = "mnuEmptyTrash";
			mnuEmptyTrash.Size = new Size(176, 22);
			mnuEmptyTrash.Text = "&Empty Trash";
			mnuEmptyTrash.ToolTipText = "Empty trash";
			mnuEmptyTrash.Click += mnuEmptyTrash_Click;

			// mnuExit
			mnuExit.Image = Properties.Resources.Exit;
			mnuExit.Name = "mnuExit";
			mnuExit.Size = new Size(176, 22);
			mnuExit.Text = "E&xit";
			mnuExit.ToolTipText = "Exit";
			mnuExit.Click += mnuExit_Click;

			// mnuEdit
			mnuEdit.DropDownItems.AddRange(new ToolStripItem[] {mnuMove, mnuDelete, mnuOptions});
			mnuEdit.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			mnuEdit.Name = "mnuEdit";
			mnuEdit.Size = new Size(43, 20);
			mnuEdit.Text = "&Edit";
			mnuEdit.ToolTipText = "Move to folder";

			// mnuMove
			mnuMove.Image = Properties.Resources.Folder;
			mnuMove.Name = "mnuMove";
			mnuMove.Size = new Size(179, 22);
			mnuMove.Text = "&Move to Folder...";
			mnuMove.Click += mnuMove_Click;

			// mnuDelete
			mnuDelete.Image = Properties.Resources.RecycleBin;
			mnuDelete.Name = "mnuDelete";
			mnuDelete.Size = new Size(179, 22);
			mnuDelete.Text = "&Delete";
			mnuDelete.ToolTipText = "Delete";
			mnuDelete.Click += mnuDelete_Click;

			// mnuOptions
			mnuOptions.DropDownItems.AddRange(new ToolStripItem[]
			{
				mnuIncludeBody, toolStripSeparator2, mnuPrintRecipients, mnuPrintDetails
			});
			mnuOptions.Image = Properties.Resources.Options;
			mnuOptions.Name = "mnuOptions";
			mnuOptions.Size = new Size(179, 22);
			mnuOptions.Text = "&Options";
			mnuOptions.ToolTipText = "Options";

			// mnuIncludeBody
			mnuIncludeBody.Checked = true;
			mnuIncludeBody.CheckOnClick = true;
			mnuIncludeBody.CheckState = CheckState.Checked;
			mnuIncludeBody.Name = "mnuIncludeBody";
			mnuIncludeBody.Size = new Size(210, 22);
			mnuIncludeBody.Text = "Include &Body in Reply";
			mnuIncludeBody.CheckStateChanged += mnuIncludeBody_CheckStateChanged;

			// toolStripSeparator2
			toolStripSeparator2.Name = "toolStripSeparator2";
			toolStripSeparator2.Size = new Size(207, 6);

			// mnuPrintRecipients
			mnuPrintRecipients.Checked = true;
			mnuPrintRecipients.CheckOnClick = true;
			mnuPrintRecipients.CheckState = CheckState.Checked;
			mnuPrintRecipients.Name = "mnuPrintRecipients";
			mnuPrintRecipients.Size = new Size(210, 22);
			mnuPrintRecipients.Text = "Print &Recipients";
			mnuPrintRecipients.CheckStateChanged += mnuPrintRecipients_CheckStateChanged;

			// mnuPrintDetails
			mnuPrintDetails.CheckOnClick = true;
			mnuPrintDetails.Name = "mnuPrintDetails";
			mnuPrintDetails.Size = new Size(210, 22);
			mnuPrintDetails.Text = "Print &Details";
			mnuPrintDetails.CheckStateChanged += mnuPrintDetails_CheckStateChanged;

			// mnuActions
			mnuActions.DropDownItems.AddRange(new ToolStripItem[]
			{
				mnuReply, mnuReplyToAll, mnuForward, toolStripSeparator1, mnuFind, mnuRefresh
			});
			mnuActions.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			mnuActions.Name = "mnuActions";
			mnuActions.Size = new Size(64, 20);
			mnuActions.Text = "&Actions";
			mnuActions.ToolTipText = "Reply";

			// mnuReply
			mnuReply.Image = Properties.Resources.Reply;
			mnuReply.Name = "mnuReply";
			mnuReply.Size = new Size(157, 22);
			mnuReply.Text = "&Reply...";
			mnuReply.Click += mnuReply_Click;

			// mnuReplyToAll
			mnuReplyToAll.Image = Properties.Resources.ReplyToAll;
			mnuReplyToAll.Name = "mnuReplyToAll";
			mnuReplyToAll.Size = new Size(157, 22);
			mnuReplyToAll.Text = "Reply to &All...";
			mnuReplyToAll.ToolTipText = "Reply to all";
			mnuReplyToAll.Click += mnuReplyToAll_Click;

			// mnuForward
			mnuForward.Image = Properties.Resources.Forward;
			mnuForward.Name = "mnuForward";
			mnuForward.Size = new Size(157, 22);
			mnuForward.Text = "For&ward...";
			mnuForward.Click += mnuForward_Click;

			// toolStripSeparator1
			toolStripSeparator1.Name = "toolStripSeparator1";
			toolStripSeparator1.Size = new Size(154, 6);

			// mnuFind
			mnuFind.Image = Properties.Resources.Search;
			mnuFind.Name = "mnuFind";
			mnuFind.Size = new Size(157, 22);
			mnuFind.Text = "&Find...";
			mnuFind.ToolTipText = "Find";
			mnuFind.Click += mnuFind_Click;

			// mnuRefresh
			mnuRefresh.Image = Properties.Resources.Refresh;
			mnuRefresh.Name = "mnuRefresh";
			mnuRefresh.Size = new Size(157, 22);
			mnuRefresh.Text = "Refre&sh";
			mnuRefresh.ToolTipText = "Refresh";
			mnuRefresh.Click += mnuRefresh_Click;

			// mnuTools
			mnuTools.DropDownItems.AddRange(new ToolStripItem[] {mnuPurge, mnuAddressBook});
			mnuTools.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			mnuTools.Name = "mnuTools";
			mnuTools.Size = new Size(55, 20);
			mnuTools.Text = "&Tools";
			mnuTools.ToolTipText = "Purge mail";

			// mnuPurge
			mnuPurge.Image = Properties.Resources.Purge;
			mnuPurge.Name = "mnuPurge";
			mnuPurge.Size = new Size(234, 22);
			mnuPurge.Text = "&Purge Mail...";
			mnuPurge.Click += mnuPurge_Click;

			// mnuAddressBook
			mnuAddressBook.Image = Properties.Resources.Groups;
			mnuAddressBook.Name = "mnuAddressBook";
			mnuAddressBook.Size = new Size(234, 22);
			mnuAddressBook.Text = "Maintain Contact &Groups...";
			mnuAddressBook.ToolTipText = "Maintain contact groups";
			mnuAddressBook.Click += mnuAddressBook_Click;

			// splitContainerSubTop
			splitContainerSubTop.Dock = DockStyle.Fill;
			splitContainerSubTop.FixedPanel = FixedPanel.Panel1;
			splitContainerSubTop.IsSplitterFixed = true;
			splitContainerSubTop.Location = new Point(0, 24);
			splitContainerSubTop.Name = "splitContainerSubTop";
			splitContainerSubTop.Orientation = Orientation.Horizontal;
			splitContainerSubTop.Panel1.Controls.Add(viewMainToolbar);
			splitContainerSubTop.Panel2.Controls.Add(splitContainerSubBottom);
			splitContainerSubTop.Size = new Size(791, 699);
			splitContainerSubTop.SplitterDistance = 25;
			splitContainerSubTop.TabIndex = 1;

			// splitContainerSubBottom
			splitContainerSubBottom.Dock = DockStyle.Fill;
			splitContainerSubBottom.FixedPanel = FixedPanel.Panel2;
			splitContainerSubBottom.IsSplitterFixed = true;
			splitContainerSubBottom.Location = new Point(0, 0);
			splitContainerSubBottom.Name = "splitContainerSubBottom";
			splitContainerSubBottom.Orientation = Orientation.Horizontal;
			splitContainerSubBottom.Panel1.Controls.Add(mainWindowSplitter);
			splitContainerSubBottom.Panel2.Controls.Add(statusStripMain);
			splitContainerSubBottom.Panel2MinSize = 20;
			splitContainerSubBottom.Size = new Size(791, 670);
			splitContainerSubBottom.SplitterDistance = 649;
			splitContainerSubBottom.SplitterWidth = 1;
			splitContainerSubBottom.TabIndex = 7;
			splitContainerSubBottom.TabStop = false;

			// statusStripMain
			statusStripMain.Items.AddRange(new ToolStripItem[] {labelUsers, progressBarUsers});
			statusStripMain.Location = new Point(0, -2);
			statusStripMain.Name = "statusStripMain";
			statusStripMain.Size = new Size(791, 22);
			statusStripMain.TabIndex = 6;
			statusStripMain.Text = "statusStrip1";

			// labelUsers
			labelUsers.DisplayStyle = ToolStripItemDisplayStyle.Text;
			labelUsers.Name = "labelUsers";
			labelUsers.Size = new Size(0, 17);
			labelUsers.TextAlign = ContentAlignment.MiddleLeft;

			// progressBarUsers
			progressBarUsers.AutoSize = false;
			progressBarUsers.ForeColor = Color.LawnGreen;
			progressBarUsers.Name = "progressBarUsers";
			progressBarUsers.Size = new Size(150, 16);

			// viewMainToolbar
			viewMainToolbar.Dock = DockStyle.Fill;
			viewMainToolbar.Location = new Point(0, 0);
			viewMainToolbar.Name = "viewMainToolbar";
			viewMainToolbar.Size = new Size(791, 25);
			viewMainToolbar.TabIndex = 5;

			// viewFolderList
			viewFolderList.Dock = DockStyle.Fill;
			viewFolderList.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			viewFolderList.Location = new Point(0, 0);
			viewFolderList.Margin = new Padding(4, 4, 4, 4);
			viewFolderList.Name = "viewFolderList";
			viewFolderList.Size = new Size(208, 649);
			viewFolderList.TabIndex = 0;

			// viewExtMessageList
			viewExtMessageList.Dock = DockStyle.Fill;
			viewExtMessageList.Location = new Point(0, 0);
			viewExtMessageList.Name = "viewExtMessageList";
			viewExtMessageList.Size = new Size(579, 166);
			viewExtMessageList.TabIndex = 1;

			// viewExtMessagePreview
			viewExtMessagePreview.Dock = DockStyle.Fill;
			viewExtMessagePreview.Location = new Point(0, 0);
			viewExtMessagePreview.Name = "viewExtMessagePreview";
			viewExtMessagePreview.RightToLeft = RightToLeft.No;
			viewExtMessagePreview.Size = new Size(579, 479);
			viewExtMessagePreview.TabIndex = 2;

			// viewSearchCriteria
			viewSearchCriteria.Dock = DockStyle.Fill;
			viewSearchCriteria.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			viewSearchCriteria.Location = new Point(0, 0);
			viewSearchCriteria.Name = "viewSearchCriteria";
			viewSearchCriteria.Size = new Size(579, 649);
			viewSearchCriteria.TabIndex = 3;
			viewSearchCriteria.Visible = false;

			// viewMessageList
			viewMessageList.Dock = DockStyle.Fill;
			viewMessageList.Location = new Point(0, 0);
			viewMessageList.Name = "viewMessageList";
			viewMessageList.Size = new Size(495, 122);
			viewMessageList.TabIndex = 1;

			// viewMessagePreview
			viewMessagePreview.Dock = DockStyle.Fill;
			viewMessagePreview.Location = new Point(0, 0);
			viewMessagePreview.Name = "viewMessagePreview";
			viewMessagePreview.Size = new Size(495, 414);
			viewMessagePreview.TabIndex = 3;

			// MainWindow
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = SystemColors.Control;
			ClientSize = new Size(791, 723);
			Controls.Add(splitContainerSubTop);
			Controls.Add(menuStripMain);
			Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			Icon = (Icon)resources.GetObject("$this.Icon");
			MainMenuStrip = menuStripMain;
			Name = "MainWindow";
			Text = "Renrezo ZALVERO Secure Mail";

			mainWindowSplitter.Panel1.ResumeLayout(false);
			mainWindowSplitter.Panel2.ResumeLayout(false);
			mainWindowSplitter.ResumeLayout(false);
			rightSidebarSplitter.Panel1.ResumeLayout(false);
			rightSidebarSplitter.Panel2.ResumeLayout(false);
			rightSidebarSplitter.ResumeLayout(false);
			menuStripMain.ResumeLayout(false);
			menuStripMain.PerformLayout();
			splitContainerSubTop.Panel1.ResumeLayout(false);
			splitContainerSubTop.Panel2.ResumeLayout(false);
			splitContainerSubTop.ResumeLayout(false);
			splitContainerSubBottom.Panel1.ResumeLayout(false);
			splitContainerSubBottom.Panel2.ResumeLayout(false);
			splitContainerSubBottom.Panel2.PerformLayout();
			splitContainerSubBottom.ResumeLayout(false);
			statusStripMain.ResumeLayout(false);
			statusStripMain.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion Designer

		#region Methods (12)

		/// <summary>
		/// Runs the type checks in order and returns after the first match, so each event reaches
		/// at most one handler; event types not listed are ignored.
		/// </summary>
		public void EventBoard_EventPosted(object sender, EventArgs e)
		{
			if (e is MailboxSelectedEventArgs)
			{
				onMailboxSelected(sender, (MailboxSelectedEventArgs)e);
				return;
			}
			if (e is FolderSelectedEventArgs)
			{
				onFolderSelected(sender, (FolderSelectedEventArgs)e);
				return;
			}
			if (e is SearchSelectedEventArgs)
			{
				onSearchSelected(sender, (SearchSelectedEventArgs)e);
				return;
			}
			if (e is SearchModifiedEventArgs)
			{
				onSearchModified(sender, (SearchModifiedEventArgs)e);
				return;
			}
			if (e is InitiateNewMessageEventArgs)
			{
				onInitiateNewMessage(sender, (InitiateNewMessageEventArgs)e);
				return;
			}
			if (e is MessageSelectedEventArgs)
			{
				onMessageSelected(sender, (MessageSelectedEventArgs)e);
				return;
			}
			if (e is ShowAddressBookEventArgs)
			{
				onShowAddressBook(sender, (ShowAddressBookEventArgs)e);
				return;
			}
			if (e is FolderConvertedCountChangedEventArgs)
			{
				onFolderConvertedCount(sender, (FolderConvertedCountChangedEventArgs)e);
				return;
			}
			if (e is FolderConversionCompleteChangedEventArgs)
			{
				onFolderConversionComplete(sender, (FolderConversionCompleteChangedEventArgs)e);
				return;
			}
		}

		protected override void OnActivated(EventArgs e)
		{
			base.OnActivated(e);
		}

		/// <summary>
		/// base.OnClosing raises the Closing event, whose handlers may also set Cancel, so the
		/// unsubscribe only runs when the close really goes ahead.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e)
		{
			e.Cancel = _doingAgencyFolderUpdate;
			base.OnClosing(e);
			if (!e.Cancel)
			{
				_business.Unsubscribe();
			}
		}

		/// <summary>
		/// Defers the rest of the setup to the first Application.Idle, which fires once the message
		/// queue is empty after the form has loaded.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			Application.Idle += OnLoaded;
		}

		#endregion Methods

		//EventBoard Subs
		private void OnLoaded(object sender, EventArgs args)
		{
			//Show the form on top of the splash (splash opens behind this initialization/load)
			TopMost = true;
			// Pumps pending messages while TopMost is set, so the window is brought above a splash
			// screen before TopMost is cleared again.
			Application.DoEvents();
			TopMost = false;

			//we don't need to continue monitoring app idle... this removes any lingering overhead
			Application.Idle -= OnLoaded;

			//Inject greater scope into subsequent UI elements
			viewExtMessageList.Inject(_eventBoard, _business, _factory, Guid.Empty /*Current Folder selection*/, _sender,
				_options, _icons, _wait, _mailboxCache, _mailDtoFactory, _permissions);
			// The ext message list is injected before this window joins the board; the remaining
			// views are injected after it.
			_eventBoard.AddSubscriber(this);

			viewFolderList.Inject(_eventBoard, _business, _icons, _wait, _permissions, _organization.Id, _mailboxCache,
				_mailDtoFactory);
			viewMainToolbar.Inject(_eventBoard, _options, _permissions);
			viewExtMessagePreview.Inject(_eventBoard, _business, _wait, _sender, _mailboxCache);

			viewSearchCriteria.Inject(_eventBoard, _business, _addressBookBusiness, _contacts, _searchContactListView,
				_searchEventBoard, _icons, _wait);
		}

		/// <summary>
		/// Can be called off the UI thread, so it uses Invoke to reach the wait indicator and
		/// routes the label and progress updates through GetText and GetProgress. Only the first
		/// event of a conversion sets the flag and enables the wait indicator.
		/// </summary>
		private void onFolderConvertedCount(object sender, FolderConvertedCountChangedEventArgs e)
		{
			if (!_doingAgencyFolderUpdate)
			{
				_doingAgencyFolderUpdate = true;
				Invoke((MethodInvoker)(() =>
				{
					_wait.Enabled = true;
				}));
			}
					GetText(labelUsers, e.UserBeingConverted, e.TotalUsersToConvert, e.FolderBeingConverted,
						e.TotalFoldersToConvert);
					GetProgress(progressBarUsers, e.UserBeingConverted, e.TotalUsersToConvert, e.FolderBeingConverted,
						e.TotalFoldersToConvert);
		}

		/// <summary>
		/// Clears the busy flag and the wait indicator only if a conversion was in progress, which
		/// makes a repeated or unmatched completion event harmless.
		/// </summary>
		private void onFolderConversionComplete(object sender, FolderConversionCompleteChangedEventArgs e)
		{
			if (_doingAgencyFolderUpdate)
			{
				_doingAgencyFolderUpdate = false;
				Invoke((MethodInvoker)(() =>
				{
					_wait.Enabled = false;
				}));
			}
		}

		/// <summary>
		/// Reached through a ShowAddressBook event, which mnuAddressBook_Click posts; each time it
		/// opens a new floating address book without waiting for it.
		/// </summary>
		private void onShowAddressBook(object sender, ShowAddressBookEventArgs e)
		{
			_factory.NewFloatingAddressBook().Show();
		}

		private void GetProgress(ToolStripProgressBar prgb, string userBeingConverted, string totalUsersToConvert,
			string folderBeingConverted, string totalFoldersToConvert)
		{
			// Off the UI thread, it queues SetProgress with BeginInvoke and returns without
			// waiting; on the UI thread, it calls SetProgress directly.
			if (InvokeRequired)
			{
				object[] data = {prgb, userBeingConverted, totalUsersToConvert, folderBeingConverted, totalFoldersToConvert};

				BeginInvoke(new GetProgressDelegate(SetProgress), data);

				return;
			}

			// Call the function directly
			SetProgress(prgb, userBeingConverted, totalUsersToConvert, folderBeingConverted, totalFoldersToConvert);
		}

		/// <summary>
		/// Works only on a bar named progressBarUsers, matched case-insensitively. Both counts must
		/// parse as integers. Example: with a total of "5" and a user of "2", Maximum becomes 4 and
		/// Value becomes 2. When the user reaches "4", Value equals Maximum, so the bar resets to 0
		/// and hides itself.
		/// </summary>
		private void SetProgress(ToolStripProgressBar prgb, string userBeingConverted, string totalUsersToConvert,
			string folderBeingConverted, string totalFoldersToConvert)
		{
			prgb.Visible = true;

			switch (prgb.Name.ToUpper())
			{
				case @"PROGRESSBARUSERS":
					prgb.Minimum = 0;
					prgb.Maximum = Convert.ToInt32(totalUsersToConvert) - 1;
					prgb.Value = Convert.ToInt32(userBeingConverted);
					if (prgb.Value == prgb.Maximum)
					{
						prgb.Value = 0;
						prgb.Visible = false;
					}

					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Marshals to the UI thread in the same way as GetProgress, but for SetText.
		/// </summary>
		private void GetText(ToolStripStatusLabel txt, string userBeingConverted, string totalUsersToConvert,
			string folderBeingConverted, string totalFoldersToConvert)
		{
			if (InvokeRequired)
			{
				object[] data =
				{
					txt, userBeingConverted, totalUsersToConvert, folderBeingConverted, totalFoldersToConvert
				};

				BeginInvoke(new GetTextDelegate(SetText), data);

				return;
			}

			// Call the function directly
			SetText(txt, userBeingConverted, totalUsersToConvert, folderBeingConverted, totalFoldersToConvert);
		}

		/// <summary>
		/// Shows the progress text only while the user number is below the total minus one.
		/// Example: a total of "5" gives x = 4, so user "2" shows "Updating user 2 of 4", and user
		/// "4" clears the label.
		/// </summary>
		private void SetText(ToolStripStatusLabel txt, string userBeingConverted, string totalUsersToConvert,
			string folderBeingConverted, string totalFoldersToConvert)
		{
			var x = Convert.ToInt32(totalUsersToConvert) - 1;
			var y = Convert.ToInt32(totalFoldersToConvert);
			switch (txt.Name.ToUpper())
			{
				case @"LABELUSERS":
					if (Convert.ToInt32(userBeingConverted) < x)
						txt.Text = string.Format(@"Updating user {0} of {1}", userBeingConverted,
							Convert.ToString(x));
					else
						txt.Text = string.Empty;
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// A mailbox has no message list, so the empty panel is brought forward and the message
		/// menus are disabled.
		/// </summary>
		private void onMailboxSelected(object sender, MailboxSelectedEventArgs e)
		{
			_currentSelection = e.Mailbox;

			viewSearchCriteria.Visible = false;
			rightSidebarSplitter.Visible = false;
			viewExtMessageList.Visible = false;
			viewMessagePreview.Visible = false;
			pnlRightSideBarEmpty.Visible = true;
			pnlRightSideBarEmpty.BringToFront();

			toggleMessageMenus(false);
		}

		/// <summary>
		/// Shows the message list and preview pair; the menus are left as they are until a
		/// MessageSelected event arrives.
		/// </summary>
		private void onFolderSelected(object sender, FolderSelectedEventArgs e)
		{
			_currentSelection = e.Folder;

			viewSearchCriteria.Visible = false;
			rightSidebarSplitter.Visible = true;
			viewExtMessageList.Visible = true;
			viewExtMessagePreview.Visible = true;
			pnlRightSideBarEmpty.Visible = false;
			rightSidebarSplitter.BringToFront();
		}

		private void onSearchSelected(object sender, SearchSelectedEventArgs e)
		{
			_currentSelection = e.Search;

			// In criteria-editing mode the right pane shows the search criteria editor and the
			// message menus are disabled; otherwise the search results use the same list and
			// preview pair as a folder.
			if (e.Search.ModifyCriteriaMode)
			{
				pnlRightSideBarEmpty.Visible = false;
				rightSidebarSplitter.Visible = false;
				viewExtMessageList.Visible = false;
				viewMessagePreview.Visible = false;
				viewSearchCriteria.Visible = true;
				viewSearchCriteria.BringToFront();

				toggleMessageMenus(false);
			}
			else
			{
				pnlRightSideBarEmpty.Visible = false;
				rightSidebarSplitter.Visible = true;
				viewExtMessageList.Visible = true;
				viewMessagePreview.Visible = true;
				viewSearchCriteria.Visible = false;
				rightSidebarSplitter.BringToFront();
			}
		}

		private void onSearchModified(object sender, SearchModifiedEventArgs e)
		{
			// Reacts only when the modified search is the same object currently selected, and
			// replays the selection so the pane matches the search's current mode.
			if (e.Search == _currentSelection)
			{
				onSearchSelected(sender, new SearchSelectedEventArgs(e.Search));
				if (e.Search.ModifyCriteriaMode)
				{
					toggleMessageMenus(false);
				}
			}
		}

		private void onInitiateNewMessage(object sender, InitiateNewMessageEventArgs e)
		{
			// Builds a blank message from this window's sender and opens it in a floating editor
			// that is not modal.
			var emptyUiMessage = _business.GetNewMailMessage(_sender);
			_factory.NewFloatingMessageEditor(emptyUiMessage).Show();
		}

		private void onMessageSelected(object sender, MessageSelectedEventArgs e)
		{
			// A null message, for example after the selection is cleared, disables the message
			// menus.
			toggleMessageMenus(e.Message != null);
		}

		private void toggleMessageMenus(bool enabled)
		{
			mnuDelete.Enabled = enabled;
			mnuReply.Enabled = enabled;
			mnuReplyToAll.Enabled = enabled;
			mnuForward.Enabled = enabled;
			mnuPrint.Enabled = enabled;
			mnuMove.Enabled = enabled;
		}

		/// <summary>
		/// Fires for any options property but copies only IncludeBody. Setting Checked raises
		/// CheckStateChanged only when the value changes, and mnuIncludeBody_CheckStateChanged then
		/// writes it back to the options.
		/// </summary>
		private void onOptionsChanged(object sender, PropertyChangedEventArgs e)
		{
			mnuIncludeBody.Checked = _options.IncludeBody;
		}

		private void mnuNewMessage_Click(object sender, EventArgs e)
		{
			// The posted event is handled by onInitiateNewMessage if the board delivers it to this
			// window as a subscriber.
			_eventBoard.PostEvent(this, new InitiateNewMessageEventArgs());
		}

		private void mnuPrint_Click(object sender, EventArgs e)
		{
			_eventBoard.PostEvent(this, new PrintSelectedMessage());
		}

		private void mnuExit_Click(object sender, EventArgs e)
		{
			// Goes through OnClosing, so while a folder conversion is running the exit is
			// cancelled.
			Close();
		}

		private void mnuDelete_Click(object sender, EventArgs e)
		{
			_eventBoard.PostEvent(this, new DeleteSelectedMessageEventArgs());
		}

		private void mnuReply_Click(object sender, EventArgs e)
		{
			// The reply event carries the current Include Body option, so the receiving view knows
			// whether to quote the original.
			_eventBoard.PostEvent(this, new ReplyToSelectedMessageEventArgs(_options.IncludeBody));
		}

		private void mnuReplyToAll_Click(object sender, EventArgs e)
		{
			_eventBoard.PostEvent(this, new ReplyAllToSelectedMessageEventArgs(_options.IncludeBody));
		}

		private void mnuForward_Click(object sender, EventArgs e)
		{
			_eventBoard.PostEvent(this, new ForwardSelectedMessageEventArgs());
		}

		private void mnuFind_Click(object sender, EventArgs e)
		{
			_eventBoard.PostEvent(this, new InitiateSearchEventArgs());
		}

		private void mnuRefresh_Click(object sender, EventArgs e)
		{
			_eventBoard.PostEvent(this, new RefreshMailBoxEventArgs());
		}

		private void mnuIncludeBody_CheckStateChanged(object sender, EventArgs e)
		{
			_options.IncludeBody = mnuIncludeBody.Checked;
		}

		private void mnuPrintRecipients_CheckStateChanged(object sender, EventArgs e)
		{
			_options.PrintRecipients = mnuPrintRecipients.Checked;
		}

		private void mnuPrintDetails_CheckStateChanged(object sender, EventArgs e)
		{
			_options.PrintDetails = mnuPrintDetails.Checked;
		}

		private void mnuMove_Click(object sender, EventArgs e)
		{
			_eventBoard.PostEvent(this, new MoveSelectedMessageEventArgs());
		}

		private void mnuEmptyTrash_Click(object sender, EventArgs e)
		{
			_eventBoard.PostEvent(this, new EmptyTrashEventArgs());
		}

		private void mnuPurge_Click(object sender, EventArgs e)
		{
			// Opens the purge dialog modally for this organization; the menu is disabled in the
			// constructor when the PurgeMail permission is missing.
			var purgeDialog = new PurgeMailDialog(_business, _organization.Id);
			purgeDialog.ShowDialog();
		}

		private void mnuAddressBook_Click(object sender, EventArgs e)
		{
			// Routed back through the board to onShowAddressBook; this menu is disabled in the
			// constructor without the MaintainGroups permission.
			_eventBoard.PostEvent(this, new ShowAddressBookEventArgs());
		}
	}
}
