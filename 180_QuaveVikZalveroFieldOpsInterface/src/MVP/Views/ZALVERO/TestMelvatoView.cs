/*
 * A test panel that starts, drives and stops a TestMelvatoManager by hand and shows each reply as
 * a row in listViewMessages. Start Tester builds the connector settings from two JSON files and a
 * fixed feature set, points the global Serilog logger at a rolling file, and starts the manager.
 * Most query buttons first check that a manager exists through TestMelvatoStarted; Units instead
 * relies on a catch. Stop Tester, or a failed start, stops the manager and clears the field, so
 * those checks report not started again. The view joins the EventBoard in its constructor and
 * sends exceptions back to it as TraceWriteEventArgs.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.FieldOps.Business.ZALVERO.Helpers;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Presenters.ZALVERO;
using QuaveVik.Zalvero.FieldOps.Melvato;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Models.ZALVERO;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Services.ZALVERO;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Views.ZALVERO.Interfaces;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using Melvato.Connector.DTO.Models;
using System.Collections.Generic;
using Microsoft.Extensions.Configuration;
using Serilog;

namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Views.ZALVERO
{
    public partial class TestMelvatoView : UserControl, ITestMelvatoView, IEventBoardSubscriber
    {
        #region Private Variables

        //the presenter
        private TestMelvatoPresenter _presenter;

        //the event board
        private EventBoard _eventBoard;

        //the utilities
        private Utils _utils;

        //flags if TraceOn event has been triggered
        private bool _traceOn;

        //flags when data has been changed by the user
        private bool _isDirty;

        //the Melvato Connector
        private TestMelvatoManager _testMelvatoManager;

        //the ZALVERO interface settings
        private ZalveroInterfaceSettingsStruct _zalveroInterfaceSettingsStruct;

        //Melvato message list
        private JalvoLix.DOList oMessageList;

        //message utilities
        private MsgUtils _msgUtils;

        //the agencies list
        private ListView agencies;

        //the module id
        private string moduleID;

        //the system in use
        private string useSystem;

        #endregion

        #region Public Properties
        /// <summary>
        /// List of Agencies loaded if used
        /// </summary>
        public ListView Agencies
        {
            // The getter returns the ListView last assigned, not the rows now on screen.
            get { return agencies; }
            set
            {
                agencies = value;

                // Existing rows, including earlier query results, are discarded before the agency
                // rows are copied in. The value must not be null, because its Items are read right
                // after the clear.
                listViewMessages.Items.Clear();

                foreach (var item in agencies.Items)
                {
                    // A ListViewItem can belong to only one ListView at a time, and adding one
                    // that is already in the source list throws, so each row is cloned before it
                    // is added here.
                    var newItem = ((ListViewItem)item).Clone();

                    listViewMessages.Items.Add((ListViewItem)newItem);
                }
            }
        }

        /// <summary>
        /// Supported Message Server ID
        /// </summary>
        public string MessageServerID
        {
            get { return labelDisplayComment.Text; }
            // The setter stores the trimmed value joined to the module id, so the getter returns
            // the joined text and not what was set. For example, " 12 " with ModuleID "FO" reads
            // back as "12-FO". Set ModuleID first: a null moduleID joins as empty, giving "12-".
            set { labelDisplayComment.Text = value.Trim() + "-" + moduleID; }
        }

        /// <summary>
        /// Module ID
        /// </summary>
        public string ModuleID
        {
            get { return moduleID; }
            // Trim makes a null assignment throw.
            set { moduleID = value.Trim(); }
        }

        /// <summary>
        /// Use system
        /// </summary>
        public string UseSystem
        {
            get { return useSystem; }
            // As with ModuleID, the value is trimmed and must not be null.
            set { useSystem = value.Trim(); }
        }

        /// <summary>
        /// Check to see if there are any unsaved changes on the tab
        /// </summary>
        public bool IsDirty
        {
            get { return _isDirty; }
        }
        #endregion

        /// <summary>
        /// The constructor
        /// </summary>
        public TestMelvatoView(Utils utils, EventBoard eventBoard, ZalveroInterfaceSettingsStruct zalveroInterfaceSettingsStruct)
        {
            // The designer controls must exist before any property or handler touches them.
            InitializeComponent();

            _eventBoard = eventBoard;
            // After this call, events posted to the board reach EventBoard_EventPosted.
            _eventBoard.AddSubscriber(this);

            _utils = utils;

            _zalveroInterfaceSettingsStruct = zalveroInterfaceSettingsStruct;

            // The message helper shares this view's utilities and event board, so its output goes
            // to the same board.
            _msgUtils = new MsgUtils(_utils, _eventBoard);

            //set up everything
            InitializeView();
        }
        #region Events

        /// <summary>
        /// The type pattern routes TraceOnEventArgs to OnTraceOn; events of any other type fall
        /// through the switch and are ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            switch (e)
            {
                case TraceOnEventArgs eventArgs:
                    OnTraceOn(sender, eventArgs);
                    break;
            }
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            // The flag takes whatever the latest trace event carries, on or off.
            _traceOn = e.TraceOn;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Initializes the view
        /// </summary>
        private bool InitializeView()
        {
            // No setup is done here, so the result is always true.
            bool successful = true;

            return successful;
        }


        /// <summary>
        /// Configures and starts the test melvato connector
        /// </summary>
        /// <returns>if setup occured successfully</returns>
        private bool SetupTestMelvatoConnector()
        {
            bool successful = false;

            // The manager is assigned before the configuration steps, so it can be non-null even
            // when a later step throws; btnStartTest_Click clears it in that case.
            try
            {
                // Create the instance to use
                _testMelvatoManager = new TestMelvatoManager(_eventBoard, _utils.QuasaLin);

                // CONNECTOR INITIALIZATION

                //read app settings
                var interfaceConfig = new InterfaceConfiguration();

                // Both files are required, so a missing file throws, the catch below runs, and the
                // method returns false. Only the InterfaceConfiguration section is bound into
                // interfaceConfig.
                new ConfigurationBuilder()
                .AddJsonFile("appsettings.json", optional: false, reloadOnChange: false)
                .AddJsonFile("appsettings.environment.json", optional: false)
                .Build()
                .GetSection("InterfaceConfiguration")
                .Bind(interfaceConfig);

                //Applicable InterfaceFeatureV1 Values (the members of these values stand for them below)
                //SupportsServiceReady                  2
                //SupportsSetInitialZone:               3
                //SupportsStationAtChangeover           4
                //SupportsStatus9ServiceComplete        7
                //SupportsConfigureAssignmentSource:    17
                //SupportsConfigureAssignmentMode:      19
                //SupportsConfigureUpdateZoneStatus     18
                //SupportsShiftAssignmentSource         16
                //SupportsShiftAssignmentMode           20               
                //SupportsCallSurveyResults:            6

                interfaceConfig.SupportedInterfaceFeatures = new HashSet<global::Melvato.Connector.DTO.Models.InterfaceFeatureV1>
                {
                    // This assignment replaces any feature set the bind above read from the
                    // settings files.
                    global::Melvato.Connector.DTO.Models.InterfaceFeatureV1.AddNarrativeToCfs, // SupportsServiceReady
                    global::Melvato.Connector.DTO.Models.InterfaceFeatureV1.Statusing, // SupportsSetInitialZone
                    global::Melvato.Connector.DTO.Models.InterfaceFeatureV1.UserAssignToEmergencyResource, // SupportsStationAtChangeover
                    global::Melvato.Connector.DTO.Models.InterfaceFeatureV1.PositionsAvl, // SupportsStatus9ServiceComplete
                    global::Melvato.Connector.DTO.Models.InterfaceFeatureV1.AcceptsAudioRecordingMediaType, // SupportsConfigureAssignmentSource
                    global::Melvato.Connector.DTO.Models.InterfaceFeatureV1.AcceptsNarrativeMediaType, // SupportsConfigureAssignmentMode
                    global::Melvato.Connector.DTO.Models.InterfaceFeatureV1.AcceptsNoteMediaType, // SupportsConfigureUpdateZoneStatus
                    global::Melvato.Connector.DTO.Models.InterfaceFeatureV1.AcceptsPhotoMediaType, // SupportsShiftAssignmentSource
                    global::Melvato.Connector.DTO.Models.InterfaceFeatureV1.Dispatch, // SupportsShiftAssignmentMode
                    global::Melvato.Connector.DTO.Models.InterfaceFeatureV1.CaseSearch // SupportsCallSurveyResults
                };

                //SERILOG CONFIGURATION
                var log = new Serilog.LoggerConfiguration()
                        .MinimumLevel.Verbose()
                        .WriteTo.RollingFile("C:\\Logfiles\\FieldOps\\Testlog-{Date}.txt",
                            outputTemplate: "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} [{Level}] {Message}{NewLine}{Exception}")
                        .CreateLogger();
                // Setting the static logger sends every Serilog.Log call in the process to this
                // daily file, and each start replaces the logger from the previous start.
                Serilog.Log.Logger = log;

                // The manager's start result becomes this method's result; any exception above
                // leaves it false.
                successful = _testMelvatoManager.StartTestMelvatoInterface(log, interfaceConfig);

            }
            catch (Exception ex)
            {
                // Without a board the exception is dropped and only the false result remains.
                if (_eventBoard != null)
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs(GetType().Name, "SetupTestMelvatoConnection - Exception", ex.ToString(), TraceLevel.Error));
            }

            return successful;

        }

        /// <summary>
        /// Configures and starts the supported messages presenter
        /// </summary>
        /// <returns>if setup occured successfully</returns>
        private bool SetupSupportedMessagesPresenter()
        {
            //assume success
            bool successful = true;

            try
            {
                // CREATE MELVATO SUPPORTED MESSAGE LIST
                string strMessages = string.Empty;
                int startMessage = 0;
                int endMessage = 0;

                //load the Melvato list, set it up if it does not exist
                oMessageList = InitMessageList();

                // The presenter gets this view plus a fresh model and service that share the
                // view's utilities and event board.
                _presenter = new TestMelvatoPresenter
                    (
                        this,
                        new TestMelvatoModel(),
                        new TestMelvatoService(_utils, _eventBoard),
                        _utils,
                        _eventBoard
                     );

                //initialize and get supported messages
                strMessages = _presenter.Initialize(_zalveroInterfaceSettingsStruct.MsgIntWKSServerID, _zalveroInterfaceSettingsStruct.ModuleID);

                // An empty or null reply from the presenter means no message list came back, so a
                // single catch-all row for the current system is added instead.
                if (string.IsNullOrEmpty(strMessages))
                {
                    // The three slots match the list's three columns: Supported flag, description,
                    // then message number.
                    object[] args = new object[3];

                    //SET BASED ON SYSTEM IN USE
                    switch (_utils.GetSystem().ToUpper())
                    {
                        case "FMS":
                            args[0] = "Y";
                            args[1] = _msgUtils.GetMessageDescription(ZalveroMessageType.FMSAll.ToString());
                            args[2] = (int)ZalveroMessageType.FMSAll;

                            oMessageList.ListItems.Add("", ref args);

                            startMessage = (int)ZalveroMessageType.FMSAll;
                            // Each system's range spans 1000 message numbers from its base. A base
                            // of 5000, for example, gives 5000 to 5999.
                            endMessage = (int)ZalveroMessageType.FMSAll + 999;

                            break;
                        case "INV":
                            args[0] = "Y";
                            args[1] = _msgUtils.GetMessageDescription(ZalveroMessageType.INVAll.ToString());
                            args[2] = (int)ZalveroMessageType.INVAll;

                            oMessageList.ListItems.Add("", ref args);

                            startMessage = (int)ZalveroMessageType.INVAll;
                            endMessage = (int)ZalveroMessageType.INVAll + 999;

                            break;
                        case "MPS":
                            args[0] = "Y";
                            args[1] = _msgUtils.GetMessageDescription(ZalveroMessageType.MPSAll.ToString());
                            args[2] = (int)ZalveroMessageType.MPSAll;

                            oMessageList.ListItems.Add("", ref args);
                            
                            startMessage = (int)ZalveroMessageType.MPSAll;
                            endMessage = (int)ZalveroMessageType.MPSAll + 999;

                            break;
                        case "RMS":
                            args[0] = "Y";
                            args[1] = _msgUtils.GetMessageDescription(ZalveroMessageType.RMSAll.ToString());
                            args[2] = (int)ZalveroMessageType.RMSAll;

                            oMessageList.ListItems.Add("", ref args);

                            startMessage = (int)ZalveroMessageType.RMSAll;
                            endMessage = (int)ZalveroMessageType.RMSAll + 999;

                            break;
                        case "SYS":
                            args[0] = "Y";
                            args[1] = _msgUtils.GetMessageDescription(ZalveroMessageType.SystemLevel.ToString());
                            args[2] = (int)ZalveroMessageType.SystemLevel;

                            oMessageList.ListItems.Add("", ref args);

                            startMessage = (int)ZalveroMessageType.SystemLevel;
                            // Unlike the other systems, the SYS range stops one below
                            // RMSAll instead of running to its base plus 999.
                            endMessage = (int)ZalveroMessageType.RMSAll - 1;

                            break;
                        // An unknown system adds no row, so an empty list is displayed.
                        default:
                            break;
                    }
                }
                else
                {

                    // A non-empty reply is parsed as the presenter's delimited message string
                    // instead.
                    oMessageList.Import(JalvoLix.ENUM_DOLIST_IMPORT_METHOD.enimMSGDelimited, strMessages);
                }

                // Either branch's list replaces everything currently in listViewMessages.
                LoadLvwWithDOList(listViewMessages, oMessageList);
            }
            catch (Exception ex)
            {
                // Errors here are posted under the fixed name "SupportedMessagesView", not this
                // class's name.
                if (_eventBoard != null)
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("SupportedMessagesView", "SetupSupportedMessagesPresenter - Exception", ex.ToString(), TraceLevel.Error));

                // A failure can leave oMessageList and _presenter already assigned while the list
                // view is not loaded.
                successful = false;
            }

            return successful;
        }
        #endregion

        /// <summary>
        /// The supported messages list has three columns: Supported (Y/N), Message and Msg Index.
        /// </summary>
        private JalvoLix.DOList InitMessageList()
        {
            // A new list is returned on each call, so earlier rows are not carried over.
            JalvoLix.DOList messageList = new JalvoLix.DOList();
            messageList.Columns.QuickColumns(3);
            return messageList;
        }

        /// <summary>
        /// One row per list item, its sub-items as the columns; a row is checked when Supported is "Y".
        /// </summary>
        private void LoadLvwWithDOList(ListView listView, JalvoLix.DOList list)
        {
            listView.Items.Clear();
            // ListItems is indexed from 1, so the loop runs 1 to Count inclusive; with 2 items it
            // reads items 1 and 2.
            for (int i = 1; i <= list.ListItems.Count; i++)
            {
                JalvoLix.DOItem item = list.ListItems[i];
                ListViewItem row = new ListViewItem(new string[] { item.get_SubItem(1), item.get_SubItem(2), item.get_SubItem(3) });
                // The comparison is case-sensitive after trimming, so " Y " checks the row but "y"
                // does not.
                row.Checked = item.get_SubItem(1).Trim() == "Y";
                listView.Items.Add(row);
            }
        }

        /// <summary>
        /// The three values fill the MsgType, KeyValue and Message columns in that order.
        /// </summary>
        private void AddToListView(string msgType, string msgValue, string msg)
        {
            ListViewItem listItem = new ListViewItem(new string[] { msgType, msgValue, msg });

            listViewMessages.Items.Add(listItem);
        }

        /// <summary>
        /// Clears every row, whether it came from a query or from Agencies.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            listViewMessages.Items.Clear();
        }

        /// <summary>
        /// False, after the start-first message, while no test connector has been started.
        /// </summary>
        private bool TestMelvatoStarted()
        {
            // The message box is shown only when there is no manager; callers simply return on
            // false.
            if (_testMelvatoManager == null)
            {
                MessageBox.Show("You must click the start test button first");
            }
            return _testMelvatoManager != null;
        }

        private void btnAuthenticate_Click(object sender, EventArgs e)
        {
            if (!TestMelvatoStarted()) return;
            // Logon id and password are passed exactly as typed, untrimmed. The three items of the
            // result fill the three columns of one new row.
            var authenticationResult = _testMelvatoManager.AuthenticateUser(txtLogonID.Text, txtPassword.Text);

            AddToListView(authenticationResult.Item1, authenticationResult.Item2, authenticationResult.Item3);
        }

        private void btnGetModifiedUsers_Click(object sender, EventArgs e)
        {
            // Only "/" and "-" are rejected, so an empty date or one of the wrong length still
            // reaches the manager.
            if (txtModifiedDate.Text.Contains("/") || txtModifiedDate.Text.Contains("-"))
            {
                MessageBox.Show("Date must be in yyyymmdd format");
                return;
            }

            // Likewise only ":" is rejected for the time; "9am" would pass.
            if (txtModifiedTime.Text.Contains(":"))
            {
                MessageBox.Show("Time must not contain :, just hhmm format");
                return;
            }
            // Format checks run before the start check, so a bad date is reported even while no
            // tester is running.
            if (!TestMelvatoStarted()) return;
            var users = _testMelvatoManager.GetFieldOpsUserList(txtModifiedDate.Text, txtModifiedTime.Text);

            // Each entry returned becomes one row appended below the existing rows.
            foreach(var user in users)
            {
                ListViewItem listItem = new ListViewItem(user);
                listViewMessages.Items.Add(listItem);
            }
        }

        private void btnCallNumber_Click(object sender, EventArgs e)
        {
            if (!TestMelvatoStarted()) return;
            // Calls are requested from today's date in Zalvero format with time "0000", the same
            // hhmm form the user query takes; the date and time boxes on the form are not read.
            var calls = _testMelvatoManager.GetFieldOpsCallList(QuaveVik.Zalvero.Common.DateTimeHelper.GetCurrentDateZalveroFormat(), "0000");

            foreach (var obj in calls)
            {
                ListViewItem listItem = new ListViewItem(obj);
                listViewMessages.Items.Add(listItem);
            }

        }

        private void btnUnits_Click(object sender, EventArgs e)
        {
            try
            {
                // This handler has no TestMelvatoStarted check: a null manager throws here and the
                // catch shows the start-first message.
                var units = _testMelvatoManager.GetFieldOpsUnitList(QuaveVik.Zalvero.Common.DateTimeHelper.GetCurrentDateZalveroFormat(), "0000");

                foreach (var obj in units)
                {
                    ListViewItem listItem = new ListViewItem(obj);
                    listViewMessages.Items.Add(listItem);
                }
            }
            catch
            {
                // Any exception, including one raised by the manager while listing units, is
                // reported as the start-first message.
                MessageBox.Show("You must click the start test button first");
            }
        }

        private void btnStartTest_Click(object sender, EventArgs e)
        {
            // A false result can still leave a manager assigned, so it is stopped and cleared
            // before the failure message.
            if (!SetupTestMelvatoConnector())
            {
                StopTestMelvatoConnection();
                MessageBox.Show("Test Melvato Interface could not be started");
                return;
            }

            // Shown only after the manager reported a successful start.
            MessageBox.Show("Test Melvato Interface Now Ready");
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The same stop path used after a failed start.
            StopTestMelvatoConnection();
        }

        private void StopTestMelvatoConnection()
        {
            // With no manager this does nothing, so Stop can be pressed any number of times.
            _testMelvatoManager?.StopMelvatoInterface();
            // Clearing the field makes TestMelvatoStarted report not started until Start Tester
            // succeeds again.
            _testMelvatoManager = null;
        }
    }
}
