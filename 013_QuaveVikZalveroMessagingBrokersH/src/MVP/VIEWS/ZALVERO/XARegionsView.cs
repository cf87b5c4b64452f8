/*
 * Provides a WinForms control for editing one cross-region record: a region code picker, a
 * description box, an originating hub picker, an Active checkbox and a Save button. The
 * constructor builds a presenter with its model and service and hands it this control as its view,
 * so values move through the IXARegionsView properties. Setting either code dictionary rebuilds
 * its drop-down rows on the UI thread, and picking a region looks it up in that dictionary to fill
 * the description, Active flag and hub. Event-board posts switch the trace flag and the login
 * state, and the login state decides whether Save reaches the presenter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs;
using QuaveVik.Zalvero.Messaging.Common.DataAccess.COMMON;
using QuaveVik.Zalvero.Messaging.Common.Utils.COMMON;
using QuaveVik.Zalvero.Messaging.Common.Utils.COMMON.Controls.MultiCombo;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents.Interfaces;
using QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO.Helpers;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MANAGERS.EventArgs;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.ZALVERO;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.PRESENTERS.ZALVERO;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.SERVICES.ZALVERO;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.VIEWS.ZALVERO.INTERFACES;


namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.VIEWS.ZALVERO
{
	public class XARegionsView : UserControl, IXARegionsView, IEventBoardSubscriber
	{
		#region Declarations

		/// <summary>
		/// Created in SetupRegionCodePresenter; Save and both DropDown handlers call it directly.
		/// </summary>
		private XARegionsPresenter _presenter;
		private EventBoard _eventBoard;
		private Utils _utils;
		private ZalveroInterfaceSettingsStruct _zalveroInterfaceSettingsStruct;
		
		/// <summary>
		/// Mirrors the latest TraceOnEventArgs posted on the event board.
		/// </summary>
		private bool _traceOn = false;
		private bool _isDirty = false;
		/// <summary>
		/// True during construction and whenever the last login event reported logged out; Save
		/// does nothing while it is set. If InitializeView fails, the constructor returns with this
		/// still true until a login event clears it.
		/// </summary>
		private bool _suppressEvents = false;
		/// <summary>
		/// Keyed by region code; each row of the region drop-down and every SetDescription,
		/// SetActive and SetHubIDFromRegionCode lookup comes from here.
		/// </summary>
		private SortedDictionary<string, CrossRegionCodes> _regionCode;
		private SortedDictionary<string, CrossAgencyCodes> _originatingHubAgencyID;
		private bool _active = false;
		/// <summary>
		/// Combo text captured on Enter, restored by the PopupListClosed handler when the popup
		/// closes with nothing selected.
		/// </summary>
		private string _comboBoxRegionCodeText = string.Empty;
		private string _comboBoxHubIDText = string.Empty;

		/// <summary>
		/// Cached values; the getters refresh them from the controls whenever the controls hold
		/// something newer.
		/// </summary>
		private string _regionCodeSelected = string.Empty;
		private string _regionDescription = string.Empty;
		private string _originatingHubAgencyIDSelected = string.Empty;
		private bool _isLoggedIn = false;

		#endregion

		#region Constructor

		/// <summary>
		/// InitializeComponent must run first so SetupMultiCombo finds the controls; the view
		/// subscribes to the event board before the presenter exists, so events posted during
		/// presenter initialization already reach it.
		/// </summary>
		public XARegionsView(Utils utils,
		                      EventBoard eventBoard, 
		                      ZalveroInterfaceSettingsStruct zalveroInterfaceSettingsStruct)
		{
			InitializeComponent();
			_suppressEvents = true;
			_eventBoard = eventBoard;
			_eventBoard.AddSubscriber(this);
			_utils = utils;
			_zalveroInterfaceSettingsStruct = zalveroInterfaceSettingsStruct;
			if(!InitializeView()) return;
			
			_suppressEvents = false;
		}

		#endregion

		#region IEventBoardSubscriber Implementation

		/// <summary>
		/// Dispatches on the runtime type of the event arguments; any other type is ignored.
		/// </summary>
		public void EventBoard_EventPosted(object sender, EventArgs e)
		{
			if (e is TraceOnEventArgs) OnTraceOn(sender, (TraceOnEventArgs) e);
			if (e is Hub2HubLoginEventArgs) OnLoginEvent(sender, (Hub2HubLoginEventArgs)e);
		}

		protected void OnTraceOn(object sender, TraceOnEventArgs e)
		{
			_traceOn = e.TraceOn;
		}

		protected void OnLoginEvent(object sender, Hub2HubLoginEventArgs e)
		{
			_isLoggedIn = e.IsLoggedIn;
			// Logging out also suppresses saving, and logging in lifts it.
			_suppressEvents = !e.IsLoggedIn;
		}
		
		#endregion

		#region Methods

		/// <summary>
		/// Stops at the first failing step, so the combos are not configured when the presenter
		/// could not be built.
		/// </summary>
		private bool InitializeView()
		{
			if(!SetupRegionCodePresenter()) return false;
			if(!SetupMultiCombo()) return false;
			return true;
		}

		private bool SetupRegionCodePresenter()
		{
			var r = true;
			try
			{
				_presenter = new XARegionsPresenter(this,			
				                                    	new XARegionsModel(),
				                                    	new XARegionsService(_utils, _eventBoard, _zalveroInterfaceSettingsStruct),
				                                    	_utils,
				                                    	_eventBoard);
				_presenter.Initialize();
			}
			catch (Exception ex)
			{
				// Errors are reported on the event board as an error-level trace entry, and the
				// false result aborts the constructor.
				if(_eventBoard != null) _eventBoard.PostEvent(this, new TraceWriteEventArgs(
				                                              	"XARegionsView",
				                                              	"SetupRegionCodePresenter - Exception",
				                                              	ex.ToString(),
				                                              	TraceLevel.Error));
				r = false;
			}
			return r;
		}

		/// <summary>
		/// Runs after InitializeComponent and overrides its settings, for example DisplaySelectAll,
		/// which the designer sets true for the hub combo. The region headers are in the same order
		/// as the three fields DoLoadRegionCodeList puts in each row.
		/// </summary>
		private bool SetupMultiCombo()
		{
			var r = true;
			try
			{
				multiColumnComboBoxRegionCode.ListTitle = "Region Code";
				var rcHeaders = new[] { "Region Code", "Region Desc", "Hub Server ID" };
				multiColumnComboBoxRegionCode.ColumnHeaders.AddRange(rcHeaders);
				var rcWidths = new[] { 200, 300, 200 };
				multiColumnComboBoxRegionCode.ColumnWidths.AddRange(rcWidths);
				multiColumnComboBoxRegionCode.DisplayContinue = true;
				multiColumnComboBoxRegionCode.DisplaySelectAll = false;
				multiColumnComboBoxRegionCode.MuliSelect = false;
				
				multiColumnComboBoxHubID.ListTitle = "Originating Hub Agency ID";
				var ohaIdHeaders = new[] { "Hub Server ID", "Hub Desc" };
				multiColumnComboBoxHubID.ColumnHeaders.AddRange(ohaIdHeaders);
				var ohaIdWidths = new[] { 150, 250 };
				multiColumnComboBoxHubID.ColumnWidths.AddRange(ohaIdWidths);
				multiColumnComboBoxHubID.DisplayContinue = true;
				multiColumnComboBoxHubID.DisplaySelectAll = false;
				multiColumnComboBoxHubID.MuliSelect = false;
			}
			catch (Exception ex)
			{
				_eventBoard.PostEvent(this, new TraceWriteEventArgs(
				                                   	"XARegionsView",
				                                   	"SetupMultiCombo - Exception",
				                                   	ex.ToString(),
				                                   	TraceLevel.Error));
				r = false;
			}
			return r;
		}

		/// <summary>
		/// A null or empty dictionary returns early, so the previous rows stay in the list instead
		/// of being cleared. Invoke runs the load synchronously on the control's thread, and any
		/// exception from it is swallowed.
		/// </summary>
		private void LoadRegionCodeList()
		{
			if (RegionCode == null || RegionCode.Count <= 0) return;
			if(multiColumnComboBoxRegionCode.InvokeRequired)
			{
				try
				{
					var mi = new LoadRegionCodeListDelegate(DoLoadRegionCodeList);
					multiColumnComboBoxRegionCode.Invoke(mi);					
				}
				catch{}
			}
			else
			{
				DoLoadRegionCodeList();
			}
		}

		private void LoadHubIDList()
		{
			if (OriginatingHubAgencyID == null || OriginatingHubAgencyID.Count <= 0) return;
			if (multiColumnComboBoxHubID.InvokeRequired)
			{
				try
				{
					var mi = new LoadHubIdListDelegate(DoLoadHubIDList);
					multiColumnComboBoxHubID.Invoke(mi);
				}
				catch{}
			}
			else
			{
				DoLoadHubIDList();
			}
		}
		
		/// <summary>
		/// Rebuilds the rows from scratch in ascending key order, one string array per entry.
		/// </summary>
		private void DoLoadRegionCodeList()
		{
			multiColumnComboBoxRegionCode.LoadedRecordItems.Clear();
			foreach (var item in RegionCode)
			{
				var tempItem = new[]
				               	{
				               		item.Value.RegionCode,
				               		item.Value.RegionDesc,
				               		item.Value.HubServerID
				               	};
				multiColumnComboBoxRegionCode.LoadedRecordItems.Add(tempItem);
			}
		}

		/// <summary>
		/// Same rebuild for the hub list, taking rows from OriginatingHubAgencyID.
		/// </summary>
		private void DoLoadHubIDList()
		{
			multiColumnComboBoxHubID.LoadedRecordItems.Clear();
			foreach (var item in OriginatingHubAgencyID)
			{
				var tempItem = new[]
				               	{
				               		item.Value.AgencyCode,
				               		item.Value.AgencyDesc,
				               		item.Value.HubServerID
				               	};
				multiColumnComboBoxHubID.LoadedRecordItems.Add(tempItem);
			}
		}

		private delegate void LoadRegionCodeListDelegate();
		private delegate void LoadHubIdListDelegate();

		/// <summary>
		/// Off the UI thread, BeginInvoke queues the action and returns at once, so a setter may
		/// return before the control changes. The setters' lambdas read the backing field when they
		/// run, so two quick sets show the later value.
		/// </summary>
		private void ExecuteSecure(Action a)
		{
			if (InvokeRequired)
			{
				BeginInvoke(a);
				return ;
			}
			a();
		}

		#endregion
	

 

		#region Interfaces

		/// <summary>
		/// Setting the dictionary immediately reloads the region drop-down.
		/// </summary>
		public SortedDictionary<string, CrossRegionCodes> RegionCode
		{
			get { return _regionCode; }
			set
			{
				_regionCode = value;
				LoadRegionCodeList();
			}
		}

		public string RegionCodeSelected
		{
			// Returns the first selected record if there is one, otherwise the last cached value.
			// Example: after the setter stores "R1" and nothing is selected, the getter returns
			// "R1"; once "R2" is selected, it returns "R2" and caches it.
			get
			{
				if ((multiColumnComboBoxRegionCode.SelectedRecordItems != null) && 
					(multiColumnComboBoxRegionCode.SelectedRecordItems.Count() > 0))
				{
					_regionCodeSelected = multiColumnComboBoxRegionCode.SelectedRecordItems[0];
				}
				return _regionCodeSelected;
			}
			set
			{
				_regionCodeSelected = value;
				// A null value is still stored but leaves the combo text unchanged.
				if (_regionCodeSelected != null)
				{
					ExecuteSecure(() =>
					              	{
					              		multiColumnComboBoxRegionCode.Text = _regionCodeSelected;
					              	});
				}
			}
		}
		public SortedDictionary<string, CrossAgencyCodes> OriginatingHubAgencyID
		{
			get { return _originatingHubAgencyID; }
			set
			{
				_originatingHubAgencyID = value;
				LoadHubIDList();
			}
		}

		public string OriginatingHubAgencyIDSelected
		{
			get
			{
				if ((multiColumnComboBoxHubID.SelectedRecordItems != null) &&
					(multiColumnComboBoxHubID.SelectedRecordItems.Count() > 0))
				{
					_originatingHubAgencyIDSelected = multiColumnComboBoxHubID.SelectedRecordItems[0];
				}
				return _originatingHubAgencyIDSelected;
			}
			set
			{
				_originatingHubAgencyIDSelected = value;
				if (_originatingHubAgencyIDSelected != null)
				{
					ExecuteSecure(() =>
					              	{
					              		multiColumnComboBoxHubID.Text = _originatingHubAgencyIDSelected;
					              	});
				}
			}
		}

		public string RegionDescription
		{
			// Always reads the text box, so a pending queued setter update is not reflected until
			// it runs.
			get
			{
				_regionDescription = textBoxRegionDescription.Text;
				return _regionDescription;
			}
			set
			{
				_regionDescription = value;
				if(_regionDescription != null) ExecuteSecure(()=>
				                                             	{
				                                             		textBoxRegionDescription.Text = _regionDescription;
				                                             	}); 
			}
		}
		public bool Active
		{
			get
			{
				_active = checkBoxActive.Checked;
				return _active;
			}
			set
			{
				// No null guard is needed here since the value is a bool; the checkbox is updated
				// through ExecuteSecure like the string setters.
				_active = value;
				ExecuteSecure(()=>
				              	{
				              		checkBoxActive.Checked = _active;
				              	});
				              }
		}

		/// <summary>
		/// True only between the start of Save and a successful presenter save; it stays true when
		/// the presenter reports failure.
		/// </summary>
		public bool IsDirty
		{
			get { return _isDirty; }
		}

		#endregion

		#region Events and Event Handlers

		private void buttonSave_Click(object sender, EventArgs e)
		{
			if (_isLoggedIn)
			{
				Save();
			}
			else
			{
				// When logged out, a show-logon request is posted instead of saving.
				_eventBoard.PostEvent(this, new Hub2HubShowLogOnEventArgs(false));
			}
		}

		private void Save()
		{
			if (_suppressEvents) return;
			_isDirty = true;
			// The flag is raised before the presenter runs, so a failed or throwing save leaves
			// the view marked dirty.
			if (_presenter.Save())
				_isDirty = false;
		}

		private void multiColumnComboBoxRegionCode_PopupListClosed(object sender, EventArgs e)
		{
			var tempItem = string.Empty;
			var cb = sender as MultiColumnComboBox;
			if (cb != null)
			{
				if (cb.SelectedRecordItems.Count() > 0)
				{
					// The description is cleared first so that a region without a description
					// leaves the box empty rather than showing the previous one.
					textBoxRegionDescription.Text = string.Empty;
					tempItem = cb.SelectedRecordItems[0];
					// The chosen code is added to Items before SelectedText is set, then the
					// description, Active flag and hub are filled from the region dictionary.
					cb.Items.Add(tempItem);
					cb.SelectedText = tempItem;
					SetDescription(tempItem);
					SetActive(tempItem);
					SetHubIDFromRegionCode(tempItem);
				}
				else
				{
					// Nothing selected: the text captured on Enter is put back and the dependent
					// fields are looked up for it.
					tempItem = _comboBoxRegionCodeText;
					cb.Items.Add(tempItem);
					cb.SelectedText = tempItem;
					SetDescription(tempItem);
					SetActive(tempItem);
					SetHubIDFromRegionCode(tempItem);
				}
			}
		}

		/// <summary>
		/// Resets the combo to hold exactly one item, the given text, and marks it selected so
		/// RegionCodeSelected returns it. Null or empty text leaves the combo unchanged.
		/// </summary>
		private void SetRegionCodeFromText(string value)
		{
			if(string.IsNullOrEmpty(value)) return;
			multiColumnComboBoxRegionCode.SelectedText = string.Empty;
			multiColumnComboBoxRegionCode.Text = string.Empty;
			multiColumnComboBoxRegionCode.Items.Clear();
			multiColumnComboBoxRegionCode.SelectedRecordItems.Clear();
			multiColumnComboBoxRegionCode.Items.Add(value);
			multiColumnComboBoxRegionCode.SelectedRecordItems.Add(value);
			multiColumnComboBoxRegionCode.SelectedText = value;
		}

		private void SetHubIDFromText(string value)
		{
			if (string.IsNullOrEmpty(value)) return;
			multiColumnComboBoxHubID.SelectedText = string.Empty;
			multiColumnComboBoxHubID.Text = string.Empty;
			multiColumnComboBoxHubID.Items.Clear();
			multiColumnComboBoxHubID.SelectedRecordItems.Clear();
			multiColumnComboBoxHubID.Items.Add(value);
			multiColumnComboBoxHubID.SelectedRecordItems.Add(value);
			multiColumnComboBoxHubID.SelectedText = value;
		}

		/// <summary>
		/// For a missing key TryGetValue sets temp to its default, which the null check covers. The
		/// description is replaced only when the record has a non-empty one.
		/// </summary>
		private void SetDescription(string key)
		{
			var temp = new CrossRegionCodes(string.Empty, string.Empty, string.Empty);
			if(!string.IsNullOrEmpty(key) && RegionCode != null && RegionCode.Count > 0)
			{
				RegionCode.TryGetValue(key, out temp);
				if((temp != null) && !string.IsNullOrEmpty(temp.RegionDesc))
				{
					textBoxRegionDescription.Text = temp.RegionDesc;
				}
			}
		}

		/// <summary>
		/// A missing key leaves the checkbox as it was.
		/// </summary>
		private void SetActive(string key)
		{
			var temp = new CrossRegionCodes(string.Empty, string.Empty, string.Empty);
			if(!string.IsNullOrEmpty(key) && RegionCode != null && RegionCode.Count > 0)
			{
				RegionCode.TryGetValue(key, out temp);
				if(temp != null) checkBoxActive.Checked = temp.Active;
			}			
		}

		/// <summary>
		/// Example: if RegionCode["R1"].HubServerID is "H7", the hub combo ends up with "H7" as its
		/// only item, selected and shown. A missing key or empty hub ID leaves the combo unchanged.
		/// </summary>
		private void SetHubIDFromRegionCode(string key)
		{
			var temp = new CrossRegionCodes(string.Empty, string.Empty, string.Empty);
			if (!string.IsNullOrEmpty(key) && RegionCode != null && RegionCode.Count > 0)
			{
				RegionCode.TryGetValue(key, out temp);
				if ((temp != null) && !string.IsNullOrEmpty(temp.HubServerID))
				{
					multiColumnComboBoxHubID.SelectedText = string.Empty;

					multiColumnComboBoxHubID.Text = string.Empty;
					multiColumnComboBoxHubID.Items.Clear();
					multiColumnComboBoxHubID.SelectedRecordItems.Clear();
					multiColumnComboBoxHubID.Items.Add(temp.HubServerID);
					multiColumnComboBoxHubID.SelectedRecordItems.Add(temp.HubServerID);
					multiColumnComboBoxHubID.SelectedText = temp.HubServerID;
				}
			}
		}

		private void multiColumnComboBoxHubID_PopupListClosed(object sender, EventArgs e)
		{
			string tempItem = string.Empty;
			var cb = sender as MultiColumnComboBox;
			if (cb != null)
			{
				// No region code yet: the hub text is cleared and nothing else happens.
				if (multiColumnComboBoxRegionCode.Text == string.Empty)
				{
					multiColumnComboBoxHubID.SelectedText = string.Empty;
					return;
				}
				if (cb.SelectedRecordItems.Count() > 0)
				{
					multiColumnComboBoxHubID.SelectedText = string.Empty;
					tempItem = cb.SelectedRecordItems[0];
					cb.Items.Add(tempItem);
					cb.SelectedText = tempItem;
				}
				else
				{
					// Nothing picked: the hub text captured on Enter is restored.
					tempItem = _comboBoxHubIDText;
					cb.Items.Add(tempItem);
					cb.SelectedText = tempItem;
				}
			}
		}

		/// <summary>
		/// Typed text that differs from the selected record becomes the single selected item.
		/// Example: with "AB" selected and "AC" typed, leaving calls SetRegionCodeFromText("AC");
		/// description, Active and hub are not looked up here.
		/// </summary>
		private void multiColumnComboBoxRegionCode_Leave(object sender, EventArgs e)
		{
			var cb = sender as MultiColumnComboBox;
			if (cb != null)
			{
				if (string.IsNullOrEmpty(cb.Text)) return;
				if (cb.SelectedRecordItems.Count > 0)
				{
					if (cb.Text == cb.SelectedRecordItems[0]) return;
				}
				var value = cb.Text;
				SetRegionCodeFromText(value);
			}
		}

		private void multiColumnComboBoxRegionCode_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Spaces become '\0' and every other character is upper-cased before the combo sees
			// it.
			if (e.KeyChar == ' ') e.KeyChar = '\0';
			e.KeyChar = Char.ToUpper(e.KeyChar);
		}

		private void multiColumnComboBoxRegionCode_Enter(object sender, EventArgs e)
		{
			var cb = sender as MultiColumnComboBox;
			if (cb != null)
			{
				_comboBoxRegionCodeText = cb.Text;
			}
		}

		private void multiColumnComboBoxHubID_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Every typed character is replaced with '\0'; the hub value is otherwise set from the
			// popup list or from the region lookup.
			e.KeyChar = '\0';
		}

		private void multiColumnComboBoxHubID_Enter(object sender, EventArgs e)
		{
			var cb = sender as MultiColumnComboBox;
			if (cb != null)
			{
				// Entering the hub picker before a region code is typed shows a stop message and
				// moves focus back to the region combo, skipping the text capture.
				if (multiColumnComboBoxRegionCode.Text == string.Empty)
				{
					MessageBox.Show("Input in Region Code field is required", "Input error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					multiColumnComboBoxRegionCode.Focus();
					return;
				}
				_comboBoxHubIDText = cb.Text;
			}
		}

		private void multiColumnComboBoxRegionCode_DropDown(object sender, EventArgs e)
		{
			// Each opening of the region list first asks the presenter to refresh the regions.
			_presenter.RefreshRegions();
		}

		private void multiColumnComboBoxHubID_DropDown(object sender, EventArgs e)
		{
			// Each opening of the hub list first asks the presenter to refresh the hub IDs.
			_presenter.RefreshHubIDs();
		}

		#endregion

 		#region  Component Designer
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components;

		/// <summary>
		/// Disposes the designer component container only on an explicit dispose, then lets the
		/// base class release the control.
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
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XARegionsView));
			this.groupBoxMain = new System.Windows.Forms.GroupBox();
			this.multiColumnComboBoxHubID = new QuaveVik.Zalvero.Messaging.Common.Utils.COMMON.Controls.MultiCombo.MultiColumnComboBox();
			this.multiColumnComboBoxRegionCode = new QuaveVik.Zalvero.Messaging.Common.Utils.COMMON.Controls.MultiCombo.MultiColumnComboBox();
			this.buttonSave = new System.Windows.Forms.Button();
			this.checkBoxActive = new System.Windows.Forms.CheckBox();
			this.labelOriginatingHubAgencyID = new System.Windows.Forms.Label();
			this.textBoxRegionDescription = new System.Windows.Forms.TextBox();
			this.labelRegionDescription = new System.Windows.Forms.Label();
			this.labelRegionCode = new System.Windows.Forms.Label();
			this.groupBoxMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxMain
			// 
			this.groupBoxMain.Controls.Add(this.multiColumnComboBoxHubID);
			this.groupBoxMain.Controls.Add(this.multiColumnComboBoxRegionCode);
			this.groupBoxMain.Controls.Add(this.buttonSave);
			this.groupBoxMain.Controls.Add(this.checkBoxActive);
			this.groupBoxMain.Controls.Add(this.labelOriginatingHubAgencyID);
			this.groupBoxMain.Controls.Add(this.textBoxRegionDescription);
			this.groupBoxMain.Controls.Add(this.labelRegionDescription);
			this.groupBoxMain.Controls.Add(this.labelRegionCode);
			this.groupBoxMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxMain.Location = new System.Drawing.Point(0, 0);
			this.groupBoxMain.Name = "groupBoxMain";
			this.groupBoxMain.Size = new System.Drawing.Size(702, 429);
			this.groupBoxMain.TabIndex = 0;
			this.groupBoxMain.TabStop = false;
			// 
			// multiColumnComboBoxHubID
			// 
			this.multiColumnComboBoxHubID.ColumnHeaders = ((System.Collections.Generic.List<string>)(resources.GetObject("multiColumnComboBoxHubID.ColumnHeaders")));
			this.multiColumnComboBoxHubID.ColumnWidths = ((System.Collections.Generic.List<int>)(resources.GetObject("multiColumnComboBoxHubID.ColumnWidths")));
			this.multiColumnComboBoxHubID.DisplayContinue = true;
			this.multiColumnComboBoxHubID.DisplaySelectAll = true;
			this.multiColumnComboBoxHubID.FormattingEnabled = true;
			this.multiColumnComboBoxHubID.ListTitle = "";
			this.multiColumnComboBoxHubID.LoadedRecordItems = ((System.Collections.Generic.List<string[]>)(resources.GetObject("multiColumnComboBoxHubID.LoadedRecordItems")));
			this.multiColumnComboBoxHubID.Location = new System.Drawing.Point(197, 96);
			this.multiColumnComboBoxHubID.MaxDropDownItems = 100;
			this.multiColumnComboBoxHubID.MaxLength = 20;
			this.multiColumnComboBoxHubID.MuliSelect = false;
			this.multiColumnComboBoxHubID.Name = "multiColumnComboBoxHubID";
			this.multiColumnComboBoxHubID.SelectedRecordItems = ((System.Collections.Generic.List<string>)(resources.GetObject("multiColumnComboBoxHubID.SelectedRecordItems")));
			this.multiColumnComboBoxHubID.Size = new System.Drawing.Size(340, 21);
			this.multiColumnComboBoxHubID.TabIndex = 27;
			this.multiColumnComboBoxHubID.PopupListClosed += new System.EventHandler(this.multiColumnComboBoxHubID_PopupListClosed);
			this.multiColumnComboBoxHubID.DropDown += new System.EventHandler(this.multiColumnComboBoxHubID_DropDown);
			this.multiColumnComboBoxHubID.Enter += new System.EventHandler(this.multiColumnComboBoxHubID_Enter);
			this.multiColumnComboBoxHubID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.multiColumnComboBoxHubID_KeyPress);
			// 
			// multiColumnComboBoxRegionCode
			// 
			this.multiColumnComboBoxRegionCode.ColumnHeaders = ((System.Collections.Generic.List<string>)(resources.GetObject("multiColumnComboBoxRegionCode.ColumnHeaders")));
			this.multiColumnComboBoxRegionCode.ColumnWidths = ((System.Collections.Generic.List<int>)(resources.GetObject("multiColumnComboBoxRegionCode.ColumnWidths")));
			this.multiColumnComboBoxRegionCode.DisplayContinue = true;
			this.multiColumnComboBoxRegionCode.DisplaySelectAll = false;
			this.multiColumnComboBoxRegionCode.FormattingEnabled = true;
			this.multiColumnComboBoxRegionCode.ListTitle = "";
			this.multiColumnComboBoxRegionCode.LoadedRecordItems = ((System.Collections.Generic.List<string[]>)(resources.GetObject("multiColumnComboBoxRegionCode.LoadedRecordItems")));
			this.multiColumnComboBoxRegionCode.Location = new System.Drawing.Point(197, 23);
			this.multiColumnComboBoxRegionCode.MaxDropDownItems = 100;
			this.multiColumnComboBoxRegionCode.MaxLength = 20;
			this.multiColumnComboBoxRegionCode.MuliSelect = false;
			this.multiColumnComboBoxRegionCode.Name = "multiColumnComboBoxRegionCode";
			this.multiColumnComboBoxRegionCode.SelectedRecordItems = ((System.Collections.Generic.List<string>)(resources.GetObject("multiColumnComboBoxRegionCode.SelectedRecordItems")));
			this.multiColumnComboBoxRegionCode.Size = new System.Drawing.Size(340, 21);
			this.multiColumnComboBoxRegionCode.TabIndex = 25;
			this.multiColumnComboBoxRegionCode.PopupListClosed += new System.EventHandler(this.multiColumnComboBoxRegionCode_PopupListClosed);
			this.multiColumnComboBoxRegionCode.DropDown += new System.EventHandler(this.multiColumnComboBoxRegionCode_DropDown);
			this.multiColumnComboBoxRegionCode.Enter += new System.EventHandler(this.multiColumnComboBoxRegionCode_Enter);
			this.multiColumnComboBoxRegionCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.multiColumnComboBoxRegionCode_KeyPress);
			this.multiColumnComboBoxRegionCode.Leave += new System.EventHandler(this.multiColumnComboBoxRegionCode_Leave);
			// 
			// buttonSave
			// 
			this.buttonSave.Location = new System.Drawing.Point(631, 393);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(61, 25);
			this.buttonSave.TabIndex = 29;
			this.buttonSave.Text = "Save";
			this.buttonSave.UseVisualStyleBackColor = true;
			this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
			// 
			// checkBoxActive
			// 
			this.checkBoxActive.AutoSize = true;
			this.checkBoxActive.Location = new System.Drawing.Point(197, 132);
			this.checkBoxActive.Name = "checkBoxActive";
			this.checkBoxActive.Size = new System.Drawing.Size(56, 17);
			this.checkBoxActive.TabIndex = 28;
			this.checkBoxActive.Text = "Active";
			this.checkBoxActive.UseVisualStyleBackColor = true;
			// 
			// labelOriginatingHubAgencyID
			// 
			this.labelOriginatingHubAgencyID.AutoSize = true;
			this.labelOriginatingHubAgencyID.Location = new System.Drawing.Point(62, 99);
			this.labelOriginatingHubAgencyID.Name = "labelOriginatingHubAgencyID";
			this.labelOriginatingHubAgencyID.Size = new System.Drawing.Size(133, 13);
			this.labelOriginatingHubAgencyID.TabIndex = 20;
			this.labelOriginatingHubAgencyID.Text = "Originating Hub Agency ID";
			// 
			// textBoxRegionDescription
			// 
			this.textBoxRegionDescription.BackColor = System.Drawing.Color.White;
			this.textBoxRegionDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxRegionDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.textBoxRegionDescription.ForeColor = System.Drawing.Color.Black;
			this.textBoxRegionDescription.Location = new System.Drawing.Point(197, 59);
			this.textBoxRegionDescription.Name = "textBoxRegionDescription";
			this.textBoxRegionDescription.Size = new System.Drawing.Size(436, 20);
			this.textBoxRegionDescription.TabIndex = 26;
			// 
			// labelRegionDescription
			// 
			this.labelRegionDescription.AutoSize = true;
			this.labelRegionDescription.Location = new System.Drawing.Point(99, 63);
			this.labelRegionDescription.Name = "labelRegionDescription";
			this.labelRegionDescription.Size = new System.Drawing.Size(97, 13);
			this.labelRegionDescription.TabIndex = 18;
			this.labelRegionDescription.Text = "Region Description";
			// 
			// labelRegionCode
			// 
			this.labelRegionCode.AutoSize = true;
			this.labelRegionCode.Location = new System.Drawing.Point(124, 26);
			this.labelRegionCode.Name = "labelRegionCode";
			this.labelRegionCode.Size = new System.Drawing.Size(69, 13);
			this.labelRegionCode.TabIndex = 16;
			this.labelRegionCode.Text = "Region Code";
			// 
			// XARegionsView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.groupBoxMain);
			this.Name = "XARegionsView";
			this.Size = new System.Drawing.Size(702, 429);
			this.groupBoxMain.ResumeLayout(false);
			this.groupBoxMain.PerformLayout();
			this.ResumeLayout(false);

		}
		/// <summary>
		/// Designer-created controls; InitializeComponent assigns them and wires their event
		/// handlers.
		/// </summary>
		private GroupBox groupBoxMain;
		private Label labelOriginatingHubAgencyID;
		private TextBox textBoxRegionDescription;
		private Label labelRegionDescription;
		private Label labelRegionCode;
		private CheckBox checkBoxActive;
		private Button buttonSave;
		private MultiColumnComboBox multiColumnComboBoxRegionCode;
		private MultiColumnComboBox multiColumnComboBoxHubID;
		#endregion
	}
}
