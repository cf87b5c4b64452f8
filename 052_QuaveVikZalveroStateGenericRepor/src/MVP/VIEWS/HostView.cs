/*
 * Hosts a Windows Forms search window that finds state query request or response records for
 * chosen officers within a date range. It lists them with checkboxes and passes the checked rows,
 * as text blocks, to a separate report window. Main lets only one copy run, reads the report type
 * and installation folder from the command line, and starts the form. The constructor builds the
 * wait indicator, two background workers, the presenter, the report window and the officer list in
 * that order, then a SearchList that carries the criteria. Search checks the dates into that
 * SearchList and hands it to the worker for the report type, whose completion handler fills the
 * list on the UI thread.
 */
namespace QuaveVik.Zalvero.State.Generic.ReportViewer.MVP.VIEWS
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using Common.DataAccess;
    using Common.Enumerations;
    using Common.Objects;
    using COMMON.Controls.ProgressIndicator;
    using COMMON.Controls.MultiCombo;
    using COMMON.Enums;
    using COMMON.Helpers;
    using DataAccess.COMMON;
    using INTERFACES;
    using PRESENTERS;
    using MODELS;
    using SERVICES;
    using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
    using WeakEvents;
    using WeakEvents.Interfaces;
    using TraceListener = QuaveVik.Zalvero.State.Generic.TraceListener;

    /// <summary>
    /// Acts as the view handed to HostPresenter and as an EventBoard subscriber, so trace-state
    /// events posted on the board reach EventBoard_EventPosted.
    /// </summary>
    public class HostView : Form, IHostView, IEventBoardSubscriber
    {
        #region Member Variables
        /// <summary>
        /// Shown while a worker searches. It is switched on and off through Invoke because DoWork
        /// runs off the UI thread.
        /// </summary>
        private WaitIndicator        _waitIndicator               = null;
        /// <summary>
        /// Chooses which worker Search starts, whether the response date/time option is shown, and
        /// the title text. It is Request when no argument was given.
        /// </summary>
        private ReportType           _reportType                  = ReportType.Request;
        private bool                 _isDirty                     = false;
        private string               _titleBar                    = string.Empty;
        /// <summary>
        /// Officer IDs picked in the multi-column combo. The same list instance is assigned to
        /// SearchList.OfficerIDs, so the popup handler's later Clear and Add calls change what the
        /// next search uses.
        /// </summary>
        private List<string>         _officersToSearch            = null;
        /// <summary>
        /// There is one worker per report type, and Search only ever starts the worker that matches
        /// _reportType.
        /// </summary>
        private BackgroundWorker     _responseReportWorkerThread  = null;
        private BackgroundWorker     _requestReportWorkerThread   = null;
        /// <summary>
        /// Created once during setup and reused as a modal dialog on every Print Report click.
        /// </summary>
        private ReportView           _reportViewer                = null;
        private HostPresenter        _presenter                   = null;
        private EventBoard           _eventBoard                  = null;
        /// <summary>
        /// A bool is copied by value into the presenter, service, report view and SearchList when
        /// they are built, so later changes from the event board update only this field.
        /// </summary>
        private bool                 _traceOn                     = false;
        /// <summary>
        /// Holds the search criteria. It stays null when setup failed, which makes Search return at
        /// once.
        /// </summary>
        private SearchList           _searchList                  = null;
        private Utils                _utils                       = null;
        /// <summary>
        /// One provider serves the start date, end date and officer controls, with a separate error
        /// text for each control.
        /// </summary>
        private ErrorProvider        errorProvider                = new ErrorProvider();
        /// <summary>
        /// The three flags below are combined by their setters, and Search is enabled only while
        /// all three are true.
        /// </summary>
        private bool                 _hasValidStartDate           = false;
        private bool                 _hasValidEndDate             = false;
        private bool                 _hasOfficerID                = false;

        #endregion

        #region Win32 Declarations
        //
        // The following winow32 api function declarations allow this .exe to prevent multiple instances.
        //
        [DllImport("User32.dll")]
        private static extern IntPtr SetForegroundWindow(IntPtr hWnd);
        //
        // End
        //
        #endregion

        #region Main
        //
        // This is the main entry point of the application
        //
        [STAThread]
        private static void Main()
        {
            // A second copy started from the same executable path brings the first copy to the
            // front and exits without creating a form.
            if (AppIsAlreadyRunning())
            {
                //
                // Application.Exit() by itself does not close the app by default
                //
                Application.Exit();
            }
            else
            {
                // Visual styles and the text rendering default must be set before the first window
                // is created, which is why they come before Application.Run.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                // Starts the message loop with the full constructor, so the presenter, event board
                // and search list are set up.
                // Arguments: the report type (Request or Response, Request when absent) and the
                // installation folder (the working folder when absent).
                string[] args = Environment.GetCommandLineArgs();
                EventBoard eventBoard = new EventBoard();
                // GetCommandLineArgs puts the executable path at index 0, so args[1] is the first
                // real argument. Enum.Parse ignores case, so "response" gives ReportType.Response.
                // A name that is not a ReportType member throws before any form exists.
                ReportType reportType = args.Length > 1 ? (ReportType)Enum.Parse(typeof(ReportType), args[1], true) : ReportType.Request;
                // A second argument gives the folder passed to Utils; without one the current
                // working directory is used. Trace starts off.
                Application.Run(new HostView(reportType, new Utils(eventBoard, args.Length > 2 ? args[2] : Environment.CurrentDirectory), eventBoard, false));
            }
        }

        private static bool AppIsAlreadyRunning()
        {
            //
            // Looks for an already running process by this name. If it finds it, brings the attention
            // to the app
            //
            Process currentProc = Process.GetCurrentProcess();
            // Matches on process name first and then on the full executable path, so another
            // program that shares the name is not taken for this one.
            Process[] procs = Process.GetProcessesByName(currentProc.ProcessName);

            foreach (Process proc in procs)
            {
                // The current process is always in the result, so it is skipped by Id.
                if (proc.Id != currentProc.Id)
                {
                    // Paths are compared without regard to case by lower-casing both sides.
                    if (proc.MainModule.FileName.ToLower().Equals(currentProc.MainModule.FileName.ToLower()))
                    {
                        // Brings the existing copy's main window forward before reporting that one
                        // is running.
                        SetForegroundWindow(proc.MainWindowHandle);

                        return true;
                    }
                }
            }

            // No other process has the same name and path, so this is the first copy.
            return false;
        }
        //
        // End Main
        // 
        #endregion

        #region Constructors
        public HostView()
        {
            // Builds the controls only. The presenter, workers, event board and SearchList stay
            // null.
            InitializeComponent();
		}

        public HostView(ReportType reportType, Utils utils, EventBoard eventBoard, bool traceOn)
		{
            // Controls must exist first, because CreateOfficerList fills the officer combo and the
            // Enable helpers set control properties.
            InitializeComponent();

            _reportType  = reportType;
            _eventBoard  = eventBoard;
            _traceOn     = traceOn;
            _utils       = utils;

            // After this, EventBoard_EventPosted receives every event posted on this board.
            _eventBoard.AddSubscriber(this);

            // When any setup step fails, this block is skipped. _searchList and _officersToSearch
            // then stay null, and the title and buttons keep their designer values.
            if (InitializeHostView())
            {
                _searchList = new SearchList(_utils, _eventBoard, _traceOn);
                _officersToSearch = new List<string>();

                // For Request the title reads "State Query Request Reports". It is also the
                // caption of every message box the form shows.
                _titleBar = string.Format("{0} {1} {2}", "State Query", _reportType.ToString(), "Reports");
                Text = _titleBar;              

                // Search and the print/select buttons start disabled. Search is enabled once the
                // three validity flags are all true; the others are enabled when a search
                // completes.
                EnableDisableSearchButton(false);               
                EnableDisablePrintSelectButtons(false);

                // The BOP Report option is shown only when the department state code on QuasaLin
                // is exactly "MA".
                if (_utils.QuasaLin.Depart.State == "MA")
                {
                    EnableVisibleBOP(true);
                }
                else
                {
                    EnableVisibleBOP(false);
                }

                // Compares the enum names without regard to case; only Response shows the response
                // date/time option.
                if (_reportType.ToString().ToUpper() == ReportType.Response.ToString().ToUpper())
                {
                    EnableVisibleResponseDateTime(true);
                }
                else
                {
                    EnableVisibleResponseDateTime(false);
                }
            }
        }
		#endregion

        #region IEventBoardSubscriber
        //----------------------------------------------------------------------------------------------
        /// <summary>
        /// Called when a <see cref="EventBoard"/> object is going to post an event to subscribers
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        //----------------------------------------------------------------------------------------------
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            // Only TraceOnEventArgs are acted on; every other posted event is ignored here.
            if (e is TraceListener.EventArgs.TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceListener.EventArgs.TraceOnEventArgs)e);
            }
        }

        //----------------------------------------------------------------------------------------------
        /// <summary>
        /// Called when the event board has requested the trace state to be changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        //----------------------------------------------------------------------------------------------
        protected void OnTraceOn(object sender, TraceListener.EventArgs.TraceOnEventArgs e)
        {
            // Only this form's own copy of the flag changes; objects already built keep the value
            // they were given.
            _traceOn = e.TraceOn;
        }
        #endregion

        #region Initialize
        //----------------------------------------------------------------------------------
        /// <summary>
        /// Initializes the form objects
        /// </summary>
        //-----------------------------------------------------------------------------------
        private bool InitializeHostView()
        {
            // The steps run in this order and stop at the first one that returns false; each step
            // traces its own exception. The officer list is loaded last, after the report viewer
            // exists.
            if(!SetupWaitIndicator()) { return false; }
            if(!SetupWorkerThreads()) { return false; }
            if (!SetupPresenter()) { return false; }
            if (!SetupReportViewer()) { return false; }
            if(!SetupMultiCombo()) { return false; }

            return true;
        }

        //----------------------------------------------------------------------------------
        /// <summary>
        /// Creates the wait indicator object
        /// </summary>
        //-----------------------------------------------------------------------------------
        private bool SetupWaitIndicator()
        {
            bool isValid = true;

            try
            {
                // The indicator is created for this form, and the workers switch it on and off
                // later.
                _waitIndicator = new WaitIndicator(this);
            }
            catch (Exception exc)
            {
                // Posting is skipped when no event board is set, so the catch block cannot throw
                // for that reason. Each setup step follows the same pattern of trace and return
                // false.
                if (_eventBoard != null)
                {
                    _eventBoard.PostEvent(this, new TraceListener.EventArgs.TraceWriteEventArgs("HostView", "SetupWaitIndicator - Exception", exc.ToString(), TraceLevel.Error));
                }

                isValid = false;
            }

            return isValid;
        }

        //----------------------------------------------------------------------------------
        /// <summary>
        /// Creates the report background workers object
        /// </summary>
        //-----------------------------------------------------------------------------------
        private bool SetupWorkerThreads()
        {
            bool isValid = true;

            try
            {
                // DoWork runs on a thread-pool thread. RunWorkerCompleted is raised back on the
                // thread that called RunWorkerAsync, which here is the UI thread from the Search
                // click.
                _responseReportWorkerThread = new BackgroundWorker();
                _responseReportWorkerThread.DoWork += new DoWorkEventHandler(OnResponseReportWorkerThreadDoWork);
                _responseReportWorkerThread.RunWorkerCompleted += new RunWorkerCompletedEventHandler(OnResponseReportWorkerThreadRunWorkerCompleted);
                _responseReportWorkerThread.WorkerSupportsCancellation = true;

                _requestReportWorkerThread = new BackgroundWorker();
                _requestReportWorkerThread.DoWork += new DoWorkEventHandler(OnRequestReportWorkerThreadDoWork);
                _requestReportWorkerThread.RunWorkerCompleted += new RunWorkerCompletedEventHandler(OnRequestReportWorkerThreadRunWorkerCompleted);
                _requestReportWorkerThread.WorkerSupportsCancellation = true;
            }
            catch (Exception exc)
            {
                if (_eventBoard != null)
                {
                    _eventBoard.PostEvent(this, new TraceListener.EventArgs.TraceWriteEventArgs("HostView", "SetupWorkerThreads - Exception", exc.ToString(), TraceLevel.Error));
                }

                isValid = false;
            }

            return isValid;
        }

        //----------------------------------------------------------------------------------
        /// <summary>
        /// Creates the Presenter
        /// </summary>
        /// <returns></returns>
        private bool SetupPresenter()
        {
            bool isValid = true;

            try
            {
                // The presenter receives this view, a new model and a service that shares the
                // event board. The text and popup handlers below forward validity changes to it.
                _presenter = new HostPresenter(this, new HostModel(), new HostService(_eventBoard, _traceOn), _eventBoard, _traceOn);
            }
            catch (Exception exc)
            {
                if (_eventBoard != null)
                {
                    _eventBoard.PostEvent(this, new TraceListener.EventArgs.TraceWriteEventArgs("HostView", "SetupPresenter - Exception", exc.ToString(), TraceLevel.Error));
                }

                isValid = false;
            }

            return isValid;
        }

        private bool SetupReportViewer()
        {
            bool isValid = true;

            try
            {
                // Gets the same report type, utils, event board and trace flag as this form.
                _reportViewer = new ReportView(_reportType, _utils, _eventBoard, _traceOn);
            }
            catch (Exception exc)
            {
                if (_eventBoard != null)
                {
                    _eventBoard.PostEvent(this, new TraceListener.EventArgs.TraceWriteEventArgs("HostView", "SetupReportViewer - Exception", exc.ToString(), TraceLevel.Error));
                }

                isValid = false;
            }

            return isValid;
        }

        //----------------------------------------------------------------------------------
        /// <summary>
        /// Creates the Multicombo object and configures the columns
        /// </summary>
        /// <returns></returns>
        //----------------------------------------------------------------------------------
        private bool SetupMultiCombo()
        {
            bool isValid = true;

            try
            {
                // CreateOfficerList catches and traces its own exceptions. A failed officer load
                // therefore leaves the list empty without making this method return false.
                CreateOfficerList();
                multiColumnComboBoxOfficers.ListTitle = "Officer ID(s)";
            }
            catch
            {
                isValid = false;  // Exceptions taken care of within under the assumption that the dialog will not function properly
            }

            return isValid;
        }

        //----------------------------------------------------------------------------------
        /// <summary>
        /// Creates the Officer object and configures the columns
        /// </summary>
        //----------------------------------------------------------------------------------
        private void CreateOfficerList()
        {
            try
            {
                //
                // Implement the ColumnStaffList
                //
                FFCodes ffcCriteria = new FFCodes();
                // Opens the FFCODES data through the value QuasaLin.FullDB returns for these
                // arguments.
                FFCodesDALC ffcList = new FFCodesDALC(_utils.QuasaLin.FullDB("FFCODES", true, false, ""), " ", true, BtrFileMode.Normal, -1, " ");
                // The criteria record is cleared first, so only Troop and Barracks, set next from
                // the department, carry values into the lookup.
                ffcCriteria.tClearRec();
                ffcCriteria.Troop = _utils.QuasaLin.Depart.Troop;
                ffcCriteria.Barracks = _utils.QuasaLin.Depart.Barracks;

                // Records are read through the troop/status/last-name index, and the combo lists
                // them in the order that index returns.
                foreach (FFCodes ffItem in ffcList.GetList(ffcCriteria, (short)btrIndexs.FFCodesTroopStatusLname))
                {
                    // Records whose untrimmed work status equals "I" are left out; any other
                    // status, blank included, is listed.
                    if (ffItem.WorkStatus != "I")
                    {
                        // Each combo row has five columns in this order: ID, first name, last
                        // name, rank and work status, each trimmed.
                        string[] record = new string[] {ffItem.ID.Trim(), ffItem.FirstName.Trim(), ffItem.LastName.Trim(), ffItem.Rank.Trim(), ffItem.WorkStatus.Trim()};
                        multiColumnComboBoxOfficers.LoadedRecordItems.Add(record);
                    }
                }
            }
            catch (Exception exc)
            {
                if (_eventBoard != null)
                {
                    _eventBoard.PostEvent(this, new TraceListener.EventArgs.TraceWriteEventArgs("HostView", "CreateOfficerList - Exception", exc.ToString(), TraceLevel.Error));
                }
            }
        }

        //----------------------------------------------------------------------------------------------
        /// <summary>
        /// Shows or hides the BOP report option
        /// </summary>
        /// <param name="visible">false or true</param>
        //----------------------------------------------------------------------------------------------
        private void EnableVisibleBOP(bool visible)
        {
            // Routing through ExecuteSecure lets these toggles be called from worker threads as
            // well as from the UI thread.
            ExecuteSecure(() =>
            {
                checkBoxBOPReport.Visible = visible;
            });
        }

        //----------------------------------------------------------------------------------------------
        /// <summary>
        /// Shows or hides the response date/time option
        /// </summary>
        /// <param name="visible">false or true</param>
        //----------------------------------------------------------------------------------------------
        private void EnableVisibleResponseDateTime(bool visible)
        {
            ExecuteSecure(() =>
            {
                checkBoxIncludeResponseDateTime.Visible = visible;
            });
        }

        //----------------------------------------------------------------------------------------------
        /// <summary>
        /// Enables or Disables the search button
        /// </summary>
        /// <param name="enabled">false or true</param>
        //----------------------------------------------------------------------------------------------
        private void EnableDisableSearchButton(bool enabled)
        {
            ExecuteSecure(() =>
            {
                buttonSearch.Enabled = enabled;
            });
        }

        //----------------------------------------------------------------------------------------------
        /// <summary>
        /// Enables or Disables the print/select buttons
        /// </summary>
        /// <param name="enabled">false or true</param>
        //----------------------------------------------------------------------------------------------
        private void EnableDisablePrintSelectButtons(bool enabled)
        {
            // Select All and Print Report are always enabled or disabled together.
            ExecuteSecure(() =>
            {
                buttonSelectAll.Enabled = enabled;
            });   

            ExecuteSecure(() =>
            {
                buttonPrintReport.Enabled = enabled;
            });  
        }

        //----------------------------------------------------------------------------------------------
        /// <summary>
        /// Method to handle the calls to BeingInvoke if the control belongs to a different thread  
        /// </summary>
        /// <param name="a">Method to call</param>
        //----------------------------------------------------------------------------------------------
        private void ExecuteSecure(Action a)
        {
            // From another thread, the action is queued with BeginInvoke and this method returns
            // before it runs, so a caller on a worker cannot rely on the control having changed
            // yet. On the UI thread it runs at once.
            if (this.InvokeRequired)
            {
                BeginInvoke(a);
                return;
            }

            a();
        }
        #endregion

        #region Events

        //----------------------------------------------------------------------------------
        /// <summary>
        /// Called when the response background worker thread is doing its thing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        //-----------------------------------------------------------------------------------
        protected void OnResponseReportWorkerThreadDoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // These calls run on the worker thread, so the button changes are only queued to
                // the UI thread.
                EnableDisableSearchButton(false);
                EnableDisablePrintSelectButtons(false);

                // The argument is the _searchList instance that the Search click filled in. It is
                // the same object, not a copy.
                SearchList searchList = e.Argument as SearchList;

                // Invoke blocks until the UI thread has switched the indicator on, so the
                // indicator shows before the search starts.
                Invoke(new MethodInvoker(() =>{
                    _waitIndicator.Enabled = true;
                }));

                // The returned list becomes e.Result, which the completed handler casts to
                // List<StQryRsp>.
                e.Result = searchList.FindResponses();                
            }
            catch (Exception exc)
            {
                if (_eventBoard != null)
                {
                    _eventBoard.PostEvent(this, new TraceListener.EventArgs.TraceWriteEventArgs("HostView", "OnResponseReportWorkerThreadDoWork - Exception", exc.ToString(), TraceLevel.Error));
                }

                // An empty list of the expected type lets the completed handler's cast and loop
                // succeed. The list then stays empty and the buttons are enabled again.
                e.Result = new List<StQryRsp>();
                ExecuteSecure(() =>
                {
                    MessageBox.Show("The search could not be completed", _titleBar, MessageBoxButtons.OK, MessageBoxIcon.Error);
                });
            }
        }

        //----------------------------------------------------------------------------------
        /// <summary>
        /// Called when the response background worker thread has completed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        //-----------------------------------------------------------------------------------
        protected void OnResponseReportWorkerThreadRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {                                
                // The completed event arrives on the UI thread, so this Invoke runs the indicator
                // change directly.
                Invoke(new MethodInvoker(() =>
                {
                    _waitIndicator.Enabled = false;
                }));

                List<StQryRsp> qdList = (List<StQryRsp>)e.Result;
                // The rows are rebuilt from scratch on each completion.
                listViewInfo.Items.Clear();

                foreach (StQryRsp item in qdList)
                {
                    // The column order here fixes sub-item indexes 0 to 6, which the print handler
                    // reads: date/time, type, key, message, officer, correlation and agency.
                    ListViewItem lvItem = new ListViewItem(item.CreatedDate.Trim() + " " + item.CreatedTime.Trim());
                    lvItem.SubItems.Add(item.MessageType.Trim());
                    lvItem.SubItems.Add(item.MessageKey.Trim());
                    var varPortion = item.VarPortion.Trim();

                    // Messages over 1000 characters after trimming are cut to the first 999
                    // characters of the raw value and trimmed again. For example, a 1500-character
                    // message with no padding shows 999 characters.
                    if (varPortion.Length > 1000)
                    {
                        varPortion = item.VarPortion.Substring(0, 999).Trim();
                    }

                    lvItem.SubItems.Add(varPortion);
                    lvItem.SubItems.Add(item.OfficerId.Trim());
                    lvItem.SubItems.Add(item.CorrelationId.Trim());
                    lvItem.SubItems.Add(item.AgencyId.Trim());

                    listViewInfo.Items.Add(lvItem);
                }

                // The buttons are enabled only after all rows have been added.
                EnableDisableSearchButton(true);
                EnableDisablePrintSelectButtons(true);
            }
            catch (Exception exc)
            {
                if (_eventBoard != null)
                {
                    _eventBoard.PostEvent(this, new TraceListener.EventArgs.TraceWriteEventArgs("HostView", "OnResponseReportWorkerThreadRunWorkerCompleted - Exception", exc.ToString(), TraceLevel.Error));
                }
            }
        }

        //----------------------------------------------------------------------------------
        /// <summary>
        /// Called when the request background worker thread is doing its thing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        //-----------------------------------------------------------------------------------
        protected void OnRequestReportWorkerThreadDoWork(object sender, DoWorkEventArgs e)
        {
            // Mirrors the response worker but calls FindRequests; the same thread rules apply.
            try
            {
                EnableDisableSearchButton(false);
                EnableDisablePrintSelectButtons(false);

                SearchList searchList = e.Argument as SearchList;

                Invoke(new MethodInvoker(() =>
                {
                    _waitIndicator.Enabled = true;
                }));

                e.Result = searchList.FindRequests();
            }
            catch (Exception exc)
            {
                if (_eventBoard != null)
                {
                    _eventBoard.PostEvent(this, new TraceListener.EventArgs.TraceWriteEventArgs("HostView", "OnRequestReportWorkerThreadDoWork - Exception", exc.ToString(), TraceLevel.Error));
                }

                // An empty List<StQryReq> matches the cast in the request completed handler.
                e.Result = new List<StQryReq>();
                ExecuteSecure(() =>
                {
                    MessageBox.Show("The search could not be completed", _titleBar, MessageBoxButtons.OK, MessageBoxIcon.Error);
                });
            }
        }

        //----------------------------------------------------------------------------------
        /// <summary>
        /// Called when the request background worker thread has completed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        //-----------------------------------------------------------------------------------
        protected void OnRequestReportWorkerThreadRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Uses the same columns and truncation as the response handler, so the print handler
            // reads request and response rows the same way.
            try
            {                              
                Invoke(new MethodInvoker(() =>
                {
                    _waitIndicator.Enabled = false;
                }));

                List<StQryReq> qqList = (List<StQryReq>)e.Result;
                listViewInfo.Items.Clear();

                foreach (StQryReq item in qqList)
                {
                    ListViewItem lvItem = new ListViewItem(item.CreatedDate.Trim() + " " + item.CreatedTime.Trim());
                    lvItem.SubItems.Add(item.MessageType.Trim());
                    lvItem.SubItems.Add(item.MessageKey.Trim());
                    var varPortion = item.VarPortion.Trim();

                    if (varPortion.Length > 1000)
                    {
                        varPortion = item.VarPortion.Substring(0, 999).Trim();
                    }

                    lvItem.SubItems.Add(varPortion);
                    lvItem.SubItems.Add(item.OfficerId.Trim());
                    lvItem.SubItems.Add(item.CorrelationId.Trim());
                    lvItem.SubItems.Add(item.AgencyId.Trim());

                    listViewInfo.Items.Add(lvItem);
                }

                EnableDisableSearchButton(true);
                EnableDisablePrintSelectButtons(true);
            }
            catch (Exception exc)
            {
                if (_eventBoard != null)
                {
                    _eventBoard.PostEvent(this, new TraceListener.EventArgs.TraceWriteEventArgs("HostView", "OnRequestReportWorkerThreadRunWorkerCompleted - Exception", exc.ToString(), TraceLevel.Error));
                }
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Each flag setter stores its value and recomputes the Search button from all three flags,
        /// so the order in which the flags arrive does not matter. For example, valid start and end
        /// dates with no officer give false, and Search stays disabled.
        /// </summary>
        public bool HasValidStartDate
        {
            set
            {
                _hasValidStartDate = value;

                if (_hasValidStartDate && _hasValidEndDate && _hasOfficerID)
                {
                    EnableDisableSearchButton(true);
                }
                else
                {
                    EnableDisableSearchButton(false);
                }
            }
        }

        /// <summary>
        /// Uses the same recompute as HasValidStartDate.
        /// </summary>
        public bool HasValidEndDate
        {
            set
            {
                _hasValidEndDate = value;

                if (_hasValidEndDate && _hasValidStartDate && _hasOfficerID)
                {
                    EnableDisableSearchButton(true);
                }
                else
                {
                    EnableDisableSearchButton(false);
                }
            }
        }

        /// <summary>
        /// Uses the same recompute, driven by the officer popup's notification to the presenter.
        /// </summary>
        public bool HasOfficerID
        {
            set
            {
                _hasOfficerID = value;

                if (_hasOfficerID && _hasValidEndDate && _hasValidStartDate)
                {
                    EnableDisableSearchButton(true);
                }
                else
                {
                    EnableDisableSearchButton(false);
                }
            }
        }

        public bool IsDirty
        {
            get { return _isDirty; }
        }
        #endregion            
        #region Control Events
        private void buttonSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // The results are cleared even when one of the checks below stops the search.
                listViewInfo.Items.Clear();                

                if(_searchList == null)
                {
                    return;
                }

                // The order of these checks matters. Each date check stores its parsed value into
                // the SearchList, and the order check then compares those stored values.
                if (!IsValidateStartDate(_searchList))
                {
                    return;
                }
                if (!IsValidateEndDate(_searchList))
                {
                    return;
                }

                if(!IsEndDateGreaterThanStartDate(_searchList))
                {
                    return;
                }

                #region Set SearchList From Form

                // Optional criteria are copied trimmed, and blank fields pass as empty strings.
                _searchList.Registration = textBoxRegistration.Text.Trim();
                _searchList.LastName = textBoxLastName.Text.Trim();
                _searchList.ScanFor = textBoxScanFor.Text.Trim();
                // Assigns the list itself, so the SearchList sees whatever the officer popup last
                // left in it.
                _searchList.OfficerIDs = _officersToSearch;
                #endregion

                // Only Request and Response start a search; any other report type leaves the
                // cleared list empty.
                switch (_reportType)
                {
                    case ReportType.Request:
                        // A click while this worker is still busy only clears the results; its
                        // pending completion refills them.
                        if (!_requestReportWorkerThread.IsBusy)
                        {
                            _requestReportWorkerThread.RunWorkerAsync(_searchList);
                        }

                        break;

                    case ReportType.Response:
                        if (!_responseReportWorkerThread.IsBusy)
                        {
                            _responseReportWorkerThread.RunWorkerAsync(_searchList);
                        }

                        break;
                }
            }
            catch (Exception exc)
            {
                _eventBoard.PostEvent(this, new TraceListener.EventArgs.TraceWriteEventArgs("HostView", "buttonSearch_Click - Exception", exc.ToString(), TraceLevel.Error));
            }
            
        }

        private void buttonPrintReport_Click(object sender, EventArgs e)
        {
            try
            {
                List<String> items = new List<String>();

                // Only checked rows are printed, in list order. With none checked, an empty list
                // still opens the report window.
                foreach (ListViewItem eaItem in listViewInfo.Items)
                {
                    if (eaItem.Checked)
                    {
                        var record = new System.Text.StringBuilder();

                        // The sub-item indexes follow the column order built by the completed
                        // handlers: 1 type, 2 key, 3 message, 4 officer, 5 correlation, 6 agency.
                        record.AppendLine(string.Format("{0} {1}", "DateTime", eaItem.Text));
                        record.AppendLine(string.Format("{0} {1}", "MessageType", eaItem.SubItems[1].Text));
                        record.AppendLine(string.Format("{0} {1}", "MessageKey", eaItem.SubItems[2].Text));                       
                        record.AppendLine(string.Format("{0} {1}", "OfficerID", eaItem.SubItems[4].Text));
                        record.AppendLine(string.Format("{0} {1}", "CorrelationID", eaItem.SubItems[5].Text));

                        // The AgencyID line is added only when that column has text. The message
                        // comes last, followed by a blank line, a separator line and another blank
                        // line.
                        if(!string.IsNullOrEmpty(eaItem.SubItems[6].Text))
                        {
                            record.AppendLine(string.Format("{0} {1}", "AgencyID", eaItem.SubItems[6].Text));
                        }

                        record.AppendLine(string.Format("{0} {1}","Message", eaItem.SubItems[3].Text));
                        record.AppendLine();
                        record.AppendLine("======================================================");
                        record.AppendLine();
                       
                        items.Add(record.ToString());

                        if (record != null) { record = null; }
                    }
                }

                // The new list replaces the report window's items, and ShowDialog blocks this form
                // until that window is closed.
                _reportViewer.ItemsToView = items;
                _reportViewer.ShowDialog();
            }
            catch (Exception exc)
            {
                _eventBoard.PostEvent(this, new TraceListener.EventArgs.TraceWriteEventArgs("HostView", "buttonPrintReport_Click - Exception", exc.ToString(), TraceLevel.Error));
            }            
        }

        /// <summary>
        /// The combo is hidden in the designer, and this handler takes no action.
        /// </summary>
        private void comboBoxPhantomGroups_SelectedIndexChanged(object sender, EventArgs e)
        {
            //No op
        }

        private void buttonSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                if (listViewInfo != null)
                {
                    foreach (ListViewItem eaItem in listViewInfo.Items)
                    {
                        // Checks every row so that Print Report includes all of them.
                        eaItem.Checked = true;
                    }
                }
            }
            catch (Exception exc)
            {
                _eventBoard.PostEvent(this, new TraceListener.EventArgs.TraceWriteEventArgs("HostView", "buttonSelectAll_Click - Exception", exc.ToString(), TraceLevel.Error));
            }          
        }

        //-----------------------------------------------------------------------------------------
        /// <summary>
        /// Handles any data changes in the start date
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        //-----------------------------------------------------------------------------------------
        private void textBoxStartDate_TextChanged(object sender, EventArgs e)
        {
            try
            {               
                // Runs on every keystroke, so the presenter gets a fresh validity result for each
                // partial date; no message box is shown here.
                bool isValidStartDate = textBoxStartDate.Text.Trim().IsValidMMDDYYYY();
                _presenter.OnHasValidStartDateChanged(isValidStartDate);
            }
            catch (Exception exc)
            {
                // Trace entries from this handler and the validation helpers below carry the
                // source name MainWindowView.
                _eventBoard.PostEvent(this, new TraceListener.EventArgs.TraceWriteEventArgs("MainWindowView", "textBoxStartDate_TextChanged - Exception", exc.ToString(), TraceLevel.Error));
            }
        }

        //-----------------------------------------------------------------------------------------
        /// <summary>
        /// Validate the form data when the user leaves the control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        //-----------------------------------------------------------------------------------------
        private void textBoxStartDate_Validating(object sender, CancelEventArgs e)
        {
            // Blank text gets a required error, and Cancel keeps focus in the box until the date
            // is fixed.
            if (textBoxStartDate.Text.Trim() == "")
            {
                errorProvider.SetError(textBoxStartDate, "Start date is required");
                e.Cancel = true;
            }
            else if (!IsValidateStartDate())
            {
                // The parameterless check also shows a message box and selects the text, so an
                // invalid date produces both the box and the error icon.
                errorProvider.SetError(textBoxStartDate, "Must be a valid date in the format mm/dd/yyyy");
                e.Cancel = true;
            }
            else
            {
                // An empty message clears the error icon.
                errorProvider.SetError(textBoxStartDate, "");
            }
        }

        //-----------------------------------------------------------------------------------------
        /// <summary>
        /// Handles any data changes in the end date
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        //-----------------------------------------------------------------------------------------
        private void textBoxEndDate_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Mirrors the start date: each keystroke reports validity to the presenter.
                bool isValidEndDate = textBoxEndDate.Text.Trim().IsValidMMDDYYYY();
                _presenter.OnHasValidEndDateChanged(isValidEndDate);                
            }
            catch (Exception exc)
            {
                _eventBoard.PostEvent(this, new TraceListener.EventArgs.TraceWriteEventArgs("MainWindowView", "textBoxEndDate_TextChanged - Exception", exc.ToString(), TraceLevel.Error));
            }
        }

        //-----------------------------------------------------------------------------------------
        /// <summary>
        /// Validate the form data when the user leaves the control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        //-----------------------------------------------------------------------------------------
        private void textBoxEndDate_Validating(object sender, CancelEventArgs e)
        {
            // Follows the same rules as the start date box.
            if (textBoxEndDate.Text.Trim() == "")
            {
                errorProvider.SetError(textBoxEndDate, "End date is required");
                e.Cancel = true;
            }
            else if (!IsValidateEndDate())
            {
                errorProvider.SetError(textBoxEndDate, "Must be a valid date in the format mm/dd/yyyy");
                e.Cancel = true;
            }
            else
            {
                errorProvider.SetError(textBoxEndDate, "");
            }
        }

        //-----------------------------------------------------------------------------------------
        /// <summary>
        /// Adds the selected officers to the list of officers to search
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        //-----------------------------------------------------------------------------------------
        private void multiColumnComboBoxOfficers_PopupListClosed(object sender, EventArgs e)
        {
            try
            {
                // The list is rebuilt from the combo's selection on every close, so IDs deselected
                // since the last close are dropped.
                _officersToSearch.Clear();

                if (multiColumnComboBoxOfficers.SelectedRecordItems.Count() > 0)
                {
                    multiColumnComboBoxOfficers.SelectedRecordItems.ForEach(s =>
                    {
                        _officersToSearch.Add(s);
                    });              

                    // Joins the IDs with a trailing comma; for example, selecting 12 and 34 gives
                    // "12,34,".
                    string tmp = string.Empty;
                    
                    _officersToSearch.ForEach(t =>
                    {
                        tmp = tmp + t + ",";
                    });

                    // Each close with a selection adds the joined text as a new combo item and
                    // sets it as the combo's selected text.
                    multiColumnComboBoxOfficers.Items.Add(tmp);
                    multiColumnComboBoxOfficers.SelectedText = tmp;

                    // The presenter is told true only when at least one officer is selected.
                    _presenter.OnHasOfficerIDChanged(true);
                }
                else
                {
                    _presenter.OnHasOfficerIDChanged(false);
                }
            }
            catch
            {
                // Any failure while copying the selection is reported as no officer.
                _presenter.OnHasOfficerIDChanged(false);                
            }
        }

        //-----------------------------------------------------------------------------------------
        /// <summary>
        /// Validates the start date
        /// </summary>
        /// <returns></returns>
        //-----------------------------------------------------------------------------------------
        private bool IsValidateStartDate(SearchList searchList)
        {
            // After the format check passes, parses the text with DateTime.TryParse and stores the
            // result as the SearchList start date. On a bad format, shows a message, selects the
            // whole text, focuses the box and returns false.
            bool isValidStartDate = true;

            try
            {
                if (textBoxStartDate.Text.Trim().IsValidMMDDYYYY())
                {
                    DateTime startDate = new DateTime();

                    if (DateTime.TryParse(textBoxStartDate.Text.Trim(), out startDate))
                    {
                        searchList.StartDate = startDate;
                    }
                }
                else
                {
                    MessageBox.Show("Must be a valid date in the format mm/dd/yyyy", _titleBar, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    textBoxStartDate.SelectionStart = 0;
                    textBoxStartDate.SelectionLength = textBoxStartDate.Text.Length;
                    textBoxStartDate.Focus();

                    isValidStartDate = false;
                }
            }
            catch (Exception exc)
            {
                _eventBoard.PostEvent(this, new TraceListener.EventArgs.TraceWriteEventArgs("MainWindowView", "IsValidateStartDate - Exception", exc.ToString(), TraceLevel.Error));
            }
            return isValidStartDate;
        }

        //-----------------------------------------------------------------------------------------
        /// <summary>
        /// Validates the start date
        /// </summary>
        /// <returns></returns>
        //-----------------------------------------------------------------------------------------
        private bool IsValidateStartDate()
        {
            // Does the same format check without storing a date; the Validating handler uses this
            // one.
            bool isValidStartDate = true;

            try
            {
                if (!textBoxStartDate.Text.Trim().IsValidMMDDYYYY())
                {
                    MessageBox.Show("Must be a valid date in the format mm/dd/yyyy", _titleBar, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    textBoxStartDate.SelectionStart = 0;
                    textBoxStartDate.SelectionLength = textBoxStartDate.Text.Length;
                    textBoxStartDate.Focus();

                    isValidStartDate = false;
                }
            }
            catch (Exception exc)
            {
                _eventBoard.PostEvent(this, new TraceListener.EventArgs.TraceWriteEventArgs("MainWindowView", "IsValidateStartDate - Exception", exc.ToString(), TraceLevel.Error));
            }
            return isValidStartDate;
        }

        //-----------------------------------------------------------------------------------------
        /// <summary>
        /// Validates the end date
        /// </summary>
        /// <returns></returns>
        //-----------------------------------------------------------------------------------------
        private bool IsValidateEndDate(SearchList searchList)
        {
            // Same steps as the start date version, storing the parsed value as the SearchList end
            // date.
            bool isValidEndDate = true;

            try
            {
                if (textBoxEndDate.Text.Trim().IsValidMMDDYYYY())
                {
                    DateTime endDate = new DateTime();

                    if (DateTime.TryParse(textBoxEndDate.Text.Trim(), out endDate))
                    {
                        searchList.EndDate = endDate;
                    }
                }
                else
                {
                    MessageBox.Show("Must be a valid date in the format mm/dd/yyyy", _titleBar, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    textBoxEndDate.SelectionStart = 0;
                    textBoxEndDate.SelectionLength = textBoxEndDate.Text.Length;
                    textBoxEndDate.Focus();

                    isValidEndDate = false;
                }
            }
            catch (Exception exc)
            {
                _eventBoard.PostEvent(this, new TraceListener.EventArgs.TraceWriteEventArgs("MainWindowView", "IsValidateEndDate - Exception", exc.ToString(), TraceLevel.Error));
            }
            return isValidEndDate;
        }

        //-----------------------------------------------------------------------------------------
        /// <summary>
        /// Validates the end date
        /// </summary>
        /// <returns></returns>
        //-----------------------------------------------------------------------------------------
        private bool IsValidateEndDate()
        {
            // Format check only, used by the end date Validating handler.
            bool isValidEndDate = true;

            try
            {
                if (!textBoxEndDate.Text.Trim().IsValidMMDDYYYY())
                {
                    MessageBox.Show("Must be a valid date in the format mm/dd/yyyy", _titleBar, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    textBoxEndDate.SelectionStart = 0;
                    textBoxEndDate.SelectionLength = textBoxEndDate.Text.Length;
                    textBoxEndDate.Focus();

                    isValidEndDate = false;
                }
            }
            catch (Exception exc)
            {
                _eventBoard.PostEvent(this, new TraceListener.EventArgs.TraceWriteEventArgs("MainWindowView", "IsValidateEndDate - Exception", exc.ToString(), TraceLevel.Error));
            }
            return isValidEndDate;
        }

        //-----------------------------------------------------------------------------------------
        /// <summary>
        /// Validates that the start date is not greater of equal to the end date
        /// </summary>
        /// <returns></returns>
        //-----------------------------------------------------------------------------------------
        private bool IsEndDateGreaterThanStartDate(SearchList searchList)
        {
            bool isValid = true;

            try
            {
                // DateTime.Compare is negative when the start is before the end, which is the only
                // case that passes.
                int date = DateTime.Compare(searchList.StartDate, searchList.EndDate);
                string strDate = string.Empty;

                if (date < 0)
                {
                    strDate = "is earlier than";
                }
                else if (date == 0)
                {
                    // A start equal to the end shows "Start date is the same as end date"; a later
                    // start shows "is later than". Both focus the end date box and return false.
                    strDate = "is the same as";
                    MessageBox.Show(string.Format("{0} {1} {2}", "Start date", strDate, "end date"), _titleBar, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    textBoxEndDate.SelectionStart = 0;
                    textBoxEndDate.SelectionLength = textBoxEndDate.Text.Length;
                    textBoxEndDate.Focus();

                    isValid = false;
                }
                else
                {
                    strDate = "is later than";
                    MessageBox.Show(string.Format("{0} {1} {2}", "Start date", strDate, "end date"), _titleBar, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    textBoxEndDate.SelectionStart = 0;
                    textBoxEndDate.SelectionLength = textBoxEndDate.Text.Length;
                    textBoxEndDate.Focus();

                    isValid = false;
                }
            }
            catch (Exception exc)
            {
                _eventBoard.PostEvent(this, new TraceListener.EventArgs.TraceWriteEventArgs("MainWindowView", "IsEndDateGreaterThanStartDate - Exception", exc.ToString(), TraceLevel.Error));
            }

            return isValid;
        }

        //-----------------------------------------------------------------------------------------
        /// <summary>
        /// Validate the form data when the user leaves the control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        //-----------------------------------------------------------------------------------------
        private void multiColumnComboBoxOfficers_Validating(object sender, CancelEventArgs e)
        {
            // Blank officer text keeps focus in the combo with a required error, and any text
            // clears the error.
            if (multiColumnComboBoxOfficers.Text.Trim() == "")
            {
                errorProvider.SetError(multiColumnComboBoxOfficers, "An officer ID(s) is required");
                e.Cancel = true;
            }
            else
            {
                errorProvider.SetError(multiColumnComboBoxOfficers, "");
            }
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// The designer container, which Dispose releases when it is set.
        /// </summary>
        private IContainer components = null;
        private FlowLayoutPanel flowLayoutPanelBottom;
        private Button buttonSelectAll;
        /// <summary>
        /// Its loaded and selected record lists start from form resources, and CreateOfficerList
        /// appends officer rows after InitializeComponent has run.
        /// </summary>
        private MultiColumnComboBox multiColumnComboBoxOfficers;
        private ComboBox comboBoxPhantomGroups;
        private TextBox textBoxEndDate;
        private TextBox textBoxSearchID;
        private Label labelSearchID;
        private Label labelSearchOptions;
        /// <summary>
        /// Shown only for Response reports; the constructor sets this.
        /// </summary>
        private CheckBox checkBoxIncludeResponseDateTime;
        private TextBox textBoxScanFor;
        private Label labelEndDate;
        /// <summary>
        /// Shown only when the department state is "MA"; the constructor sets this.
        /// </summary>
        private CheckBox checkBoxBOPReport;
        private Label labelStartDate;
        private Label labelOfficerID;
        private TextBox textBoxStartDate;
        private Button buttonSearch;
        private Label labelRegistration;
        /// <summary>
        /// Checkbox rows in details view. Its seven column headers are in the same order as the
        /// sub-items the completed handlers add.
        /// </summary>
        private ListView listViewInfo;
        private ColumnHeader columnHeaderDateTime;
        private ColumnHeader columnHeaderMessageType;
        private ColumnHeader columnHeaderMessageKey;
        private ColumnHeader columnHeaderVarPortion;
        private ColumnHeader columnHeaderOfficerID;
        private ColumnHeader columnHeaderCorrelationID;
        private ColumnHeader columnHeaderAgencyID;
        private TextBox textBoxLastName;
        private TextBox textBoxRegistration;
        private Button buttonPrintReport;
        private Label labelScanFor;
        private Label labelLastName;
        private GroupBox groupBoxFooter;
        private GroupBox groupBoxHeader;
        private GroupBox groupBoxOptions;
        private GroupBox groupBoxResults;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a header with the dates and officer combo, an options group, the Search and
        /// Print Report buttons placed directly on the form, the results list, and a footer holding
        /// Select All.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(HostView));
            this.flowLayoutPanelBottom = new FlowLayoutPanel();
            this.buttonSelectAll = new Button();
            this.comboBoxPhantomGroups = new ComboBox();
            this.textBoxEndDate = new TextBox();
            this.textBoxSearchID = new TextBox();
            this.labelSearchID = new Label();
            this.labelSearchOptions = new Label();
            this.checkBoxIncludeResponseDateTime = new CheckBox();
            this.textBoxScanFor = new TextBox();
            this.labelEndDate = new Label();
            this.checkBoxBOPReport = new CheckBox();
            this.labelStartDate = new Label();
            this.labelOfficerID = new Label();
            this.textBoxStartDate = new TextBox();
            this.buttonSearch = new Button();
            this.labelRegistration = new Label();
            this.listViewInfo = new ListView();
            this.columnHeaderDateTime = new ColumnHeader();
            this.columnHeaderMessageType = new ColumnHeader();
            this.columnHeaderMessageKey = new ColumnHeader();
            this.columnHeaderVarPortion = new ColumnHeader();
            this.columnHeaderOfficerID = new ColumnHeader();
            this.columnHeaderCorrelationID = new ColumnHeader();
            this.columnHeaderAgencyID = new ColumnHeader();
            this.textBoxLastName = new TextBox();
            this.textBoxRegistration = new TextBox();
            this.buttonPrintReport = new Button();
            this.labelScanFor = new Label();
            this.labelLastName = new Label();
            this.groupBoxFooter = new GroupBox();
            this.groupBoxHeader = new GroupBox();
            this.multiColumnComboBoxOfficers = new MultiColumnComboBox();
            this.groupBoxOptions = new GroupBox();
            this.groupBoxResults = new GroupBox();
            this.flowLayoutPanelBottom.SuspendLayout();
            this.groupBoxFooter.SuspendLayout();
            this.groupBoxHeader.SuspendLayout();
            this.groupBoxOptions.SuspendLayout();
            this.groupBoxResults.SuspendLayout();
            this.SuspendLayout();
            //
            // flowLayoutPanelBottom
            //
            this.flowLayoutPanelBottom.BackColor = Color.LightBlue;
            this.flowLayoutPanelBottom.Controls.Add(this.buttonSelectAll);
            this.flowLayoutPanelBottom.Dock = DockStyle.Fill;
            this.flowLayoutPanelBottom.FlowDirection = FlowDirection.RightToLeft;
            this.flowLayoutPanelBottom.Location = new Point(3, 16);
            this.flowLayoutPanelBottom.Name = "flowLayoutPanelBottom";
            this.flowLayoutPanelBottom.Padding = new Padding(0, 3, 10, 0);
            this.flowLayoutPanelBottom.Size = new Size(720, 36);
            this.flowLayoutPanelBottom.TabIndex = 25;
            //
            // buttonSelectAll
            //
            this.buttonSelectAll.Location = new Point(632, 6);
            this.buttonSelectAll.Name = "buttonSelectAll";
            this.buttonSelectAll.Size = new Size(75, 25);
            this.buttonSelectAll.TabIndex = 26;
            this.buttonSelectAll.Text = "Select All";
            this.buttonSelectAll.UseVisualStyleBackColor = true;
            this.buttonSelectAll.Click += new EventHandler(this.buttonSelectAll_Click);
            //
            // comboBoxPhantomGroups
            //
            this.comboBoxPhantomGroups.DropDownHeight = 100;
            this.comboBoxPhantomGroups.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxPhantomGroups.DropDownWidth = 121;
            this.comboBoxPhantomGroups.FormattingEnabled = true;
            this.comboBoxPhantomGroups.IntegralHeight = false;
            this.comboBoxPhantomGroups.ItemHeight = 13;
            this.comboBoxPhantomGroups.Location = new Point(489, 72);
            this.comboBoxPhantomGroups.MaxDropDownItems = 10;
            this.comboBoxPhantomGroups.Name = "comboBoxPhantomGroups";
            this.comboBoxPhantomGroups.Size = new Size(131, 21);
            this.comboBoxPhantomGroups.TabIndex = 18;
            this.comboBoxPhantomGroups.Visible = false;
            this.comboBoxPhantomGroups.SelectedIndexChanged += new EventHandler(this.comboBoxPhantomGroups_SelectedIndexChanged);
            //
            // textBoxEndDate
            //
            this.textBoxEndDate.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxEndDate.Location = new Point(309, 14);
            this.textBoxEndDate.Name = "textBoxEndDate";
            this.textBoxEndDate.Size = new Size(134, 20);
            this.textBoxEndDate.TabIndex = 4;
            this.textBoxEndDate.TextChanged += new EventHandler(this.textBoxEndDate_TextChanged);
            this.textBoxEndDate.Validating += new CancelEventHandler(this.textBoxEndDate_Validating);
            //
            // textBoxSearchID
            //
            this.textBoxSearchID.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxSearchID.Location = new Point(92, 72);
            this.textBoxSearchID.Name = "textBoxSearchID";
            this.textBoxSearchID.Size = new Size(362, 20);
            this.textBoxSearchID.TabIndex = 17;
            //
            // labelSearchID
            //
            this.labelSearchID.AutoSize = true;
            this.labelSearchID.Location = new Point(35, 76);
            this.labelSearchID.Name = "labelSearchID";
            this.labelSearchID.Size = new Size(55, 13);
            this.labelSearchID.TabIndex = 16;
            this.labelSearchID.Text = "Search ID";
            //
            // labelSearchOptions
            //
            this.labelSearchOptions.BackColor = Color.LightBlue;
            this.labelSearchOptions.Location = new Point(3, 46);
            this.labelSearchOptions.Name = "labelSearchOptions";
            this.labelSearchOptions.Size = new Size(720, 13);
            this.labelSearchOptions.TabIndex = 7;
            this.labelSearchOptions.Text = "Optional Search Criteria";
            this.labelSearchOptions.TextAlign = ContentAlignment.MiddleCenter;
            //
            // checkBoxIncludeResponseDateTime
            //
            this.checkBoxIncludeResponseDateTime.AutoSize = true;
            this.checkBoxIncludeResponseDateTime.Location = new Point(522, 20);
            this.checkBoxIncludeResponseDateTime.Name = "checkBoxIncludeResponseDateTime";
            this.checkBoxIncludeResponseDateTime.Size = new Size(166, 17);
            this.checkBoxIncludeResponseDateTime.TabIndex = 13;
            this.checkBoxIncludeResponseDateTime.Text = "Include Response Date/Time";
            this.checkBoxIncludeResponseDateTime.UseVisualStyleBackColor = true;
            //
            // textBoxScanFor
            //
            this.textBoxScanFor.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxScanFor.Location = new Point(92, 45);
            this.textBoxScanFor.Name = "textBoxScanFor";
            this.textBoxScanFor.Size = new Size(532, 20);
            this.textBoxScanFor.TabIndex = 15;
            //
            // labelEndDate
            //
            this.labelEndDate.AutoSize = true;
            this.labelEndDate.Location = new Point(255, 18);
            this.labelEndDate.Name = "labelEndDate";
            this.labelEndDate.Size = new Size(52, 13);
            this.labelEndDate.TabIndex = 3;
            this.labelEndDate.Text = "End Date";
            //
            // checkBoxBOPReport
            //
            this.checkBoxBOPReport.AutoSize = true;
            this.checkBoxBOPReport.Location = new Point(634, 75);
            this.checkBoxBOPReport.Name = "checkBoxBOPReport";
            this.checkBoxBOPReport.Size = new Size(83, 17);
            this.checkBoxBOPReport.TabIndex = 19;
            this.checkBoxBOPReport.Text = "BOP Report";
            this.checkBoxBOPReport.UseVisualStyleBackColor = true;
            //
            // labelStartDate
            //
            this.labelStartDate.AutoSize = true;
            this.labelStartDate.Location = new Point(28, 18);
            this.labelStartDate.Name = "labelStartDate";
            this.labelStartDate.Size = new Size(55, 13);
            this.labelStartDate.TabIndex = 1;
            this.labelStartDate.Text = "Start Date";
            //
            // labelOfficerID
            //
            this.labelOfficerID.AutoSize = true;
            this.labelOfficerID.Location = new Point(484, 19);
            this.labelOfficerID.Name = "labelOfficerID";
            this.labelOfficerID.Size = new Size(52, 13);
            this.labelOfficerID.TabIndex = 5;
            this.labelOfficerID.Text = "Officer ID";
            //
            // textBoxStartDate
            //
            this.textBoxStartDate.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxStartDate.Location = new Point(85, 14);
            this.textBoxStartDate.Name = "textBoxStartDate";
            this.textBoxStartDate.Size = new Size(134, 20);
            this.textBoxStartDate.TabIndex = 2;
            this.textBoxStartDate.TextChanged += new EventHandler(this.textBoxStartDate_TextChanged);
            this.textBoxStartDate.Validating += new CancelEventHandler(this.textBoxStartDate_Validating);
            //
            // buttonSearch
            //
            this.buttonSearch.Location = new Point(554, 174);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new Size(75, 25);
            this.buttonSearch.TabIndex = 20;
            this.buttonSearch.Text = "Search";
            this.buttonSearch.UseVisualStyleBackColor = true;
            this.buttonSearch.Click += new EventHandler(this.buttonSearch_Click);
            //
            // labelRegistration
            //
            this.labelRegistration.AutoSize = true;
            this.labelRegistration.Location = new Point(63, 23);
            this.labelRegistration.Name = "labelRegistration";
            this.labelRegistration.Size = new Size(27, 13);
            this.labelRegistration.TabIndex = 9;
            this.labelRegistration.Text = "Reg";
            //
            // listViewInfo
            //
            this.listViewInfo.BorderStyle = BorderStyle.FixedSingle;
            this.listViewInfo.CheckBoxes = true;
            this.listViewInfo.Columns.AddRange(new ColumnHeader[] {
                this.columnHeaderDateTime,
                this.columnHeaderMessageType,
                this.columnHeaderMessageKey,
                this.columnHeaderVarPortion,
                this.columnHeaderOfficerID,
                this.columnHeaderCorrelationID,
                this.columnHeaderAgencyID});
            this.listViewInfo.Dock = DockStyle.Fill;
            this.listViewInfo.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.listViewInfo.FullRowSelect = true;
            this.listViewInfo.GridLines = true;
            this.listViewInfo.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.listViewInfo.LabelWrap = false;
            this.listViewInfo.Location = new Point(3, 16);
            this.listViewInfo.Name = "listViewInfo";
            this.listViewInfo.Size = new Size(720, 224);
            this.listViewInfo.TabIndex = 23;
            this.listViewInfo.UseCompatibleStateImageBehavior = false;
            this.listViewInfo.View = View.Details;
            //
            // columnHeaderDateTime
            //
            this.columnHeaderDateTime.Text = "Date/Time";
            this.columnHeaderDateTime.Width = 110;
            //
            // columnHeaderMessageType
            //
            this.columnHeaderMessageType.Text = "Type";
            this.columnHeaderMessageType.Width = 80;
            //
            // columnHeaderMessageKey
            //
            this.columnHeaderMessageKey.Text = "Key";
            this.columnHeaderMessageKey.Width = 80;
            //
            // columnHeaderVarPortion
            //
            this.columnHeaderVarPortion.Text = "Message";
            this.columnHeaderVarPortion.Width = 208;
            //
            // columnHeaderOfficerID
            //
            this.columnHeaderOfficerID.Text = "Officer";
            this.columnHeaderOfficerID.Width = 80;
            //
            // columnHeaderCorrelationID
            //
            this.columnHeaderCorrelationID.Text = "Correlation ID";
            this.columnHeaderCorrelationID.Width = 80;
            //
            // columnHeaderAgencyID
            //
            this.columnHeaderAgencyID.Text = "Agency ID";
            this.columnHeaderAgencyID.Width = 80;
            //
            // textBoxLastName
            //
            this.textBoxLastName.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxLastName.Location = new Point(292, 19);
            this.textBoxLastName.Name = "textBoxLastName";
            this.textBoxLastName.Size = new Size(198, 20);
            this.textBoxLastName.TabIndex = 12;
            //
            // textBoxRegistration
            //
            this.textBoxRegistration.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxRegistration.Location = new Point(92, 19);
            this.textBoxRegistration.Name = "textBoxRegistration";
            this.textBoxRegistration.Size = new Size(121, 20);
            this.textBoxRegistration.TabIndex = 10;
            //
            // buttonPrintReport
            //
            this.buttonPrintReport.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.buttonPrintReport.Location = new Point(635, 174);
            this.buttonPrintReport.Name = "buttonPrintReport";
            this.buttonPrintReport.Size = new Size(75, 25);
            this.buttonPrintReport.TabIndex = 21;
            this.buttonPrintReport.Text = "Print Report";
            this.buttonPrintReport.UseVisualStyleBackColor = true;
            this.buttonPrintReport.Click += new EventHandler(this.buttonPrintReport_Click);
            //
            // labelScanFor
            //
            this.labelScanFor.AutoSize = true;
            this.labelScanFor.Location = new Point(40, 49);
            this.labelScanFor.Name = "labelScanFor";
            this.labelScanFor.Size = new Size(50, 13);
            this.labelScanFor.TabIndex = 14;
            this.labelScanFor.Text = "Scan For";
            //
            // labelLastName
            //
            this.labelLastName.AutoSize = true;
            this.labelLastName.Location = new Point(232, 23);
            this.labelLastName.Name = "labelLastName";
            this.labelLastName.Size = new Size(58, 13);
            this.labelLastName.TabIndex = 11;
            this.labelLastName.Text = "Last Name";
            //
            // groupBoxFooter
            //
            this.groupBoxFooter.Controls.Add(this.flowLayoutPanelBottom);
            this.groupBoxFooter.Dock = DockStyle.Bottom;
            this.groupBoxFooter.Location = new Point(0, 440);
            this.groupBoxFooter.Name = "groupBoxFooter";
            this.groupBoxFooter.Size = new Size(726, 55);
            this.groupBoxFooter.TabIndex = 24;
            this.groupBoxFooter.TabStop = false;
            //
            // groupBoxHeader
            //
            this.groupBoxHeader.Controls.Add(this.textBoxStartDate);
            this.groupBoxHeader.Controls.Add(this.labelStartDate);
            this.groupBoxHeader.Controls.Add(this.multiColumnComboBoxOfficers);
            this.groupBoxHeader.Controls.Add(this.textBoxEndDate);
            this.groupBoxHeader.Controls.Add(this.labelEndDate);
            this.groupBoxHeader.Controls.Add(this.labelOfficerID);
            this.groupBoxHeader.Dock = DockStyle.Top;
            this.groupBoxHeader.Location = new Point(0, 0);
            this.groupBoxHeader.Name = "groupBoxHeader";
            this.groupBoxHeader.Size = new Size(726, 43);
            this.groupBoxHeader.TabIndex = 0;
            this.groupBoxHeader.TabStop = false;
            //
            // multiColumnComboBoxOfficers
            //
            this.multiColumnComboBoxOfficers.FormattingEnabled = true;
            this.multiColumnComboBoxOfficers.ItemHeight = 13;
            this.multiColumnComboBoxOfficers.ListTitle = "";
            this.multiColumnComboBoxOfficers.LoadedRecordItems = ((List<string[]>)(resources.GetObject("multiColumnComboBoxOfficers.LoadedRecordItems")));
            this.multiColumnComboBoxOfficers.Location = new Point(538, 14);
            this.multiColumnComboBoxOfficers.Name = "multiColumnComboBoxOfficers";
            this.multiColumnComboBoxOfficers.SelectedRecordItems = ((List<string>)(resources.GetObject("multiColumnComboBoxOfficers.SelectedRecordItems")));
            this.multiColumnComboBoxOfficers.Size = new Size(148, 21);
            this.multiColumnComboBoxOfficers.TabIndex = 6;
            this.multiColumnComboBoxOfficers.PopupListClosed += new EventHandler(this.multiColumnComboBoxOfficers_PopupListClosed);
            this.multiColumnComboBoxOfficers.Validating += new CancelEventHandler(this.multiColumnComboBoxOfficers_Validating);
            //
            // groupBoxOptions
            //
            this.groupBoxOptions.Controls.Add(this.textBoxRegistration);
            this.groupBoxOptions.Controls.Add(this.labelLastName);
            this.groupBoxOptions.Controls.Add(this.labelScanFor);
            this.groupBoxOptions.Controls.Add(this.comboBoxPhantomGroups);
            this.groupBoxOptions.Controls.Add(this.textBoxLastName);
            this.groupBoxOptions.Controls.Add(this.textBoxSearchID);
            this.groupBoxOptions.Controls.Add(this.labelRegistration);
            this.groupBoxOptions.Controls.Add(this.labelSearchID);
            this.groupBoxOptions.Controls.Add(this.checkBoxBOPReport);
            this.groupBoxOptions.Controls.Add(this.textBoxScanFor);
            this.groupBoxOptions.Controls.Add(this.checkBoxIncludeResponseDateTime);
            this.groupBoxOptions.Location = new Point(0, 62);
            this.groupBoxOptions.Name = "groupBoxOptions";
            this.groupBoxOptions.Size = new Size(726, 106);
            this.groupBoxOptions.TabIndex = 8;
            this.groupBoxOptions.TabStop = false;
            //
            // groupBoxResults
            //
            this.groupBoxResults.Controls.Add(this.listViewInfo);
            this.groupBoxResults.Location = new Point(0, 199);
            this.groupBoxResults.Name = "groupBoxResults";
            this.groupBoxResults.Size = new Size(726, 243);
            this.groupBoxResults.TabIndex = 22;
            this.groupBoxResults.TabStop = false;
            this.groupBoxResults.Text = "Search Results";
            //
            // HostView
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(726, 495);
            this.Controls.Add(this.groupBoxResults);
            this.Controls.Add(this.groupBoxOptions);
            this.Controls.Add(this.groupBoxHeader);
            this.Controls.Add(this.groupBoxFooter);
            this.Controls.Add(this.labelSearchOptions);
            this.Controls.Add(this.buttonSearch);
            this.Controls.Add(this.buttonPrintReport);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "HostView";
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Report Viewer";
            this.flowLayoutPanelBottom.ResumeLayout(false);
            this.groupBoxFooter.ResumeLayout(false);
            this.groupBoxHeader.ResumeLayout(false);
            this.groupBoxHeader.PerformLayout();
            this.groupBoxOptions.ResumeLayout(false);
            this.groupBoxOptions.PerformLayout();
            this.groupBoxResults.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
