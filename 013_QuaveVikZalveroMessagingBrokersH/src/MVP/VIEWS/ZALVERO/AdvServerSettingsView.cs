/*
 * A WinForms user control that shows the advanced message-server settings, lets the user edit them
 * and hands them to an AdvServerSettingsPresenter, which receives this view, a new model and a new
 * service. The constructor builds the layout, subscribes to the event board, then creates and
 * initializes the presenter before configuring the three multi-column combo boxes. Each property
 * setter pushes its value onto a control through ExecuteSecure, and each getter re-reads the live
 * control, so the presenter always sees what is on screen. Login events from the event board
 * decide whether Save runs or a logon request is posted, and the masked text boxes are checked on
 * every keystroke.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using QuaveVik.Zalvero.Messaging.Common.DataAccess.COMMON;
using QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO.Helpers;
using QuaveVik.Zalvero.Messaging.Common.Utils.COMMON;
using QuaveVik.Zalvero.Messaging.Common.Utils.COMMON.Controls.MultiCombo;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents.Interfaces;
using QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.PRESENTERS.ZALVERO;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.SERVICES.ZALVERO;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.ZALVERO;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.VIEWS.ZALVERO.INTERFACES;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MANAGERS.EventArgs;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.VIEWS.ZALVERO
{
    public partial class AdvServerSettingsView : UserControl, IAdvServerSettingsView, IEventBoardSubscriber
    {
		#region Class Data

        private AdvServerSettingsPresenter _presenter;
		private readonly EventBoard _eventBoard;
		private readonly Utils _utils;
		private readonly ZalveroInterfaceSettingsStruct _zalveroInterfaceSettingsStruct;
		private bool _traceOn;
        /// <summary>
        /// Set to true just before the presenter saves and cleared only when that save reports
        /// success, so a failed save leaves IsDirty true.
        /// </summary>
        private bool _isDirty;
        /// <summary>
        /// While true, Save returns without doing anything; it starts true, is cleared at the end
        /// of a successful construction and is then driven by login events.
        /// </summary>
        private bool _suppressEvents;
        private bool _isLoggedIn;
		private string _messageServerIDSelected = string.Empty;
		private string _pollInterval = string.Empty;
		private string _timetoRetry = string.Empty;
		private string _checkWinsockInt = string.Empty;
		private string _expiredQueue = string.Empty;
		private string _heartbeatInterval = string.Empty;
		private string _startPortNum = string.Empty;
        private string _endPortNum = string.Empty;
		private string _missedHeartbeatSelected = string.Empty;
		private string _encryptionTypeSelected = string.Empty;
		/// <summary>
		/// Text each combo held when it gained focus; PopupListClosed puts it back when the popup
		/// closes with nothing selected.
		/// </summary>
		private string _comboMessageServerID = string.Empty;
		private string _comboMissedHeartbeat = string.Empty;
		private string _comboEncryptionType = string.Empty;
		private SortedDictionary<string, AdvancedMessageServerContainer> _messageServerID;
		private SortedDictionary<string, string> _encryptionType;
		private SortedDictionary<string, string> _missedHeartbeat;
		private bool _echoHeartbeat;
		private bool _limitHubPortRange;
		private bool _useCompression;
		private bool _useEncryption;
		/// <summary>
		/// Matches "0" or "250"; "007" and "0 12" fail, and so does an empty string.
		/// </summary>
		private const string PATTERN_NUMBERS_NOLEADING_ZERO = @"^(0|[1-9][0-9]*)$";		// No leading zero's
		/// <summary>
		/// Copied from the settings struct; InitializeView uses it to show or hide the
		/// hub-connection group.
		/// </summary>
		private bool _isConnect2SuperhubLicensed;
		#endregion Class Data

		#region Constructor

		/// <summary>
		/// The order matters: InitializeComponent must create the controls before anything touches
		/// them, and the view subscribes before InitializeView so any login or trace event posted
		/// while the presenter initializes reaches it.
		/// </summary>
		public AdvServerSettingsView(Utils utils, EventBoard eventBoard, ZalveroInterfaceSettingsStruct zalveroInterfaceSettingsStruct)
		{
			InitializeComponent();
			_suppressEvents = true;
			_eventBoard = eventBoard;						
			_eventBoard.AddSubscriber(this);
			_utils = utils;
			_zalveroInterfaceSettingsStruct = zalveroInterfaceSettingsStruct;

			_isConnect2SuperhubLicensed = zalveroInterfaceSettingsStruct.LicensedToConnect2SuperHub;
			if (!InitializeView())
			{
				// Returning here leaves _suppressEvents true, so Save stays inert until a login
				// event clears it.
				return;
			}
			_suppressEvents = false;	// enable events
		}
		#endregion Constructor

		#region Properties

		#region MessageServerID
		public SortedDictionary<string, AdvancedMessageServerContainer> MessageServerID
		{
			get
			{
				return _messageServerID;
			}
			set
			{
				_messageServerID = value;
				// The list is cleared and refilled on every assignment, and a null or empty
				// dictionary leaves the combo with no records. Off the UI thread each step is
				// queued with BeginInvoke, so the control can change after this setter has
				// returned.
				ExecuteSecure(() => multiColumnComboBoxMessageServerID.LoadedRecordItems.Clear());
				if (_messageServerID != null && _messageServerID.Count > 0)
				{
					foreach (var server in MessageServerID)
					{
						// Record columns follow the headers set in SetupMultiCombo1: code,
						// description, IP address. Rows come in the dictionary's sorted key order.
						var serverItem = new[] {server.Value.Code, server.Value.Decsription, server.Value.IPAddress};
						ExecuteSecure(() => multiColumnComboBoxMessageServerID.LoadedRecordItems.Add(serverItem));
					}
				}
			}
		}

		public string MessageServerIDSelected
		{
			get
			{
				// When nothing is selected the getter falls back to the last cached value, which
				// is either the value last assigned or the one last read from the combo.
				if (multiColumnComboBoxMessageServerID.SelectedRecordItems != null && multiColumnComboBoxMessageServerID.SelectedRecordItems.Count() > 0)
				{
					_messageServerIDSelected = multiColumnComboBoxMessageServerID.SelectedRecordItems[0];
				}
				return _messageServerIDSelected;
			}
			set
			{
				_messageServerIDSelected = value;
				if (_messageServerIDSelected != null)
				{
					// The text is cleared first so that assigning SelectedText replaces the old
					// entry rather than adding to it.
					ExecuteSecure(() => multiColumnComboBoxMessageServerID.Text = string.Empty);
					ExecuteSecure(() => multiColumnComboBoxMessageServerID.SelectedText = _messageServerIDSelected);
				}
			}
		}
		#endregion MessageServerID

		#region EncryptionType
		public SortedDictionary<string, string> EncryptionType 
		{
			get
			{
				return _encryptionType;
			}
			set
			{
				_encryptionType = value;
			}
		}
		#endregion EncryptionType

		#region MissedHeartbeat
		public SortedDictionary<string, string> MissedHeartbeat
		{
			get
			{
				return _missedHeartbeat;
			}
			set
			{
				_missedHeartbeat = value;
			}
		}
		#endregion MissedHeartbeat

		#region PollInterval
		public string PollInterval
		{
			get
			{
				// The getter reads the control and does not rely on the cached field, so edits the
				// user typed are returned. Because of the mask format, prompt spaces are not part
				// of the text.
				_pollInterval = maskedTextBoxPollInterval.Text;
				return _pollInterval;
			}
			set
			{
				_pollInterval = value;
				// A null value is still cached in the field, but the control keeps its old text.
				if (_pollInterval != null)
				{
					ExecuteSecure(() => maskedTextBoxPollInterval.Text = _pollInterval);
				}
			}
		}
		#endregion PollInterval

		#region TimetoRetry
		public string TimetoRetry
		{
			get
			{
				_timetoRetry = maskedTextBoxTimeRetry.Text;
				return _timetoRetry;
			}
			set
			{
				_timetoRetry = value;
				if (_timetoRetry != null)
				{
					ExecuteSecure(() => maskedTextBoxTimeRetry.Text = _timetoRetry);
				}
			}
		}
		#endregion TimetoRetry

		#region CheckWinsockInt
		public string CheckWinsockInt
		{
			get
			{
				_checkWinsockInt = maskedTextBoxCheckWinsock.Text;
				return _checkWinsockInt;
			}
			set
			{
				_checkWinsockInt = value;
				if (_checkWinsockInt != null)
				{
					ExecuteSecure(() => maskedTextBoxCheckWinsock.Text = _checkWinsockInt);
				}
			}
		}
		#endregion CheckWinsockInt

		#region ExpiredQueue
		public string ExpiredQueue
		{
			get
			{
				_expiredQueue = maskedTextBoxExpiredQueue.Text;
				return _expiredQueue;
			}
			set
			{
				_expiredQueue = value;
				if (_expiredQueue != null)
				{
					ExecuteSecure(() => maskedTextBoxExpiredQueue.Text = _expiredQueue);
				}
			}
		}
		#endregion ExpiredQueue

		#region HeartbeatInterval
		public string HeartbeatInterval
		{
			get
			{
				_heartbeatInterval = maskedTextBoxHeartbeat.Text;
				return _heartbeatInterval;
			}
			set
			{
				_heartbeatInterval = value;
				if (_heartbeatInterval != null)
				{
					ExecuteSecure(() => maskedTextBoxHeartbeat.Text = _heartbeatInterval);
				}
			}
		}
		#endregion HeartbeatInterval

		#region StartPortNum
		public string StartPortNum
		{
			get
			{
				_startPortNum = maskedTextBoxStartPortNumber.Text;
				return _startPortNum;
			}
			set
			{
				_startPortNum = value;
				if (_startPortNum != null)
				{
					ExecuteSecure(() => maskedTextBoxStartPortNumber.Text = _startPortNum);
				}
			}
		}
		#endregion StartPortNum

		#region EndPortNum
        public string EndPortNum
		{
			get
			{
				_endPortNum = maskedTextBoxEndPortNum.Text;
				return _endPortNum;
			}
			set
			{
				_endPortNum = value;
				if (_endPortNum != null)
				{
					ExecuteSecure(() => maskedTextBoxEndPortNum.Text = _endPortNum);
				}
			}
		}
		#endregion EndPortNum

		#region MissedHeartbeatSelected
		public string MissedHeartbeatSelected
		{
			get
			{
				// Same fallback as MessageServerIDSelected: with no selection the previous cached
				// value is returned.
				if (multiColumnComboBoxMissedHeartbeat.SelectedRecordItems != null && multiColumnComboBoxMissedHeartbeat.SelectedRecordItems.Count() > 0)
				{
					_missedHeartbeatSelected = multiColumnComboBoxMissedHeartbeat.SelectedRecordItems[0];
				}
				return _missedHeartbeatSelected;
			}
			set
			{
				_missedHeartbeatSelected = value;
				if (_missedHeartbeatSelected != null)
				{
					ExecuteSecure(() => multiColumnComboBoxMissedHeartbeat.Text = string.Empty);
					ExecuteSecure(() => multiColumnComboBoxMissedHeartbeat.SelectedText = _missedHeartbeatSelected);
				}
			}
		}
		#endregion MissedHeartbeatSelected

		#region EncryptionTypeSelected
		public string EncryptionTypeSelected
		{
			get
			{
				if (multiColumnComboBoxEncryptionType.SelectedRecordItems != null && multiColumnComboBoxEncryptionType.SelectedRecordItems.Count() > 0)
				{
					_encryptionTypeSelected = multiColumnComboBoxEncryptionType.SelectedRecordItems[0];
				}
				return _encryptionTypeSelected;
			}
			set
			{
				_encryptionTypeSelected = value;
				if (_encryptionTypeSelected != null)
				{
					ExecuteSecure(() => multiColumnComboBoxEncryptionType.Text = string.Empty);
					ExecuteSecure(() => multiColumnComboBoxEncryptionType.SelectedText = _encryptionTypeSelected);
				}
			}
		}
		#endregion EncryptionTypeSelected

		#region EchoHeartbeat
		public bool EchoHeartbeat
        {
			get
			{
				_echoHeartbeat = checkBoxEchoHeartbeat.Checked;
				return _echoHeartbeat;
			}
            set
            {
                _echoHeartbeat = value;
				// Setting Checked raises CheckedChanged when the value changes, so values assigned
				// from the presenter also drive the visibility handlers below.
				ExecuteSecure(() => checkBoxEchoHeartbeat.Checked = _echoHeartbeat);
            }
        }
		#endregion EchoHeartbeat

		#region LimitHubPortRange
		public bool LimitHubPortRange
        {
			get
			{
				_limitHubPortRange = checkBoxLimitHubPortRange.Checked;
				return _limitHubPortRange;
			}
            set
            {
                _limitHubPortRange = value;
				// A true value makes checkBoxLimitHub_CheckedChanged reveal the start and end port
				// fields, which the designer creates hidden.
				ExecuteSecure(() => checkBoxLimitHubPortRange.Checked = _limitHubPortRange);
            }
        }
		#endregion LimitHubPortRange

		#region UseCompression
		public bool UseCompression
        {
			get
			{
				_useCompression = checkBoxUseCompression.Checked;
				return _useCompression;
			}
            set
            {
                _useCompression = value;
				ExecuteSecure(() => checkBoxUseCompression.Checked = _useCompression);
            }
        }
		#endregion UseCompression

		#region UseEncryption
		public bool UseEncryption
        {
			get
			{
				_useEncryption = checkBoxUseEncryption.Checked;
				return _useEncryption;
			}
            set
            {
                _useEncryption = value;
				ExecuteSecure(() => checkBoxUseEncryption.Checked = _useEncryption);
            }
        }
		#endregion UseEncryption

		public bool IsDirty
		{
			get
			{
				return _isDirty;
			}
		}

		#endregion Properties

		#region Methods

		/// <summary>
		/// Events are dispatched on their runtime type, and any other event type is ignored.
		/// </summary>
		public void EventBoard_EventPosted(object sender, System.EventArgs e)
		{
			if (e is TraceOnEventArgs)
			{
				OnTraceOn(sender, (TraceOnEventArgs)e);
				return;
			}
			if (e is Hub2HubLoginEventArgs)
			{
				OnLoginEvent(sender, (Hub2HubLoginEventArgs)e);
				return;
			}
		}

		protected void OnTraceOn(object sender, TraceOnEventArgs e)
		{
			_traceOn = e.TraceOn;
		}

		/// <summary>
		/// A login clears _suppressEvents and a logout sets it, so Save works only while logged in.
		/// </summary>
		protected void OnLoginEvent(object sender, Hub2HubLoginEventArgs e)
		{
			_isLoggedIn = e.IsLoggedIn;
			_suppressEvents = !e.IsLoggedIn;
		}

		/// <summary>
		/// Stops at the first step that fails. Only SetupPresenter can actually return false,
		/// because the combo setup methods always return true.
		/// </summary>
		private bool InitializeView()
		{
			// Only versions of HUB that are licensed for SuperHub interface expose this panel
			groupBoxConnect2HubServer.Visible = _isConnect2SuperhubLicensed;
			if (!SetupPresenter())
			{
				return false;
                }
			if(!SetupMultiCombo1())
			{
				return false;
			}
			if (!SetupMultiCombo2())
			{
				return false;
			}
			if (!SetupMultiCombo3())
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// When called off the UI thread the action is queued with BeginInvoke and this method
		/// returns at once. A lambda that reads a field therefore sees the field's value at run
		/// time, not its value when it was queued.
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

		/// <summary>
		/// Runs after the presenter is set up. It overrides the designer's multi-select and
		/// select-all settings so that only one server can be picked. Headers and widths are
		/// appended, so a second call would add the columns twice.
		/// </summary>
		private bool SetupMultiCombo1()
		{
			bool setupSuccessful = true;
			multiColumnComboBoxMessageServerID.ListTitle = "Message Server ID";
			string[] headers =
				{
					"Server Code",
					"Server Desc",
					"Server Mobile IP Address"
				};
			multiColumnComboBoxMessageServerID.ColumnHeaders.AddRange(headers);
			int[] widths =
				{
					200,
					200,
					200
				};

			multiColumnComboBoxMessageServerID.ColumnWidths.AddRange(widths);

			multiColumnComboBoxMessageServerID.DisplayContinue = true;
			multiColumnComboBoxMessageServerID.DisplaySelectAll = false;
			multiColumnComboBoxMessageServerID.MuliSelect = false;
			CreateServerList();
			return setupSuccessful;
		}

		/// <summary>
		/// Clears both the displayed Items and the loaded records, and then reloads any servers
		/// already assigned through MessageServerID, for example by the presenter during
		/// Initialize.
		/// </summary>
		private void CreateServerList()
		{
			multiColumnComboBoxMessageServerID.Items.Clear();
			multiColumnComboBoxMessageServerID.LoadedRecordItems.Clear();
			if (MessageServerID != null && MessageServerID.Count > 0)
			{
				foreach (var server in MessageServerID)
				{
					var serverItem = new[] { server.Value.Code, server.Value.Decsription, server.Value.IPAddress };
					multiColumnComboBoxMessageServerID.LoadedRecordItems.Add(serverItem);
				}
			}
		}

		/// <summary>
		/// Two columns, code then description, matching the key and value pairs loaded by
		/// CreateEncryptionTypeList.
		/// </summary>
		private bool SetupMultiCombo2()
		{
			bool setupSuccessful = true;
			multiColumnComboBoxEncryptionType.ListTitle = "Encryption Type";
			string[] headers =
				{
					"Code",
					"Description"
				};
			multiColumnComboBoxEncryptionType.ColumnHeaders.AddRange(headers);
			int[] widths =
				{
					150,
					200
				};
			multiColumnComboBoxEncryptionType.ColumnWidths.AddRange(widths);
			multiColumnComboBoxEncryptionType.DisplayContinue = true;
			multiColumnComboBoxEncryptionType.DisplaySelectAll = false;
            multiColumnComboBoxEncryptionType.MuliSelect = false;
			CreateEncryptionTypeList();
			return setupSuccessful;
		}

		private void CreateEncryptionTypeList()
		{
			multiColumnComboBoxEncryptionType.Items.Clear();
			multiColumnComboBoxEncryptionType.LoadedRecordItems.Clear();
			if (EncryptionType != null && EncryptionType.Count > 0)
			{
				foreach (var encryptionTypeCode in EncryptionType)
				{
					// Rows come in the SortedDictionary's key order, and the key is shown as the
					// code column.
					var encryptionTypeItem = new[] { encryptionTypeCode.Key, encryptionTypeCode.Value };
					multiColumnComboBoxEncryptionType.LoadedRecordItems.Add(encryptionTypeItem);
				}
			}
		}

		/// <summary>
		/// One column only: CreateNumberMissedHBList loads the dictionary values and leaves out the
		/// keys.
		/// </summary>
		private bool SetupMultiCombo3()
		{
			bool setupSuccessful = true;
			multiColumnComboBoxMissedHeartbeat.ListTitle = "Number of Missed Heartbeats";
			string[] headers =
				{
					"Number Missed HB"
				};
			multiColumnComboBoxMissedHeartbeat.ColumnHeaders.AddRange(headers);
			int[] widths =
				{
					150,
				};
			multiColumnComboBoxMissedHeartbeat.ColumnWidths.AddRange(widths);
			multiColumnComboBoxMissedHeartbeat.DisplayContinue = true;
			multiColumnComboBoxMissedHeartbeat.DisplaySelectAll = false;
            multiColumnComboBoxMissedHeartbeat.MuliSelect = false;
			CreateNumberMissedHBList();
			return setupSuccessful;
		}

		private void CreateNumberMissedHBList()
		{
			multiColumnComboBoxMissedHeartbeat.Items.Clear();
			multiColumnComboBoxMissedHeartbeat.LoadedRecordItems.Clear();
            if (MissedHeartbeat != null && MissedHeartbeat.Count > 0)
			{
				foreach (var missedHeartbeat in MissedHeartbeat)
				{
					var missedHeartbeatItem = new[] { missedHeartbeat.Value };
					multiColumnComboBoxMissedHeartbeat.LoadedRecordItems.Add(missedHeartbeatItem);
				}
			}
		}

        /// <summary>
        /// Always builds a new presenter and calls Initialize. Any exception is caught, written to
        /// the event board as an error trace, and reported as false.
        /// </summary>
        private bool SetupPresenter()
        {
            bool setupSuccessful = true;
            try
            {
                _presenter = new AdvServerSettingsPresenter(this, new AdvServerSettingsModel(),
                                                     new AdvServerSettingsService(_utils, _eventBoard, _zalveroInterfaceSettingsStruct),
                                                     _utils, _eventBoard);
                _presenter.Initialize();
            }
            catch (Exception ex)
            {
                if (_eventBoard != null)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("AdvServerSettingsView", "SetupPresenter - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                }
                setupSuccessful = false;
            }
            return setupSuccessful;            
        }

		/// <summary>
		/// With loadDefaults false this simply runs the full setup. With true it keeps the existing
		/// presenter and calls LoadDefaults, creating a presenter first only if none exists; in
		/// that case Initialize is not called.
		/// </summary>
		private bool SetupPresenter(bool loadDefaults)
		{
			if (!loadDefaults)
			{
				return SetupPresenter();
			}

			bool setupSuccessful = true;
			try
			{
				// if the presenter is null, then presenter needs to be re-initialized
				if (_presenter == null)
				{
					_presenter = new AdvServerSettingsPresenter(this, new AdvServerSettingsModel(),
															 new AdvServerSettingsService(_utils, _eventBoard, _zalveroInterfaceSettingsStruct),
															 _utils, _eventBoard);
				}
				_presenter.LoadDefaults();
			}
			catch (Exception ex)
			{
				if (_eventBoard != null)
				{
					_eventBoard.PostEvent(this, new TraceWriteEventArgs("AdvServerSettingsView", "SetupPresenter - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
				}
				setupSuccessful = false;
			}
			return setupSuccessful;
		}

        /// <summary>
        /// When not logged in, nothing is saved and a Hub2HubShowLogOnEventArgs event is posted
        /// instead.
        /// </summary>
        private void buttonSave_Click(object sender, System.EventArgs e)
        {
            if (_isLoggedIn)
            {
                Save();
            }
            else
            {
                _eventBoard.PostEvent(this, new Hub2HubShowLogOnEventArgs(false));
            }
        }

        /// <summary>
        /// The _suppressEvents check also blocks saving when construction failed and no login event
        /// has arrived since.
        /// </summary>
        private void Save()
        {
            if (_suppressEvents)
            {
                return;
            }

            _isDirty = true;

            if (_presenter.Save())
            {
                _isDirty = false;
            }
        }

		/// <summary>
		/// The designer starts the encryption type combo and its label hidden, so they show only
		/// while encryption is checked.
		/// </summary>
		private void checkBoxUseEncryption_CheckedChanged(object sender, System.EventArgs e)
		{
			multiColumnComboBoxEncryptionType.Visible = checkBoxUseEncryption.Checked;
			labelEncryptionType.Visible = checkBoxUseEncryption.Checked;    
		}

		private void checkBoxLimitHub_CheckedChanged(object sender, EventArgs e)
		{
		   maskedTextBoxStartPortNumber.Visible = checkBoxLimitHubPortRange.Checked;
		   labelStartPortNumber.Visible = checkBoxLimitHubPortRange.Checked;
		   maskedTextBoxEndPortNum.Visible = checkBoxLimitHubPortRange.Checked;
		   labelEndPortNum.Visible = checkBoxLimitHubPortRange.Checked;
		}

		/// <summary>
		/// With a selection, the first selected value is added to Items and shown. Without one, the
		/// text captured on Enter is restored. Each close adds one entry to Items, which is emptied
		/// only by the Create*List methods.
		/// </summary>
		private void PopupListClosed(Object sender, string var)
		{
			string selectedItem = string.Empty;
			var cb = sender as MultiColumnComboBox;
			if (cb != null)
			{
				if (cb.SelectedRecordItems.Count() > 0)
				{
					cb.SelectedText = string.Empty;
					selectedItem = cb.SelectedRecordItems[0];
					cb.Items.Add(selectedItem);
					cb.SelectedText = selectedItem;
				}
				else
				{
					selectedItem = var;
					cb.Items.Add(selectedItem);
					cb.SelectedText = selectedItem;
				}
			}
		}

		private void multiColumnComboBoxMessageServerID_PopupListClosed(object sender, EventArgs e)
        {
			PopupListClosed(sender, _comboMessageServerID);
		}
		
		private void multiColumnComboBoxMissedHeartbeat_PopupListClosed(object sender, EventArgs e)
		{
			PopupListClosed(sender, _comboMissedHeartbeat);
		}

		private void multiColumnComboBoxEncryptionType_PopupListClosed(object sender, EventArgs e)
		{
			PopupListClosed(sender, _comboEncryptionType);
		}


		/// <summary>
		/// Stores the current text so that closing the popup with no choice can put it back.
		/// </summary>
		private void multiColumnComboBoxMessageServerID_Enter(object sender, EventArgs e)
		{
			var cb = sender as MultiColumnComboBox;
			if (cb != null)
			{
				_comboMessageServerID = cb.Text;
			}
		}

		private void multiColumnComboBoxMissedHeartbeat_Enter(object sender, EventArgs e)
		{
			var cb = sender as MultiColumnComboBox;
			if (cb != null)
			{
				_comboMissedHeartbeat = cb.Text;
			}
		}

		private void multiColumnComboBoxEncryptionType_Enter(object sender, EventArgs e)
		{
			var cb = sender as MultiColumnComboBox;
			if (cb != null)
			{
				_comboEncryptionType = cb.Text;
			}
		}

		/// <summary>
		/// Replacing the key with '\0' discards typed characters, so the server can only be chosen
		/// from the list. The encryption combo does the same, while the missed-heartbeat handler
		/// lets keys through.
		/// </summary>
		private void multiColumnComboBoxMessageServerID_KeyPress(object sender, KeyPressEventArgs e)
		{
			e.KeyChar = '\0';
		}

		private void multiColumnComboBoxMissedHeartbeat_KeyPress(object sender, KeyPressEventArgs e)
		{
		}

		private void multiColumnComboBoxEncryptionType_KeyPress(object sender, KeyPressEventArgs e)
		{
			e.KeyChar = '\0';
		}

		/// <summary>
		/// maxLength is the digit count of the box's mask: 6 for "000000", 5 for the ports, 4 for
		/// the heartbeat. For a hint not listed here the message stays empty, but the tooltip is
		/// still shown for 2000 ms at an offset of 200 px.
		/// </summary>
		private void ShowToolTip(object sender, MaskInputRejectedEventArgs e, int maxLength)
		{
			var errorMessage = string.Empty;
			switch (e.RejectionHint)
			{
				case MaskedTextResultHint.DigitExpected:
					errorMessage = "Entry must be numeric, 1 to " + maxLength.ToString() + " digits long";
					break;
				case MaskedTextResultHint.InvalidInput:
					errorMessage = "Entry must be numeric, 1 to " + maxLength.ToString() + " digits long";
					break;
				case MaskedTextResultHint.NonEditPosition:
					errorMessage = "Entry must be numeric, 1 to " + maxLength.ToString() + " digits long";
					break;
				case MaskedTextResultHint.PositionOutOfRange:
					errorMessage = "Entry must be numeric, 1 to " + maxLength.ToString() + " digits long";
					break;
			}
			toolTip1.ToolTipTitle = "Not a valid entry";
			// If the sender is not a Control, the tooltip is anchored to the Check Winsock box.
			toolTip1.Show(errorMessage, (sender as Control) ?? maskedTextBoxCheckWinsock, 200, 0, 2000);
		}
		/// <summary>
		/// Runs on every TextChanged. Setting Text here raises TextChanged again, and the second
		/// pass succeeds: "007" becomes "7", which matches, and "000" becomes empty, which is
		/// allowed.
		/// </summary>
		private void ValidateInput(object sender)
		{
			var textbox = sender as MaskedTextBox;
			// Allow empty strings, otherwise it is difficult to edit
			if (textbox != null && string.IsNullOrWhiteSpace(textbox.Text))
			{
				return;
			}
			var regex = new Regex(PATTERN_NUMBERS_NOLEADING_ZERO);	
			var m = regex.Match(textbox.Text);
			if (!m.Success)		// String does not match the expression or it has leading zero's
			{
				textbox.Text = textbox.Text.TrimStart(new[] { '0', ' ' });		// Now trim leading zeros
				toolTip1.ToolTipTitle = @"Not a valid entry";
				toolTip1.Show(@"Entry must be numeric with no leading zeros", textbox, 200, 0, 2000);				
			}
		}
		/// <summary>
		/// Input the mask rejects never reaches the text, so these handlers only explain the
		/// refusal.
		/// </summary>
		private void maskedTextBoxPollInterval_MaskInputRejected(object sender, MaskInputRejectedEventArgs e)
		{
            ShowToolTip(sender, e, 6);
		}

		private void maskedTextBoxTimeRetry_MaskInputRejected(object sender, MaskInputRejectedEventArgs e)
		{
            ShowToolTip(sender, e, 6);
		}

		private void maskedTextBoxCheckWinsock_MaskInputRejected(object sender, MaskInputRejectedEventArgs e)
		{
            ShowToolTip(sender, e, 6);
		}

		private void maskedTextBoxExpiredQueue_MaskInputRejected(object sender, MaskInputRejectedEventArgs e)
		{
            ShowToolTip(sender, e, 6);
		}

		private void maskedTextBoxHeartbeat_MaskInputRejected(object sender, MaskInputRejectedEventArgs e)
		{
            ShowToolTip(sender, e, 4);
		}

		private void maskedTextBoxStartPortNumber_MaskInputRejected(object sender, MaskInputRejectedEventArgs e)
		{
            ShowToolTip(sender, e, 5);
		}

        private void maskedTextBoxEndPortNum_MaskInputRejected(object sender, MaskInputRejectedEventArgs e)
        {
            ShowToolTip(sender, e, 5);
        }

		/// <summary>
		/// Each masked box routes its text changes to ValidateInput, which applies the same rule to
		/// all of them.
		/// </summary>
		private void maskedTextBoxPollInterval_TextChanged(object sender, EventArgs e)
				{
			ValidateInput(sender);
		}

		private void maskedTextBoxTimeRetry_TextChanged(object sender, EventArgs e)
		{
			ValidateInput(sender);
		}

		private void maskedTextBoxCheckWinsock_TextChanged(object sender, EventArgs e)
		{
			ValidateInput(sender);
		}

		private void maskedTextBoxExpiredQueue_TextChanged(object sender, EventArgs e)
		{
			ValidateInput(sender);
		}

		private void maskedTextBoxHeartbeat_TextChanged(object sender, EventArgs e)
		{
			ValidateInput(sender);
		}

		private void maskedTextBoxStartPortNumber_TextChanged(object sender, EventArgs e)
		{
			ValidateInput(sender);
		}

		private void maskedTextBoxEndPortNum_TextChanged(object sender, EventArgs e)
		{
			ValidateInput(sender);
		}

		/// <summary>
		/// Clearing the captured combo texts stops a later popup close from restoring pre-default
		/// values. The result of SetupPresenter is not checked, so a failure shows only as the
		/// error trace it posts.
		/// </summary>
		private void buttonSetToDefault_Click(object sender, EventArgs e)
		{
			_comboMessageServerID = string.Empty;
			_comboMissedHeartbeat = string.Empty;
			_comboEncryptionType = string.Empty;
			SetupPresenter(true);
		}

		/// <summary>
		/// Runs each time the server list opens, using the presenter created in SetupPresenter.
		/// </summary>
		private void multiColumnComboBoxMessageServerID_DropDown(object sender, EventArgs e)
		{
			_presenter.LoadMsgServerIDList();	// This will force Presenter to load latest MessageServerID List.
		}
		#endregion Methods
	}
}
