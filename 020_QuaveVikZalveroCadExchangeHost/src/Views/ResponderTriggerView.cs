/*
 * Hosts a WinForms panel of check boxes that edit the responder triggers stored for one export
 * node, and hands loading and saving to a presenter. The view subscribes to a shared event board.
 * An XmlUpdatedEventArgs from another sender switches it to that node's ID, reloads the node's
 * trigger elements from the configuration manager and passes them to the presenter; a
 * TraceOnEventArgs only records a flag. The presenter reads and writes the check boxes through the
 * Boolean properties while _suppressEvents is set, so loading is not counted as an edit. Save
 * writes through the presenter and then posts an XmlUpdatedEventArgs with this view as sender,
 * which the view's own handler ignores.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml.Linq;
using QuaveVik.Zalvero.CadExchange.Host.Common;
using QuaveVik.Zalvero.CadExchange.Host.Managers;
using QuaveVik.Zalvero.CadExchange.Host.Models;
using QuaveVik.Zalvero.CadExchange.Host.Presenters;
using QuaveVik.Zalvero.CadExchange.Host.Services;
using QuaveVik.Zalvero.CadExchange.Host.Views.Interfaces;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.CadExchange.Host.Views
{
	/// <summary>
	/// Responder Trigger View Screen
	/// </summary>
	public class ResponderTriggerView : UserControl, IResponderTriggerView, IEventBoardSubscriber
	{
		private ResponderTriggerPresenter _presenter;
		/// <summary>
		/// The initializer is replaced by the constructor argument, so the view posts to and
		/// listens on the board it was given.
		/// </summary>
		private EventBoard _eventBoard = new EventBoard();
		/// <summary>
		/// Set while the presenter fills the check boxes; every CheckedChanged handler returns at
		/// once while it is true.
		/// </summary>
		private Boolean _suppressEvents;
		private Boolean _isDirty;
		/// <summary>
		/// Element list taken from the configuration manager or from the last XmlUpdatedEventArgs,
		/// and sent back unchanged when Save succeeds.
		/// </summary>
		private List<XElement> _xDoc;
		/// <summary>
		/// Starts empty and changes only when another sender posts an XmlUpdatedEventArgs; it
		/// selects which triggers are loaded and saved.
		/// </summary>
		private String _exportID = String.Empty;
		private String _activeTab = String.Empty;
		private Boolean _traceOn;
		/// <summary>
		/// Trigger elements for _exportID; the same list is given to the presenter on Initialize
		/// and on Save.
		/// </summary>
		private List<XElement> _responderTriggerSettings;
		private readonly ConfigurationManager _configManager;
		private readonly QuasaLin _quasaLin;

		/// <summary>
		/// Initializes a new instance of the <see cref="ResponderTriggerView"/> class.
		/// </summary>
		/// <param name="configManager">The application configuration manager.</param>
		/// <param name="eventBoard">The event board passed from the main form.</param>
		/// <param name="quasaLin">The current QuasaLin.</param>
		public ResponderTriggerView(ConfigurationManager configManager, EventBoard eventBoard, QuasaLin quasaLin)
		{
			// Dependencies are stored before anything else runs, because the try block below and
			// later handlers use them.
			_configManager = configManager;
			_quasaLin = quasaLin;
			_eventBoard = eventBoard;

			//Attach events from the EventBoard
			_eventBoard.AddSubscriber(this);


			// Must run before the presenter is initialized, since the view properties read and
			// write check boxes that exist only after this call.
			InitializeComponent();

			// The finally clause always clears suppression, even on failure; errors are logged and
			// shown, so the control is still constructed.
			try
			{
				//Initialize
				_xDoc = configManager.GetXDocument();
				// No XmlUpdatedEventArgs has arrived yet, so this first lookup uses the initial
				// _exportID.
				_responderTriggerSettings = _configManager.GetResponderTriggers(_exportID);
				_presenter = new ResponderTriggerPresenter(this, new ResponderTriggerModel(), new ResponderTriggerService(_eventBoard));

				//Disable Events So We Don't Fire Off Our Presenter Too Early
				_suppressEvents = true;
				// Setting a check box here raises CheckedChanged only if its value really changes,
				// and the handler then returns early because suppression is on.
				_presenter.Initialize(_responderTriggerSettings);
				_isDirty = false;
				// Save stays disabled until a user edit leaves at least one status box checked.
				EnableDisableSaveButton(_isDirty);
			}
			catch (Exception ex)
			{
				//Publish Event
				_eventBoard.PostEvent(this, new TraceWriteEventArgs(
					GetType().Name, //CLASS NAME
					"Constructor - Exception",
					ex.ToString(), //MESSAGE DETAILS
					TraceLevel.Error //MESSAGE TYPE
				));
				MessageBox.Show(ex.ToString(), "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				//Enable Events
				_suppressEvents = false;
			}
		}

		#region EventBoard

		/// <summary>
		/// Both type tests run independently rather than as else-if; any other event type is
		/// ignored.
		/// </summary>
		public void EventBoard_EventPosted(Object sender, EventArgs e)
		{
			if (e is Common.EventArgs.XmlUpdatedEventArgs)
			{
				onDisplayInformation(sender, (Common.EventArgs.XmlUpdatedEventArgs) e);
			}
			if (e is TraceOnEventArgs)
			{
				OnTraceOn(sender, (TraceOnEventArgs) e);
			}
		}

		protected void OnTraceOn(Object sender, TraceOnEventArgs e)
		{
			_traceOn = e.TraceOn;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Each property maps directly onto one check box; a presenter setter raises CheckedChanged
		/// only when the value differs.
		/// </summary>
		public Boolean ResponderDispatch
		{
			get { return checkBoxDispatch.Checked; }
			set { checkBoxDispatch.Checked = value; }
		}

		public Boolean ResponderEnroute
		{
			get { return checkBoxEnroute.Checked; }
			set { checkBoxEnroute.Checked = value; }
		}

		public Boolean ResponderArrive
		{
			get { return checkBoxArrive.Checked; }
			set { checkBoxArrive.Checked = value; }
		}

		public Boolean ResponderClear
		{
			get { return checkBoxClear.Checked; }
			set { checkBoxClear.Checked = value; }
		}

		public Boolean ResponderArriveAtHospital
		{
			get { return checkBoxArriveAtHospital.Checked; }
			set { checkBoxArriveAtHospital.Checked = value; }
		}

		public Boolean ResponderClearFromHospital
		{
			get { return checkBoxClearFromHospital.Checked; }
			set { checkBoxClearFromHospital.Checked = value; }
		}

		public Boolean ResponderPutBackInQuarters
		{
			get { return checkBoxPutBackInQuarters.Checked; }
			set { checkBoxPutBackInQuarters.Checked = value; }
		}

		public Boolean ResponderPutBackInService
		{
			get { return checkBoxPutBackInService.Checked; }
			set { checkBoxPutBackInService.Checked = value; }
		}

		public Boolean EMSResponder
		{
			get { return checkBoxEmsResponder.Checked; }
			set { checkBoxEmsResponder.Checked = value; }
		}

		public Boolean FIREResponder
		{
			get { return checkBoxFireResponder.Checked; }
			set { checkBoxFireResponder.Checked = value; }
		}

		public Boolean POLICEResponder
		{
			get { return checkBoxPoliceResponder.Checked; }
			set { checkBoxPoliceResponder.Checked = value; }
		}

		/// <summary>
		/// Holds the result of the last requiredFieldsSet call made by a user edit, so it can be
		/// false after a change that unchecked every status box.
		/// </summary>
		public Boolean IsDirty
		{
			get { return _isDirty; }
		}

		#endregion

		/// <summary>
		/// Shows validation errors.
		/// </summary>
		/// <param name="errorMessages">The error messages.</param>
		public void ShowValidationErrors(ErrorMessageCollection errorMessages)
		{
			// Each error goes out as its own event, formatted for example as
			// "ResponderTriggerView:ShowValidationErrors  Errors:<message>"; no dialog is shown.
			foreach (ErrorMessage error in errorMessages)
			{
				_eventBoard.PostEvent(this, new Common.EventArgs.DisplayInformationEventArgs(String.Format("{0}:{1}  {2}:{3}", GetType().Name, "ShowValidationErrors", "Errors", error.Message)));
			}
		}

		private void buttonSave_Click(object sender, EventArgs e)
		{
			try
			{
				//Get settings from UI
				if (_configManager.CanSaveSettings(_quasaLin))
					if (_presenter.Save(_configManager, _responderTriggerSettings, _exportID) == true)
					{
						// This event carries this view as sender, so onDisplayInformation here
						// skips it while other subscribers reload from it.
						_eventBoard.PostEvent(this, new Common.EventArgs.XmlUpdatedEventArgs(_exportID, _xDoc, _activeTab));
						// Dirty is cleared only after a successful save; if CanSaveSettings or
						// Save returns false, nothing changes and no message appears.
						_isDirty = false;
						EnableDisableSaveButton(_isDirty);
						_eventBoard.PostEvent(this, new TraceWriteEventArgs(GetType().Name, "buttonSave_Click", "Responder triggers successfully saved.", TraceLevel.Info));
						MessageBox.Show("Responder triggers successfully saved.", "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
			}
			catch (Exception ex)
			{
				// Any failure in the permission check or in the save is logged at Error level and
				// shown, and the dirty state is left as it was.
				_eventBoard.PostEvent(this, new TraceWriteEventArgs(GetType().Name, "buttonSave_Click - Exception", ex.ToString(), TraceLevel.Error));
				MessageBox.Show(ex.ToString(), "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
		}

		private void checkBoxDispatch_CheckedChanged(object sender, EventArgs e)
		{
			// Skips presenter-driven changes, so loading does not mark the view dirty or call back
			// into the presenter.
			if (_suppressEvents) return;
			// Dirty here means the form is savable, not merely changed: unchecking the last status
			// box makes it false and disables Save.
			_isDirty = requiredFieldsSet();
			EnableDisableSaveButton(_isDirty);
			// The presenter is notified after the Save button is updated, so it sees the new check
			// box state.
			_presenter.OnDispatchChanged();
		}

		private void checkBoxEnroute_CheckedChanged(object sender, EventArgs e)
		{
			if (_suppressEvents) return;
			_isDirty = requiredFieldsSet();
			EnableDisableSaveButton(_isDirty);
			_presenter.OnEnRouteChanged();
		}

		private void checkBoxArrive_CheckedChanged(object sender, EventArgs e)
		{
			if (_suppressEvents) return;
			_isDirty = requiredFieldsSet();
			EnableDisableSaveButton(_isDirty);
			_presenter.OnArriveChanged();
		}

		private void checkBoxClear_CheckedChanged(object sender, EventArgs e)
		{
			if (_suppressEvents) return;
			_isDirty = requiredFieldsSet();
			EnableDisableSaveButton(_isDirty);
			_presenter.OnClearChanged();
		}

		private void checkBoxArriveAtHospital_CheckedChanged(object sender, EventArgs e)
		{
			if (_suppressEvents) return;
			_isDirty = requiredFieldsSet();
			EnableDisableSaveButton(_isDirty);
			_presenter.OnArriveAtHospitalChanged();
		}

		private void checkBoxClearFromHospital_CheckedChanged(object sender, EventArgs e)
		{
			if (_suppressEvents) return;
			_isDirty = requiredFieldsSet();
			EnableDisableSaveButton(_isDirty);
			_presenter.OnClearFromHospitalChanged();
		}

		private void checkBoxPutBackInQuarters_CheckedChanged(object sender, EventArgs e)
		{
			if (_suppressEvents) return;
			_isDirty = requiredFieldsSet();
			EnableDisableSaveButton(_isDirty);
			_presenter.OnPutBackInQuartersChanged();
		}

		private void checkBoxPutBackInService_CheckedChanged(object sender, EventArgs e)
		{
			if (_suppressEvents) return;
			_isDirty = requiredFieldsSet();
			EnableDisableSaveButton(_isDirty);
			_presenter.OnPutBackInServiceChanged();
		}

		/// <summary>
		/// The three responder-type boxes still recompute dirty from the eight status boxes alone;
		/// checking only EMS leaves Save disabled.
		/// </summary>
		private void checkBoxEmsResponder_CheckedChanged(object sender, EventArgs e)
		{
			if (_suppressEvents) return;
			_isDirty = requiredFieldsSet();
			EnableDisableSaveButton(_isDirty);
			_presenter.OnEMSResponderChanged();
		}

		private void checkBoxFireResponder_CheckedChanged(object sender, EventArgs e)
		{
			if (_suppressEvents) return;
			_isDirty = requiredFieldsSet();
			EnableDisableSaveButton(_isDirty);
			_presenter.OnFIREResponderChanged();
		}

		private void checkBoxPoliceResponder_CheckedChanged(object sender, EventArgs e)
		{
			if (_suppressEvents) return;
			_isDirty = requiredFieldsSet();
			EnableDisableSaveButton(_isDirty);
			_presenter.OnPOLICEResponderChanged();
		}

		private void onDisplayInformation(Object sender, Common.EventArgs.XmlUpdatedEventArgs e)
		{
			// Skips events this view posted itself after saving, so a save does not trigger a
			// reload.
			if (sender != this)
			{
				_exportID = e.NodeID;
				// Rewrites the group caption set by the designer, for example "Set Responder
				// Triggers for " followed by the new node ID.
				groupBoxResponderTriggers.Text = "Set Responder Triggers for " + _exportID;
				_xDoc = e.ElementList;
				_activeTab = e.ActiveTab;
				// Triggers are reloaded from the configuration manager for the new ID; the
				// incoming element list is only kept for the next save event.
				_responderTriggerSettings = _configManager.GetResponderTriggers(_exportID);
				_suppressEvents = true;
				// There is no catch here, so an exception from Initialize reaches the poster, but
				// suppression is still cleared.
				try
				{
					_presenter.Initialize(_responderTriggerSettings);
					_isDirty = false;
					EnableDisableSaveButton(_isDirty);
				}
				finally
				{
					_suppressEvents = false;
				}
			}
		}

		private void EnableDisableSaveButton(Boolean enabled)
		{
			buttonSave.Enabled = enabled;
		}

		/// <summary>
		/// Covers the eight status boxes only; the EMS, FIRE and POLICE boxes keep their state.
		/// </summary>
		private void EnableDisableCheckBoxes(Boolean enabled)
		{
			checkBoxArrive.Enabled = enabled;
			checkBoxArriveAtHospital.Enabled = enabled;
			checkBoxClear.Enabled = enabled;
			checkBoxClearFromHospital.Enabled = enabled;
			checkBoxDispatch.Enabled = enabled;
			checkBoxEnroute.Enabled = enabled;
			checkBoxPutBackInQuarters.Enabled = enabled;
			checkBoxPutBackInService.Enabled = enabled;
		}

		/// <summary>
		/// Returns true when at least one of the eight status boxes is checked. For example, with
		/// only Clear checked the condition fails and it returns true; with only POLICE checked it
		/// returns false.
		/// </summary>
		private Boolean requiredFieldsSet()
		{
			Boolean valueReturn = true;
			try
			{
				if (!(checkBoxDispatch.Checked)
					&& !(checkBoxEnroute.Checked)
					&& !(checkBoxArrive.Checked)
					&& !(checkBoxClear.Checked)
					&& !(checkBoxArriveAtHospital.Checked)
					&& !(checkBoxClearFromHospital.Checked)
					&& !(checkBoxPutBackInQuarters.Checked)
					&& !(checkBoxPutBackInService.Checked)
					)
				{
					valueReturn = false;
				}
			}
			catch (Exception ex)
			{
				// A failure counts as not savable, so Save stays disabled, and the exception is
				// logged.
				valueReturn = false;
				_eventBoard.PostEvent(this, new TraceWriteEventArgs(
					GetType().Name, //CLASS NAME
					"requiredFieldsSet - Exception",
					ex.ToString(), //MESSAGE DETAILS
					TraceLevel.Error //MESSAGE TYPE
				));
			}
			return valueReturn;
		}

		#region Dispose

		/// <summary>
		/// Releases unmanaged and - optionally - managed resources
		/// </summary>
		/// <param name="disposing">
		///     <c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.
		/// </param>
		protected override void Dispose(Boolean disposing)
		{
			// The flag makes repeated Dispose calls do nothing after the first.
			if (!_isDisposed)
			{
				if (disposing)
				{
					//Dispose of Managed Resources Here
					if (components != null)
					{
						components.Dispose();
					}
				}
				// The base class is disposed for both values of disposing, and the flag is set
				// only after it returns.
				base.Dispose(disposing);
				_isDisposed = true;
			}
		}

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;
		private Boolean _isDisposed;

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBoxResponderTriggers = new System.Windows.Forms.GroupBox();
			this.checkBoxPoliceResponder = new System.Windows.Forms.CheckBox();
			this.checkBoxFireResponder = new System.Windows.Forms.CheckBox();
			this.checkBoxEmsResponder = new System.Windows.Forms.CheckBox();
			this.checkBoxPutBackInService = new System.Windows.Forms.CheckBox();
			this.checkBoxPutBackInQuarters = new System.Windows.Forms.CheckBox();
			this.checkBoxClearFromHospital = new System.Windows.Forms.CheckBox();
			this.checkBoxArriveAtHospital = new System.Windows.Forms.CheckBox();
			this.checkBoxClear = new System.Windows.Forms.CheckBox();
			this.checkBoxDispatch = new System.Windows.Forms.CheckBox();
			this.buttonSave = new System.Windows.Forms.Button();
			this.checkBoxArrive = new System.Windows.Forms.CheckBox();
			this.checkBoxEnroute = new System.Windows.Forms.CheckBox();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.groupBoxResponderTriggers.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxResponderTriggers
			// 
			this.groupBoxResponderTriggers.BackColor = System.Drawing.Color.White;
			this.groupBoxResponderTriggers.Controls.Add(this.checkBoxPoliceResponder);
			this.groupBoxResponderTriggers.Controls.Add(this.checkBoxFireResponder);
			this.groupBoxResponderTriggers.Controls.Add(this.checkBoxEmsResponder);
			this.groupBoxResponderTriggers.Controls.Add(this.checkBoxPutBackInService);
			this.groupBoxResponderTriggers.Controls.Add(this.checkBoxPutBackInQuarters);
			this.groupBoxResponderTriggers.Controls.Add(this.checkBoxClearFromHospital);
			this.groupBoxResponderTriggers.Controls.Add(this.checkBoxArriveAtHospital);
			this.groupBoxResponderTriggers.Controls.Add(this.checkBoxClear);
			this.groupBoxResponderTriggers.Controls.Add(this.checkBoxDispatch);
			this.groupBoxResponderTriggers.Controls.Add(this.buttonSave);
			this.groupBoxResponderTriggers.Controls.Add(this.checkBoxArrive);
			this.groupBoxResponderTriggers.Controls.Add(this.checkBoxEnroute);
			this.groupBoxResponderTriggers.Controls.Add(this.buttonCancel);
			this.groupBoxResponderTriggers.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxResponderTriggers.Location = new System.Drawing.Point(0, 0);
			this.groupBoxResponderTriggers.Margin = new System.Windows.Forms.Padding(4);
			this.groupBoxResponderTriggers.Name = "groupBoxResponderTriggers";
			this.groupBoxResponderTriggers.Padding = new System.Windows.Forms.Padding(4);
			this.groupBoxResponderTriggers.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.groupBoxResponderTriggers.Size = new System.Drawing.Size(676, 318);
			this.groupBoxResponderTriggers.TabIndex = 0;
			this.groupBoxResponderTriggers.TabStop = false;
			this.groupBoxResponderTriggers.Text = "Set Responder Triggers";
			// 
			// checkBoxPoliceResponder
			// 
			this.checkBoxPoliceResponder.AutoSize = true;
			this.checkBoxPoliceResponder.Location = new System.Drawing.Point(349, 52);
			this.checkBoxPoliceResponder.Margin = new System.Windows.Forms.Padding(4);
			this.checkBoxPoliceResponder.Name = "checkBoxPoliceResponder";
			this.checkBoxPoliceResponder.Size = new System.Drawing.Size(79, 21);
			this.checkBoxPoliceResponder.TabIndex = 3;
			this.checkBoxPoliceResponder.Text = "POLICE";
			this.checkBoxPoliceResponder.UseVisualStyleBackColor = true;
			this.checkBoxPoliceResponder.CheckedChanged += new System.EventHandler(this.checkBoxPoliceResponder_CheckedChanged);
			// 
			// checkBoxFireResponder
			// 
			this.checkBoxFireResponder.AutoSize = true;
			this.checkBoxFireResponder.Location = new System.Drawing.Point(237, 52);
			this.checkBoxFireResponder.Margin = new System.Windows.Forms.Padding(4);
			this.checkBoxFireResponder.Name = "checkBoxFireResponder";
			this.checkBoxFireResponder.Size = new System.Drawing.Size(60, 21);
			this.checkBoxFireResponder.TabIndex = 2;
			this.checkBoxFireResponder.Text = "FIRE";
			this.checkBoxFireResponder.UseVisualStyleBackColor = true;
			this.checkBoxFireResponder.CheckedChanged += new System.EventHandler(this.checkBoxFireResponder_CheckedChanged);
			// 
			// checkBoxEmsResponder
			// 
			this.checkBoxEmsResponder.AutoSize = true;
			this.checkBoxEmsResponder.Location = new System.Drawing.Point(101, 52);
			this.checkBoxEmsResponder.Margin = new System.Windows.Forms.Padding(4);
			this.checkBoxEmsResponder.Name = "checkBoxEmsResponder";
			this.checkBoxEmsResponder.Size = new System.Drawing.Size(59, 21);
			this.checkBoxEmsResponder.TabIndex = 1;
			this.checkBoxEmsResponder.Text = "EMS";
			this.checkBoxEmsResponder.UseVisualStyleBackColor = true;
			this.checkBoxEmsResponder.CheckedChanged += new System.EventHandler(this.checkBoxEmsResponder_CheckedChanged);
			// 
			// checkBoxPutBackInService
			// 
			this.checkBoxPutBackInService.AutoSize = true;
			this.checkBoxPutBackInService.Location = new System.Drawing.Point(349, 203);
			this.checkBoxPutBackInService.Margin = new System.Windows.Forms.Padding(4);
			this.checkBoxPutBackInService.Name = "checkBoxPutBackInService";
			this.checkBoxPutBackInService.Size = new System.Drawing.Size(152, 21);
			this.checkBoxPutBackInService.TabIndex = 11;
			this.checkBoxPutBackInService.Text = "Put Back In Service";
			this.checkBoxPutBackInService.UseVisualStyleBackColor = true;
			this.checkBoxPutBackInService.CheckedChanged += new System.EventHandler(this.checkBoxPutBackInService_CheckedChanged);
			// 
			// checkBoxPutBackInQuarters
			// 
			this.checkBoxPutBackInQuarters.AutoSize = true;
			this.checkBoxPutBackInQuarters.Location = new System.Drawing.Point(349, 175);
			this.checkBoxPutBackInQuarters.Margin = new System.Windows.Forms.Padding(4);
			this.checkBoxPutBackInQuarters.Name = "checkBoxPutBackInQuarters";
			this.checkBoxPutBackInQuarters.Size = new System.Drawing.Size(161, 21);
			this.checkBoxPutBackInQuarters.TabIndex = 10;
			this.checkBoxPutBackInQuarters.Text = "Put Back In Quarters";
			this.checkBoxPutBackInQuarters.UseVisualStyleBackColor = true;
			this.checkBoxPutBackInQuarters.CheckedChanged += new System.EventHandler(this.checkBoxPutBackInQuarters_CheckedChanged);
			// 
			// checkBoxClearFromHospital
			// 
			this.checkBoxClearFromHospital.AutoSize = true;
			this.checkBoxClearFromHospital.Location = new System.Drawing.Point(349, 146);
			this.checkBoxClearFromHospital.Margin = new System.Windows.Forms.Padding(4);
			this.checkBoxClearFromHospital.Name = "checkBoxClearFromHospital";
			this.checkBoxClearFromHospital.Size = new System.Drawing.Size(154, 21);
			this.checkBoxClearFromHospital.TabIndex = 9;
			this.checkBoxClearFromHospital.Text = "Clear From Hospital";
			this.checkBoxClearFromHospital.UseVisualStyleBackColor = true;
			this.checkBoxClearFromHospital.CheckedChanged += new System.EventHandler(this.checkBoxClearFromHospital_CheckedChanged);
			// 
			// checkBoxArriveAtHospital
			// 
			this.checkBoxArriveAtHospital.AutoSize = true;
			this.checkBoxArriveAtHospital.Location = new System.Drawing.Point(349, 118);
			this.checkBoxArriveAtHospital.Margin = new System.Windows.Forms.Padding(4);
			this.checkBoxArriveAtHospital.Name = "checkBoxArriveAtHospital";
			this.checkBoxArriveAtHospital.Size = new System.Drawing.Size(139, 21);
			this.checkBoxArriveAtHospital.TabIndex = 8;
			this.checkBoxArriveAtHospital.Text = "Arrive At Hospital";
			this.checkBoxArriveAtHospital.UseVisualStyleBackColor = true;
			this.checkBoxArriveAtHospital.CheckedChanged += new System.EventHandler(this.checkBoxArriveAtHospital_CheckedChanged);
			// 
			// checkBoxClear
			// 
			this.checkBoxClear.AutoSize = true;
			this.checkBoxClear.Location = new System.Drawing.Point(101, 203);
			this.checkBoxClear.Margin = new System.Windows.Forms.Padding(4);
			this.checkBoxClear.Name = "checkBoxClear";
			this.checkBoxClear.Size = new System.Drawing.Size(63, 21);
			this.checkBoxClear.TabIndex = 7;
			this.checkBoxClear.Text = "Clear";
			this.checkBoxClear.UseVisualStyleBackColor = true;
			this.checkBoxClear.CheckedChanged += new System.EventHandler(this.checkBoxClear_CheckedChanged);
			// 
			// checkBoxDispatch
			// 
			this.checkBoxDispatch.AutoSize = true;
			this.checkBoxDispatch.Location = new System.Drawing.Point(101, 118);
			this.checkBoxDispatch.Margin = new System.Windows.Forms.Padding(4);
			this.checkBoxDispatch.Name = "checkBoxDispatch";
			this.checkBoxDispatch.Size = new System.Drawing.Size(85, 21);
			this.checkBoxDispatch.TabIndex = 4;
			this.checkBoxDispatch.Text = "Dispatch";
			this.checkBoxDispatch.UseVisualStyleBackColor = true;
			this.checkBoxDispatch.CheckedChanged += new System.EventHandler(this.checkBoxDispatch_CheckedChanged);
			// 
			// buttonSave
			// 
			this.buttonSave.Location = new System.Drawing.Point(349, 281);
			this.buttonSave.Margin = new System.Windows.Forms.Padding(4);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(113, 30);
			this.buttonSave.TabIndex = 12;
			this.buttonSave.Text = "Save";
			this.buttonSave.UseVisualStyleBackColor = true;
			this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
			// 
			// checkBoxArrive
			// 
			this.checkBoxArrive.AutoSize = true;
			this.checkBoxArrive.Location = new System.Drawing.Point(101, 175);
			this.checkBoxArrive.Margin = new System.Windows.Forms.Padding(4);
			this.checkBoxArrive.Name = "checkBoxArrive";
			this.checkBoxArrive.Size = new System.Drawing.Size(67, 21);
			this.checkBoxArrive.TabIndex = 6;
			this.checkBoxArrive.Text = "Arrive";
			this.checkBoxArrive.UseVisualStyleBackColor = true;
			this.checkBoxArrive.CheckedChanged += new System.EventHandler(this.checkBoxArrive_CheckedChanged);
			// 
			// checkBoxEnroute
			// 
			this.checkBoxEnroute.AutoSize = true;
			this.checkBoxEnroute.Location = new System.Drawing.Point(101, 146);
			this.checkBoxEnroute.Margin = new System.Windows.Forms.Padding(4);
			this.checkBoxEnroute.Name = "checkBoxEnroute";
			this.checkBoxEnroute.Size = new System.Drawing.Size(80, 21);
			this.checkBoxEnroute.TabIndex = 5;
			this.checkBoxEnroute.Text = "Enroute";
			this.checkBoxEnroute.UseVisualStyleBackColor = true;
			this.checkBoxEnroute.CheckedChanged += new System.EventHandler(this.checkBoxEnroute_CheckedChanged);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(349, 281);
			this.buttonCancel.Margin = new System.Windows.Forms.Padding(4);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(113, 30);
			this.buttonCancel.TabIndex = 13;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Visible = false;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// ResponderTriggerView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.groupBoxResponderTriggers);
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "ResponderTriggerView";
			this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.Size = new System.Drawing.Size(676, 318);
			this.groupBoxResponderTriggers.ResumeLayout(false);
			this.groupBoxResponderTriggers.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		/// <summary>
		/// Fill-docked container for every control; onDisplayInformation replaces its caption.
		/// </summary>
		private GroupBox groupBoxResponderTriggers;
		private Button buttonCancel;
		private CheckBox checkBoxPutBackInService;
		private CheckBox checkBoxPutBackInQuarters;
		private CheckBox checkBoxClearFromHospital;
		private CheckBox checkBoxArriveAtHospital;
		private CheckBox checkBoxClear;
		private CheckBox checkBoxDispatch;
		private Button buttonSave;
		private CheckBox checkBoxArrive;
		private CheckBox checkBoxEnroute;
		/// <summary>
		/// EMS, FIRE and POLICE are the responder-type boxes, backed by the EMSResponder,
		/// FIREResponder and POLICEResponder properties.
		/// </summary>
		private CheckBox checkBoxPoliceResponder;
		private CheckBox checkBoxFireResponder;
		private CheckBox checkBoxEmsResponder;
	}
}
