/*
 * Drives the main paging window: it holds the status-bar text and colour, the commands the view
 * binds to, and a collection of send-page workspaces shown as tabs. The constructor resolves a
 * message-box service and the user credential, and requests application shutdown if either step
 * throws. LoadContactsAndGroupsOnceInTheBackground runs GetContactsAndGroups on a
 * BackgroundWorker. That method fetches contacts, their details, the groups and each group's
 * members through MessageBusiness, then publishes them on App.dataContacts and App.dataGroups,
 * while the progress and completion handlers rewrite the status bar. Error paths share
 * App.visibleErrorCount: each shows a dialog only while the count is zero and then increments it,
 * so later errors are only traced.
 */
#region usings

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using System.ComponentModel;
using System.Diagnostics;
using System.Text;
using System.Threading;

using Zalvero.DataModel.Common;
using Zalvero.DataModel.Message;
using Zalvero.Business.Message;
using Zalvero.Mvvm.Core;
using Zalvero.Mvvm.Paging.ClientII.HelperClasses;
using Zalvero.Mvvm.Paging.ClientII.Properties;

using System.Diagnostics.CodeAnalysis;
using System.Timers;
using System.Windows.Media;

using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common;

using timer = System.Timers.Timer;

#endregion

namespace Zalvero.Mvvm.Paging.ClientII.ViewModels
{

    #region Command View Model

    /// <summary>
    /// Pairs a display caption with a command so that a list of commands can be bound by the view;
    /// a null command is refused with ArgumentNullException, while a null caption is accepted.
    /// </summary>
    public class CommandViewModel : ViewModelBase
    {
        #region Construction

        public CommandViewModel(string displayName, ICommand command)
        {
            if (command == null)
                throw new ArgumentNullException("command");

            this.DisplayName = displayName;
            this.Command = command;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Assigned only by the constructor, so it is never null.
        /// </summary>
        public ICommand Command { get; private set; }

        #endregion
    }

    #endregion

    /// <summary>
    /// Keeps the load flags that LoadContactsAndGroupsOnce, WaitForLoadContactsAndGroups and the
    /// background worker share, along with the workspace tabs and the window-level commands.
    /// </summary>
    public class MainWindowViewModel : ViewModelBase
    {
        #region Fields

        /// <summary>
        /// Every error and timing trace in this class goes through this source, and every level is
        /// enabled when it is created.
        /// </summary>
        private TraceSource TS = new TraceSource("myTraceSrc", SourceLevels.All);
        /// <summary>
        /// Remains null when resolving the service throws; in that case the constructor returns
        /// before any command is built.
        /// </summary>
        private IMessageBoxService messageBoxService = null;

        private ReadOnlyCollection<CommandViewModel> _commands;
        private ObservableCollection<ViewModelBase> _workspaces;

        private SimpleCommand closeAllSentPagesCommand;
        private SimpleCommand exitApplicationCommand;
        private SimpleCommand showHelpCommand;
        /// <summary>
        /// Set to true whenever GetContactsAndGroups returns without throwing, including when it
        /// returned early after a failed call and a shutdown request; WaitForLoadContactsAndGroups
        /// polls this flag.
        /// </summary>
        public bool contactsAndGroupsLoaded;
        /// <summary>
        /// Makes a call to LoadContactsAndGroupsOnce that arrives while a load is running return at
        /// once.
        /// </summary>
        private bool contactsAndGroupsLoading;
        /// <summary>
        /// Start of the current background load; the elapsed time shown in the status bar and in
        /// the trace is measured from here.
        /// </summary>
        private DateTime contactLoadStartTime = DateTime.MinValue;
        public bool consoleRequestedContactList = false;

        /// <summary>
        /// Handed on to MessageBusiness, SendPageViewModel and HelpManager.
        /// </summary>
        private QuasaLin _quasaLin;
        /// <summary>
        /// Replaced on each call to LoadContactsAndGroupsOnceInTheBackground. GetContactsAndGroups
        /// reports progress through this worker, so that method needs it set and running.
        /// </summary>
        private BackgroundWorker worker = null;
        private string _statusBarText = string.Empty;
        private string saveStatusBarText = string.Empty;

        private Brush _statusBarBackground = Brushes.Lavender;
        private SolidColorBrush saveStatusBarBackground = new SolidColorBrush();

        #endregion

        #region Construction

        /// <summary>
        /// If the message-box service cannot be resolved, shutdown is requested and the constructor
        /// returns before the commands are built. If the credential fails instead, an empty
        /// UserCredential is stored and shutdown is also requested.
        /// </summary>
        public MainWindowViewModel(QuasaLin quasaLin)
        {
            string sCurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            WriteItSpecial("Constructor", "Starting");

            DisplayName = string.Format("{0} Paging", "ZALVERO");
            _quasaLin = quasaLin;

            try
            {
                messageBoxService = Resolve<IMessageBoxService>();
            }
            catch (Exception ex)
            {
                Logger.Log(LogType.Error, ("Error resolving services : " + GetExceptionMessage(ex) + " Error Details : " + GetExceptionSummary(ex)));
                string msg = "Error resolving services : " + ex.Source.ToString() + "Error : " + GetExceptionMessage(ex) + " Error Details : " + GetExceptionSummary(ex);
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", "Error Message", msg);

                // A dialog appears only while the shared counter is zero, and showing it
                // increments the counter; every error is traced whether or not a dialog is shown.
                if (App.visibleErrorCount == 0)
                {
                    App.visibleErrorCount++;
                    // MessageBox is called directly here because the service that would show the
                    // error is the one that failed to resolve.
                    MessageBox.Show("Error resolving services. See error Log for details.");
                }
                // The constructor returns right after this, so the three command fields stay null.
                Application.Current.Shutdown();
                return;
            }

            #region Attach commands

            // Each command can always execute, and its delegate forwards to the matching Execute
            // method below.
            closeAllSentPagesCommand = new SimpleCommand
                                {
                                    CanExecuteDelegate = x => true,
                                    ExecuteDelegate = x => ExecuteCloseAllSentPagesCommand()
                                };
            exitApplicationCommand = new SimpleCommand
                                {
                                    CanExecuteDelegate = x => true,
                                    ExecuteDelegate = x => ExecuteExitApplicationCommand()
                                };
            showHelpCommand = new SimpleCommand
                                {
                                    CanExecuteDelegate = x => true,
                                    ExecuteDelegate = x => ExecuteShowHelpCommand()
                                };

            #endregion

            #region Get User Credential

            try
            {
                // The credential is obtained from App.CommandLine and stored on App, where
                // GetContactsAndGroups reads it for every business call.
                App.myUserCredential = Zalvero.Mvvm.Paging.ClientII.HelperClasses.ZalveroConfigHelper.GetUserCredential(App.CommandLine);
            }
            catch (Exception ex)
            {
                string msg = "Failed to complete call GetUserCredential in Paging.\n\nUnable to validate the user.\n\nSee error Log for details.";
                string msg2 = "GetUserCredential Error Source : " + ex.Source.ToString() + "Error : " + GetExceptionMessage(ex) + " Error Details : " + GetExceptionSummary(ex);
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", "Error Message", msg2);

                if (App.visibleErrorCount == 0)
                {
                    App.visibleErrorCount++;
                    messageBoxService.ShowError(msg);
                }
                // An empty credential is stored before shutdown is requested; the constructor does
                // not return early here, but nothing follows in it.
                App.myUserCredential = new UserCredential();
                Application.Current.Shutdown();
            }

            #endregion
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Raises a change notification on every assignment, even when the value is unchanged.
        /// </summary>
        public string StatusBarText
        {
            get { return _statusBarText; }
            set
            {
                _statusBarText = value;
                NotifyPropertyChanged("StatusBarText");
            }
        }
        
        public Brush StatusBarBackground
        {
            get { return _statusBarBackground; }
            set
            {
                _statusBarBackground = value;
                NotifyPropertyChanged("StatusBarBackground");
            }
        }
        
        #endregion

        #region Methods
        #region Load Contact and Group Lists

        /// <summary>
        /// Creates a fresh worker, marks the status bar as loading with a cornsilk background, and
        /// starts GetContactsAndGroups on the worker; the completion handler writes the outcome.
        /// Calling this again creates a new worker, but LoadContactsAndGroupsOnce skips a load that
        /// is already running or already done.
        /// </summary>
        internal void LoadContactsAndGroupsOnceInTheBackground()
        {
            worker = new BackgroundWorker();
            worker.WorkerReportsProgress = true;
            worker.WorkerSupportsCancellation = false;
            worker.DoWork += Worker_DoWork;
            worker.RunWorkerCompleted += Worker_RunWorkerCompleted;
            worker.ProgressChanged += Worker_ProgressChanged;

            WriteItSpecial("LoadContactsAndGroupsOnce", "Starting", true);
            saveStatusBarText = StatusBarText;
            saveStatusBarBackground = StatusBarBackground as SolidColorBrush;
            contactLoadStartTime = System.DateTime.Now;
            StatusBarText = "Loading contacts and groups (" + contactLoadStartTime.ToString() + ")...";
            TS.TraceEvent(TraceEventType.Information, 1, ("Loading contacts and groups    (" + System.DateTime.Now.ToString() + ")..."));
            StatusBarBackground = Brushes.Cornsilk;

            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Appends only the step number and a dot and ignores the message passed as user state, so
        /// after steps 1 and 2 the text ends in "1.2.".
        /// </summary>
        void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            StatusBarText = StatusBarText + e.ProgressPercentage.ToString() + ".";
        }

        /// <summary>
        /// e.Error holds only exceptions that escape GetContactsAndGroups. Its early returns after
        /// a traced failure do not count as errors here, so they reach the success branch below.
        /// </summary>
        void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                string msg = "Load contacts and groups Error : " + GetExceptionMessage(e.Error) + " Error Details : " + GetExceptionSummary(e.Error);
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", "Error Message", msg);
                UpdatePrimaryStatusInStatusBar("(contacts load failed)");
                WriteItSpecial("LoadContactsAndGroupsOnceBackground", "Load Work Failed");
                return;
            }
            // A load that started at 10:00:00 and finished at 10:00:12 shows "(contacts load
            // time=00:00:12" followed by the fractional seconds and ")".
            UpdatePrimaryStatusInStatusBar("(contacts load time=" + (System.DateTime.Now - contactLoadStartTime).ToString() + ")");
            TS.TraceEvent(TraceEventType.Information, 1, ("Loaded contacts and groups    (" + System.DateTime.Now.ToString() + ") Total load time = " + (System.DateTime.Now - contactLoadStartTime).ToString()));
            WriteItSpecial("LoadContactsAndGroupsOnce", "Completed", true);
            WriteItSpecial("LoadContactsAndGroupsOnceBackground", "Load Work Completed");
        }

        /// <summary>
        /// Runs on the worker thread, and any exception thrown here arrives in
        /// Worker_RunWorkerCompleted as e.Error.
        /// </summary>
        void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            LoadContactsAndGroupsOnce();
        }

        /// <summary>
        /// Blocks the calling thread with no timeout, checking every 100 ms until
        /// contactsAndGroupsLoaded becomes true.
        /// </summary>
        public void WaitForLoadContactsAndGroups()
        {
            if (contactsAndGroupsLoaded == false)
            {
                while (contactsAndGroupsLoaded == false)
                {
                    // During any second whose value is a multiple of ten, the primary status is
                    // rewritten on each 100 ms pass; at second 30, for example, the number shown
                    // is 3.
                    if (System.DateTime.Now.Second % 10 == 0)
                    {
                        UpdatePrimaryStatusInStatusBar("Loading contacts, please wait " + (System.DateTime.Now.Second / 10).ToString() + " >> ");
                    }
                    System.Threading.Thread.Sleep(100);
                }
            }
        }

        /// <summary>
        /// Keeps only the last " &gt;&gt; "-separated segment of the current text and puts the new
        /// status and a timestamp around it. Prefixing " &gt;&gt; " guarantees at least two parts,
        /// so the last index is valid even for empty text. "A &gt;&gt; B" becomes "X &gt;&gt; B DT:
        /// now", text without a separator is kept whole, and the timestamps pile up: "X &gt;&gt; B
        /// DT: t1" next becomes "Y &gt;&gt; B DT: t1 DT: t2".
        /// </summary>
        public void UpdatePrimaryStatusInStatusBar(string newPrimaryStatus)
        {
            string[] splitStatus = (" >> " + StatusBarText).Split(new string[] { " >> " }, StringSplitOptions.None);
            string lastStatus = splitStatus[splitStatus.Length - 1];
            StatusBarText = newPrimaryStatus + " >> " + lastStatus + " DT: " + System.DateTime.Now.ToString();
        }

        /// <summary>
        /// Returns at once if a load is running or already done. The loading flag is cleared in
        /// finally, so a thrown exception leaves the load not done and allows another try.
        /// </summary>
        public void LoadContactsAndGroupsOnce()
        {
            if (contactsAndGroupsLoading == true)
                return;
            if (this.contactsAndGroupsLoaded == true)
                return;
            try
            {
                contactsAndGroupsLoading = true;
                GetContactsAndGroups();
                contactsAndGroupsLoaded = true;
            }
            finally
            {
                contactsAndGroupsLoading = false;
            }
        }

        /// <summary>
        /// Gets contacts and groups. Then places these onto public variables as globals that the UI and Settings View Model can read.
        /// </summary>
        private void GetContactsAndGroups()
        {
            // ReportProgress needs the worker field set with WorkerReportsProgress on, so this
            // method works only when it runs through LoadContactsAndGroupsOnceInTheBackground.
            worker.ReportProgress(1, "Starting to Get Contacts...");
            List<ContactForPages> dataContactsLocal = null;
            // The groups are emptied before any call, so readers see an empty group list until the
            // final assignment, and it stays empty if any step below fails.
            App.dataGroups = new ObservableCollection<PagingContactGroup>();
            System.DateTime loadStart = System.DateTime.Now;
            
            //Get Contacts
            ContactParameters contactParameters = new ContactParameters();
            contactParameters.User = App.myUserCredential;
            contactParameters.GroupID = String.Empty;
            // One parameters object is passed to the constructor and then changed before each call
            // below, so each call sees the ContactID and GroupID set just before it.
            MessageBusiness msgBusinessObj = new MessageBusiness(_quasaLin, contactParameters);
            try
            {
                dataContactsLocal = msgBusinessObj.GetContacts(contactParameters);
            }
            catch (Exception ex)
            {
                string msg = "Failed to complete call GetContacts in Paging. See error Log for details.";
                string msg2 = "GetContacts Error Source : " + ex.Source.ToString() + "Error : " + GetExceptionMessage(ex) + " Error Details : " + GetExceptionSummary(ex);
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", "Error Message", msg2);
                if (App.visibleErrorCount == 0)
                {
                    App.visibleErrorCount++;
                    messageBoxService.ShowError(msg);
                }
                // On failure the contacts become an empty collection and shutdown is requested,
                // but the method returns normally, so LoadContactsAndGroupsOnce still marks the
                // load as done.
                App.dataContacts = new ObservableCollection<ContactForPages>();
                Application.Current.Shutdown();
                return;
            }
            worker.ReportProgress(2, ("Got Contacts [" + (System.DateTime.Now - loadStart).ToString() + "]  Getting Contact Details..."));
            WriteItSpecial("GetContactsAndGroups", "Load Contacts time = " + (System.DateTime.Now - loadStart).ToString());
            loadStart = System.DateTime.Now;
            // One GetContactDetail call per contact fills OfficerID and PorF in place on the
            // objects that later form App.dataContacts. The first failure ends the whole load
            // before the contacts are published.
            foreach (ContactForPages cont in dataContactsLocal)
            {
                try
                {
                    contactParameters.ContactID = cont.ID;
                    ContactForPages contactDetail = msgBusinessObj.GetContactDetail(contactParameters);
                    cont.OfficerID = contactDetail.OfficerID;
                    cont.PorF = contactDetail.PorF;
                }
                catch (Exception ex)
                {
                    string msg = "Failed to complete call GetContactDetail in Paging. See error Log for details.";
                    string msg2 = "GetContactDetail Error Source : " + ex.Source.ToString() + "Error : " + GetExceptionMessage(ex) + " Error Details : " + GetExceptionSummary(ex);
                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", "Error Message", msg2);
                    if (App.visibleErrorCount == 0)
                    {
                        App.visibleErrorCount++;
                        messageBoxService.ShowError(msg);
                    }
                    Application.Current.Shutdown();
                    return;
                }
            }
            worker.ReportProgress(3, ("Got Contact Details [" + (System.DateTime.Now - loadStart).ToString() + "] Getting Groups..."));
            WriteItSpecial("GetContactsAndGroups", "Load Contact Details time = " + (System.DateTime.Now - loadStart).ToString());
            loadStart = System.DateTime.Now;

            //Get Groups
            StatusBarText += "3.";
            // ContactID still holds the last contact's ID from the detail loop, so it is cleared
            // before the groups are requested.
            contactParameters.ContactID = String.Empty;
            contactParameters.GroupID = String.Empty;
            contactParameters.User = App.myUserCredential;

            List<Group> groups = null;
            try
            {
                groups = msgBusinessObj.GetGroups(contactParameters);
            }
            catch (Exception ex)
            {
                string msg = "Failed to complete call GetGroups in Paging. See error Log for details.";
                string msg2 = "Failed to complete call GetGroups in Paging : Source : " + ex.Source.ToString() + "Error : " + ex.Message.ToString();
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", "Error Message", msg2);
                if (App.visibleErrorCount == 0)
                {
                    App.visibleErrorCount++;
                    messageBoxService.ShowError(msg);
                }
                groups = new List<Group>();
                Application.Current.Shutdown();
                return;
            }
            List<PagingContactGroup> dataGroupsLocal = new List<PagingContactGroup>();
            worker.ReportProgress(4, ("Got Groups [" + (System.DateTime.Now - loadStart).ToString() + "] Getting Contacts and Details for Groups..."));
            WriteItSpecial("GetContactsAndGroups", "Load Groups time = " + (System.DateTime.Now - loadStart).ToString());
            loadStart = System.DateTime.Now;
            // Each group's members are fetched and turned into PagingContact entries. A failure
            // for any group ends the load, and the groups gathered so far are discarded.
            foreach (Group gr in groups)
            {
                //Get Contacts in the Group
                List<ContactForPages> dataGroupContacts = new List<ContactForPages>();
                contactParameters.ContactID = String.Empty;
                contactParameters.GroupID = gr.ID;
                contactParameters.User = App.myUserCredential;
                try
                {
                    dataGroupContacts = msgBusinessObj.GetGroupContacts(contactParameters);
                }
                catch (Exception ex)
                {
                    string msg = "Failed to complete call GetGroupContacts in Paging. See error Log for details.";
                    string msg2 = "Call GetGroupContacts : Source : " + ex.Source.ToString() + "Error : " + ex.Message.ToString();
                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", "Error Message", msg2);
                    if (App.visibleErrorCount == 0)
                    {
                        App.visibleErrorCount++;
                        messageBoxService.ShowError(msg);
                    }
                    Application.Current.Shutdown();
                    return;
                }
                List<PagingContact> preLoadContacts = new List<PagingContact>();
                // A member's GroupStatus map, keyed by group ID, decides which PagingContact
                // constructor is used. A value of "N" for this group passes false, while any other
                // value, a missing key, or an empty or null map uses the two-argument form. For
                // example, a map of G1 to "N" and G2 to "X" gives false in G1 and the two-argument
                // form in G2.
                foreach (ContactForPages c in dataGroupContacts)
                {
                    //check group status for X or N
                    if (c.GroupStatus != null)
                    {
                        if (c.GroupStatus.Count > 0)
                        {
                            string thisContactGroupStatus = String.Empty;
                            if (c.GroupStatus.TryGetValue(gr.ID, out thisContactGroupStatus))
                            {
                                // String.Compare is case-sensitive here, so only an exact "N"
                                // selects the false form; "n" does not.
                                if (String.Compare(thisContactGroupStatus, "N") == 0) //not in group
                                {
                                    preLoadContacts.Add(new PagingContact(c.ID, c.DisplayName, false));
                                }
                                else //in group or position
                                {
                                    preLoadContacts.Add(new PagingContact(c.ID, c.DisplayName));
                                }
                            }
                            else
                            {
                                //if no group status, include
                                preLoadContacts.Add(new PagingContact(c.ID, c.DisplayName));
                            }
                        }
                        else
                        {
                            //if no group status, include
                            preLoadContacts.Add(new PagingContact(c.ID, c.DisplayName));
                        }
                    }
                    else
                    {
                        //if no group status, include
                        preLoadContacts.Add(new PagingContact(c.ID, c.DisplayName));
                    }
                }
                dataGroupsLocal.Add(new PagingContactGroup(gr.ID, preLoadContacts));
            }
            worker.ReportProgress(5, ("Got Group Details [" + (System.DateTime.Now - loadStart).ToString() + "]  Loading Contact Observable Collection..."));
            WriteItSpecial("GetContactsAndGroups", "Load Group Contacts & Details time = " + (System.DateTime.Now - loadStart).ToString());
            loadStart = System.DateTime.Now;

            // Both shared collections are replaced with new instances rather than refilled, so
            // anything that kept a reference to an earlier collection still holds the old
            // instance.
            App.dataContacts = new ObservableCollection<ContactForPages>(dataContactsLocal);
            worker.ReportProgress(6, ("Loaded Contact Observable Collection [" + (System.DateTime.Now - loadStart).ToString() + "]  Loading Groups Observable Collection..."));
            WriteItSpecial("GetContactsAndGroups", "Contacts Observable Collection time = " + (System.DateTime.Now - loadStart).ToString());
            loadStart = System.DateTime.Now;
            App.dataGroups = new ObservableCollection<PagingContactGroup>(dataGroupsLocal);
            worker.ReportProgress(5, ("Loaded Groups Observable Collection [" + (System.DateTime.Now - loadStart).ToString() + "]"));
            WriteItSpecial("GetContactsAndGroups", "Group Observable Collection time = " + (System.DateTime.Now - loadStart).ToString());
            loadStart = System.DateTime.Now;
            StatusBarText += "..done";


            WriteItSpecial("GetContactsAndGroups", "Completed");
        }
        #endregion

        #region Workspaces

        /// <summary>
        /// The three command properties return the fields built in the constructor, and they are
        /// null if construction stopped after the service failed to resolve.
        /// </summary>
        public SimpleCommand CloseAllSentPagesCommand
        {
            get { return closeAllSentPagesCommand; }
        }

        public SimpleCommand ExitApplicationCommand
        {
            get
            {
                return exitApplicationCommand;
            }
        }

        public SimpleCommand ShowHelpCommand
        {
            get
            {
                return showHelpCommand;
            }
        }
        #endregion

        #region Commands

        /// <summary>
        /// Built on the first read and cached, so every later read returns the same read-only list.
        /// </summary>
        public ReadOnlyCollection<CommandViewModel> Commands
        {
            get
            {
                if (_commands == null)
                {
                    var commands = CreateCommands();
                    _commands = new ReadOnlyCollection<CommandViewModel>(commands);
                }

                return _commands;
            }
        }

        /// <summary>
        /// Two entries that can always execute: one opens a new send-page tab and the other closes
        /// sent tabs. Their captions come from the Strings resources.
        /// </summary>
        private List<CommandViewModel> CreateCommands()
        {
            var commands = new List<CommandViewModel>();

            commands.Add(new CommandViewModel(Strings.MainWindowViewModel_Command_SendPageView,
                new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = x => SendNewPageView()
                }));

            commands.Add(new CommandViewModel(Strings.MainWindowViewModel_Command_CloseAllSent,
                new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = x => CloseAllSent()
                }));

            return commands;
        }

        #endregion

        #region View Models Children Logic

        /// <summary>
        /// The CollectionChanged hook is attached when the collection is created, so every
        /// workspace added through this property gets its close handler.
        /// </summary>
        public ObservableCollection<ViewModelBase> Workspaces
        {
            get
            {
                if (_workspaces == null)
                {
                    _workspaces = new ObservableCollection<ViewModelBase>();
                    _workspaces.CollectionChanged += OnWorkspacesChanged;
                }

                return _workspaces;
            }
        }

        void OnWorkspacesChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only additions are handled. Each new workspace's CloseWorkSpace event gets a handler
            // wrapped by EventHandlerUtils.MakeWeak, which is also given a lambda that removes the
            // handler from that workspace.
            if (e.NewItems != null && e.NewItems.Count != 0)
                foreach (ViewModelBase workspace in e.NewItems)
                    workspace.CloseWorkSpace += EventHandlerUtils.MakeWeak<EventArgs>(OnCloseWorkspace, eh => workspace.CloseWorkSpace -= eh);
        }

        /// <summary>
        /// The sender must be a ViewModelBase; it is disposed before it is removed from the tabs.
        /// </summary>
        void OnCloseWorkspace(object sender, EventArgs e)
        {
            ViewModelBase workspace = sender as ViewModelBase;
            workspace.Dispose();
            Workspaces.Remove(workspace);
        }

        #endregion
        
        #region MVVM WorkSpace Commands

        /// <summary>
        /// Will send either a new page view or Send-Page View
        /// </summary>
        private void SendNewPageView()
        {
            try
            {
                NewPageParameters newPageParameters = new NewPageParameters();
                // The tab caption is the weekday plus the short time in the current culture, such
                // as "Tuesday 3:45 PM".
                newPageParameters.DisplayName = String.Format("{0} {1}", DateTime.Now.DayOfWeek, DateTime.Now.ToShortTimeString());
                // This is the same setting that SendPageView applies as the MaxLength of its
                // message text box.
                newPageParameters.MaximumMessageLength = Settings.Default.MaximumMessageLength;
                newPageParameters.MessageText = String.Empty;
                newPageParameters.SubjectText = String.Empty;
                newPageParameters.Recipients = new List<ContactForPages>();

                SendPageViewModel workspace = new SendPageViewModel(newPageParameters, _quasaLin);
                workspace.IsCloseable = true;
                Workspaces.Add(workspace);
                // The workspace is added before it is activated because SetActiveWorkspace asserts
                // that it is already in the collection.
                SetActiveWorkspace(workspace);
            }
            catch (Exception ex)
            {
                // Unlike the load path, a failure here is traced and may be shown, but the
                // application keeps running.
                string msg = "Failed to complete SendNewPageView call in Paging. See error Log for details.";
                string msg2 = "GetContactDetail Error Source : " + ex.Source.ToString() + "Error : " + GetExceptionMessage(ex) + " Error Details : " + GetExceptionSummary(ex);
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", "Error Message", msg2);
                if (App.visibleErrorCount == 0)
                {
                    App.visibleErrorCount++;
                    messageBoxService.ShowError(msg);
                }
            }
        }

        /// <summary>
        /// Will close the tabs that have been either sent or partially complete.
        /// </summary>
        private void CloseAllSent()
        {
            if (Workspaces != null)
            {
                if (Workspaces.Count > 0)
                {
                    bool closeSkipped = false;
                    int tabIndex = 0;
                    List<int> tabsToClose = new List<int>();
                    foreach (ViewModelBase workspace in Workspaces)
                    {
                        // Every workspace must be a SendPageViewModel; any other type makes this
                        // cast throw.
                        SendPageViewModel workSpaceModelViewModel = (SendPageViewModel)workspace;
                        if (workSpaceModelViewModel.PageSent)
                        {
                            tabsToClose.Add(tabIndex);
                        }
                        else
                        {
                            //one remains
                            closeSkipped = true;
                        }
                        tabIndex++;
                    }
                    if (tabsToClose.Count > 0)
                    {
                        int index = 0;
                        foreach (int i in tabsToClose)
                        {
                            // The indexes were collected in ascending order, and each removal
                            // shifts later items down by one, so subtracting the number already
                            // removed finds the right item. For example, sent tabs at 1 and 3 are
                            // removed at 1 and then at 3-1=2.
                            ViewModelBase workspace = Workspaces.ElementAt(i - index);
                            workspace.Dispose();
                            Workspaces.RemoveAt(i - index);
                            index++;
                        }
                        // After the removals, the first remaining tab becomes current.
                        if (Workspaces.Count > 0)
                        {
                            ViewModelBase workspace = Workspaces.ElementAt(0);
                            SetActiveWorkspace(workspace);
                        }
                    }
                    // The notice appears whenever any tab was unsent, whether or not something was
                    // closed.
                    if (closeSkipped)
                    {
                        MessageBox.Show("Some tabs cannot be closed due to the page on that tab not being sent.", "Not All Pages Closed", MessageBoxButton.OK, MessageBoxImage.Information);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the workspace as active to show the tab we want.
        /// </summary>
        /// <param name="workspace"></param>
        private void SetActiveWorkspace(ViewModelBase workspace)
        {
            // Moving the current item of the default collection view is what switches the shown
            // tab for controls that follow the current item of Workspaces.
            Debug.Assert(Workspaces.Contains(workspace));
            ICollectionView collectionView = CollectionViewSource.GetDefaultView(Workspaces);
            if (collectionView != null)
                collectionView.MoveCurrentTo(workspace);
        }

        #endregion

        #region Button Commands

        /// <summary>
        /// Closes the tabs whose pages have been sent.
        /// </summary>
        private void ExecuteCloseAllSentPagesCommand()
        {
            CloseAllSentPagesCommand.CommandSucceeded = true;
            CloseAllSent();
        }
        
        /// <summary>
        /// Closes the form.
        /// </summary>
        private void ExecuteExitApplicationCommand()
        {
            ExitApplicationCommand.CommandSucceeded = true;
            Application.Current.Shutdown(0);
        }

        /// <summary>
        /// Gets the exception message
        /// </summary>
        /// <param name="ex"></param>
        /// <returns></returns>
        private string GetExceptionMessage(Exception ex)
        {
            // Returns an empty string, never null, for a null exception or an empty message.
            string returnString = string.Empty;

            if ((ex != null) && (!string.IsNullOrEmpty(ex.Message)))
                returnString = ex.Message;

            return (returnString);
        }

        /// <summary>
        /// Gets any inner exception messages
        /// </summary>
        /// <param name="ex"></param>
        /// <returns></returns>
        private string GetExceptionSummary(Exception ex)
        {
            // Lists only the inner exceptions, each on its own line with its full ToString text,
            // and leaves out the outer one. An exception with no inner exception yields an empty
            // string, and ex must not be null.
            StringBuilder exceptionInfo = new StringBuilder();
            while (ex.InnerException != null)
            {
                exceptionInfo.AppendLine(ex.InnerException.ToString());
                ex = ex.InnerException;
            }

            return (exceptionInfo.ToString());
        }

        /// <summary>
        /// Shows the help.
        /// </summary>
        private void ExecuteShowHelpCommand()
        {
            // Help is shown against a new WinForms Control created only for this call.
            HelpManager helpMgr = new HelpManager(_quasaLin);
            System.Windows.Forms.Control thisForm = new System.Windows.Forms.Control();
            helpMgr.ShowF2Help(thisForm); 
        }

        /// <summary>
        /// Changes the caller's parameters object in place, overwriting its MaximumMessageLength
        /// with the configured value, and opens it as the active tab. Unlike SendNewPageView, any
        /// exception propagates to the caller.
        /// </summary>
        public void SendPageFromConsole(NewPageParameters newPageParams)
        {
            NewPageParameters newPageParameters = newPageParams;
            newPageParameters.MaximumMessageLength = Settings.Default.MaximumMessageLength;

            SendPageViewModel workspace = new SendPageViewModel(newPageParameters, _quasaLin);
            workspace.IsCloseable = true;
            Workspaces.Add(workspace);
            SetActiveWorkspace(workspace);
        }
        #endregion

        /// <summary>
        /// Both overloads prefix this class's tag and forward to App.WriteItSpecial; the
        /// three-argument form also passes bufferOnly through.
        /// </summary>
        private void WriteItSpecial(string thisMethod, string thisText)
        {
            string thisClassName = " :: (MainWindowViewModel) - ";
            App.WriteItSpecial(thisClassName, thisMethod, thisText);
        }
        private void WriteItSpecial(string thisMethod, string thisText, bool bufferOnly)
        {
            string thisClassName = " :: (MainWindowViewModel) - ";
            App.WriteItSpecial(thisClassName, thisMethod, thisText, bufferOnly);
        }
        #endregion
    }
}
