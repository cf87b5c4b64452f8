/*
 * Provides a WinForms control where the user enters a call number and asks for calls to be
 * resubmitted. Date and time boxes also exist, but they start hidden. The constructor subscribes
 * the control to the shared event board, builds the controls, and creates a presenter that gets
 * this view plus a new model and service. It then initializes the presenter while the handlers are
 * muted. Editing any text box marks the view dirty and enables the button. A click asks the
 * presenter to submit, then reports the outcome both as a trace event and in a message box.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using QuaveVik.Zalvero.CadExchange.Host.Common.EventArgs;
using QuaveVik.Zalvero.CadExchange.Host.Models;
using QuaveVik.Zalvero.CadExchange.Host.Presenters;
using QuaveVik.Zalvero.CadExchange.Host.Services;
using QuaveVik.Zalvero.CadExchange.Host.Views.Interfaces;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.ZalveroLogin;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

#endregion

namespace QuaveVik.Zalvero.CadExchange.Host.Views
{
	public class CallResubmitView : UserControl, ICallResubmitView, IEventBoardSubscriber
	{
		#region Fields

		private CallResubmitPresenter _presenter;
		/// <summary>
		/// While true, every text-change and click handler returns at once. This means text set
		/// into the boxes during presenter initialization neither marks the view dirty nor triggers
		/// a submit.
		/// </summary>
		private bool _suppressEvents;
		/// <summary>
		/// Becomes true on any text edit and false after a successful submit. Each change is pushed
		/// straight into the button's enabled state.
		/// </summary>
		private bool _isDirty;
		private EventBoard _eventBoard;
		private bool _traceOn;
		/// <summary>
		/// Mirrors the Initialized flag of the latest DisplayInitializeEventArgs received from the
		/// board.
		/// </summary>
		private bool _isInitialized;
		private QuasaLin _quasaLin;
		private IContainer components;
		private bool _isDisposed;

		private string _activeTab = string.Empty;

		private GroupBox groupBoxTransformOptions;
		private Button buttonCallResubmit;
		private OpenFileDialog openFileDialog1;
		private Label labelAgency;
		private TextBox txtEndTime;
		private TextBox txtEndDate;
		private Label label3;
		private TextBox txtStartTime;
		private TextBox txtStartDate;
		private Label label2;
		private TextBox txtCallNumber;

		#endregion Fields

		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="quasaLin"></param>
		public CallResubmitView(EventBoard eventBoard, QuasaLin quasaLin)
		{
			_quasaLin = quasaLin;
			_eventBoard = eventBoard;
			_eventBoard.AddSubscriber(this);

			InitializeComponent();
			try
			{
				// The presenter receives this control as ICallResubmitView, so it works through
				// the five text properties below rather than the text boxes directly.
				_presenter = new CallResubmitPresenter(this, new CallResubmitModel(), new CallResubmitService(_eventBoard, _quasaLin));
				_suppressEvents = true;
				_presenter.Initialize(_quasaLin);

				// After initialization the view counts as clean and the button starts disabled. It
				// becomes enabled after an edit or an initialized event.
				_isDirty = false;
				_isInitialized = false;
				EnableDisableSaveButton(_isDirty);
			}
			catch (Exception ex)
			{
				// A failure here is both traced and shown to the user, and construction still
				// finishes with the controls in place.
				_eventBoard.PostEvent(this, new TraceWriteEventArgs("CallResubmitView", "Constructor - Exception", ex.ToString(), TraceLevel.Error));
				MessageBox.Show(ex.ToString(), "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				// Done in finally so muting is lifted even after an exception; otherwise the edit
				// and click handlers would stay silent for the control's lifetime.
				_suppressEvents = false;
			}
		}
		#endregion

		#region IEventBoardSubscriber Members

		public void EventBoard_EventPosted(object sender, EventArgs e)
		{
			// Only trace-on and display-initialize events are handled; every other event type
			// posted to the board is ignored.
			if (e is TraceOnEventArgs)
			{
				OnTraceOn(sender, (TraceOnEventArgs)e);
			}
			if (e is DisplayInitializeEventArgs)
			{
				OnInitialize(sender, (DisplayInitializeEventArgs)e);
			}
		}

		protected void OnInitialize(object sender, DisplayInitializeEventArgs e)
		{
			_isInitialized = e.Initialized;
			// The enabled state follows the initialized flag and overrides whatever the dirty flag
			// set. For example, an edit enables the button, then an event with Initialized false
			// disables it again.
			EnableDisableSaveButton(_isInitialized);
		}

		protected void OnTraceOn(object sender, TraceOnEventArgs e)
		{
			_traceOn = e.TraceOn;
		}

		#endregion

		#region ICallResubmitView Members

		/// <summary>
		/// These properties pass raw text with no parsing or validation, so the presenter receives
		/// the strings exactly as typed.
		/// </summary>
		public string CallNumber
		{
			get { return this.txtCallNumber.Text; }
			set { txtCallNumber.Text = value; }
		}

		public string StartDate
		{
			get { return this.txtStartDate.Text; }
			set { txtStartDate.Text = value; }
		}

		public string StartTime
		{
			get { return this.txtStartTime.Text; }
			set { txtStartTime.Text = value; }
		}

		public string EndDate
		{
			get { return this.txtEndDate.Text; }
			set { txtEndDate.Text = value; }
		}

		public string EndTime
		{
			get { return this.txtEndTime.Text; }
			set { txtEndTime.Text = value; }
		}



		/// <summary>
		/// Read-only; only the view's own handlers change it.
		/// </summary>
		public bool IsDirty
		{
			get { return this._isDirty; }
		}
		#endregion


		#region Private Methods
		/// <summary>
		/// Click event handler.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonCallResubmit_Click(object sender, EventArgs e)
		{
			if (_suppressEvents)
			{
				return;
			}

			try
			{
				// On true the view goes clean and the button stays disabled until the next edit.
				// On false the dirty state is left as is, so the user can retry.
				if (_presenter.SubmitCalls())
				{
					_isDirty = false;
					EnableDisableSaveButton(_isDirty);
					_eventBoard.PostEvent(this, new TraceWriteEventArgs("CallResubmitView", "buttonCallResubmit_Click", "Call(s) Successfully Resubmitted", TraceLevel.Info));
					MessageBox.Show("Call(s) successfully submitted.", "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				else
				{
					_eventBoard.PostEvent(this, new TraceWriteEventArgs("CallResubmitView", "buttonCallResubmit_Click", "Unable to Resubmit Call(s)", TraceLevel.Info));
					MessageBox.Show("Unable to Resubmit Call(s)", "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			catch (Exception ex)
			{
				// Exceptions from SubmitCalls are caught here, leaving the dirty flag and button
				// unchanged, and the full exception text is shown.
				_eventBoard.PostEvent(this, new TraceWriteEventArgs("CallResubmitView", "buttonCallResubmit_Click - Exception", ex.ToString(), TraceLevel.Error));
				MessageBox.Show(ex.ToString(), "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// Enables or disables the save button
		/// </summary>
		/// <param name="enabled"></param>
		private void EnableDisableSaveButton(bool enabled)
		{
			this.buttonCallResubmit.Enabled = enabled;
		}

		/// <summary>
		/// The five TextChanged handlers behave identically: any change outside initialization
		/// marks the view dirty and enables the button.
		/// </summary>
		private void txtCallNumber_TextChanged(object sender, EventArgs e)
		{
			if (_suppressEvents)
			{
				return;
			}
			_isDirty = true;
			EnableDisableSaveButton(_isDirty);
		}


		private void txtStartDate_TextChanged(object sender, EventArgs e)
		{
			if (_suppressEvents)
			{
				return;
			}
			_isDirty = true;
			EnableDisableSaveButton(_isDirty);
		}
		private void txtStartTime_TextChanged(object sender, EventArgs e)
		{
			if (_suppressEvents)
			{
				return;
			}
			_isDirty = true;
			EnableDisableSaveButton(_isDirty);
		}
		private void txtEndDate_TextChanged(object sender, EventArgs e)
		{
			if (_suppressEvents)
			{
				return;
			}
			_isDirty = true;
			EnableDisableSaveButton(_isDirty);
		}
		private void txtEndTime_TextChanged(object sender, EventArgs e)
		{
			if (_suppressEvents)
			{
				return;
			}
			_isDirty = true;
			EnableDisableSaveButton(_isDirty);
		}

		private void buttonResubmitCall_Click(object sender, EventArgs e)
		{
			if (_suppressEvents)
			{
				return;
			}

			try
			{
				if (_presenter.SubmitCalls())
				{
					_isDirty = false;
					EnableDisableSaveButton(_isDirty);
					_eventBoard.PostEvent(this, new TraceWriteEventArgs("CallResubmitView", "buttonCallResubmit_Click", "Call(s) Successfully Resubmitted", TraceLevel.Info));
					MessageBox.Show("Call(s) successfully submitted.", "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				else
				{
					_eventBoard.PostEvent(this, new TraceWriteEventArgs("CallResubmitView", "buttonCallResubmit_Click", "Unable to Resubmit Call(s)", TraceLevel.Info));
					MessageBox.Show("Unable to Resubmit Call(s)", "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			catch (Exception ex)
			{
				_eventBoard.PostEvent(this, new TraceWriteEventArgs("CallResubmitView", "buttonCallResubmit_Click - Exception", ex.ToString(), TraceLevel.Error));
				MessageBox.Show(ex.ToString(), "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void buttonCallResubmit_MouseDown(object sender, MouseEventArgs e)
		{
			Console.WriteLine("mouseclick");
		}
		#endregion


		#region Component Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// The flag makes repeated Dispose calls harmless, so components and the base class are
			// disposed only once.
			if (!_isDisposed)
			{
				if (disposing)
				{
					if (components != null)
					{
						components.Dispose();
					}
				}
				// The base is disposed whether or not disposing is true; only the container of
				// designer components depends on it.
				base.Dispose(disposing);
				_isDisposed = true;
			}
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBoxTransformOptions = new System.Windows.Forms.GroupBox();
			this.txtEndTime = new System.Windows.Forms.TextBox();
			this.txtEndDate = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtStartTime = new System.Windows.Forms.TextBox();
			this.txtStartDate = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtCallNumber = new System.Windows.Forms.TextBox();
			this.labelAgency = new System.Windows.Forms.Label();
			this.buttonCallResubmit = new System.Windows.Forms.Button();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.groupBoxTransformOptions.SuspendLayout();
			this.SuspendLayout();
            // 
            // groupBoxTransformOptions
            // 
            this.groupBoxTransformOptions.BackColor = System.Drawing.Color.White;
			this.groupBoxTransformOptions.Controls.Add(this.txtEndTime);
			this.groupBoxTransformOptions.Controls.Add(this.txtEndDate);
			this.groupBoxTransformOptions.Controls.Add(this.label3);
			this.groupBoxTransformOptions.Controls.Add(this.txtStartTime);
			this.groupBoxTransformOptions.Controls.Add(this.txtStartDate);
			this.groupBoxTransformOptions.Controls.Add(this.label2);
			this.groupBoxTransformOptions.Controls.Add(this.txtCallNumber);
			this.groupBoxTransformOptions.Controls.Add(this.labelAgency);
			this.groupBoxTransformOptions.Controls.Add(this.buttonCallResubmit);
			this.groupBoxTransformOptions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxTransformOptions.Location = new System.Drawing.Point(0, 0);
			this.groupBoxTransformOptions.Name = "groupBoxTransformOptions";
			this.groupBoxTransformOptions.Size = new System.Drawing.Size(507, 258);
			this.groupBoxTransformOptions.TabIndex = 0;
			this.groupBoxTransformOptions.TabStop = false;
			this.groupBoxTransformOptions.Text = "Call Resubmission";
			// 
			// txtEndTime
			// 
			this.txtEndTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEndTime.Location = new System.Drawing.Point(276, 196);
			this.txtEndTime.MaxLength = 15;
			this.txtEndTime.Name = "txtEndTime";
			this.txtEndTime.Size = new System.Drawing.Size(71, 20);
			this.txtEndTime.TabIndex = 14;
			this.txtEndTime.Visible = false;
			this.txtEndTime.WordWrap = false;
			this.txtEndTime.TextChanged += new System.EventHandler(this.txtEndTime_TextChanged);
			// 
			// txtEndDate
			// 
			this.txtEndDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEndDate.Location = new System.Drawing.Point(113, 196);
			this.txtEndDate.MaxLength = 15;
			this.txtEndDate.Name = "txtEndDate";
			this.txtEndDate.Size = new System.Drawing.Size(135, 20);
			this.txtEndDate.TabIndex = 13;
			this.txtEndDate.Visible = false;
            this.txtEndDate.WordWrap = false;
			this.txtEndDate.TextChanged += new System.EventHandler(this.txtEndDate_TextChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(43, 198);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(52, 13);
			this.label3.TabIndex = 12;
			this.label3.Text = "End Date";
			this.label3.Visible = false;
			// 
			// txtStartTime
			// 
			this.txtStartTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtStartTime.Location = new System.Drawing.Point(276, 161);
			this.txtStartTime.MaxLength = 15;
			this.txtStartTime.Name = "txtStartTime";
			this.txtStartTime.Size = new System.Drawing.Size(71, 20);
			this.txtStartTime.TabIndex = 11;
			this.txtStartTime.Visible = false;
			this.txtStartTime.WordWrap = false;
			this.txtStartTime.TextChanged += new System.EventHandler(this.txtStartTime_TextChanged);
			// 
			// txtStartDate
			// 
			this.txtStartDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtStartDate.Location = new System.Drawing.Point(113, 161);
			this.txtStartDate.MaxLength = 15;
			this.txtStartDate.Name = "txtStartDate";
			this.txtStartDate.Size = new System.Drawing.Size(135, 20);
			this.txtStartDate.TabIndex = 10;
			this.txtStartDate.Visible = false;
            this.txtStartDate.WordWrap = false;
			this.txtStartDate.TextChanged += new System.EventHandler(this.txtStartDate_TextChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(43, 163);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(55, 13);
			this.label2.TabIndex = 9;
			this.label2.Text = "Start Date";
			this.label2.Visible = false;
			// 
			// txtCallNumber
			// 
			this.txtCallNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCallNumber.Location = new System.Drawing.Point(113, 61);
			this.txtCallNumber.MaxLength = 15;
			this.txtCallNumber.Name = "txtCallNumber";
			this.txtCallNumber.Size = new System.Drawing.Size(234, 20);
			this.txtCallNumber.TabIndex = 8;
			this.txtCallNumber.TextChanged += new System.EventHandler(this.txtCallNumber_TextChanged);
			// 
			// labelAgency
			// 
			this.labelAgency.AutoSize = true;
			this.labelAgency.Location = new System.Drawing.Point(43, 63);
			this.labelAgency.Name = "labelAgency";
			this.labelAgency.Size = new System.Drawing.Size(64, 13);
			this.labelAgency.TabIndex = 7;
			this.labelAgency.Text = "Call Number";
			// 
			// buttonCallResubmit
			// 
			this.buttonCallResubmit.Location = new System.Drawing.Point(262, 228);
			this.buttonCallResubmit.Name = "buttonCallResubmit";
			this.buttonCallResubmit.Size = new System.Drawing.Size(85, 24);
			this.buttonCallResubmit.TabIndex = 3;
			this.buttonCallResubmit.Text = "Resubmit Call";
			this.buttonCallResubmit.UseVisualStyleBackColor = true;
			this.buttonCallResubmit.Click += new System.EventHandler(this.buttonCallResubmit_Click);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.InitialDirectory = "\\PageTemplates";
			this.openFileDialog1.RestoreDirectory = true;
            // 
            // CallResubmitView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.groupBoxTransformOptions);
            this.Name = "CallResubmitView";
			this.Size = new System.Drawing.Size(507, 258);
			this.groupBoxTransformOptions.ResumeLayout(false);
			this.groupBoxTransformOptions.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
