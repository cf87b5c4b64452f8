/*
 * A WinForms user control that edits the trace settings for one app type (file location, file
 * size, rollover count, trace level, on/off) and opens the trace log file behind them.
 * Construction subscribes to the EventBoard, fills the level list, builds a presenter over a model
 * and a service, lets the presenter initialize, and then creates a file-backed trace listener
 * registered with the global Trace listeners. The presenter reads and writes the settings through
 * the string properties of ITraceSettingsView. Control change handlers set a dirty flag that
 * enables Save and Cancel, and _suppressEvents keeps setup-time changes from doing so.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using QuaveVik.Zalvero.Messaging.Common.TraceLog.MVP.PRESENTERS;
using QuaveVik.Zalvero.Messaging.Common.TraceLog.MVP.SERVICES;
using QuaveVik.Zalvero.Messaging.Common.TraceLog.MVP.MODELS;
using QuaveVik.Zalvero.Messaging.Common.TraceLog.MVP.VIEWS.INTERFACES;

using QuaveVik.Zalvero.Messaging.Common.WeakEvents;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents.Interfaces;
using QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs;

namespace QuaveVik.Zalvero.Messaging.Common.TraceLog.MVP.VIEWS
{
    public partial class TraceSettingsView: UserControl, ITraceSettingsView, IEventBoardSubscriber
    {
        #region Private Members
        /// <summary>
        /// Created in SetupTraceSettingsPresenter; SetupLogFile and the Save and Cancel handlers
        /// call it, so it must exist before they run.
        /// </summary>
        private TraceSettingsPresenter _presenter = null;
        private EventBoard _eventBoard = null;
        /// <summary>
        /// Updated from TraceOnEventArgs posted on the event board.
        /// </summary>
        private bool _traceOn = false;
        private bool _isDirty = false;
        /// <summary>
        /// While true, the change handlers return at once, so values written during setup neither
        /// mark the view dirty nor enable Save and Cancel.
        /// </summary>
        private bool _suppressEvents = false;
        /// <summary>
        /// Writes trace output into _fs and, when live trace is on, into the list view; null until
        /// SetupLogFile succeeds.
        /// </summary>
        private TextWriterTraceListenerWithTime _tracelistener = null;
        private FileStreamWithBackup _fs = null;
        /// <summary>
        /// Selects the log file name and is passed to the presenter for loading settings; only
        /// "MobDInt" gets a distinct file.
        /// </summary>
        private string _appType = string.Empty;
        private QuaveVik.Zalvero.Common.QuasaLin _quasaLin = null;
        #endregion

        #region Constructor/Init
        /// <summary>
        /// Uses the app type "GenState", which is not "MobDInt", so this view logs to
        /// GenericState.log.
        /// </summary>
        public TraceSettingsView(EventBoard eventBoard, QuaveVik.Zalvero.Common.QuasaLin quasaLin)
        {
            _quasaLin = quasaLin;
            InitClass(eventBoard, "GenState");
        }

        /// <summary>
        /// TraceSettingsView constructor.
        /// </summary>
        /// <param name="eventBoard">EventBoard object used for subscribing to events.</param>
        /// <param name="appType">The app type that determines what settings this instance manages.</param>
		public TraceSettingsView(EventBoard eventBoard, string appType, QuaveVik.Zalvero.Common.QuasaLin quasaLin)
		{
            _quasaLin = quasaLin;
            InitClass(eventBoard, appType);
		}

        /// <summary>
        /// The order matters: controls first, then subscription, then setup with events suppressed,
        /// and only then button state.
        /// </summary>
        private void InitClass(EventBoard eventBoard, string appType)
        {
            // Creates the controls that every later step reads or writes.
            InitializeComponent();

            _suppressEvents = true;

            _appType = appType;
            _eventBoard = eventBoard;
            // Registers this view so that TraceOnEventArgs reach EventBoard_EventPosted.
            _eventBoard.AddSubscriber(this);

            // If any setup step fails, this returns with _suppressEvents still true, so later
            // control changes don't mark the view dirty.
            if (!InitializeView())
            {
                return;
            }

            _suppressEvents = false;

            // _isDirty is still false here, so both Save and Cancel start disabled.
            EnableDisableSaveCancelButton(_isDirty);
        }
        #endregion
        
        #region IEventBoardSubscriber
        /// <summary>
        /// Dispatches only TraceOnEventArgs; any other event type is ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, e as TraceOnEventArgs);
            }
        }
        #endregion

        #region EventBoard Event Handling
        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }
        #endregion

        #region Initialize and Setup Methods
        /// <summary>
        /// Runs the steps in order and stops at the first failure. The log file step needs both the
        /// presenter and the level list's data source, because it reads SelectedValue.
        /// </summary>
        private bool InitializeView()
        {
            if (!SetupTraceLevelComboBox())
            {
                return false;
            }

            if (!SetupTraceSettingsPresenter())
            {
                return false;
            }

            if (!SetupLogFile())
            {
                return false;
            }

            return true;
        }

        private bool SetupTraceLevelComboBox()
        {
            bool retVal = true;

            try
            {
                // Binds a list of {Key, Value} pairs built from the TraceLevel enum, such as Key 1
                // and Value "Error", so the text shows the name and SelectedValue holds the
                // number.
                comboBoxTraceLevel.DataSource = ((TraceLevel[])Enum.GetValues(typeof(TraceLevel))).Cast<TraceLevel>()
                .Select(p => new
                {
                    Key = (int)p,
                    Value = p.ToString()
                })
                .ToList();

                comboBoxTraceLevel.DisplayMember = "Value";
                comboBoxTraceLevel.ValueMember = "Key";
                // Selects "Off" by its display text as the starting level.
                comboBoxTraceLevel.Text = "Off";
            }
            catch (Exception ex)
            {
                // On failure the error is posted to the board as an Error-level trace entry, and
                // false stops InitializeView.
                if (_eventBoard != null)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("TraceSettingsView", "SetupTraceLevelComboBox - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                }
                retVal = false;
            }

            return retVal;
        }

        private bool SetupTraceSettingsPresenter()
        {
            bool retVal = true;
            try
            {
                // Hands the presenter this view, a fresh model, and a service built from the same
                // event board and _quasaLin.
                _presenter = new TraceSettingsPresenter(this,
                    new TraceSettingsModel(),
                    new TraceSettingsService(_eventBoard, _quasaLin),
                    _eventBoard);
            }
            catch (Exception ex)
            {
                if (_eventBoard != null)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("TraceSettingsView", "SetupTraceSettingsPresenter - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                }
                retVal = false;
            }

            return retVal;
        }

        private bool SetupLogFile()
        {
            string tmpLocation;
            bool retVal = true;

            try
            {
                tmpLocation = String.Empty;

                // Runs before the control values are read below, so those reads see whatever the
                // controls hold after it returns.
                _presenter.Initialize(_appType);

                // An empty location, or one naming a directory that does not exist, falls back to
                // the application base directory. The fallback is also written back into the text
                // box.
                if (string.IsNullOrEmpty(textBoxTraceFileLocation.Text))
                {
                    tmpLocation = AppDomain.CurrentDomain.BaseDirectory;
                }
                else
                {
                    tmpLocation = textBoxTraceFileLocation.Text.Trim();

                    // GetFullPath resolves a relative path against the current directory; if the
                    // path is malformed, the exception goes to the catch below.
                    if (!Directory.Exists(Path.GetFullPath(tmpLocation.Trim())))
                    {
                        tmpLocation = AppDomain.CurrentDomain.BaseDirectory;
                        ExecuteSecure(() => textBoxTraceFileLocation.Text = tmpLocation);
                    }
                }

                // Strips trailing backslashes so the join below has a single separator: "C:\Logs\"
                // becomes "C:\Logs", then "C:\Logs\GenericState.log".
                tmpLocation = tmpLocation.TrimEnd("\\".ToCharArray());

                long fileSize;
                int fileRollover;

                // An empty box gives 320000; text that fails to parse leaves TryParse's 0 in
                // fileSize. The rollover count follows the same pattern with a default of 10.
                if (string.IsNullOrEmpty(comboBoxTraceFileSize.Text))
                {
                    fileSize = 320000;
                }
                else
                {
                    long.TryParse(comboBoxTraceFileSize.Text, out fileSize);
                }

                if (string.IsNullOrEmpty(comboBoxTraceFileRollover.Text))
                {
                    fileRollover = 10;
                }
                else
                {
                    int.TryParse(comboBoxTraceFileRollover.Text, out fileRollover);
                }

                string logFileName = string.Empty;
                if (_appType == "MobDInt")
                {
                    logFileName = "\\MobileDevice.log";
                }
                else
                {
                    logFileName = "\\GenericState.log";
                }

                // Appends to an existing log and creates a new one otherwise.
                if (File.Exists(tmpLocation + logFileName))
                {
                    _fs = new FileStreamWithBackup(tmpLocation + logFileName, fileSize, fileRollover, FileMode.Append);
                }
                else
                {
                    _fs = new FileStreamWithBackup(tmpLocation + logFileName, fileSize, fileRollover, FileMode.Create);
                }

                _fs.CanSplitData = false;

                _tracelistener = new TextWriterTraceListenerWithTime(_fs, _eventBoard);
                _tracelistener.TraceListView = listViewRealTimeDisplay;
                // SelectedValue is the numeric Key, so for Key 3 the string "3" parses to Info.
                _tracelistener.TraceLevel = (TraceLevel)Enum.Parse(typeof(TraceLevel), comboBoxTraceLevel.SelectedValue.ToString(), true);

                // AutoFlush flushes after each write. Adding the listener to the process-wide
                // Trace.Listeners routes every Trace call in the process to this file.
                Trace.AutoFlush = true;
                Trace.Listeners.Add(_tracelistener);

                // The presenter's InitializeTraceLevel runs only when the presenter reports a
                // level other than Off for this app type.
                if (_presenter.GetTraceLevel(_appType) != System.Diagnostics.TraceLevel.Off)
                {
                    _presenter.InitializeTraceLevel(_appType);
                }
            }
            catch (Exception ex)
            {
                if (_eventBoard != null)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("TraceSettingsView", "SetupLogFile - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                }
                retVal = false;
            }

            return retVal;
        }

        #endregion

        #region ITraceSettingsView
        /// <summary>
        /// These properties are the presenter's view of the controls. Setters ignore null, trim the
        /// value and go through ExecuteSecure. When _suppressEvents is false, the resulting control
        /// events mark the view dirty.
        /// </summary>
        public string TraceFileLocation
        {
            get
            { 
                return this.textBoxTraceFileLocation.Text; 
            }
            set 
            {
                if (value != null)
                {
                    ExecuteSecure(() => this.textBoxTraceFileLocation.Text = value.Trim());
                }
            }
        }

        public string TraceFileSize
        {
            get 
            { 
                return this.comboBoxTraceFileSize.Text; 
            }
            set 
            {
                if (value != null)
                {
                    ExecuteSecure(() => this.comboBoxTraceFileSize.Text = value.Trim());
                }
            }
        }

        public string TraceFileRollover
        {
            get
            { 
                return this.comboBoxTraceFileRollover.Text; 
            }
            set 
            {
                if (value != null)
                {
                    ExecuteSecure(() => this.comboBoxTraceFileRollover.Text = value.Trim());
                }
            }
        }

        public string TraceLevel
        {
            get
            { 
                return this.comboBoxTraceLevel.Text; 
            }
            set 
            {
                if (value != null)
                {
                    ExecuteSecure(() => this.comboBoxTraceLevel.Text = value.Trim());
                }
            }
        }

        /// <summary>
        /// Maps the check box to "Y" or "N"; any value other than "Y" unchecks it.
        /// </summary>
        public string TraceOn
        {
            get
            { 
                return this.checkBoxTracing.Checked? "Y" : "N";
            }
            set 
            {
                if (value != null)
                {
                    ExecuteSecure(() => this.checkBoxTracing.Checked = value == "Y" ? true : false);
                }
            }
        }

        public bool IsDirty { get { return _isDirty; } }

        public string AppType { get { return _appType; } }

        #endregion
        
        #region Private Methods
        /// <summary>
        /// Off the UI thread, BeginInvoke queues the action and returns at once, so the control
        /// changes later. On the UI thread the action runs inline.
        /// </summary>
        private void ExecuteSecure(Action a)
        {
            if (InvokeRequired)
            {
                BeginInvoke(a);
                return;
            }

            a();
        }
        #endregion
        
        #region Event Handlers

        /// <summary>
        /// The change handlers share one pattern: unless events are suppressed, mark the view dirty
        /// and enable Save and Cancel.
        /// </summary>
        private void comboBoxTraceFileSize_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (_suppressEvents)
            {
                return;
            }

            _isDirty = true;
            EnableDisableSaveCancelButton(_isDirty);
        }

        private void comboBoxTraceFileRollover_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (_suppressEvents)
            {
                return;
            }

            _isDirty = true;
            EnableDisableSaveCancelButton(_isDirty);
        }

        private void comboBoxTraceLevel_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (_suppressEvents)
            {
                return;
            }

            _isDirty = true;
            EnableDisableSaveCancelButton(_isDirty);

            // The new level reaches the listener at once, before Save is pressed.
            _tracelistener.TraceLevel = (TraceLevel)Enum.Parse(typeof(TraceLevel), comboBoxTraceLevel.SelectedValue.ToString(), true);
        }

        private void buttonBrowseTraceFileLocation_Click(object sender, System.EventArgs e)
        {
            // Writing the chosen folder into the text box raises TextChanged, which marks the view
            // dirty.
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                textBoxTraceFileLocation.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        private void textBoxTraceFileLocation_TextChanged(object sender, System.EventArgs e)
        {
            if (_suppressEvents)
            {
                return;
            }

            _isDirty = true;
            EnableDisableSaveCancelButton(_isDirty);
        }

        private void buttonSave_Click(object sender, System.EventArgs e)
        {
            // Save is refused for a blank path or a missing directory; the view stays dirty and
            // the text box is selected and focused for correction.
            if (string.IsNullOrWhiteSpace(textBoxTraceFileLocation.Text) || !Directory.Exists(Path.GetFullPath(textBoxTraceFileLocation.Text.Trim())))
            {
                MessageBox.Show("Must be a valid directory path", String.Format("{0} Tracing", "ZALVERO"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                _isDirty = true;
                EnableDisableSaveCancelButton(_isDirty);
                ExecuteSecure(() => textBoxTraceFileLocation.SelectAll());
                ExecuteSecure(() => textBoxTraceFileLocation.Focus());
                return;
            }

            // The dirty flag is cleared and the selected level reapplied to the listener only when
            // the presenter reports success; otherwise both stay as they are.
            if (_presenter.Save())
            {
                _isDirty = false;
                EnableDisableSaveCancelButton(_isDirty);
                _tracelistener.TraceLevel = (TraceLevel)Enum.Parse(typeof(TraceLevel), comboBoxTraceLevel.SelectedValue.ToString(), true);
            }
        }

        /// <summary>
        /// Clears the dirty flag and disables the buttons, then asks the presenter to initialize
        /// again for the app type.
        /// </summary>
        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            _isDirty = false;
            EnableDisableSaveCancelButton(_isDirty);
            _presenter.Initialize(_appType);
        }

        /// <summary>
        /// Clears the live list through the listener; does nothing if the listener was never
        /// created.
        /// </summary>
        private void buttonFooterClearList_Click(object sender, System.EventArgs e)
        {
            if (_tracelistener != null)
            {
                _tracelistener.RemoveListViewTransaction();
            }
        }

        private void checkBoxTracing_CheckedChanged(object sender, System.EventArgs e)
        {
            if (_suppressEvents)
            {
                return;
            }

            _isDirty = true;
            EnableDisableSaveCancelButton(_isDirty);
        }

        /// <summary>
        /// Save and Cancel are always enabled or disabled together.
        /// </summary>
        private void EnableDisableSaveCancelButton(bool isDirty)
        {
            buttonSave.Enabled = isDirty;
            buttonCancel.Enabled = isDirty;
        }

        /// <summary>
        /// Toggles the listener's live list output with "Y" or "N"; this is not part of the saved
        /// settings and does not mark the view dirty.
        /// </summary>
        private void checkBoxEnableLiveTrace_CheckedChanged(object sender, System.EventArgs e)
        {
            if (checkBoxEnableLiveTrace.Checked)
            {
                if (_tracelistener != null)
                {
                    _tracelistener.TraceListEnabled = "Y";
                }
            }
            else
            {
                if (_tracelistener != null)
                {
                    _tracelistener.TraceListEnabled = "N";
                }
            }
        }
        #endregion

    }
}
