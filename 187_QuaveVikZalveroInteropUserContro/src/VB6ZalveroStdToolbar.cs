/*
 * Wraps a Windows Forms tool strip of image buttons as a COM-visible ActiveX user control, so that
 * a COM host can set properties and receive events through two dispatch interfaces. Each button
 * click runs the same steps: DisableToolStrip is called on the button, the button's own
 * parameterless event is raised, then FunctionKeyClick is raised with that button's
 * ENUM_FUNCTION_KEYS code, and EnableToolStrip is called on the button. The *On and *Visible
 * properties write straight through to the buttons' Enabled and Visible, so the buttons are the
 * only store of that state. MailPresent and CaseManagementPresent keep their state in two private
 * flags and start a timer; each tick swaps the Mail and Case Management images by the key kept in
 * each button's Tag. The constructor must call InitializeComponent before setting any property,
 * because every property reads a button or image list created there.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Drawing;

namespace QuaveVik.Zalvero.InteropUserControlLibrary
{
	[
    ComSourceInterfaces(typeof(VB6ZalveroStdToolbar.__VB6ZalveroStdToolbar)),
    Guid("cf46ad99-ec39-429e-832c-53e5974ff3a0"),
    ClassInterface(ClassInterfaceType.None),
    ComVisible(true)
    ]
	public partial class VB6ZalveroStdToolbar : UserControl, VB6ZalveroStdToolbar._VB6ZalveroStdToolbar
	{
		/// <summary>
		/// Matches the Guid attribute on the class, so COM clients can look up the class by this
		/// constant as well.
		/// </summary>
		public const string ClassId = "cf46ad99-ec39-429e-832c-53e5974ff3a0";
		/// <summary>
		/// InterfaceId is used by _VB6ZalveroStdToolbar (properties and methods) and EventsId by
		/// __VB6ZalveroStdToolbar (the event source). Changing any of these three values creates a
		/// new COM identity, and clients bound to the old values will no longer find the control.
		/// </summary>
		public const string InterfaceId = "006b1877-644d-4b69-b747-174264e3c329";
		public const string EventsId = "5a84b298-6672-443e-8d0f-470d3aa429c9";

		#region Event Declaration

		/// <summary>
		/// Parameterless, so the event matches the Click() method on the COM event interface, which
		/// takes no arguments. COM interop maps events to that interface by member name.
		/// </summary>
		public delegate void ClickEventHandler();
		private ClickEventHandler ClickEvent;
		/// <summary>
		/// This declaration hides Control.Click on this class. For that reason the constructor
		/// subscribes to the inherited event through base.Click, not this.Click.
		/// </summary>
		public event ClickEventHandler Click
		{
			// Every add and remove accessor in this class locks the instance, so concurrent
			// subscribe and unsubscribe calls cannot lose an update to the combined delegate.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				ClickEvent = (ClickEventHandler)Delegate.Combine(ClickEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				ClickEvent = (ClickEventHandler)Delegate.Remove(ClickEvent, value);
			}
		}

		public delegate void DblClickEventHandler();
		private DblClickEventHandler DblClickEvent;
		public event DblClickEventHandler DblClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				DblClickEvent = (DblClickEventHandler)Delegate.Combine(DblClickEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				DblClickEvent = (DblClickEventHandler)Delegate.Remove(DblClickEvent, value);
			}
		}

		/// <summary>
		/// Relays the inherited Windows Forms Click to the COM-facing Click event. Nothing is
		/// raised when no sink is attached.
		/// </summary>
		private void InteropUserControl_Click(object sender, System.EventArgs e)
		{
			if (this.ClickEvent != null) ClickEvent();
		}

		/// <summary>
		/// The COM-facing event is named DblClick, so Control.DoubleClick is not hidden here and is
		/// wired through this.DoubleClick in the constructor.
		/// </summary>
		private void InteropUserControl_DoubleClick(object sender, System.EventArgs e)
		{
			if (this.DblClickEvent != null) DblClickEvent();
		}

		#endregion

		#region _UserControlInteropUserControl Method Implementations

		/// <summary>
		/// Redeclared with new so the property belongs to the class's COM interface under DispId 1.
		/// It only forwards to the inherited Control property, and Enabled below works the same
		/// way.
		/// </summary>
		public new bool Visible
		{
			get
			{
				return base.Visible;
			}
			set
			{
				base.Visible = value;
			}
		}

		public new bool Enabled
		{
			get
			{
				return base.Enabled;
			}
			set
			{
				base.Enabled = value;
			}
		}

		/// <summary>
		/// COM hosts pass colors as OLE color integers. The helper converts in each direction, so
		/// reading after a write gives back the converted value and not necessarily the same
		/// integer.
		/// </summary>
		public int ForegroundColor
		{
			get
			{
				return ActiveXControlHelpers.GetOleColorFromColor(base.ForeColor);
			}
			set
			{
				base.ForeColor = ActiveXControlHelpers.GetColorFromOleColor(value);
			}
		}

		/// <summary>
		/// Writes the converted color to both the user control and the tool strip. The strip fills
		/// the top of the control (0,0 at 1222x33 inside 1222x36), so setting only the control's
		/// color would leave the buttons on the strip's old background.
		/// </summary>
		public int BackgroundColor
		{
			get
			{
				return ActiveXControlHelpers.GetOleColorFromColor(base.BackColor);
			}
			set
			{
				base.BackColor = ActiveXControlHelpers.GetColorFromOleColor(value);
				
				this.ZalveroStdToolStrip.BackColor = ActiveXControlHelpers.GetColorFromOleColor(value);
			}
		}

		/// <summary>
		/// Background images are refused. The getter always reports null, whatever the base class
		/// holds.
		/// </summary>
		public override Image BackgroundImage
		{
			get
			{
				return null;
			}
			set
			{
				// A message box tells the user only when a real image was passed. Setting null
				// clears the image without any prompt.
				if (value != null)
				{
					Microsoft.VisualBasic.Interaction.MsgBox("Setting the background image of an Interop UserControl is not supported, please use a PictureBox instead.", Microsoft.VisualBasic.MsgBoxStyle.Information, null);
				}
				// Runs for every value, so the base image is cleared even after the message box is
				// shown.
				base.BackgroundImage = null;
			}
		}

		/// <summary>
		/// Declared so that Refresh can appear on the COM interface as DispId 6. It only calls the
		/// base implementation.
		/// </summary>
		public override void Refresh()
		{
			base.Refresh();
		}

		/// <summary>
		/// When the control loses focus, the shared helper decides how focus is handed back to the
		/// host.
		/// </summary>
		private void UserControl_LostFocus(object sender, EventArgs e)
		{
			ActiveXControlHelpers.HandleFocus(this);
		}

		/// <summary>
		/// Handlers are attached before InitializeComponent. The ControlAdded hook is therefore in
		/// place when the designer code adds the tool strip, and the strip gets the validation
		/// wiring.
		/// </summary>
		public VB6ZalveroStdToolbar()
		{
			this.ControlAdded += new ControlEventHandler(this.InteropUserControl_ControlAdded);
			base.Click += new EventHandler(this.InteropUserControl_Click);
			this.DoubleClick += new EventHandler(this.InteropUserControl_DoubleClick);
			this.LostFocus += new EventHandler(this.UserControl_LostFocus);
			// Both present flags start false, so the first tick of the flash timer shows the empty
			// images until a host sets one of them to true.
			bMailPresent = false;
			bCaseManagePresent = false;
			// Creates the buttons, image lists and timer. All of the property writes below
			// dereference these objects and would throw a null reference if moved above this call.
			this.InitializeComponent();
			
			// Sets the default layout. Form-editing buttons start enabled and shown. Both list
			// buttons start shown but disabled. New/list forms, spell check, date/time, calendar,
			// checks, map and route start hidden and disabled.
			DeleteOn = true;
			DeleteVisible = true;
			ClearFieldOn = true;
			ClearFieldVisible = true;
			ClearOn = true;
			ClearVisible = true;
			CancelOn = true;
			CancelVisible = true;
			SaveOn = true;
			SaveVisible = true;
			FieldHelpOn = true;
			FieldHelpVisible = true;
			ManualHelpOn = true;
			ManualHelpVisible = true;
			ListOn = false;
			ListVisible = true;
			NewFormOn = false;
			NewFormVisible = false;
			ListFormsOn = false;
			ListFormsVisible = false;
			SpellCheckOn = false;
			SpellCheckVisible = false;
			InsertDateTimeOn = false;
			InsertDateTimeVisible = false;
			// Mail and Case Management start enabled, which is required for the flash timer to
			// update their images at all.
			MailOn = true;
			MailVisible = true;
			CaseManageOn = true;
			CaseManageVisible = true;
			CalendarOn = false;
			CalendarVisible = false;
			ChecksOn = false;
			ChecksVisible = false;
			MapItOn = false;
			MapItVisible = false;
			RouteItOn = false;
			RouteItVisible = false;
			
			// Sets the starting image by key from the image list. This matches the Tag values set
			// in the designer, so the first tick compares against a known key.
			MailToolStripButton.Image = MailImageList.Images["MailEmpty"];
			CaseManagementToolStripButton.Image = CaseManagementImageList.Images["CaseMgmtEmpty"];
			// Converts the long constant to the int that Timer.Interval takes, giving 4000 ms. The
			// timer is not started here; the present setters start it.
			timeButtonFlash.Interval = (int)cButtonFlashInt;
			
			// Runs the create-control step from the constructor, so it happens without waiting for
			// the host to create the control.
			OnCreateControl();
		}
		#endregion

		#region UserControl generated Windows Forms Designer support code

		#pragma warning disable 1591
		/// <summary>
		/// The components container owns the timer and the three image lists, so they are released
		/// here. The tool strip, as a child control, is released by the base Dispose.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#pragma warning restore 1591

		/// <summary>
		/// The link demand requires callers of this override to hold unmanaged-code permission. The
		/// override turns raw window messages into Windows Forms focus events, because an ActiveX
		/// host may not raise them the usual way.
		/// </summary>
		[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
		protected override void WndProc(ref Message m)
		{
			const int WM_DESTROY = 0x0002;
			const int WM_SETFOCUS = 0x0007;
			const int WM_PARENTNOTIFY = 0x0210;
			const int WM_LBUTTONDOWN = 0x0201;
			const int WM_RBUTTONDOWN = 0x0204;

			// A raw focus message raises Enter directly, so the control and its host see
			// activation even when the normal focus path is bypassed.
			if (m.Msg == WM_SETFOCUS)
			{
				this.OnEnter(new EventArgs());
			}
			else if (m.Msg == WM_PARENTNOTIFY &&
				(m.WParam.ToInt32() == WM_LBUTTONDOWN || m.WParam.ToInt32() == WM_RBUTTONDOWN))
			{
				// A child control reported a left or right mouse press. Enter is raised only if
				// focus is not already inside this control, so clicks inside a focused control do
				// not raise Enter again.
				if (this.ContainsFocus == false)
				{
					this.OnEnter(new EventArgs());
				}
			}
			else if (m.Msg == WM_DESTROY)
			{
				// When the native window is destroyed, the control disposes itself. The guard
				// stops Dispose from being entered again while disposal is in progress or already
				// done.
				if (!IsDisposed && !Disposing)
				{
					this.Dispose();
				}
			}
			// Every message, including the three handled above, still goes to the base procedure.
			// The handling above only adds events and does not consume messages.
			base.WndProc(ref m);
		}

		/// <summary>
		/// Each child added to this control (here the tool strip) gets ValidationHandler attached
		/// through the helper, so the control can emit Leave and validation events when focus moves
		/// off a child.
		/// </summary>
		private void InteropUserControl_ControlAdded(object sender, System.Windows.Forms.ControlEventArgs e)
		{
			Control controlAdded = e.Control;
			ActiveXControlHelpers.WireUpHandlers(controlAdded, new EventHandler(this.ValidationHandler));
		}

		/// <summary>
		/// Emulates the Leave, Validating and Validated sequence for the whole control. It is
		/// called from the handlers that the helper attaches to child controls.
		/// </summary>
		internal void ValidationHandler(Object sender, EventArgs e)
		{
			// If focus only moved between children, the control as a whole has not lost focus, so
			// nothing is raised.
			if (this.ContainsFocus) return;
			this.OnLeave(e);
			// Validation runs only when CausesValidation is set. Otherwise only Leave has been
			// raised.
			if (this.CausesValidation)
			{
				CancelEventArgs cancelEvent = new CancelEventArgs();
				this.OnValidating(cancelEvent);
				// A cancelled Validating moves focus back to the active child. If the cancel was
				// requested but there is no active control, the else branch still raises
				// Validated.
				if (cancelEvent.Cancel && this.ActiveControl != null)
				{
					this.ActiveControl.Focus();
				}
				else
				{
					this.OnValidated(e);
				}
			}
		}
		#endregion

		#region Property Declarations

		/// <summary>
		/// Takes the button's code, so a host can handle every button in one place instead of
		/// subscribing to each named event. Each click handler raises it after the button-specific
		/// event.
		/// </summary>
		public delegate void FunctionKeyClickEventHandler(ENUM_FUNCTION_KEYS enKeyClicked);
		/// <summary>
		/// The backing delegate field is hidden from COM. COM clients reach the event only through
		/// the event interface.
		/// </summary>
		[ComVisible(false)]
		private FunctionKeyClickEventHandler FunctionKeyClickEvent;
		public event FunctionKeyClickEventHandler FunctionKeyClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				FunctionKeyClickEvent = (FunctionKeyClickEventHandler)Delegate.Combine(FunctionKeyClickEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				FunctionKeyClickEvent = (FunctionKeyClickEventHandler)Delegate.Remove(FunctionKeyClickEvent, value);
			}
		}
		
		/// <summary>
		/// Each named event below is raised by one button's click handler, before FunctionKeyClick
		/// for that same click. The order is FieldHelp, then FunctionKeyClick(enfkFieldHelp), and
		/// so on.
		/// </summary>
		public delegate void FieldHelpEventHandler();
		[ComVisible(false)]
		private FieldHelpEventHandler FieldHelpEvent;
		public event FieldHelpEventHandler FieldHelp
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				FieldHelpEvent = (FieldHelpEventHandler)Delegate.Combine(FieldHelpEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				FieldHelpEvent = (FieldHelpEventHandler)Delegate.Remove(FieldHelpEvent, value);
			}
		}
		
		public delegate void HelpManualEventHandler();
		[ComVisible(false)]
		private HelpManualEventHandler HelpManualEvent;
		public event HelpManualEventHandler HelpManual
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				HelpManualEvent = (HelpManualEventHandler)Delegate.Combine(HelpManualEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				HelpManualEvent = (HelpManualEventHandler)Delegate.Remove(HelpManualEvent, value);
			}
		}
		
		public delegate void ListByCodeEventHandler();
		[ComVisible(false)]
		private ListByCodeEventHandler ListByCodeEvent;
		public event ListByCodeEventHandler ListByCode
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				ListByCodeEvent = (ListByCodeEventHandler)Delegate.Combine(ListByCodeEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				ListByCodeEvent = (ListByCodeEventHandler)Delegate.Remove(ListByCodeEvent, value);
			}
		}
		
		public delegate void ListByDescriptionEventHandler();
		[ComVisible(false)]
		private ListByDescriptionEventHandler ListByDescriptionEvent;
		public event ListByDescriptionEventHandler ListByDescription
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				ListByDescriptionEvent = (ListByDescriptionEventHandler)Delegate.Combine(ListByDescriptionEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				ListByDescriptionEvent = (ListByDescriptionEventHandler)Delegate.Remove(ListByDescriptionEvent, value);
			}
		}
		
		public delegate void ClearFormEventHandler();
		[ComVisible(false)]
		private ClearFormEventHandler ClearFormEvent;
		public event ClearFormEventHandler ClearForm
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				ClearFormEvent = (ClearFormEventHandler)Delegate.Combine(ClearFormEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				ClearFormEvent = (ClearFormEventHandler)Delegate.Remove(ClearFormEvent, value);
			}
		}
		
		public delegate void TypingModeEventHandler();
		[ComVisible(false)]
		private TypingModeEventHandler TypingModeEvent;
		public event TypingModeEventHandler TypingMode
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				TypingModeEvent = (TypingModeEventHandler)Delegate.Combine(TypingModeEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				TypingModeEvent = (TypingModeEventHandler)Delegate.Remove(TypingModeEvent, value);
			}
		}
		
		public delegate void ClearFieldEventHandler();
		[ComVisible(false)]
		private ClearFieldEventHandler ClearFieldEvent;
		public event ClearFieldEventHandler ClearField
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				ClearFieldEvent = (ClearFieldEventHandler)Delegate.Combine(ClearFieldEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				ClearFieldEvent = (ClearFieldEventHandler)Delegate.Remove(ClearFieldEvent, value);
			}
		}
		
		public delegate void DeleteEventHandler();
		[ComVisible(false)]
		private DeleteEventHandler DeleteEvent;
		public event DeleteEventHandler Delete
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				DeleteEvent = (DeleteEventHandler)Delegate.Combine(DeleteEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				DeleteEvent = (DeleteEventHandler)Delegate.Remove(DeleteEvent, value);
			}
		}
		
		public delegate void CancelEventHandler();
		[ComVisible(false)]
		private CancelEventHandler CancelEvent;
		public event CancelEventHandler Cancel
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				CancelEvent = (CancelEventHandler)Delegate.Combine(CancelEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				CancelEvent = (CancelEventHandler)Delegate.Remove(CancelEvent, value);
			}
		}
		
		public delegate void SaveEventHandler();
		[ComVisible(false)]
		private SaveEventHandler SaveEvent;
		public event SaveEventHandler Save
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				SaveEvent = (SaveEventHandler)Delegate.Combine(SaveEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				SaveEvent = (SaveEventHandler)Delegate.Remove(SaveEvent, value);
			}
		}
		
		public delegate void CreateNewFormEventHandler();
		[ComVisible(false)]
		private CreateNewFormEventHandler CreateNewFormEvent;
		public event CreateNewFormEventHandler CreateNewForm
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				CreateNewFormEvent = (CreateNewFormEventHandler)Delegate.Combine(CreateNewFormEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				CreateNewFormEvent = (CreateNewFormEventHandler)Delegate.Remove(CreateNewFormEvent, value);
			}
		}
		
		public delegate void ListExistingFormsEventHandler();
		[ComVisible(false)]
		private ListExistingFormsEventHandler ListExistingFormsEvent;
		public event ListExistingFormsEventHandler ListExistingForms
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				ListExistingFormsEvent = (ListExistingFormsEventHandler)Delegate.Combine(ListExistingFormsEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				ListExistingFormsEvent = (ListExistingFormsEventHandler)Delegate.Remove(ListExistingFormsEvent, value);
			}
		}
		
		public delegate void SpellCheckEventHandler();
		[ComVisible(false)]
		private SpellCheckEventHandler SpellCheckEvent;
		public event SpellCheckEventHandler SpellCheck
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				SpellCheckEvent = (SpellCheckEventHandler)Delegate.Combine(SpellCheckEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				SpellCheckEvent = (SpellCheckEventHandler)Delegate.Remove(SpellCheckEvent, value);
			}
		}
		
		/// <summary>
		/// Raised by the date/time button's handler. The event name differs from the button name,
		/// but it matches CurrentDateTime() on the event interface.
		/// </summary>
		public delegate void CurrentDateTimeEventHandler();
		[ComVisible(false)]
		private CurrentDateTimeEventHandler CurrentDateTimeEvent;
		public event CurrentDateTimeEventHandler CurrentDateTime
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				CurrentDateTimeEvent = (CurrentDateTimeEventHandler)Delegate.Combine(CurrentDateTimeEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				CurrentDateTimeEvent = (CurrentDateTimeEventHandler)Delegate.Remove(CurrentDateTimeEvent, value);
			}
		}
		
		public delegate void MailEventHandler();
		[ComVisible(false)]
		private MailEventHandler MailEvent;
		public event MailEventHandler Mail
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				MailEvent = (MailEventHandler)Delegate.Combine(MailEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				MailEvent = (MailEventHandler)Delegate.Remove(MailEvent, value);
			}
		}
		
		public delegate void ChecksEventHandler();
		[ComVisible(false)]
		private ChecksEventHandler ChecksEvent;
		public event ChecksEventHandler Checks
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				ChecksEvent = (ChecksEventHandler)Delegate.Combine(ChecksEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				ChecksEvent = (ChecksEventHandler)Delegate.Remove(ChecksEvent, value);
			}
		}
		
		public delegate void CaseManageEventHandler();
		[ComVisible(false)]
		private CaseManageEventHandler CaseManageEvent;
		public event CaseManageEventHandler CaseManage
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				CaseManageEvent = (CaseManageEventHandler)Delegate.Combine(CaseManageEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				CaseManageEvent = (CaseManageEventHandler)Delegate.Remove(CaseManageEvent, value);
			}
		}
		
		public delegate void CalendarEventHandler();
		[ComVisible(false)]
		private CalendarEventHandler CalendarEvent;
		public event CalendarEventHandler Calendar
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				CalendarEvent = (CalendarEventHandler)Delegate.Combine(CalendarEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				CalendarEvent = (CalendarEventHandler)Delegate.Remove(CalendarEvent, value);
			}
		}
		
		public delegate void MapItEventHandler();
		[ComVisible(false)]
		private MapItEventHandler MapItEvent;
		public event MapItEventHandler MapIt
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				MapItEvent = (MapItEventHandler)Delegate.Combine(MapItEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				MapItEvent = (MapItEventHandler)Delegate.Remove(MapItEvent, value);
			}
		}
		
		public delegate void RouteItEventHandler();
		[ComVisible(false)]
		private RouteItEventHandler RouteItEvent;
		public event RouteItEventHandler RouteIt
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				RouteItEvent = (RouteItEventHandler)Delegate.Combine(RouteItEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				RouteItEvent = (RouteItEventHandler)Delegate.Remove(RouteItEvent, value);
			}
		}
		
		#region Property Variable Declarations
		
		/// <summary>
		/// Flags read by the flash timer to pick the filled or empty image. They are changed only
		/// through MailPresent and CaseManagementPresent.
		/// </summary>
		private bool bMailPresent;
		private bool bCaseManagePresent;
		#endregion
		
		/// <summary>
		/// Each *On property has no field of its own. It reads and writes the button's Enabled, so
		/// a button disabled in any other way also reads as off here.
		/// </summary>
		public bool DeleteOn
		{
			get
			{
				return DeleteToolStripButton.Enabled;
			}
			set
			{
				DeleteToolStripButton.Enabled = value;
			}
		}
		public bool ClearFieldOn
		{
			get
			{
				return ClearFieldToolStripButton.Enabled;
			}
			set
			{
				ClearFieldToolStripButton.Enabled = value;
			}
		}
		public bool CancelOn
		{
			get
			{
				return CancelToolStripButton.Enabled;
			}
			set
			{
				CancelToolStripButton.Enabled = value;
			}
		}
		public bool SaveOn
		{
			get
			{
				return SaveToolStripButton.Enabled;
			}
			set
			{
				SaveToolStripButton.Enabled = value;
			}
		}
		public bool FieldHelpOn
		{
			get
			{
				return FieldHelpToolStripButton.Enabled;
			}
			set
			{
				FieldHelpToolStripButton.Enabled = value;
			}
		}
		public bool ManualHelpOn
		{
			get
			{
				return ManualHelpToolStripButton.Enabled;
			}
			set
			{
				ManualHelpToolStripButton.Enabled = value;
			}
		}
		/// <summary>
		/// One switch drives both list buttons. The getter reports only the list-by-code button,
		/// which stays true to the pair only while nothing else changes the two buttons apart.
		/// </summary>
		public bool ListOn
		{
			get
			{
				return ListByCodeToolStripButton.Enabled;
			}
			set
			{
				ListByCodeToolStripButton.Enabled = value;
				ListByDescriptionToolStripButton.Enabled = value;
			}
		}
		public bool TypingModeOn
		{
			get
			{
				return TypingModeToolStripButton.Enabled;
			}
			set
			{
				TypingModeToolStripButton.Enabled = value;
			}
		}
		public bool NewFormOn
		{
			get
			{
				return CreateNewFormToolStripButton.Enabled;
			}
			set
			{
				CreateNewFormToolStripButton.Enabled = value;
			}
		}
		public bool ListFormsOn
		{
			get
			{
				return ListExistingFormsToolStripButton.Enabled;
			}
			set
			{
				ListExistingFormsToolStripButton.Enabled = value;
			}
		}
		public bool SpellCheckOn
		{
			get
			{
				return SpellCheckToolStripButton.Enabled;
			}
			set
			{
				SpellCheckToolStripButton.Enabled = value;
			}
		}
		public bool ClearOn
		{
			get
			{
				return ClearFormToolStripButton.Enabled;
			}
			set
			{
				ClearFormToolStripButton.Enabled = value;
			}
		}
		public bool InsertDateTimeOn
		{
			get
			{
				return DateTimeToolStripButton.Enabled;
			}
			set
			{
				DateTimeToolStripButton.Enabled = value;
			}
		}
		public bool MailOn
		{
			get
			{
				return MailToolStripButton.Enabled;
			}
			set
			{
				MailToolStripButton.Enabled = value;
			}
		}
		public bool CaseManageOn
		{
			get
			{
				return CaseManagementToolStripButton.Enabled;
			}
			set
			{
				CaseManagementToolStripButton.Enabled = value;
			}
		}
		public bool CalendarOn
		{
			get
			{
				return CalendarToolStripButton.Enabled;
			}
			set
			{
				CalendarToolStripButton.Enabled = value;
			}
		}
		public bool ChecksOn
		{
			get
			{
				return ChecksToolStripButton.Enabled;
			}
			set
			{
				ChecksToolStripButton.Enabled = value;
			}
		}
		public bool MapItOn
		{
			get
			{
				return MapItToolStripButton.Enabled;
			}
			set
			{
				MapItToolStripButton.Enabled = value;
			}
		}
		public bool RouteItOn
		{
			get
			{
				return RouteItToolStripButton.Enabled;
			}
			set
			{
				RouteItToolStripButton.Enabled = value;
			}
		}
		/// <summary>
		/// The item is written only when its own state (Available: Visible also reads false while the
		/// host form is not yet shown) differs from the one requested.
		/// </summary>
		public bool DeleteVisible
		{
			get
			{
				return DeleteToolStripButton.Visible;
			}
			set
			{
				if (DeleteToolStripButton.Available !=  value)
				{
					DeleteToolStripButton.Visible =  value;
				}
			}
		}
		public bool ClearFieldVisible
		{
			get
			{
				return ClearFieldToolStripButton.Visible;
			}
			set
			{
				if (ClearFieldToolStripButton.Available !=  value)
				{
					ClearFieldToolStripButton.Visible =  value;
				}
			}
		}
		public bool CancelVisible
		{
			get
			{
				return CancelToolStripButton.Visible;
			}
			set
			{
				if (CancelToolStripButton.Available !=  value)
				{
					CancelToolStripButton.Visible =  value;
				}
			}
		}
		public bool SaveVisible
		{
			get
			{
				return SaveToolStripButton.Visible;
			}
			set
			{
				if (SaveToolStripButton.Available !=  value)
				{
					SaveToolStripButton.Visible =  value;
				}
			}
		}
		public bool FieldHelpVisible
		{
			get
			{
				return FieldHelpToolStripButton.Visible;
			}
			set
			{
				if (FieldHelpToolStripButton.Available !=  value)
				{
					FieldHelpToolStripButton.Visible =  value;
				}
			}
		}
		public bool ManualHelpVisible
		{
			get
			{
				return ManualHelpToolStripButton.Visible;
			}
			set
			{
				if (ManualHelpToolStripButton.Available !=  value)
				{
					ManualHelpToolStripButton.Visible =  value;
				}
			}
		}
		public bool ListVisible
		{
			get
			{
				return ListByCodeToolStripButton.Visible;
			}
			set
			{
				// Only the list-by-code button's Available state is tested. Both buttons are
				// written only when that one differs from the requested value.
				if (ListByCodeToolStripButton.Available !=  value)
				{
					ListByCodeToolStripButton.Visible =  value;
					ListByDescriptionToolStripButton.Visible =  value;
				}
			}
		}
		public bool TypingModeVisible
		{
			get
			{
				return TypingModeToolStripButton.Visible;
			}
			set
			{
				if (TypingModeToolStripButton.Available !=  value)
				{
					TypingModeToolStripButton.Visible =  value;
				}
			}
		}
		public bool NewFormVisible
		{
			get
			{
				return CreateNewFormToolStripButton.Visible;
			}
			set
			{
				if (CreateNewFormToolStripButton.Available !=  value)
				{
					CreateNewFormToolStripButton.Visible =  value;
				}
			}
		}
		public bool ListFormsVisible
		{
			get
			{
				return ListExistingFormsToolStripButton.Visible;
			}
			set
			{
				if (ListExistingFormsToolStripButton.Available !=  value)
				{
					ListExistingFormsToolStripButton.Visible =  value;
				}
			}
		}
		public bool SpellCheckVisible
		{
			get
			{
				return SpellCheckToolStripButton.Visible;
			}
			set
			{
				if (SpellCheckToolStripButton.Available !=  value)
				{
					SpellCheckToolStripButton.Visible =  value;
				}
			}
		}
		public bool ClearVisible
		{
			get
			{
				return ClearFormToolStripButton.Visible;
			}
			set
			{
				if (ClearFormToolStripButton.Available !=  value)
				{
					ClearFormToolStripButton.Visible =  value;
				}
			}
		}
		public bool InsertDateTimeVisible
		{
			get
			{
				return DateTimeToolStripButton.Visible;
			}
			set
			{
				if (DateTimeToolStripButton.Available !=  value)
				{
					DateTimeToolStripButton.Visible =  value;
				}
			}
		}
		public bool MailVisible
		{
			get
			{
				return MailToolStripButton.Visible;
			}
			set
			{
				if (MailToolStripButton.Available !=  value)
				{
					MailToolStripButton.Visible =  value;
				}
			}
		}
		public bool CaseManageVisible
		{
			get
			{
				return CaseManagementToolStripButton.Visible;
			}
			set
			{
				if (CaseManagementToolStripButton.Available !=  value)
				{
					CaseManagementToolStripButton.Visible =  value;
				}
			}
		}
		public bool ChecksVisible
		{
			get
			{
				return ChecksToolStripButton.Visible;
			}
			set
			{
				if (ChecksToolStripButton.Available !=  value)
				{
					ChecksToolStripButton.Visible =  value;
				}
			}
		}
		public bool CalendarVisible
		{
			get
			{
				return CalendarToolStripButton.Visible;
			}
			set
			{
				if (CalendarToolStripButton.Available !=  value)
				{
					CalendarToolStripButton.Visible =  value;
				}
			}
		}
		public bool MapItVisible
		{
			get
			{
				return MapItToolStripButton.Visible;
			}
			set
			{
				if (MapItToolStripButton.Available !=  value)
				{
					MapItToolStripButton.Visible =  value;
				}
			}
		}
		public bool RouteItVisible
		{
			get
			{
				return RouteItToolStripButton.Visible;
			}
			set
			{
				if (RouteItToolStripButton.Available !=  value)
				{
					RouteItToolStripButton.Visible =  value;
				}
			}
		}
		/// <summary>
		/// Writing the same value again does nothing. A real change stores the flag and starts the
		/// flash timer, and the timer then updates the image on its next tick, up to 4 s later.
		/// </summary>
		public bool MailPresent
		{
			get
			{
				return bMailPresent;
			}
			set
			{
				if (bMailPresent !=  value)
				{
					bMailPresent =  value;
					// Starting a timer that is already running leaves it running, so switching
					// back and forth only keeps the ticks going.
					timeButtonFlash.Start();
				}
			}
		}
		public bool CaseManagementPresent
		{
			get
			{
				return bCaseManagePresent;
			}
			set
			{
				if (bCaseManagePresent !=  value)
				{
					bCaseManagePresent =  value;
					timeButtonFlash.Start();
				}
			}
		}
		/// <summary>
		/// The typing mode has no field of its own. It is read back from the string key stored in
		/// the button's Tag by the setter.
		/// </summary>
		public ENUM_TYPING_MODES TypingModes
		{
			get
			{
				ENUM_TYPING_MODES TypingModes = default(ENUM_TYPING_MODES);
				// The designer sets no Tag on this button. Convert.ToString gives an empty string
				// for a null Tag, no comparison matches, and the default of 0 (entmInsert) is
				// returned until the setter has run.
				string tagValue = Convert.ToString(TypingModeToolStripButton.Tag);
				if (string.Compare(tagValue, "F6-Ins", false) == 0)
				{
					TypingModes =  ENUM_TYPING_MODES.entmInsert;
				}
				else if (string.Compare(tagValue, "F6-Ovr", false) == 0)
				{
					TypingModes =  ENUM_TYPING_MODES.entmOverType;
				}
				else if (string.Compare(tagValue, "F6-Zap", false) == 0)
				{
					TypingModes =  ENUM_TYPING_MODES.entmZap;
				}
				return TypingModes;
			}
			set
			{
				// Stores the image key as the Tag and shows the matching image. A value outside
				// the three listed modes matches no case, and both the Tag and the image stay as
				// they were.
				switch (value)
				{
					case ENUM_TYPING_MODES.entmInsert:
						TypingModeToolStripButton.Tag = "F6-Ins";
						TypingModeToolStripButton.Image = TypingModeImageList.Images["F6-Ins"];
						break;
					case ENUM_TYPING_MODES.entmOverType:
						TypingModeToolStripButton.Tag = "F6-Ovr";
						TypingModeToolStripButton.Image = TypingModeImageList.Images["F6-Ovr"];
						break;
					case ENUM_TYPING_MODES.entmZap:
						TypingModeToolStripButton.Tag = "F6-Zap";
						TypingModeToolStripButton.Image = TypingModeImageList.Images["F6-Zap"];
						break;
				}
			}
		}
		
		/// <summary>
		/// Template followed by every button's click handler, differing only in the event and the
		/// code raised.
		/// </summary>
		private void FieldHelpToolStripButton_Click(object sender, System.EventArgs e)
		{
			// The sender is cast to ToolStripButton. This works because each handler is attached
			// only to its own button by the designer property setters.
			ActiveXControlHelpers.DisableToolStrip(((System.Windows.Forms.ToolStripButton) sender));
			// Copying the delegate into a local before the null test ensures that a handler
			// removed between the test and the call cannot cause a null invocation.
			FieldHelpEventHandler FieldHelpEventLocal = FieldHelpEvent;
			if (FieldHelpEventLocal != null) FieldHelpEventLocal();
			
			FunctionKeyClickEventHandler FunctionKeyClickEventLocal = FunctionKeyClickEvent;
			// The generic event follows the specific one. A host handling both sees the named
			// event first, then FunctionKeyClick with enfkFieldHelp (0).
			if (FunctionKeyClickEventLocal != null) FunctionKeyClickEventLocal(ENUM_FUNCTION_KEYS.enfkFieldHelp);
				// Called after both events return. If a handler throws, this line is not reached
				// and the button is not re-enabled by this call.
				ActiveXControlHelpers.EnableToolStrip(((System.Windows.Forms.ToolStripButton) sender));
		}
		
		private void ManualHelpToolStripButton_Click(object sender, System.EventArgs e)
		{
			ActiveXControlHelpers.DisableToolStrip(((System.Windows.Forms.ToolStripButton) sender));
			HelpManualEventHandler HelpManualEventLocal = HelpManualEvent;
			if (HelpManualEventLocal != null) HelpManualEventLocal();
			FunctionKeyClickEventHandler FunctionKeyClickEventLocal = FunctionKeyClickEvent;
			if (FunctionKeyClickEventLocal != null) FunctionKeyClickEventLocal(ENUM_FUNCTION_KEYS.enfkHelpManual);
			ActiveXControlHelpers.EnableToolStrip(((System.Windows.Forms.ToolStripButton) sender));

		}
		
		private void ListByCodeToolStripButton_Click(object sender, System.EventArgs e)
		{
			ActiveXControlHelpers.DisableToolStrip(((System.Windows.Forms.ToolStripButton) sender));
			ListByCodeEventHandler ListByCodeEventLocal = ListByCodeEvent;
			if (ListByCodeEventLocal != null) ListByCodeEventLocal();
			FunctionKeyClickEventHandler FunctionKeyClickEventLocal = FunctionKeyClickEvent;
			if (FunctionKeyClickEventLocal != null) FunctionKeyClickEventLocal(ENUM_FUNCTION_KEYS.enfkListByCode);
			ActiveXControlHelpers.EnableToolStrip(((System.Windows.Forms.ToolStripButton) sender));

		}
		
		private void ListByDescriptionToolStripButton_Click(object sender, System.EventArgs e)
		{
			ActiveXControlHelpers.DisableToolStrip(((System.Windows.Forms.ToolStripButton) sender));
			ListByDescriptionEventHandler ListByDescriptionEventLocal = ListByDescriptionEvent;
			if (ListByDescriptionEventLocal != null) ListByDescriptionEventLocal();
			FunctionKeyClickEventHandler FunctionKeyClickEventLocal = FunctionKeyClickEvent;
			if (FunctionKeyClickEventLocal != null) FunctionKeyClickEventLocal(ENUM_FUNCTION_KEYS.enfkListByDesc);
			ActiveXControlHelpers.EnableToolStrip(((System.Windows.Forms.ToolStripButton) sender));

		}
		
		private void ClearFormToolStripButton_Click(object sender, System.EventArgs e)
		{
			ActiveXControlHelpers.DisableToolStrip(((System.Windows.Forms.ToolStripButton) sender));
			ClearFormEventHandler ClearFormEventLocal = ClearFormEvent;
			if (ClearFormEventLocal != null) ClearFormEventLocal();
			FunctionKeyClickEventHandler FunctionKeyClickEventLocal = FunctionKeyClickEvent;
			if (FunctionKeyClickEventLocal != null) FunctionKeyClickEventLocal(ENUM_FUNCTION_KEYS.enfkClearForm);
			ActiveXControlHelpers.EnableToolStrip(((System.Windows.Forms.ToolStripButton) sender));

		}
		
		private void TypingModeToolStripButton_Click(object sender, System.EventArgs e)
		{
			ActiveXControlHelpers.DisableToolStrip(((System.Windows.Forms.ToolStripButton) sender));
			TypingModeEventHandler TypingModeEventLocal = TypingModeEvent;
			if (TypingModeEventLocal != null) TypingModeEventLocal();
			FunctionKeyClickEventHandler FunctionKeyClickEventLocal = FunctionKeyClickEvent;
			if (FunctionKeyClickEventLocal != null) FunctionKeyClickEventLocal(ENUM_FUNCTION_KEYS.enfkTypingMode);
			ActiveXControlHelpers.EnableToolStrip(((System.Windows.Forms.ToolStripButton) sender));

		}
		
		private void ClearFieldToolStripButton_Click(object sender, System.EventArgs e)
		{
			ActiveXControlHelpers.DisableToolStrip(((System.Windows.Forms.ToolStripButton) sender));
			ClearFieldEventHandler ClearFieldEventLocal = ClearFieldEvent;
			if (ClearFieldEventLocal != null) ClearFieldEventLocal();
			FunctionKeyClickEventHandler FunctionKeyClickEventLocal = FunctionKeyClickEvent;
			if (FunctionKeyClickEventLocal != null) FunctionKeyClickEventLocal(ENUM_FUNCTION_KEYS.enfkClearField);
			ActiveXControlHelpers.EnableToolStrip(((System.Windows.Forms.ToolStripButton) sender));

		}
		
		private void DeleteToolStripButton_Click(object sender, System.EventArgs e)
		{
			ActiveXControlHelpers.DisableToolStrip(((System.Windows.Forms.ToolStripButton) sender));
			DeleteEventHandler DeleteEventLocal = DeleteEvent;
			if (DeleteEventLocal != null) DeleteEventLocal();
			FunctionKeyClickEventHandler FunctionKeyClickEventLocal = FunctionKeyClickEvent;
			if (FunctionKeyClickEventLocal != null) FunctionKeyClickEventLocal(ENUM_FUNCTION_KEYS.enfkDeleteForm);
			ActiveXControlHelpers.EnableToolStrip(((System.Windows.Forms.ToolStripButton) sender));

		}
		
		private void CancelToolStripButton_Click(object sender, System.EventArgs e)
		{
			ActiveXControlHelpers.DisableToolStrip(((System.Windows.Forms.ToolStripButton) sender));
			CancelEventHandler CancelEventLocal = CancelEvent;
			if (CancelEventLocal != null) CancelEventLocal();
			FunctionKeyClickEventHandler FunctionKeyClickEventLocal = FunctionKeyClickEvent;
			if (FunctionKeyClickEventLocal != null) FunctionKeyClickEventLocal(ENUM_FUNCTION_KEYS.enfkCancelForm);
			ActiveXControlHelpers.EnableToolStrip(((System.Windows.Forms.ToolStripButton) sender));

		}
		
		private void SaveToolStripButton_Click(object sender, System.EventArgs e)
		{
			ActiveXControlHelpers.DisableToolStrip(((System.Windows.Forms.ToolStripButton) sender));
			SaveEventHandler SaveEventLocal = SaveEvent;
			if (SaveEventLocal != null) SaveEventLocal();
			FunctionKeyClickEventHandler FunctionKeyClickEventLocal = FunctionKeyClickEvent;
			if (FunctionKeyClickEventLocal != null) FunctionKeyClickEventLocal(ENUM_FUNCTION_KEYS.enfkProcessForm);
			ActiveXControlHelpers.EnableToolStrip(((System.Windows.Forms.ToolStripButton) sender));

		}
		
		private void CreateNewFormToolStripButton_Click(object sender, System.EventArgs e)
		{
			ActiveXControlHelpers.DisableToolStrip(((System.Windows.Forms.ToolStripButton) sender));
			CreateNewFormEventHandler CreateNewFormEventLocal = CreateNewFormEvent;
			if (CreateNewFormEventLocal != null) CreateNewFormEventLocal();
			FunctionKeyClickEventHandler FunctionKeyClickEventLocal = FunctionKeyClickEvent;
			if (FunctionKeyClickEventLocal != null) FunctionKeyClickEventLocal(ENUM_FUNCTION_KEYS.enfkCreateNewForm);
			ActiveXControlHelpers.EnableToolStrip(((System.Windows.Forms.ToolStripButton) sender));

		}
		
		private void ListExistingFormsToolStripButton_Click(object sender, System.EventArgs e)
		{
			ActiveXControlHelpers.DisableToolStrip(((System.Windows.Forms.ToolStripButton) sender));
			ListExistingFormsEventHandler ListExistingFormsEventLocal = ListExistingFormsEvent;
			if (ListExistingFormsEventLocal != null) ListExistingFormsEventLocal();
			FunctionKeyClickEventHandler FunctionKeyClickEventLocal = FunctionKeyClickEvent;
			if (FunctionKeyClickEventLocal != null) FunctionKeyClickEventLocal(ENUM_FUNCTION_KEYS.enfkListExistingForms);
			ActiveXControlHelpers.EnableToolStrip(((System.Windows.Forms.ToolStripButton) sender));

		}
		
		/// <summary>
		/// Same order as the other handlers, with enfkMail (14). The locals are declared first and
		/// assigned after the DisableToolStrip call.
		/// </summary>
		private void MailToolStripButton_Click(object sender, System.EventArgs e)
		{
			FunctionKeyClickEventHandler FunctionKeyClickEventLocal = null;
			MailEventHandler MailEventLocal = null;
			ActiveXControlHelpers.DisableToolStrip(((System.Windows.Forms.ToolStripButton) sender));
			MailEventLocal = MailEvent;
			if (MailEventLocal != null) MailEventLocal();
			FunctionKeyClickEventLocal = FunctionKeyClickEvent;
			if (FunctionKeyClickEventLocal != null) FunctionKeyClickEventLocal(ENUM_FUNCTION_KEYS.enfkMail);
			MailEventLocal = null;
			FunctionKeyClickEventLocal = null;
			ActiveXControlHelpers.EnableToolStrip(((System.Windows.Forms.ToolStripButton) sender));


		}
		
		private void ChecksToolStripButton_Click(object sender, System.EventArgs e)
		{
			ActiveXControlHelpers.DisableToolStrip(((System.Windows.Forms.ToolStripButton) sender));
			ChecksEventHandler ChecksEventLocal = ChecksEvent;
			if (ChecksEventLocal != null) ChecksEventLocal();
			FunctionKeyClickEventHandler FunctionKeyClickEventLocal = FunctionKeyClickEvent;
			if (FunctionKeyClickEventLocal != null) FunctionKeyClickEventLocal(ENUM_FUNCTION_KEYS.enfkChecks);
			ActiveXControlHelpers.EnableToolStrip(((System.Windows.Forms.ToolStripButton) sender));

		}
		
		private void CaseManagementToolStripButton_Click(object sender, System.EventArgs e)
		{
			FunctionKeyClickEventHandler FunctionKeyClickEventLocal = null;
			CaseManageEventHandler CaseManageEventLocal = null;
			ActiveXControlHelpers.DisableToolStrip(((System.Windows.Forms.ToolStripButton) sender));
			CaseManageEventLocal = CaseManageEvent;
			if (CaseManageEventLocal != null) CaseManageEventLocal();
			FunctionKeyClickEventLocal = FunctionKeyClickEvent;
			if (FunctionKeyClickEventLocal != null) FunctionKeyClickEventLocal(ENUM_FUNCTION_KEYS.enfkCaseManage);
			CaseManageEventLocal = null;
			FunctionKeyClickEventLocal = null;
			ActiveXControlHelpers.EnableToolStrip(((System.Windows.Forms.ToolStripButton) sender));


		}
		
		private void CalendarToolStripButton_Click(object sender, System.EventArgs e)
		{
			ActiveXControlHelpers.DisableToolStrip(((System.Windows.Forms.ToolStripButton) sender));
			CalendarEventHandler CalendarEventLocal = CalendarEvent;
			if (CalendarEventLocal != null) CalendarEventLocal();
			FunctionKeyClickEventHandler FunctionKeyClickEventLocal = FunctionKeyClickEvent;
			if (FunctionKeyClickEventLocal != null) FunctionKeyClickEventLocal(ENUM_FUNCTION_KEYS.enfkCalendar);
			ActiveXControlHelpers.EnableToolStrip(((System.Windows.Forms.ToolStripButton) sender));

		}
		
		private void SpellCheckToolStripButton_Click(object sender, System.EventArgs e)
		{
			FunctionKeyClickEventHandler FunctionKeyClickEventLocal = null;
			SpellCheckEventHandler SpellCheckEventLocal = null;
			ActiveXControlHelpers.DisableToolStrip(((System.Windows.Forms.ToolStripButton) sender));
			SpellCheckEventLocal = SpellCheckEvent;
			if (SpellCheckEventLocal != null) SpellCheckEventLocal();
			FunctionKeyClickEventLocal = FunctionKeyClickEvent;
			if (FunctionKeyClickEventLocal != null) FunctionKeyClickEventLocal(ENUM_FUNCTION_KEYS.enfkSpellCheck);
			SpellCheckEventLocal = null;
			FunctionKeyClickEventLocal = null;
			ActiveXControlHelpers.EnableToolStrip(((System.Windows.Forms.ToolStripButton) sender));

		}
		
		/// <summary>
		/// The date/time button raises CurrentDateTime followed by FunctionKeyClick with
		/// enfkInsertCurrentDateTime (13).
		/// </summary>
		private void DateTimeToolStripButton_Click(object sender, System.EventArgs e)
		{
			FunctionKeyClickEventHandler FunctionKeyClickEventLocal = null;
			CurrentDateTimeEventHandler CurrentDateTimeEventLocal = null;
			ActiveXControlHelpers.DisableToolStrip(((System.Windows.Forms.ToolStripButton) sender));
			CurrentDateTimeEventLocal = CurrentDateTimeEvent;
			if (CurrentDateTimeEventLocal != null) CurrentDateTimeEventLocal();
			FunctionKeyClickEventLocal = FunctionKeyClickEvent;
			if (FunctionKeyClickEventLocal != null) FunctionKeyClickEventLocal(ENUM_FUNCTION_KEYS.enfkInsertCurrentDateTime);
			CurrentDateTimeEventLocal = null;
			FunctionKeyClickEventLocal = null;
			ActiveXControlHelpers.EnableToolStrip(((System.Windows.Forms.ToolStripButton) sender));

		}
		
		private void MapItToolStripButton_Click(object sender, System.EventArgs e)
		{
			ActiveXControlHelpers.DisableToolStrip(((System.Windows.Forms.ToolStripButton) sender));
			MapItEventHandler MapItEventLocal = MapItEvent;
			if (MapItEventLocal != null) MapItEventLocal();
			FunctionKeyClickEventHandler FunctionKeyClickEventLocal = FunctionKeyClickEvent;
			if (FunctionKeyClickEventLocal != null) FunctionKeyClickEventLocal(ENUM_FUNCTION_KEYS.enfkMapIt);
			ActiveXControlHelpers.EnableToolStrip(((System.Windows.Forms.ToolStripButton) sender));

		}
		
		private void RouteItToolStripButton_Click(object sender, System.EventArgs e)
		{
			ActiveXControlHelpers.DisableToolStrip(((System.Windows.Forms.ToolStripButton) sender));
			RouteItEventHandler RouteItEventLocal = RouteItEvent;
			if (RouteItEventLocal != null) RouteItEventLocal();
			FunctionKeyClickEventHandler FunctionKeyClickEventLocal = FunctionKeyClickEvent;
			if (FunctionKeyClickEventLocal != null) FunctionKeyClickEventLocal(ENUM_FUNCTION_KEYS.enfkRouteIt);
			ActiveXControlHelpers.EnableToolStrip(((System.Windows.Forms.ToolStripButton) sender));

		}
		
		/// <summary>
		/// Tick interval in milliseconds. While a present flag stays true, each tick toggles that
		/// button's image, so one full filled/highlighted cycle takes 8 seconds.
		/// </summary>
		private const long cButtonFlashInt = 4000;
		
		/// <summary>
		/// Picks the image key each button should show next from its present flag and the key now
		/// held in its Tag, then writes the image, Tag and tooltip only when the key changes.
		/// Buttons that are switched off are skipped entirely.
		/// </summary>
		private void timeButtonFlash_Tick(object sender, System.EventArgs e)
		{
			string sNewMailImage = "";
			string sNewMailText = "";
			
			// With MailOn false, the mail button's image and Tag are left as they are, even if
			// MailPresent has changed.
			if (MailOn)
			{
				if (bMailPresent)
				{
					// The Tag holds the image key last shown and is the only record of which phase
					// of the flash the button is in.
					string tagValue = Convert.ToString(MailToolStripButton.Tag);
					if (string.Compare(tagValue, "MailFilled", false) == 0)
					{
						sNewMailImage = "MailFilledH";
						sNewMailText = "You Have New Mail!";

					}
					else if (string.Compare(tagValue, "MailEmpty", false) == 0 || string.Compare(tagValue, "MailFilledH", false) == 0)
					{
						// From the empty image or from the highlighted phase, mail shows the plain
						// filled image. Trace with mail present: MailEmpty to MailFilled on the
						// first tick, MailFilledH on the second, MailFilled on the third, and so
						// on.
						sNewMailImage = "MailFilled";
						sNewMailText = "You Have New Mail!";
					}
				}
				else
				{
					// With no mail, the button goes back to the empty image and the default
					// tooltip text.
					sNewMailImage = "MailEmpty";
					sNewMailText = "ZALVERO Mail System";
				}
				
				// Writes only when the key differs. Once idle at MailEmpty, later ticks change
				// nothing on the button.
				if (string.Compare(Convert.ToString(MailToolStripButton.Tag), sNewMailImage, false) != 0)
				{
					MailToolStripButton.Image = MailImageList.Images[sNewMailImage];
					MailToolStripButton.Tag = sNewMailImage;
					MailToolStripButton.ToolTipText = sNewMailText;
				}
			}
			
			// Same state machine as mail, using the CaseMgmt keys and the Case Management image
			// list. The mail pass above already set the shared local variables, and this pass
			// overwrites them in every branch shown.
			if (CaseManageOn)
			{
				if (bCaseManagePresent)
				{
					string tagValue = Convert.ToString(CaseManagementToolStripButton.Tag);
					if (string.Compare(tagValue, "CaseMgmtFilled", false) == 0)
					{
						sNewMailImage = "CaseMgmtFilledH";
						sNewMailText = "New Cases Have Been Assigned";

					}
					else if (string.Compare(tagValue, "CaseMgmtEmpty", false) == 0 || string.Compare(tagValue, "CaseMgmtFilledH", false) == 0)
					{
						// Trace with cases present: CaseMgmtEmpty to CaseMgmtFilled, then
						// CaseMgmtFilledH, then CaseMgmtFilled again, one step per 4-second tick.
						sNewMailImage = "CaseMgmtFilled";
						sNewMailText = "New Cases Have Been Assigned";
					}
				}
				else
				{
					// With no cases, the button returns to the empty image with the tooltip "My
					// Cases".
					sNewMailImage = "CaseMgmtEmpty";
					sNewMailText = "My Cases";
				}
				
				if (string.Compare(Convert.ToString(CaseManagementToolStripButton.Tag), sNewMailImage, false) != 0)
				{
					CaseManagementToolStripButton.Image = CaseManagementImageList.Images[sNewMailImage];
					CaseManagementToolStripButton.Tag = sNewMailImage;
					CaseManagementToolStripButton.ToolTipText = sNewMailText;
				}
			}
		}
		/// <summary>
		/// Code passed with FunctionKeyClick for each button. The explicit values fix the integers
		/// a COM host receives, for example Save sends enfkProcessForm = 9 and Delete sends
		/// enfkDeleteForm = 7.
		/// </summary>
		public enum ENUM_FUNCTION_KEYS : int
		{
			enfkFieldHelp = 0,
			enfkHelpManual = 1,
			enfkListByCode = 2,
			enfkListByDesc = 3,
			enfkClearForm = 4,
			enfkTypingMode = 5,
			enfkClearField = 6,
			enfkDeleteForm = 7,
			enfkCancelForm = 8,
			enfkProcessForm = 9,
			enfkCreateNewForm = 10,
			enfkListExistingForms = 11,
			enfkSpellCheck = 12,
			enfkInsertCurrentDateTime = 13,
			enfkMail = 14,
			enfkChecks = 15,
			enfkCaseManage = 16,
			enfkCalendar = 17,
			enfkMapIt = 18,
			enfkRouteIt = 19
		}
		
		/// <summary>
		/// Called during COM registration of the assembly. It hands the type to the registration
		/// helper to write the control's registration entries, and Unregister below removes them.
		/// </summary>
		[ComRegisterFunction()]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private static void Register(Type t)
		{
			ComRegistration.RegisterControl(t);
		}

		[ComUnregisterFunction()]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private static void Unregister(Type t)
		{
			ComRegistration.UnregisterControl(t);
		}

		/// <summary>
		/// Dispatch interface that COM hosts call for properties and methods. The class implements
		/// it, so each member here must keep a matching public member on the class.
		/// </summary>
		[Guid(VB6ZalveroStdToolbar.InterfaceId), ComVisible(true)]
		public interface _VB6ZalveroStdToolbar
		{
			/// <summary>
			/// COM clients bind to members by these DispIds. Renumbering or reusing an ID changes
			/// which member an already built client calls.
			/// </summary>
			[DispId(1)]
			bool Visible { get; set; }
			[DispId(2)]
			bool Enabled { get; set; }
			[DispId(3)]
			int ForegroundColor { get; set; }
			[DispId(4)]
			int BackgroundColor { get; set; }
			[DispId(5)]
			Image BackgroundImage { get; set; }
			[DispId(6)]
			new void Refresh();
			[DispId(7)]
			bool DeleteOn { get; set; }
			[DispId(8)]
			bool ClearFieldOn { get; set; }
			[DispId(9)]
			bool CancelOn { get; set; }
			[DispId(10)]
			bool SaveOn { get; set; }
			[DispId(11)]
			bool FieldHelpOn { get; set; }
			[DispId(12)]
			bool ManualHelpOn { get; set; }
			[DispId(13)]
			bool ListOn { get; set; }
			[DispId(14)]
			bool TypingModeOn { get; set; }
			[DispId(15)]
			bool NewFormOn { get; set; }
			[DispId(16)]
			bool ListFormsOn { get; set; }
			[DispId(17)]
			bool SpellCheckOn { get; set; }
			[DispId(18)]
			bool ClearOn { get; set; }
			[DispId(19)]
			bool InsertDateTimeOn { get; set; }
			[DispId(20)]
			bool MailOn { get; set; }
			[DispId(21)]
			bool CaseManageOn { get; set; }
			[DispId(22)]
			bool CalendarOn { get; set; }
			[DispId(23)]
			bool ChecksOn { get; set; }
			[DispId(24)]
			bool MapItOn { get; set; }
			[DispId(25)]
			bool RouteItOn { get; set; }
			[DispId(26)]
			bool DeleteVisible { get; set; }
			[DispId(27)]
			bool ClearFieldVisible { get; set; }
			[DispId(28)]
			bool CancelVisible { get; set; }
			[DispId(29)]
			bool SaveVisible { get; set; }
			[DispId(30)]
			bool FieldHelpVisible { get; set; }
			[DispId(31)]
			bool ManualHelpVisible { get; set; }
			[DispId(32)]
			bool ListVisible { get; set; }
			[DispId(33)]
			bool TypingModeVisible { get; set; }
			[DispId(34)]
			bool NewFormVisible { get; set; }
			[DispId(35)]
			bool ListFormsVisible { get; set; }
			[DispId(36)]
			bool SpellCheckVisible { get; set; }
			[DispId(37)]
			bool ClearVisible { get; set; }
			[DispId(38)]
			bool InsertDateTimeVisible { get; set; }
			[DispId(39)]
			bool MailVisible { get; set; }
			[DispId(40)]
			bool CaseManageVisible { get; set; }
			[DispId(41)]
			bool ChecksVisible { get; set; }
			[DispId(42)]
			bool CalendarVisible { get; set; }
			[DispId(43)]
			bool MapItVisible { get; set; }
			[DispId(44)]
			bool RouteItVisible { get; set; }
			[DispId(45)]
			bool MailPresent { get; set; }
			[DispId(46)]
			bool CaseManagementPresent { get; set; }
			[DispId(47)]
			ENUM_TYPING_MODES TypingModes { get; set; }
		}
		/// <summary>
		/// Event source interface named in ComSourceInterfaces. Each method name matches a public
		/// event on the class, and that name match is how interop routes the event to COM sinks.
		/// </summary>
		[Guid(VB6ZalveroStdToolbar.EventsId), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), ComVisible(true)]
		public interface __VB6ZalveroStdToolbar
		{
			#pragma warning disable 0108
			[DispId(1)]
			void Click();
			[DispId(2)]
			void DblClick();
			[DispId(3)]
			void FunctionKeyClick(ENUM_FUNCTION_KEYS enKeyClicked);
			[DispId(4)]
			void FieldHelp();
			[DispId(5)]
			void HelpManual();
			[DispId(6)]
			void ListByCode();
			[DispId(7)]
			void ListByDescription();
			[DispId(8)]
			void ClearForm();
			[DispId(9)]
			void TypingMode();
			[DispId(10)]
			void ClearField();
			[DispId(11)]
			void Delete();
			[DispId(12)]
			void Cancel();
			[DispId(13)]
			void Save();
			[DispId(14)]
			void CreateNewForm();
			[DispId(15)]
			void ListExistingForms();
			[DispId(16)]
			void SpellCheck();
			[DispId(17)]
			void CurrentDateTime();
			[DispId(18)]
			void Mail();
			[DispId(19)]
			void Checks();
			[DispId(20)]
			void CaseManage();
			[DispId(21)]
			void Calendar();
			[DispId(22)]
			void MapIt();
			[DispId(23)]
			void RouteIt();
			#pragma warning restore 0108
		}

		/// <summary>
		/// Typing modes accepted and returned by TypingModes. Each value maps to one image key in
		/// the setter: 0 to F6-Ins, 1 to F6-Ovr and 2 to F6-Zap.
		/// </summary>
		public enum ENUM_TYPING_MODES : int
		{
			entmInsert = 0,
			entmOverType = 1,
			entmZap = 2
		}

		#endregion

    }
}
