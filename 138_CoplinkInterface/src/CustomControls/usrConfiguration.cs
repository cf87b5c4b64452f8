/*
 * Provides a WinForms settings panel with two tabs: one for the scheduling window, polling,
 * submission rules, logging flags, SFTP credentials and delivery mode, and one for per-record-type
 * historical settings. Each setting is kept in a private field that mirrors a control. Public
 * property setters write both the field and the control, which is how a host loads saved values.
 * The Validating, Click, CheckedChanged and SelectedIndexChanged handlers check user input, write
 * the field back and raise ConfigurationSettingsChanged. The event is held back while FormLoading
 * is true, so a host should set FormLoading before assigning properties and clear it afterwards,
 * because some setters cause handlers to run.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Coplink_Interface.CustomControls  {

  public class usrConfiguration : UserControl  {
    /// <summary>
    /// Subscribers receive this control as sender and an empty EventArgs, so the event does not say
    /// which setting changed; a handler has to read the properties it cares about.
    /// </summary>
    public delegate void ConfigurationSettingsChangedEventHandler(object sender, EventArgs e);
    public event ConfigurationSettingsChangedEventHandler ConfigurationSettingsChanged;

    /// <summary>
    /// Every handler in this class raises the event through this method. It does nothing when no
    /// one has subscribed, or while m_formLoading is set, which keeps property assignments made
    /// during loading from looking like user edits.
    /// </summary>
    protected virtual void OnConfigurationSettingsChanged(EventArgs e) {
      if (ConfigurationSettingsChanged != null && (!m_formLoading)) ConfigurationSettingsChanged.Invoke(this, e);
    }

    #region Variables
    /// <summary>
    /// Accepts a 12-hour time with an AM/PM marker in any letter case and an optional space before
    /// it, or a 24-hour time with no marker. Either ':' or '.' may separate the parts, and seconds
    /// are optional. For example, "7.30pm", "07:30 PM" and "19:30" all match, while "13:00 PM" does
    /// not.
    /// </summary>
    string m_timePattern = @"^((([0]?[1-9]|1[0-2])(:|\.)[0-5][0-9]((:|\.)[0-5][0-9])?( )?(AM|am|aM|Am|PM|pm|pM|Pm))|(([0]?[0-9]|1[0-9]|2[0-3])(:|\.)[0-5][0-9]((:|\.)[0-5][0-9])?))$";
    string m_ipAddressPattern = @"[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}";
    /// <summary>
    /// Anchored pattern: one or more labels of 1 to 63 letters, digits or inner hyphens, each
    /// followed by a dot, and then a final part of 2 to 6 letters. A single label with no dot, such
    /// as "localhost", does not match.
    /// </summary>
    string m_domainNamePattern = "^([a-zA-Z0-9]([a-zA-Z0-9\\-]{0,61}[a-zA-Z0-9])?\\.)+[a-zA-Z]{2,6}$";
    /// <summary>
    /// Has no anchors, so this pattern only checks that the text contains digit/digit/year
    /// somewhere. ValidateDate then requires the whole text to parse as a date.
    /// </summary>
    string m_datePattern = @"((\d{2})|(\d))\/((\d{2})|(\d))\/((\d{4})|(\d{2}))"; // "MM/dd/yyyy" or "MM/dd/yy";
    /// <summary>
    /// When true, OnConfigurationSettingsChanged raises nothing. It is set and read only through
    /// the FormLoading property.
    /// </summary>
    bool m_formLoading;

    #region Scheduling
    /// <summary>
    /// After a successful Validating run, holds the text in "hh:mm tt" form. Property assignments
    /// store whatever text they are given.
    /// </summary>
    string m_startTime = string.Empty;
    string m_endTime = string.Empty;
    /// <summary>
    /// Minutes between polls. The user-input path limits it to 1–60, but the property setter
    /// accepts any int.
    /// </summary>
    int m_pollingInterval;
    #endregion
    #region Paths
    /// <summary>
    /// The three path fields have no control. They change only through their properties, which add
    /// a trailing backslash.
    /// </summary>
    string m_exportPath = string.Empty;
    string m_zalveroGenericSourcePath = string.Empty;
    string m_destinationPath = string.Empty;
    #endregion
    #region SubmissionRules
    bool m_submissionByTimePeriodOnOff;
    /// <summary>
    /// The user-input path limits this to 0–30 days; the property setter does not.
    /// </summary>
    int m_durationDays;
    bool m_submissionByApprovalOnOff;
    #endregion
    #region Miscellaneous
    bool m_activityMessagesOnOff;
    bool m_logToFileOnOff;
    bool m_deleteFilesOnOff;
    #endregion
    #region SecureFTP
    string m_hostName = string.Empty;
    /// <summary>
    /// The user-input path limits this to 0–65535.
    /// </summary>
    int m_portNumber;
    string m_userName = string.Empty;
    string m_password = string.Empty;
    #endregion

    #region Delivery
    /// <summary>
    /// The radio button handlers and the DeliveryMethod property both write this field.
    /// </summary>
    Enums.DeliveryMethodType m_deliveryMethod;
    #endregion
    #region Historical
    /// <summary>
    /// The designer starts every historical "Active" check box checked, while these bool fields
    /// start false. The two agree only after the matching Activated property has been assigned.
    /// </summary>
    bool m_HistoricalIncidentActivated;
    /// <summary>
    /// Each FromDate field holds display text in MM/dd/yyyy form, or empty. The properties convert
    /// it to and from yyyyMMdd. These fields start null, which GetYMD returns as empty.
    /// </summary>
    string m_HistoricalIncidentFromDate;
    string m_HistoricalIncidentTimeSpan;
    bool m_HistoricalArrestActivated;
    string m_HistoricalArrestFromDate;
    string m_HistoricalArrestTimeSpan;
    bool m_HistoricalWarrantActivated;
    string m_HistoricalWarrantFromDate;
    string m_HistoricalWarrantTimeSpan;
    bool m_HistoricalCitationActivated;
    string m_HistoricalCitationFromDate;
    string m_HistoricalCitationTimeSpan;
    bool m_HistoricalFieldInterviewActivated;
    string m_HistoricalFieldInterviewFromDate;
    string m_HistoricalFieldInterviewTimeSpan;
    bool m_HistoricalRestrainingOrderActivated;
    string m_HistoricalRestrainingOrderFromDate;
    string m_HistoricalRestrainingOrderTimeSpan;
    bool m_HistoricalAccidentActivated;
    string m_HistoricalAccidentFromDate;
    string m_HistoricalAccidentTimeSpan;
    /// <summary>
    /// Uses the same MM/dd/yyyy display form as the FromDate fields.
    /// </summary>
    string m_historicalEndDate = string.Empty;
    #endregion
    #endregion

    #region Controls
    /// <summary>
    /// toolTip and errorProvider are built with this container passed in, so they are added to it.
    /// </summary>
    IContainer components;
    internal TabControl TabConfiguration;
    internal TabPage TabConfig;
    internal GroupBox SubmissionRulesGroupBox;
    internal CheckBox ApprovalCheckBox;
    internal TextBox DurationTextBox;
    internal Label DurationLabel;
    internal CheckBox TimePeriodCheckBox;
    internal GroupBox SchedulingGroupBox;
    internal TextBox PollingIntervalTextBox;
    internal TextBox EndTimeTextBox;
    internal TextBox StartTimeTextBox;
    internal Label PollingIntervalLabel;
    internal Label EndTimeLabel;
    internal Label StartTimeLabel;
    internal CheckBox DeleteCheckBox;
    internal GroupBox SecureFTPGroupBox;
    internal GroupBox MiscellaneousGroupBox;
    internal CheckBox LogCheckBox;
    internal CheckBox ActivityCheckBox;
    /// <summary>
    /// No tooltip text is set up front. SetTooltip assigns each control's Tag text when the mouse
    /// hovers over it.
    /// </summary>
    ToolTip toolTip;
    /// <summary>
    /// Shows an error icon next to a control whose Validating handler rejected its text. Each
    /// handler clears the icon again with an empty string once the input passes.
    /// </summary>
    ErrorProvider errorProvider;
    internal TextBox HostNameTextBox;
    internal Label HostNameLabel;
    internal TextBox PasswordTextBox;
    internal Label PasswordLabel;
    internal TextBox UsernameTextBox;
    internal Label UsernameLabel;
    internal TextBox PortNumberTextBox;
    internal Label PortNumberLabel;
    internal TabPage tabHistorical;
    internal GroupBox IncidentGroupBox;
    internal TextBox IncidentFromDateTextBox;
    internal Label IncidentTimeSpanLabel;
    internal Label IncidentFromDateLabel;
    CheckBox IncidentCheckBox;
    internal GroupBox CitationGroupBox;
    CheckBox CitationCheckBox;
    internal TextBox CitationFromDateTextBox;
    internal Label CitatonTimeSpanLabel;
    internal Label CitationFromDateLabel;
    internal GroupBox WarrantGroupBox;
    CheckBox WarrantCheckBox;
    internal TextBox WarrantFromDateTextBox;
    internal Label WarrantTimeSpanLabel;
    internal Label WarrantFromDateLabel;
    internal GroupBox ArrestGroupBox;
    CheckBox ArrestCheckBox;
    internal TextBox ArrestFromDateTextBox;
    internal Label ArrestTimeSpanLabel;
    internal Label ArrestFromDateLabel;
    internal GroupBox MiscGroupBox;
    internal TextBox EndDateTextBox;
    internal Label EndDateLabel;
    internal GroupBox DeliveryMethodGroupBox;
    RadioButton RefreshSynchronizationRadioButton;
    RadioButton HistoricalDataDumpRadioButton;
    internal Button TestConnectionButton;
    ComboBox IncidentTimeSpanComboBox;
    ComboBox CitationTimeSpanComboBox;
    ComboBox WarrantTimeSpanComboBox;
    ComboBox ArrestTimeSpanComboBox;
    internal GroupBox AccidentGroupBox;
    CheckBox AccidentCheckBox;
    internal TextBox AccidentFromDateTextBox;
    internal Label AccidentTimeSpanLabel;
    internal Label AccidentFromDateLabel;
    internal GroupBox RestrainingOrderGroupBox;
    ComboBox RestrainingOrderTimeSpanComboBox;
    CheckBox RestrainingOrderCheckBox;
    internal TextBox RestrainingOrderFromDateTextBox;
    internal Label RestrainingOrderTimeSpanLabel;
    internal Label RestrainingOrderFromDateLabel;
    internal GroupBox FieldInterviewGroupBox;
    ComboBox FieldInterviewTimeSpanComboBox;
    CheckBox FieldInterviewCheckBox;
    internal TextBox FieldInterviewFromDateTextBox;
    internal Label FieldInterviewTimeSpanLabel;
    internal Label FieldInterviewFromDateLabel;
    ComboBox AccidentTimeSpanComboBox;
    #endregion

    #region Properties

    /// <summary>
    /// Set this to true before a batch of property assignments and back to false afterwards, so
    /// that handlers triggered by those assignments do not raise ConfigurationSettingsChanged.
    /// </summary>
    public bool FormLoading {
      get { return m_formLoading; }
      set { m_formLoading = value; }
    }
    /// <summary>
    /// Null or empty becomes "12:00 AM". Any other text is stored and shown without the
    /// time-pattern check that StartTimeTextBox_Validating applies.
    /// </summary>
    public string StartTime {
      get { return m_startTime; }
      set {
        if (string.IsNullOrEmpty(value)) value = "12:00 AM";
        m_startTime = value;
        StartTimeTextBox.Text = m_startTime;
      }
    }
    /// <summary>
    /// Null or empty becomes "11:59 PM". As with StartTime, the text is not checked against the
    /// start time here.
    /// </summary>
    public string EndTime {
      get { return m_endTime; }
      set {
        if (string.IsNullOrEmpty(value)) value = "11:59 PM";
        m_endTime = value;
        EndTimeTextBox.Text = m_endTime;
      }
    }
    /// <summary>
    /// Shows the number in the text box. The 1–60 check runs only when the user leaves that box.
    /// </summary>
    public int PollingInterval {
      get { return m_pollingInterval; }
      set {
        m_pollingInterval = value;
        PollingIntervalTextBox.Text = m_pollingInterval.ToString();
      }
    }

    /// <summary>
    /// Setting Checked in code raises CheckedChanged, not Click, so TimePeriodCheckBox_Click does
    /// not run and no change event follows.
    /// </summary>
    public bool SubmissionByTimePeriod {
      get { return m_submissionByTimePeriodOnOff; }
      set {
        m_submissionByTimePeriodOnOff = value;
        TimePeriodCheckBox.Checked = m_submissionByTimePeriodOnOff;
      }
    }
    /// <summary>
    /// No range check is made here; DurationTextBox_Validating enforces 0–30 only when the user
    /// leaves the box.
    /// </summary>
    public int DurationDays {
      get { return m_durationDays; }
      set {
        m_durationDays = value;
        DurationTextBox.Text = m_durationDays.ToString();
      }
    }
    /// <summary>
    /// As with the other check box properties, this updates the box without raising Click.
    /// </summary>
    public bool SubmissionByApproval {
      get { return m_submissionByApprovalOnOff; }
      set {
        m_submissionByApprovalOnOff = value;
        ApprovalCheckBox.Checked = m_submissionByApprovalOnOff;
      }
    }
    public bool ActivityMessagesOnOff {
      get { return m_activityMessagesOnOff; }
      set {
        m_activityMessagesOnOff = value;
        ActivityCheckBox.Checked = m_activityMessagesOnOff;
      }
    }
    public bool LogToFileOnOff {
      get { return m_logToFileOnOff; }
      set {
        m_logToFileOnOff = value;
        LogCheckBox.Checked = m_logToFileOnOff;
      }
    }
    public bool DeleteFilesOnOff {
      get { return m_deleteFilesOnOff; }
      set {
        m_deleteFilesOnOff = value;
        DeleteCheckBox.Checked = m_deleteFilesOnOff;
      }
    }

    /// <summary>
    /// Adds a trailing backslash when one is missing, so "out" becomes "out\" and an empty string
    /// becomes "\". The value must not be null, because EndsWith is called on it.
    /// </summary>
    public string ExportPath {
      get { return m_exportPath; }
      set {
        if (!value.EndsWith("\\")) value += "\\";
        m_exportPath = value;
      }
    }
    /// <summary>
    /// Uses the same trailing-backslash rule as ExportPath and has no control.
    /// </summary>
    public string ZALVEROGenericSourcePath {
      get { return m_zalveroGenericSourcePath; }
      set {
        if (!value.EndsWith("\\")) value += "\\";
        m_zalveroGenericSourcePath = value;
      }
    }
    /// <summary>
    /// Uses the same trailing-backslash rule as ExportPath and has no control.
    /// </summary>
    public string DestinationPath {
      get { return m_destinationPath; }
      set {
        if (!value.EndsWith("\\")) value += "\\";
        m_destinationPath = value;
      }
    }

    /// <summary>
    /// Written to the box as given; the host-name patterns are applied only in
    /// HostNameTextBox_Validating.
    /// </summary>
    public string HostName {
      get { return m_hostName; }
      set {
        m_hostName = value;
        HostNameTextBox.Text = m_hostName;
      }
    }
    /// <summary>
    /// Written to the box as given; the 0–65535 range is checked only on user input.
    /// </summary>
    public int PortNumber {
      get { return m_portNumber; }
      set {
        m_portNumber = value;
        PortNumberTextBox.Text = m_portNumber.ToString();
      }
    }
    public string Username {
      get { return m_userName; }
      set {
        m_userName = value;
        UsernameTextBox.Text = m_userName;
      }
    }
    /// <summary>
    /// Stored and shown masked, with no check, just as PasswordTextBox_Validating does.
    /// </summary>
    public string Password {
      get { return m_password; }
      set {
        m_password = value;
        PasswordTextBox.Text = m_password;
      }
    }

    /// <summary>
    /// Checking a radio button in code raises its CheckedChanged, so the matching handler also runs
    /// and writes the same value back. Any enum value other than Refresh or Migration is stored
    /// without changing either button. Assigning the value that is already checked raises no
    /// handler.
    /// </summary>
    public Enums.DeliveryMethodType DeliveryMethod {
      get { return m_deliveryMethod; }
      set {
        m_deliveryMethod = value;
        switch (m_deliveryMethod) {
          case Enums.DeliveryMethodType.Refresh:
            RefreshSynchronizationRadioButton.Checked = true;
            break;
          case Enums.DeliveryMethodType.Migration:
            HistoricalDataDumpRadioButton.Checked = true;
            break;
        }
      }
    }

    /// <summary>
    /// Updates the "Active" box without raising its Click handler.
    /// </summary>
    public bool HistoricalIncidentActivated {
      get { return m_HistoricalIncidentActivated; }
      set {
        m_HistoricalIncidentActivated = value;
        IncidentCheckBox.Checked = m_HistoricalIncidentActivated;
      }
    }
    /// <summary>
    /// The getter returns yyyyMMdd, or empty when the stored text is missing or not a valid date.
    /// The setter expects yyyyMMdd; SetYMD turns anything else into empty, which also clears the
    /// text box.
    /// </summary>
    public string HistoricalIncidentFromDate {
      get { return GetYMD(m_HistoricalIncidentFromDate); }
      set {
        m_HistoricalIncidentFromDate = SetYMD(value);
        IncidentFromDateTextBox.Text = m_HistoricalIncidentFromDate;
      }
    }

    /// <summary>
    /// Assigning SelectedItem selects the matching entry among DAY, WEEK, MONTH and YEAR. That
    /// raises IncidentTimeSpanComboBox_SelectedIndexChanged, which stores the same text again.
    /// </summary>
    public string HistoricalIncidentTimeSpan {
      get { return m_HistoricalIncidentTimeSpan; }
      set {
        m_HistoricalIncidentTimeSpan = value;
        IncidentTimeSpanComboBox.SelectedItem = m_HistoricalIncidentTimeSpan;
      }
    }

    public bool HistoricalArrestActivated {
      get { return m_HistoricalArrestActivated; }
      set {
        m_HistoricalArrestActivated = value;
        ArrestCheckBox.Checked = m_HistoricalArrestActivated;
      }
    }
    /// <summary>
    /// Uses the same yyyyMMdd-to-MM/dd/yyyy conversion as HistoricalIncidentFromDate.
    /// </summary>
    public string HistoricalArrestFromDate {
      get { return GetYMD(m_HistoricalArrestFromDate); }
      set {
        m_HistoricalArrestFromDate = SetYMD(value);
        ArrestFromDateTextBox.Text = m_HistoricalArrestFromDate;
      }
    }

    /// <summary>
    /// Selecting the item raises ArrestTimeSpanComboBox_SelectedIndexChanged, which writes the
    /// field again.
    /// </summary>
    public string HistoricalArrestTimeSpan {
      get { return m_HistoricalArrestTimeSpan; }
      set {
        m_HistoricalArrestTimeSpan = value;
        ArrestTimeSpanComboBox.SelectedItem = m_HistoricalArrestTimeSpan;
      }
    }

    public bool HistoricalWarrantActivated {
      get { return m_HistoricalWarrantActivated; }
      set {
        m_HistoricalWarrantActivated = value;
        WarrantCheckBox.Checked = m_HistoricalWarrantActivated;
      }
    }
    /// <summary>
    /// Uses the same date conversion as the other FromDate properties, for the warrant box.
    /// </summary>
    public string HistoricalWarrantFromDate {
      get { return GetYMD(m_HistoricalWarrantFromDate); }
      set {
        m_HistoricalWarrantFromDate = SetYMD(value);
        WarrantFromDateTextBox.Text = m_HistoricalWarrantFromDate;
      }
    }

    public string HistoricalWarrantTimeSpan {
      get { return m_HistoricalWarrantTimeSpan; }
      set {
        m_HistoricalWarrantTimeSpan = value;
        WarrantTimeSpanComboBox.SelectedItem = m_HistoricalWarrantTimeSpan;
      }
    }

    public bool HistoricalCitationActivated {
      get { return m_HistoricalCitationActivated; }
      set {
        m_HistoricalCitationActivated = value;
        CitationCheckBox.Checked = m_HistoricalCitationActivated;
      }
    }
    /// <summary>
    /// Uses the same date conversion, for the citation box.
    /// </summary>
    public string HistoricalCitationFromDate {
      get { return GetYMD(m_HistoricalCitationFromDate); }
      set {
        m_HistoricalCitationFromDate = SetYMD(value);
        CitationFromDateTextBox.Text = m_HistoricalCitationFromDate;
      }
    }

    public string HistoricalCitationTimeSpan {
      get { return m_HistoricalCitationTimeSpan; }
      set {
        m_HistoricalCitationTimeSpan = value;
        CitationTimeSpanComboBox.SelectedItem = m_HistoricalCitationTimeSpan;
      }
    }

    public bool HistoricalFieldInterviewActivated {
      get { return m_HistoricalFieldInterviewActivated; }
      set {
        m_HistoricalFieldInterviewActivated = value;
        FieldInterviewCheckBox.Checked = m_HistoricalFieldInterviewActivated;
      }
    }
    /// <summary>
    /// Uses the same date conversion, for the field-interview box.
    /// </summary>
    public string HistoricalFieldInterviewFromDate {
      get { return GetYMD(m_HistoricalFieldInterviewFromDate); }
      set {
        m_HistoricalFieldInterviewFromDate = SetYMD(value);
        FieldInterviewFromDateTextBox.Text = m_HistoricalFieldInterviewFromDate;
      }
    }

    public string HistoricalFieldInterviewTimeSpan {
      get { return m_HistoricalFieldInterviewTimeSpan; }
      set {
        m_HistoricalFieldInterviewTimeSpan = value;
        FieldInterviewTimeSpanComboBox.SelectedItem = m_HistoricalFieldInterviewTimeSpan;
      }
    }

    public bool HistoricalRestrainingOrderActivated {
      get { return m_HistoricalRestrainingOrderActivated; }
      set {
        m_HistoricalRestrainingOrderActivated = value;
        RestrainingOrderCheckBox.Checked = m_HistoricalRestrainingOrderActivated;
      }
    }
    /// <summary>
    /// Uses the same date conversion, for the restraining-order box.
    /// </summary>
    public string HistoricalRestrainingOrderFromDate {
      get { return GetYMD(m_HistoricalRestrainingOrderFromDate); }
      set {
        m_HistoricalRestrainingOrderFromDate = SetYMD(value);
        RestrainingOrderFromDateTextBox.Text = m_HistoricalRestrainingOrderFromDate;
      }
    }

    public string HistoricalRestrainingOrderTimeSpan {
      get { return m_HistoricalRestrainingOrderTimeSpan; }
      set {
        m_HistoricalRestrainingOrderTimeSpan = value;
        RestrainingOrderTimeSpanComboBox.SelectedItem = m_HistoricalRestrainingOrderTimeSpan;
      }
    }

    public bool HistoricalAccidentActivated {
      get { return m_HistoricalAccidentActivated; }
      set {
        m_HistoricalAccidentActivated = value;
        AccidentCheckBox.Checked = m_HistoricalAccidentActivated;
      }
    }
    /// <summary>
    /// Uses the same date conversion, for the accident box.
    /// </summary>
    public string HistoricalAccidentFromDate {
      get { return GetYMD(m_HistoricalAccidentFromDate); }
      set {
        m_HistoricalAccidentFromDate = SetYMD(value);
        AccidentFromDateTextBox.Text = m_HistoricalAccidentFromDate;
      }
    }

    public string HistoricalAccidentTimeSpan {
      get { return m_HistoricalAccidentTimeSpan; }
      set {
        m_HistoricalAccidentTimeSpan = value;
        AccidentTimeSpanComboBox.SelectedItem = m_HistoricalAccidentTimeSpan;
      }
    }

    /// <summary>
    /// Uses the same yyyyMMdd exchange as the FromDate properties. Invalid input stores empty and
    /// clears EndDateTextBox.
    /// </summary>
    public string HistoricalEndDate {
      get { return GetYMD(m_historicalEndDate); }
      set {
        m_historicalEndDate = SetYMD(value);
        EndDateTextBox.Text = m_historicalEndDate;
      }
    }
    #endregion

    #region Constructor, Destructor

    /// <summary>
    /// Every property setter writes to a control, so the controls must be created here before any
    /// property is assigned.
    /// </summary>
    public usrConfiguration() {
      InitializeComponent();
    }
    #endregion

    #region Methods

    #region Validations and Conversions

    /// <summary>
    /// Int32.TryParse with its default style allows surrounding whitespace and a leading sign.
    /// SetYMD uses this, together with its length check, to test for eight digits.
    /// </summary>
    private static bool IsNumeric(string inputValue) {
      int v;
      return Int32.TryParse(inputValue, out v);
    }
    /// <summary>
    /// A date passes only when the digit/digit/year pattern is found and Convert.ToDateTime also
    /// parses the whole text under the current culture. A parse exception simply turns the result
    /// false.
    /// </summary>
    bool ValidateDate(string date) {
      bool validDate = false;
      Regex re = new Regex(m_datePattern);
      validDate = re.IsMatch(date);
      if (validDate) try { Convert.ToDateTime(date); } catch { validDate = false; }
      return validDate;
    }

    #endregion

    #region Scheduling
    /// <summary>
    /// Every control wired to this handler in InitializeComponent has a Tag string, and that text
    /// becomes the tooltip the first time the mouse hovers over it.
    /// </summary>
    void SetTooltip(object sender, EventArgs e) {
      Control c = (Control)sender;
      if (!string.IsNullOrEmpty(c.Tag.ToString())) toolTip.SetToolTip(c, c.Tag.ToString());
    }
    /// <summary>
    /// Blank input is replaced with "03:00 AM" before the pattern check, so an empty box always
    /// validates. Setting e.Cancel keeps the focus in the box until the text matches.
    /// </summary>
    private void StartTimeTextBox_Validating(object sender, CancelEventArgs e) {
      Control c = (Control)sender;
      if (string.IsNullOrEmpty(c.Text.Trim())) c.Text = "03:00 AM";
      if (!Regex.IsMatch(c.Text, m_timePattern)) {
        e.Cancel = true;
        errorProvider.SetError(c, "Enter a valid Start Time in the format HH:MM AM/PM");
      }
      else {
        // Dots become colons so that Convert.ToDateTime can parse the text, and the result is
        // normalized: "7.30pm" becomes "7:30pm" and then "07:30 PM".
        c.Text = Convert.ToDateTime(c.Text.Replace('.', ':')).ToString("hh:mm tt");
        errorProvider.SetError(c, "");
        m_startTime = c.Text;
        EventArgs eventArgs = new EventArgs();
        OnConfigurationSettingsChanged(eventArgs);
      }
    }
    /// <summary>
    /// A blank box is filled with "04:00 AM". After the same pattern check and normalization, the
    /// end time is compared with the start time.
    /// </summary>
    private void EndTimeTextBox_Validating(object sender, CancelEventArgs e) {
      Control c = (Control)sender;
      if (string.IsNullOrEmpty(c.Text.Trim())) c.Text = "04:00 AM";
      if (!Regex.IsMatch(c.Text, m_timePattern)) {
        e.Cancel = true;
        errorProvider.SetError(c, "Enter a valid End Time in the format HH:MM AM/PM");
      }
      else {
        c.Text = Convert.ToDateTime(c.Text.Replace('.', ':')).ToString("hh:mm tt");
        // Reads StartTimeTextBox rather than m_startTime, and both times fall on the same day. For
        // a start of 09:00 PM and an end of 08:00 PM, Compare returns a positive number and the
        // end time is rejected. Equal times are accepted.
        if (DateTime.Compare(Convert.ToDateTime(StartTimeTextBox.Text.Replace('.', ':')), Convert.ToDateTime(c.Text)) > 0) {
          errorProvider.SetError(c, "End Time must occur after the Start Time");
          e.Cancel = true;
        }
        else {
          errorProvider.SetError(c, "");
          m_endTime = c.Text;
          EventArgs eventArgs = new EventArgs();
          OnConfigurationSettingsChanged(eventArgs);
        }
      }
    }
    /// <summary>
    /// The text must be blank-free and parse as a 16-bit integer in 1–60. Non-numeric text, or
    /// overflow, throws inside Convert.ToInt16 and lands in the catch with the same message.
    /// MaxLength 2 keeps typed input to two characters.
    /// </summary>
    private void PollingIntervalTextBox_Validating(object sender, CancelEventArgs e) {
      Control c = (Control)sender;
      if (string.IsNullOrEmpty(c.Text.Trim())) {
        e.Cancel = true;
        errorProvider.SetError(c, "Enter a valid Polling Interval between 1 and 60.");
      }
      else
        try {
          if ((Convert.ToInt16(c.Text) < 1)||(Convert.ToInt16(c.Text) > 60)) {
            e.Cancel = true;
            errorProvider.SetError(c, "Enter a valid Polling Interval between 1 and 60.");
          }
          else {
            errorProvider.SetError(c, "");
            m_pollingInterval = Convert.ToInt16(c.Text);
            EventArgs eventArgs = new EventArgs();
            OnConfigurationSettingsChanged(eventArgs);
          }
        }
        catch {
          e.Cancel = true;
          errorProvider.SetError(c, "Enter a valid Polling Interval between 1 and 60.");
        }
    }

    #endregion
    #region SubmissionRules
    /// <summary>
    /// CheckBox toggles Checked before raising Click, so this reads the new state.
    /// </summary>
    private void TimePeriodCheckBox_Click(object sender, EventArgs e) {
      m_submissionByTimePeriodOnOff = TimePeriodCheckBox.Checked;
      EventArgs eventArgs = new EventArgs();
      OnConfigurationSettingsChanged(eventArgs);
    }

    private void ApprovalCheckBox_Click(object sender, EventArgs e) {
      m_submissionByApprovalOnOff = ApprovalCheckBox.Checked;
      EventArgs eventArgs = new EventArgs();
      OnConfigurationSettingsChanged(eventArgs);
    }

    /// <summary>
    /// Accepts 0–30. Unlike the other numeric boxes, the blank test has no Trim, so whitespace-only
    /// text goes on to Convert.ToInt16, which throws, and the catch reports it.
    /// </summary>
    private void DurationTextBox_Validating(object sender, CancelEventArgs e) {
      Control c = (Control)sender;
      if (string.IsNullOrEmpty(c.Text)) {
        errorProvider.SetError(c, "Duration must be between 0 and 30 days.");
        e.Cancel = true;
      }
      else
        try {
          if ((Convert.ToInt16(c.Text) < 0)||(Convert.ToInt16(c.Text) > 30)) {
            errorProvider.SetError(c, "Duration must be between 0 and 30 days.");
            e.Cancel = true;
          }
          else {
            errorProvider.SetError(c, "");
            m_durationDays = Convert.ToInt16(c.Text);
            EventArgs eventArgs = new EventArgs();
            OnConfigurationSettingsChanged(eventArgs);
          }
        }
        catch {
          errorProvider.SetError(c, "Duration must be between 0 and 30 days.");
          e.Cancel = true;
        }
    }
    #endregion
    #region Miscellaneous
    /// <summary>
    /// Each Miscellaneous check box handler copies the state the click just toggled into its field
    /// and raises the change event.
    /// </summary>
    private void ActivityCheckBox_Click(object sender, EventArgs e) {
      m_activityMessagesOnOff = ActivityCheckBox.Checked;
      EventArgs eventArgs = new EventArgs();
      OnConfigurationSettingsChanged(eventArgs);
    }
    private void LogCheckBox_Click(object sender, EventArgs e) {
      m_logToFileOnOff = LogCheckBox.Checked;
      EventArgs eventArgs = new EventArgs();
      OnConfigurationSettingsChanged(eventArgs);
    }
    private void DeleteCheckBox_Click(object sender, EventArgs e) {
      m_deleteFilesOnOff = DeleteCheckBox.Checked;
      EventArgs eventArgs = new EventArgs();
      OnConfigurationSettingsChanged(eventArgs);
    }
    #endregion
    #region SecureFTP
    /// <summary>
    /// The text is accepted when it matches either the anchored domain-name pattern or the
    /// unanchored IP pattern. Blank text matches neither, so it is rejected.
    /// </summary>
    private void HostNameTextBox_Validating(object sender, CancelEventArgs e) {
      Control c = (Control)sender;
      if (!Regex.IsMatch(c.Text, m_domainNamePattern) && !Regex.IsMatch(c.Text, m_ipAddressPattern)) {
        e.Cancel = true;
        errorProvider.SetError(c, "Enter a valid host name");
      }
      else {
        errorProvider.SetError(c, "");
        m_hostName = c.Text;
        EventArgs eventArgs = new EventArgs();
        OnConfigurationSettingsChanged(eventArgs);
      }
    }
    /// <summary>
    /// Accepts 0–65535. MaxLength 5 allows up to 99999, so 65536–99999 reach the range check and
    /// are refused there.
    /// </summary>
    private void PortNumberTextBox_Validating(object sender, CancelEventArgs e) {
      Control c = (Control)sender;
      if (string.IsNullOrEmpty(c.Text.Trim())) {
        e.Cancel = true;
        errorProvider.SetError(c, "Enter a valid Port Number between 0 and 65535");
      }
      else
        try {
          if ((Convert.ToInt32(c.Text) < 0)||(Convert.ToInt32(c.Text) > 65535)) {
            e.Cancel = true;
            errorProvider.SetError(c, "Enter a valid Port Number between 0 and 65535");
          }
          else {
            errorProvider.SetError(c, "");
            m_portNumber = Convert.ToInt32(c.Text);
            EventArgs eventArgs = new EventArgs();
            OnConfigurationSettingsChanged(eventArgs);
          }
        }
        catch {
          e.Cancel = true;
          errorProvider.SetError(c, "Enter a valid Port Number between 0 and 65535");
        }
    }
    /// <summary>
    /// Only checks that the text is not blank. The stored value keeps any surrounding spaces
    /// because Trim is used just for the test.
    /// </summary>
    private void UsernameTextBox_Validating(object sender, CancelEventArgs e) {
      Control c = (Control)sender;
      if (string.IsNullOrEmpty(c.Text.Trim())) {
        e.Cancel = true;
        errorProvider.SetError(c, "Enter your assigned ftp username");
      }
      else {
        errorProvider.SetError(c, "");
        m_userName = c.Text;
        EventArgs eventArgs = new EventArgs();
        OnConfigurationSettingsChanged(eventArgs);
      }
    }
    /// <summary>
    /// Never sets e.Cancel: any text, empty included, is stored and raises the change event.
    /// </summary>
    private void PasswordTextBox_Validating(object sender, CancelEventArgs e) {
      Control c = (Control)sender;
      m_password = c.Text;
      EventArgs eventArgs = new EventArgs();
      OnConfigurationSettingsChanged(eventArgs);
    }

    /// <summary>
    /// Uses the stored fields rather than the text boxes, so only values that have already passed
    /// validation are tried. The wait cursor shows while the call blocks the UI thread.
    /// </summary>
    private void TestConnectionButton_Click(object sender, EventArgs e) {
      string ftpErrorText = string.Empty;
      Cursor.Current = Cursors.WaitCursor;
      using (QuaveVik.Zalvero.Rms.Crash.Export.ChilkatTools ct = new QuaveVik.Zalvero.Rms.Crash.Export.ChilkatTools()) {
        // The last argument is string.Empty. A non-empty return is treated as the failure reason;
        // an empty return counts as success.
        ftpErrorText = ct.UploadFileSFTP(m_hostName, m_portNumber, m_userName, m_password, string.Empty);
      }
      Cursor.Current = Cursors.Default;
      if (!string.IsNullOrEmpty(ftpErrorText)) MessageBox.Show("SFTP connection to " + m_hostName + " failed.  " + ftpErrorText, "Connection Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
      else MessageBox.Show("SFTP connection to " + m_hostName + " succeeded.", "Connection Succeeded", MessageBoxButtons.OK, MessageBoxIcon.Information);
    }
    #endregion
    #region Delivery
    /// <summary>
    /// Runs whenever this button's Checked changes, including changes made through the
    /// DeliveryMethod setter.
    /// </summary>
    private void HistoricalDataDumpRadioButton_CheckedChanged(object sender, EventArgs e) {
      m_deliveryMethod = Enums.DeliveryMethodType.Migration;
      EventArgs eventArgs = new EventArgs();
      OnConfigurationSettingsChanged(eventArgs);
    }

    private void RefreshSynchronizationRadioButton_CheckedChanged(object sender, EventArgs e) {
      m_deliveryMethod = Enums.DeliveryMethodType.Refresh;
      EventArgs eventArgs = new EventArgs();
      OnConfigurationSettingsChanged(eventArgs);
    }
    #endregion
    #region HISTORICAL
    /// <summary>
    /// Copies the toggled "Active" state into the field; the other record-type check box handlers
    /// below work the same way.
    /// </summary>
    private void IncidentCheckBox_Click(object sender, EventArgs e) {
      m_HistoricalIncidentActivated = IncidentCheckBox.Checked;
      EventArgs eventArgs = new EventArgs();
      OnConfigurationSettingsChanged(eventArgs);
    }

    /// <summary>
    /// Converts a date string to the yyyyMMdd format
    /// </summary>
    /// <param name="date">Date format is MM/dd/yyyy</param>
    /// <returns>Date</returns>
    public string GetYMD(string date) {
      // Null, empty or invalid input gives empty. Because ValidateDate requires slashes, any text
      // that passes gets converted, so MM/dd/yyyy display text comes out as its eight-digit
      // yyyyMMdd form.
      if ((string.IsNullOrEmpty(date)) || (!ValidateDate(date))) return string.Empty;
      string dt = date;
      if (dt.Contains("/")) dt = Convert.ToDateTime(date).ToString("yyyyMMdd");
      return dt;
    }
    /// <summary>
    /// Converts the yyyyMMdd format to MM/dd/yyyy
    /// </summary>
    /// <param name="date">Yyyymmdd</param>
    /// <returns>Date</returns>
    public string SetYMD(string date) {
      // Anything other than eight characters that parse as an Int32 gives empty. The slicing then
      // reorders the characters: 5–6 become the month, 7–8 the day and 1–4 the year, joined with
      // slashes.
      if ((string.IsNullOrEmpty(date)) || (!(date.Length == 8)) || (!IsNumeric(date))) return string.Empty;
      string dt = date;
      if (!date.Contains("/")) dt = date.Substring(4, 2) + "/" + date.Substring(6, 2) + "/" + date.Substring(0, 4);
      return dt;
    }

    /// <summary>
    /// On success the text is rewritten in MM/dd/yyyy and stored; on failure focus stays in the
    /// box.
    /// </summary>
    private void IncidentFromDateTextBox_Validating(object sender, CancelEventArgs e) {
      Control c = (Control)sender;
      // Reduces to "box checked, or text not empty". So an active record type must have a valid
      // date, while an inactive one may be left blank.
      if (IncidentCheckBox.Checked || (!IncidentCheckBox.Checked && !string.IsNullOrEmpty(c.Text))) { //If the checkbox is checked or checkbox is not checked but the textbox is not empty do the validation; otherwise, exit event
        if (ValidateDate(c.Text)) {
          // Normalization pads a single-digit month and day with zeros and writes a four-digit
          // year, whatever short form was typed.
          c.Text = Convert.ToDateTime(c.Text).ToString("MM/dd/yyyy");
          errorProvider.SetError(c, ""); //clear error message if any
          m_HistoricalIncidentFromDate = c.Text;
          EventArgs eventArgs = new EventArgs();
          OnConfigurationSettingsChanged(eventArgs);
        }
        else {
          e.Cancel = true;
          errorProvider.SetError(c, "From Date must be a valid date.");
        }
      }
      else{ //clear error message if any
        errorProvider.SetError(c, "");
        // Reached only when the box is unchecked and the text is empty, so the field is cleared to
        // empty.
        m_HistoricalIncidentFromDate = c.Text;
        EventArgs eventArgs = new EventArgs();
        OnConfigurationSettingsChanged(eventArgs);
      }
    }

    /// <summary>
    /// The list is DropDownList, so SelectedItem is one of the four fixed strings.
    /// </summary>
    private void IncidentTimeSpanComboBox_SelectedIndexChanged(object sender, EventArgs e) {
      ComboBox c = (ComboBox)sender;
      m_HistoricalIncidentTimeSpan = c.SelectedItem.ToString();
      EventArgs eventArgs = new EventArgs();
      OnConfigurationSettingsChanged(eventArgs);
    }

    private void ArrestCheckBox_Click(object sender, EventArgs e) {
      m_HistoricalArrestActivated = ArrestCheckBox.Checked;
      EventArgs eventArgs = new EventArgs();
      OnConfigurationSettingsChanged(eventArgs);
    }

    /// <summary>
    /// Same rule as the incident date: validate when active or non-empty, otherwise clear.
    /// </summary>
    private void ArrestFromDateTextBox_Validating(object sender, CancelEventArgs e) {
      Control c = (Control)sender;
      if (ArrestCheckBox.Checked || (!ArrestCheckBox.Checked && !string.IsNullOrEmpty(c.Text))) { //If the checkbox is checked or checkbox is not checked but the textbox is not empty do the validation; otherwise, exit event
        if (ValidateDate(c.Text)) {
          c.Text = Convert.ToDateTime(c.Text).ToString("MM/dd/yyyy");
          errorProvider.SetError(c, ""); //clear error message if any
          m_HistoricalArrestFromDate = c.Text;
          EventArgs eventArgs = new EventArgs();
          OnConfigurationSettingsChanged(eventArgs);
        }
        else {
          e.Cancel = true;
          errorProvider.SetError(c, "From Date must be a valid date.");
        }
      }
      else {//clear error message if any
        errorProvider.SetError(c, "");
        m_HistoricalArrestFromDate = c.Text;
        EventArgs eventArgs = new EventArgs();
        OnConfigurationSettingsChanged(eventArgs);
      }
    }

    private void ArrestTimeSpanComboBox_SelectedIndexChanged(object sender, EventArgs e) {
      ComboBox c = (ComboBox)sender;
      m_HistoricalArrestTimeSpan = c.SelectedItem.ToString();
      EventArgs eventArgs = new EventArgs();
      OnConfigurationSettingsChanged(eventArgs);
    }

    private void WarrantCheckBox_Click(object sender, EventArgs e) {
      m_HistoricalWarrantActivated = WarrantCheckBox.Checked;
      EventArgs eventArgs = new EventArgs();
      OnConfigurationSettingsChanged(eventArgs);
    }

    /// <summary>
    /// Same validate-or-clear rule, applied to the warrant box.
    /// </summary>
    private void WarrantFromDateTextBox_Validating(object sender, CancelEventArgs e) {
      Control c = (Control)sender;
      if (WarrantCheckBox.Checked || (!WarrantCheckBox.Checked && !string.IsNullOrEmpty(c.Text))) { //If the checkbox is checked or checkbox is not checked but the textbox is not empty do the validation; otherwise, exit event
        if (ValidateDate(c.Text)) {
          c.Text = Convert.ToDateTime(c.Text).ToString("MM/dd/yyyy");
          errorProvider.SetError(c, ""); //clear error message if any
          m_HistoricalWarrantFromDate = c.Text;
          EventArgs eventArgs = new EventArgs();
          OnConfigurationSettingsChanged(eventArgs);
        }
        else {
          e.Cancel = true;
          errorProvider.SetError(c, "From Date must be a valid date.");
        }
      }
      else {//clear error message if any
        errorProvider.SetError(c, "");
        m_HistoricalWarrantFromDate = c.Text;
        EventArgs eventArgs = new EventArgs();
        OnConfigurationSettingsChanged(eventArgs);
      }
    }

    private void WarrantTimeSpanComboBox_SelectedIndexChanged(object sender, EventArgs e) {
      ComboBox c = (ComboBox)sender;
      m_HistoricalWarrantTimeSpan = c.SelectedItem.ToString();
      EventArgs eventArgs = new EventArgs();
      OnConfigurationSettingsChanged(eventArgs);
    }

    private void CitationCheckBox_Click(object sender, EventArgs e) {
      m_HistoricalCitationActivated = CitationCheckBox.Checked;
      EventArgs eventArgs = new EventArgs();
      OnConfigurationSettingsChanged(eventArgs);
    }

    /// <summary>
    /// Same validate-or-clear rule, applied to the citation box.
    /// </summary>
    private void CitationFromDateTextBox_Validating(object sender, CancelEventArgs e) {
      Control c = (Control)sender;
      if (CitationCheckBox.Checked || (!CitationCheckBox.Checked && !string.IsNullOrEmpty(c.Text))) { //If the checkbox is checked or checkbox is not checked but the textbox is not empty do the validation; otherwise, exit event
        if (ValidateDate(c.Text)) {
          c.Text = Convert.ToDateTime(c.Text).ToString("MM/dd/yyyy");
          errorProvider.SetError(c, ""); //clear error message if any
          m_HistoricalCitationFromDate = c.Text;
          EventArgs eventArgs = new EventArgs();
          OnConfigurationSettingsChanged(eventArgs);
        }
        else {
          e.Cancel = true;
          errorProvider.SetError(c, "From Date must be a valid date.");
        }
      }
      else {//clear error message if any
        errorProvider.SetError(c, "");
        m_HistoricalCitationFromDate = c.Text;
        EventArgs eventArgs = new EventArgs();
        OnConfigurationSettingsChanged(eventArgs);
      }
    }

    private void CitationTimeSpanComboBox_SelectedIndexChanged(object sender, EventArgs e) {
      ComboBox c = (ComboBox)sender;
      m_HistoricalCitationTimeSpan = c.SelectedItem.ToString();
      EventArgs eventArgs = new EventArgs();
      OnConfigurationSettingsChanged(eventArgs);
    }

    private void FieldInterviewCheckBox_Click(object sender, EventArgs e) {
      m_HistoricalFieldInterviewActivated = FieldInterviewCheckBox.Checked;
      EventArgs eventArgs = new EventArgs();
      OnConfigurationSettingsChanged(eventArgs);
    }

    /// <summary>
    /// Same validate-or-clear rule, applied to the field-interview box.
    /// </summary>
    private void FieldInterviewFromDateTextBox_Validating(object sender, CancelEventArgs e) {
      Control c = (Control)sender;
      if (FieldInterviewCheckBox.Checked || (!FieldInterviewCheckBox.Checked && !string.IsNullOrEmpty(c.Text))) { //If the checkbox is checked or checkbox is not checked but the textbox is not empty do the validation; otherwise, exit event
        if (ValidateDate(c.Text)) {
          c.Text = Convert.ToDateTime(c.Text).ToString("MM/dd/yyyy");
          errorProvider.SetError(c, ""); //clear error message if any
          m_HistoricalFieldInterviewFromDate = c.Text;
          EventArgs eventArgs = new EventArgs();
          OnConfigurationSettingsChanged(eventArgs);
        }
        else {
          e.Cancel = true;
          errorProvider.SetError(c, "From Date must be a valid date.");
        }
      }
      else {//clear error message if any
        errorProvider.SetError(c, "");
        m_HistoricalFieldInterviewFromDate = c.Text;
        EventArgs eventArgs = new EventArgs();
        OnConfigurationSettingsChanged(eventArgs);
      }
    }

    private void FieldInterviewTimeSpanComboBox_SelectedIndexChanged(object sender, EventArgs e) {
      ComboBox c = (ComboBox)sender;
      m_HistoricalFieldInterviewTimeSpan = c.SelectedItem.ToString();
      EventArgs eventArgs = new EventArgs();
      OnConfigurationSettingsChanged(eventArgs);
    }

    private void RestrainingOrderCheckBox_Click(object sender, EventArgs e) {
      m_HistoricalRestrainingOrderActivated = RestrainingOrderCheckBox.Checked;
      EventArgs eventArgs = new EventArgs();
      OnConfigurationSettingsChanged(eventArgs);
    }

    /// <summary>
    /// Same validate-or-clear rule, applied to the restraining-order box.
    /// </summary>
    private void RestrainingOrderFromDateTextBox_Validating(object sender, CancelEventArgs e) {
      Control c = (Control)sender;
      if (RestrainingOrderCheckBox.Checked || (!RestrainingOrderCheckBox.Checked && !string.IsNullOrEmpty(c.Text))) { //If the checkbox is checked or checkbox is not checked but the textbox is not empty do the validation; otherwise, exit event
        if (ValidateDate(c.Text)) {
          c.Text = Convert.ToDateTime(c.Text).ToString("MM/dd/yyyy");
          errorProvider.SetError(c, ""); //clear error message if any
          m_HistoricalRestrainingOrderFromDate = c.Text;
          EventArgs eventArgs = new EventArgs();
          OnConfigurationSettingsChanged(eventArgs);
        }
        else {
          e.Cancel = true;
          errorProvider.SetError(c, "From Date must be a valid date.");
        }
      }
      else {//clear error message if any
        errorProvider.SetError(c, "");
        m_HistoricalRestrainingOrderFromDate = c.Text;
        EventArgs eventArgs = new EventArgs();
        OnConfigurationSettingsChanged(eventArgs);
      }
    }

    private void RestrainingOrderTimeSpanComboBox_SelectedIndexChanged(object sender, EventArgs e) {
      ComboBox c = (ComboBox)sender;
      m_HistoricalRestrainingOrderTimeSpan = c.SelectedItem.ToString();
      EventArgs eventArgs = new EventArgs();
      OnConfigurationSettingsChanged(eventArgs);
    }

    private void AccidentCheckBox_Click(object sender, EventArgs e) {
      m_HistoricalAccidentActivated = AccidentCheckBox.Checked;
      EventArgs eventArgs = new EventArgs();
      OnConfigurationSettingsChanged(eventArgs);
    }

    /// <summary>
    /// Same validate-or-clear rule, applied to the accident box.
    /// </summary>
    private void AccidentFromDateTextBox_Validating(object sender, CancelEventArgs e) {
      Control c = (Control)sender;
      if (AccidentCheckBox.Checked || (!AccidentCheckBox.Checked && !string.IsNullOrEmpty(c.Text))) { //If the checkbox is checked or checkbox is not checked but the textbox is not empty do the validation; otherwise, exit event
        if (ValidateDate(c.Text)) {
          c.Text = Convert.ToDateTime(c.Text).ToString("MM/dd/yyyy");
          errorProvider.SetError(c, ""); //clear error message if any
          m_HistoricalAccidentFromDate = c.Text;
          EventArgs eventArgs = new EventArgs();
          OnConfigurationSettingsChanged(eventArgs);
        }
        else {
          e.Cancel = true;
          errorProvider.SetError(c, "From Date must be a valid date.");
        }
      }
      else {//clear error message if any
        errorProvider.SetError(c, "");
        m_HistoricalAccidentFromDate = c.Text;
        EventArgs eventArgs = new EventArgs();
        OnConfigurationSettingsChanged(eventArgs);
      }
    }

    private void AccidentTimeSpanComboBox_SelectedIndexChanged(object sender, EventArgs e) {
      ComboBox c = (ComboBox)sender;
      m_HistoricalAccidentTimeSpan = c.SelectedItem.ToString();
      EventArgs eventArgs = new EventArgs();
      OnConfigurationSettingsChanged(eventArgs);
    }

    /// <summary>
    /// Has no check box guarding it, so an empty end date is always rejected and keeps the focus. A
    /// valid one is normalized to MM/dd/yyyy.
    /// </summary>
    private void EndDateTextBox_Validating(object sender, CancelEventArgs e) {
      Control c = (Control)sender;
      if (ValidateDate(c.Text)) {
        c.Text = Convert.ToDateTime(c.Text).ToString("MM/dd/yyyy");
        errorProvider.SetError(c, ""); //clear error message if any
        m_historicalEndDate = c.Text;
        EventArgs eventArgs = new EventArgs();
        OnConfigurationSettingsChanged(eventArgs);
      }
      else {
        e.Cancel = true;
        errorProvider.SetError(c, "End Date must be a valid date.");
      }
    }
    #endregion
    #endregion

    #region Designer
    /// <summary>
    /// Builds both tabs and wires each input to its handler: Validating for text boxes, Click for
    /// check boxes, CheckedChanged for radio buttons, SelectedIndexChanged for combos and
    /// MouseHover for tooltips. MaxLength caps the typed length of each box, the combos offer DAY,
    /// WEEK, MONTH and YEAR, and every historical "Active" box starts checked. errorProvider is
    /// attached to this control so its icons appear beside the child controls.
    /// </summary>
    void InitializeComponent() {
      components = new Container();
      TabConfiguration = new TabControl();
      TabConfig = new TabPage();
      DeliveryMethodGroupBox = new GroupBox();
      RefreshSynchronizationRadioButton = new RadioButton();
      HistoricalDataDumpRadioButton = new RadioButton();
      SubmissionRulesGroupBox = new GroupBox();
      ApprovalCheckBox = new CheckBox();
      DurationTextBox = new TextBox();
      DurationLabel = new Label();
      TimePeriodCheckBox = new CheckBox();
      SchedulingGroupBox = new GroupBox();
      PollingIntervalTextBox = new TextBox();
      EndTimeTextBox = new TextBox();
      StartTimeTextBox = new TextBox();
      PollingIntervalLabel = new Label();
      EndTimeLabel = new Label();
      StartTimeLabel = new Label();
      SecureFTPGroupBox = new GroupBox();
      TestConnectionButton = new Button();
      PasswordTextBox = new TextBox();
      PasswordLabel = new Label();
      UsernameTextBox = new TextBox();
      UsernameLabel = new Label();
      PortNumberTextBox = new TextBox();
      PortNumberLabel = new Label();
      HostNameTextBox = new TextBox();
      HostNameLabel = new Label();
      MiscellaneousGroupBox = new GroupBox();
      LogCheckBox = new CheckBox();
      ActivityCheckBox = new CheckBox();
      DeleteCheckBox = new CheckBox();
      tabHistorical = new TabPage();
      AccidentGroupBox = new GroupBox();
      AccidentTimeSpanComboBox = new ComboBox();
      AccidentCheckBox = new CheckBox();
      AccidentFromDateTextBox = new TextBox();
      AccidentTimeSpanLabel = new Label();
      AccidentFromDateLabel = new Label();
      RestrainingOrderGroupBox = new GroupBox();
      RestrainingOrderTimeSpanComboBox = new ComboBox();
      RestrainingOrderCheckBox = new CheckBox();
      RestrainingOrderFromDateTextBox = new TextBox();
      RestrainingOrderTimeSpanLabel = new Label();
      RestrainingOrderFromDateLabel = new Label();
      FieldInterviewGroupBox = new GroupBox();
      FieldInterviewTimeSpanComboBox = new ComboBox();
      FieldInterviewCheckBox = new CheckBox();
      FieldInterviewFromDateTextBox = new TextBox();
      FieldInterviewTimeSpanLabel = new Label();
      FieldInterviewFromDateLabel = new Label();
      MiscGroupBox = new GroupBox();
      EndDateTextBox = new TextBox();
      EndDateLabel = new Label();
      CitationGroupBox = new GroupBox();
      CitationTimeSpanComboBox = new ComboBox();
      CitationCheckBox = new CheckBox();
      CitationFromDateTextBox = new TextBox();
      CitatonTimeSpanLabel = new Label();
      CitationFromDateLabel = new Label();
      WarrantGroupBox = new GroupBox();
      WarrantTimeSpanComboBox = new ComboBox();
      WarrantCheckBox = new CheckBox();
      WarrantFromDateTextBox = new TextBox();
      WarrantTimeSpanLabel = new Label();
      WarrantFromDateLabel = new Label();
      ArrestGroupBox = new GroupBox();
      ArrestTimeSpanComboBox = new ComboBox();
      ArrestCheckBox = new CheckBox();
      ArrestFromDateTextBox = new TextBox();
      ArrestTimeSpanLabel = new Label();
      ArrestFromDateLabel = new Label();
      IncidentGroupBox = new GroupBox();
      IncidentTimeSpanComboBox = new ComboBox();
      IncidentCheckBox = new CheckBox();
      IncidentFromDateTextBox = new TextBox();
      IncidentTimeSpanLabel = new Label();
      IncidentFromDateLabel = new Label();
      toolTip = new ToolTip(components);
      errorProvider = new ErrorProvider(components);
      TabConfiguration.SuspendLayout();
      TabConfig.SuspendLayout();
      DeliveryMethodGroupBox.SuspendLayout();
      SubmissionRulesGroupBox.SuspendLayout();
      SchedulingGroupBox.SuspendLayout();
      SecureFTPGroupBox.SuspendLayout();
      MiscellaneousGroupBox.SuspendLayout();
      tabHistorical.SuspendLayout();
      AccidentGroupBox.SuspendLayout();
      RestrainingOrderGroupBox.SuspendLayout();
      FieldInterviewGroupBox.SuspendLayout();
      MiscGroupBox.SuspendLayout();
      CitationGroupBox.SuspendLayout();
      WarrantGroupBox.SuspendLayout();
      ArrestGroupBox.SuspendLayout();
      IncidentGroupBox.SuspendLayout();
      ((ISupportInitialize)errorProvider).BeginInit();
      SuspendLayout();
      // TabConfiguration
      TabConfiguration.Controls.Add(TabConfig);
      TabConfiguration.Controls.Add(tabHistorical);
      TabConfiguration.Cursor = Cursors.Hand;
      TabConfiguration.Dock = DockStyle.Fill;
      TabConfiguration.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
      TabConfiguration.Location = new Point(0, 0);
      TabConfiguration.Margin = new Padding(0);
      TabConfiguration.Name = "TabConfiguration";
      TabConfiguration.SelectedIndex = 0;
      TabConfiguration.Size = new Size(598, 449);
      TabConfiguration.TabIndex = 0;
      // TabConfig
      TabConfig.BackColor = Color.White;
      TabConfig.Controls.Add(DeliveryMethodGroupBox);
      TabConfig.Controls.Add(SubmissionRulesGroupBox);
      TabConfig.Controls.Add(SchedulingGroupBox);
      TabConfig.Controls.Add(SecureFTPGroupBox);
      TabConfig.Controls.Add(MiscellaneousGroupBox);
      TabConfig.Cursor = Cursors.Default;
      TabConfig.Location = new Point(4, 24);
      TabConfig.Name = "TabConfig";
      TabConfig.Padding = new Padding(3);
      TabConfig.Size = new Size(590, 421);
      TabConfig.TabIndex = 1;
      TabConfig.Text = "System Configuration";
      TabConfig.UseVisualStyleBackColor = true;
      // DeliveryMethodGroupBox
      DeliveryMethodGroupBox.Controls.Add(RefreshSynchronizationRadioButton);
      DeliveryMethodGroupBox.Controls.Add(HistoricalDataDumpRadioButton);
      DeliveryMethodGroupBox.Location = new Point(6, 315);
      DeliveryMethodGroupBox.Name = "DeliveryMethodGroupBox";
      DeliveryMethodGroupBox.Size = new Size(233, 82);
      DeliveryMethodGroupBox.TabIndex = 4;
      DeliveryMethodGroupBox.TabStop = false;
      DeliveryMethodGroupBox.Text = "Delivery Method";
      // RefreshSynchronizationRadioButton
      RefreshSynchronizationRadioButton.AutoSize = true;
      RefreshSynchronizationRadioButton.Location = new Point(11, 47);
      RefreshSynchronizationRadioButton.Name = "RefreshSynchronizationRadioButton";
      RefreshSynchronizationRadioButton.Size = new Size(158, 19);
      RefreshSynchronizationRadioButton.TabIndex = 1;
      RefreshSynchronizationRadioButton.TabStop = true;
      RefreshSynchronizationRadioButton.Tag = "Click to set the file delivery method to Refresh/Synchronization mode";
      RefreshSynchronizationRadioButton.Text = "Refresh/Synchronization";
      RefreshSynchronizationRadioButton.UseVisualStyleBackColor = true;
      RefreshSynchronizationRadioButton.CheckedChanged += RefreshSynchronizationRadioButton_CheckedChanged;
      RefreshSynchronizationRadioButton.MouseHover += SetTooltip;
      // HistoricalDataDumpRadioButton
      HistoricalDataDumpRadioButton.AutoSize = true;
      HistoricalDataDumpRadioButton.Location = new Point(11, 20);
      HistoricalDataDumpRadioButton.Name = "HistoricalDataDumpRadioButton";
      HistoricalDataDumpRadioButton.Size = new Size(143, 19);
      HistoricalDataDumpRadioButton.TabIndex = 0;
      HistoricalDataDumpRadioButton.TabStop = true;
      HistoricalDataDumpRadioButton.Tag = "Click to set the file delivery method to Historical Data Dump mode";
      HistoricalDataDumpRadioButton.Text = "Historical Data Dump";
      HistoricalDataDumpRadioButton.UseVisualStyleBackColor = true;
      HistoricalDataDumpRadioButton.CheckedChanged += HistoricalDataDumpRadioButton_CheckedChanged;
      HistoricalDataDumpRadioButton.MouseHover += SetTooltip;
      // SubmissionRulesGroupBox
      SubmissionRulesGroupBox.Controls.Add(ApprovalCheckBox);
      SubmissionRulesGroupBox.Controls.Add(DurationTextBox);
      SubmissionRulesGroupBox.Controls.Add(DurationLabel);
      SubmissionRulesGroupBox.Controls.Add(TimePeriodCheckBox);
      SubmissionRulesGroupBox.Location = new Point(6, 174);
      SubmissionRulesGroupBox.Name = "SubmissionRulesGroupBox";
      SubmissionRulesGroupBox.Size = new Size(233, 135);
      SubmissionRulesGroupBox.TabIndex = 2;
      SubmissionRulesGroupBox.TabStop = false;
      SubmissionRulesGroupBox.Text = "Submission Rules";
      // ApprovalCheckBox
      ApprovalCheckBox.AutoSize = true;
      ApprovalCheckBox.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
      ApprovalCheckBox.Location = new Point(11, 74);
      ApprovalCheckBox.Name = "ApprovalCheckBox";
      ApprovalCheckBox.Size = new Size(140, 19);
      ApprovalCheckBox.TabIndex = 3;
      ApprovalCheckBox.Tag = "Check this box to submit cases after they are approved by a supervisor";
      ApprovalCheckBox.Text = "Supervisory Approval";
      ApprovalCheckBox.UseVisualStyleBackColor = true;
      ApprovalCheckBox.Click += ApprovalCheckBox_Click;
      ApprovalCheckBox.MouseHover += SetTooltip;
      // DurationTextBox
      DurationTextBox.Location = new Point(142, 47);
      DurationTextBox.MaxLength = 2;
      DurationTextBox.Name = "DurationTextBox";
      DurationTextBox.Size = new Size(70, 21);
      DurationTextBox.TabIndex = 2;
      DurationTextBox.Tag = "Enter the number of days from initial creation after which a case is ready to be submitted (0 to 30 days)";
      DurationTextBox.MouseHover += SetTooltip;
      DurationTextBox.Validating += DurationTextBox_Validating;
      // DurationLabel
      DurationLabel.AutoSize = true;
      DurationLabel.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
      DurationLabel.Location = new Point(8, 50);
      DurationLabel.Name = "DurationLabel";
      DurationLabel.Size = new Size(99, 15);
      DurationLabel.TabIndex = 1;
      DurationLabel.Text = "Number of Days:";
      // TimePeriodCheckBox
      TimePeriodCheckBox.AutoSize = true;
      TimePeriodCheckBox.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
      TimePeriodCheckBox.Location = new Point(11, 20);
      TimePeriodCheckBox.Name = "TimePeriodCheckBox";
      TimePeriodCheckBox.Size = new Size(93, 19);
      TimePeriodCheckBox.TabIndex = 0;
      TimePeriodCheckBox.Tag = "Check this box to submit cases a set number of days after initial creation";
      TimePeriodCheckBox.Text = "Time Period";
      TimePeriodCheckBox.UseVisualStyleBackColor = true;
      TimePeriodCheckBox.Click += TimePeriodCheckBox_Click;
      TimePeriodCheckBox.MouseHover += SetTooltip;
      // SchedulingGroupBox
      SchedulingGroupBox.Controls.Add(PollingIntervalTextBox);
      SchedulingGroupBox.Controls.Add(EndTimeTextBox);
      SchedulingGroupBox.Controls.Add(StartTimeTextBox);
      SchedulingGroupBox.Controls.Add(PollingIntervalLabel);
      SchedulingGroupBox.Controls.Add(EndTimeLabel);
      SchedulingGroupBox.Controls.Add(StartTimeLabel);
      SchedulingGroupBox.Location = new Point(6, 6);
      SchedulingGroupBox.Name = "SchedulingGroupBox";
      SchedulingGroupBox.Size = new Size(233, 162);
      SchedulingGroupBox.TabIndex = 0;
      SchedulingGroupBox.TabStop = false;
      SchedulingGroupBox.Text = "Scheduling";
      // PollingIntervalTextBox
      PollingIntervalTextBox.Location = new Point(142, 74);
      PollingIntervalTextBox.MaxLength = 2;
      PollingIntervalTextBox.Name = "PollingIntervalTextBox";
      PollingIntervalTextBox.Size = new Size(70, 21);
      PollingIntervalTextBox.TabIndex = 5;
      PollingIntervalTextBox.Tag = "Enter the amount of time (in minutes) between polling the database for pending cases";
      PollingIntervalTextBox.MouseHover += SetTooltip;
      PollingIntervalTextBox.Validating += PollingIntervalTextBox_Validating;
      // EndTimeTextBox
      EndTimeTextBox.Location = new Point(142, 47);
      EndTimeTextBox.MaxLength = 8;
      EndTimeTextBox.Name = "EndTimeTextBox";
      EndTimeTextBox.Size = new Size(70, 21);
      EndTimeTextBox.TabIndex = 3;
      EndTimeTextBox.Tag = "Enter the time that processing should end";
      EndTimeTextBox.MouseHover += SetTooltip;
      EndTimeTextBox.Validating += EndTimeTextBox_Validating;
      // StartTimeTextBox
      StartTimeTextBox.Location = new Point(142, 20);
      StartTimeTextBox.MaxLength = 8;
      StartTimeTextBox.Name = "StartTimeTextBox";
      StartTimeTextBox.Size = new Size(70, 21);
      StartTimeTextBox.TabIndex = 1;
      StartTimeTextBox.Tag = "Enter the time that processing should start";
      StartTimeTextBox.MouseHover += SetTooltip;
      StartTimeTextBox.Validating += StartTimeTextBox_Validating;
      // PollingIntervalLabel
      PollingIntervalLabel.AutoSize = true;
      PollingIntervalLabel.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
      PollingIntervalLabel.Location = new Point(9, 77);
      PollingIntervalLabel.Name = "PollingIntervalLabel";
      PollingIntervalLabel.Size = new Size(90, 15);
      PollingIntervalLabel.TabIndex = 4;
      PollingIntervalLabel.Text = "Polling Interval:";
      // EndTimeLabel
      EndTimeLabel.AutoSize = true;
      EndTimeLabel.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
      EndTimeLabel.Location = new Point(9, 50);
      EndTimeLabel.Name = "EndTimeLabel";
      EndTimeLabel.Size = new Size(63, 15);
      EndTimeLabel.TabIndex = 2;
      EndTimeLabel.Text = "End Time:";
      // StartTimeLabel
      StartTimeLabel.AutoSize = true;
      StartTimeLabel.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
      StartTimeLabel.Location = new Point(9, 23);
      StartTimeLabel.Name = "StartTimeLabel";
      StartTimeLabel.Size = new Size(66, 15);
      StartTimeLabel.TabIndex = 0;
      StartTimeLabel.Text = "Start Time:";
      // SecureFTPGroupBox
      SecureFTPGroupBox.Controls.Add(TestConnectionButton);
      SecureFTPGroupBox.Controls.Add(PasswordTextBox);
      SecureFTPGroupBox.Controls.Add(PasswordLabel);
      SecureFTPGroupBox.Controls.Add(UsernameTextBox);
      SecureFTPGroupBox.Controls.Add(UsernameLabel);
      SecureFTPGroupBox.Controls.Add(PortNumberTextBox);
      SecureFTPGroupBox.Controls.Add(PortNumberLabel);
      SecureFTPGroupBox.Controls.Add(HostNameTextBox);
      SecureFTPGroupBox.Controls.Add(HostNameLabel);
      SecureFTPGroupBox.Location = new Point(245, 6);
      SecureFTPGroupBox.Name = "SecureFTPGroupBox";
      SecureFTPGroupBox.Size = new Size(339, 162);
      SecureFTPGroupBox.TabIndex = 1;
      SecureFTPGroupBox.TabStop = false;
      SecureFTPGroupBox.Text = "SecureFTP";
      // TestConnectionButton
      TestConnectionButton.Location = new Point(105, 128);
      TestConnectionButton.Name = "TestConnectionButton";
      TestConnectionButton.Size = new Size(117, 25);
      TestConnectionButton.TabIndex = 8;
      TestConnectionButton.Tag = "Press to test the connection to the SFTP server";
      TestConnectionButton.Text = "Test Connection";
      TestConnectionButton.UseVisualStyleBackColor = true;
      TestConnectionButton.Click += TestConnectionButton_Click;
      TestConnectionButton.MouseHover += SetTooltip;
      // PasswordTextBox
      PasswordTextBox.Location = new Point(105, 101);
      PasswordTextBox.MaxLength = 25;
      PasswordTextBox.Name = "PasswordTextBox";
      PasswordTextBox.PasswordChar = '*';
      PasswordTextBox.Size = new Size(149, 21);
      PasswordTextBox.TabIndex = 7;
      PasswordTextBox.Tag = "Enter your assigned SecureFTP password";
      PasswordTextBox.MouseHover += SetTooltip;
      PasswordTextBox.Validating += PasswordTextBox_Validating;
      // PasswordLabel
      PasswordLabel.AutoSize = true;
      PasswordLabel.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
      PasswordLabel.Location = new Point(9, 104);
      PasswordLabel.Name = "PasswordLabel";
      PasswordLabel.Size = new Size(66, 15);
      PasswordLabel.TabIndex = 6;
      PasswordLabel.Text = "Password:";
      // UsernameTextBox
      UsernameTextBox.Location = new Point(105, 74);
      UsernameTextBox.MaxLength = 25;
      UsernameTextBox.Name = "UsernameTextBox";
      UsernameTextBox.Size = new Size(149, 21);
      UsernameTextBox.TabIndex = 5;
      UsernameTextBox.Tag = "Enter your assigned SecureFTP username";
      UsernameTextBox.MouseHover += SetTooltip;
      UsernameTextBox.Validating += UsernameTextBox_Validating;
      // UsernameLabel
      UsernameLabel.AutoSize = true;
      UsernameLabel.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
      UsernameLabel.Location = new Point(9, 77);
      UsernameLabel.Name = "UsernameLabel";
      UsernameLabel.Size = new Size(69, 15);
      UsernameLabel.TabIndex = 4;
      UsernameLabel.Text = "Username:";
      // PortNumberTextBox
      PortNumberTextBox.Location = new Point(105, 47);
      PortNumberTextBox.MaxLength = 5;
      PortNumberTextBox.Name = "PortNumberTextBox";
      PortNumberTextBox.Size = new Size(70, 21);
      PortNumberTextBox.TabIndex = 3;
      PortNumberTextBox.Tag = "Enter the port number being used by the SecureFTP site";
      PortNumberTextBox.MouseHover += SetTooltip;
      PortNumberTextBox.Validating += PortNumberTextBox_Validating;
      // PortNumberLabel
      PortNumberLabel.AutoSize = true;
      PortNumberLabel.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
      PortNumberLabel.Location = new Point(9, 50);
      PortNumberLabel.Name = "PortNumberLabel";
      PortNumberLabel.Size = new Size(80, 15);
      PortNumberLabel.TabIndex = 2;
      PortNumberLabel.Text = "Port Number:";
      // HostNameTextBox
      HostNameTextBox.Location = new Point(105, 20);
      HostNameTextBox.MaxLength = 50;
      HostNameTextBox.Name = "HostNameTextBox";
      HostNameTextBox.Size = new Size(205, 21);
      HostNameTextBox.TabIndex = 1;
      HostNameTextBox.Tag = "Enter the hostname or ip address of the SecureFTP site where the cases are being submitted";
      HostNameTextBox.MouseHover += SetTooltip;
      HostNameTextBox.Validating += HostNameTextBox_Validating;
      // HostNameLabel
      HostNameLabel.AutoSize = true;
      HostNameLabel.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
      HostNameLabel.Location = new Point(9, 23);
      HostNameLabel.Name = "HostNameLabel";
      HostNameLabel.Size = new Size(73, 15);
      HostNameLabel.TabIndex = 0;
      HostNameLabel.Text = "Host Name:";
      // MiscellaneousGroupBox
      MiscellaneousGroupBox.Controls.Add(LogCheckBox);
      MiscellaneousGroupBox.Controls.Add(ActivityCheckBox);
      MiscellaneousGroupBox.Controls.Add(DeleteCheckBox);
      MiscellaneousGroupBox.Location = new Point(245, 174);
      MiscellaneousGroupBox.Name = "MiscellaneousGroupBox";
      MiscellaneousGroupBox.Size = new Size(339, 135);
      MiscellaneousGroupBox.TabIndex = 3;
      MiscellaneousGroupBox.TabStop = false;
      MiscellaneousGroupBox.Text = "Miscellaneous";
      // LogCheckBox
      LogCheckBox.AutoSize = true;
      LogCheckBox.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
      LogCheckBox.Location = new Point(9, 47);
      LogCheckBox.Name = "LogCheckBox";
      LogCheckBox.Size = new Size(113, 19);
      LogCheckBox.TabIndex = 1;
      LogCheckBox.Tag = "Check this box to save all activity messages to the log file";
      LogCheckBox.Text = "Save to Log File";
      LogCheckBox.UseVisualStyleBackColor = true;
      LogCheckBox.Click += LogCheckBox_Click;
      LogCheckBox.MouseHover += SetTooltip;
      // ActivityCheckBox
      ActivityCheckBox.AutoSize = true;
      ActivityCheckBox.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
      ActivityCheckBox.Location = new Point(9, 20);
      ActivityCheckBox.Name = "ActivityCheckBox";
      ActivityCheckBox.Size = new Size(166, 19);
      ActivityCheckBox.TabIndex = 0;
      ActivityCheckBox.Tag = "Check this box to display all activity messages";
      ActivityCheckBox.Text = "Display Activity Messages";
      ActivityCheckBox.UseVisualStyleBackColor = true;
      ActivityCheckBox.Click += ActivityCheckBox_Click;
      ActivityCheckBox.MouseHover += SetTooltip;
      // DeleteCheckBox
      DeleteCheckBox.AutoSize = true;
      DeleteCheckBox.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
      DeleteCheckBox.Location = new Point(9, 74);
      DeleteCheckBox.Name = "DeleteCheckBox";
      DeleteCheckBox.Size = new Size(134, 19);
      DeleteCheckBox.TabIndex = 2;
      DeleteCheckBox.Tag = "Check this box to delete each submission's source files after submission";
      DeleteCheckBox.Text = "Delete Source Files";
      DeleteCheckBox.UseVisualStyleBackColor = true;
      DeleteCheckBox.Click += DeleteCheckBox_Click;
      DeleteCheckBox.MouseHover += SetTooltip;
      // tabHistorical
      tabHistorical.BackColor = Color.White;
      tabHistorical.Controls.Add(AccidentGroupBox);
      tabHistorical.Controls.Add(RestrainingOrderGroupBox);
      tabHistorical.Controls.Add(FieldInterviewGroupBox);
      tabHistorical.Controls.Add(MiscGroupBox);
      tabHistorical.Controls.Add(CitationGroupBox);
      tabHistorical.Controls.Add(WarrantGroupBox);
      tabHistorical.Controls.Add(ArrestGroupBox);
      tabHistorical.Controls.Add(IncidentGroupBox);
      tabHistorical.Cursor = Cursors.Default;
      tabHistorical.Location = new Point(4, 24);
      tabHistorical.Name = "tabHistorical";
      tabHistorical.Size = new Size(590, 421);
      tabHistorical.TabIndex = 2;
      tabHistorical.Text = "Historical Configuration";
      tabHistorical.UseVisualStyleBackColor = true;
      // AccidentGroupBox
      AccidentGroupBox.Controls.Add(AccidentTimeSpanComboBox);
      AccidentGroupBox.Controls.Add(AccidentCheckBox);
      AccidentGroupBox.Controls.Add(AccidentFromDateTextBox);
      AccidentGroupBox.Controls.Add(AccidentTimeSpanLabel);
      AccidentGroupBox.Controls.Add(AccidentFromDateLabel);
      AccidentGroupBox.Location = new Point(6, 269);
      AccidentGroupBox.Name = "AccidentGroupBox";
      AccidentGroupBox.Size = new Size(285, 82);
      AccidentGroupBox.TabIndex = 7;
      AccidentGroupBox.TabStop = false;
      AccidentGroupBox.Text = "Accident";
      // AccidentTimeSpanComboBox
      AccidentTimeSpanComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
      AccidentTimeSpanComboBox.FormattingEnabled = true;
      AccidentTimeSpanComboBox.Items.AddRange(new object[] { "DAY", "WEEK", "MONTH", "YEAR" });
      AccidentTimeSpanComboBox.Location = new Point(158, 47);
      AccidentTimeSpanComboBox.Name = "AccidentTimeSpanComboBox";
      AccidentTimeSpanComboBox.Size = new Size(121, 23);
      AccidentTimeSpanComboBox.TabIndex = 4;
      AccidentTimeSpanComboBox.Tag = "Select the timespan for sending historical accidents.";
      AccidentTimeSpanComboBox.MouseHover += SetTooltip;
      AccidentTimeSpanComboBox.SelectedIndexChanged += AccidentTimeSpanComboBox_SelectedIndexChanged;
      // AccidentCheckBox
      AccidentCheckBox.AutoSize = true;
      AccidentCheckBox.Checked = true;
      AccidentCheckBox.CheckState = CheckState.Checked;
      AccidentCheckBox.Location = new Point(12, 23);
      AccidentCheckBox.Name = "AccidentCheckBox";
      AccidentCheckBox.Size = new Size(57, 19);
      AccidentCheckBox.TabIndex = 0;
      AccidentCheckBox.Tag = "Check this box to enable historical submission of accidents.";
      AccidentCheckBox.Text = "Active";
      AccidentCheckBox.UseVisualStyleBackColor = true;
      AccidentCheckBox.Click += AccidentCheckBox_Click;
      AccidentCheckBox.MouseHover += SetTooltip;
      // AccidentFromDateTextBox
      AccidentFromDateTextBox.Location = new Point(159, 21);
      AccidentFromDateTextBox.MaxLength = 10;
      AccidentFromDateTextBox.Name = "AccidentFromDateTextBox";
      AccidentFromDateTextBox.Size = new Size(88, 21);
      AccidentFromDateTextBox.TabIndex = 2;
      AccidentFromDateTextBox.Tag = "Enter the date to start sending historical cases.";
      AccidentFromDateTextBox.MouseHover += SetTooltip;
      AccidentFromDateTextBox.Validating += AccidentFromDateTextBox_Validating;
      // AccidentTimeSpanLabel
      AccidentTimeSpanLabel.AutoSize = true;
      AccidentTimeSpanLabel.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
      AccidentTimeSpanLabel.Location = new Point(85, 50);
      AccidentTimeSpanLabel.Name = "AccidentTimeSpanLabel";
      AccidentTimeSpanLabel.Size = new Size(70, 15);
      AccidentTimeSpanLabel.TabIndex = 3;
      AccidentTimeSpanLabel.Text = "Time Span:";
      // AccidentFromDateLabel
      AccidentFromDateLabel.AutoSize = true;
      AccidentFromDateLabel.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
      AccidentFromDateLabel.Location = new Point(85, 24);
      AccidentFromDateLabel.Name = "AccidentFromDateLabel";
      AccidentFromDateLabel.Size = new Size(68, 15);
      AccidentFromDateLabel.TabIndex = 1;
      AccidentFromDateLabel.Text = "From Date:";
      // RestrainingOrderGroupBox
      RestrainingOrderGroupBox.Controls.Add(RestrainingOrderTimeSpanComboBox);
      RestrainingOrderGroupBox.Controls.Add(RestrainingOrderCheckBox);
      RestrainingOrderGroupBox.Controls.Add(RestrainingOrderFromDateTextBox);
      RestrainingOrderGroupBox.Controls.Add(RestrainingOrderTimeSpanLabel);
      RestrainingOrderGroupBox.Controls.Add(RestrainingOrderFromDateLabel);
      RestrainingOrderGroupBox.Location = new Point(297, 181);
      RestrainingOrderGroupBox.Name = "RestrainingOrderGroupBox";
      RestrainingOrderGroupBox.Size = new Size(285, 82);
      RestrainingOrderGroupBox.TabIndex = 6;
      RestrainingOrderGroupBox.TabStop = false;
      RestrainingOrderGroupBox.Text = "Order";
      // RestrainingOrderTimeSpanComboBox
      RestrainingOrderTimeSpanComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
      RestrainingOrderTimeSpanComboBox.FormattingEnabled = true;
      RestrainingOrderTimeSpanComboBox.Items.AddRange(new object[] { "DAY", "WEEK", "MONTH", "YEAR" });
      RestrainingOrderTimeSpanComboBox.Location = new Point(158, 47);
      RestrainingOrderTimeSpanComboBox.Name = "RestrainingOrderTimeSpanComboBox";
      RestrainingOrderTimeSpanComboBox.Size = new Size(121, 23);
      RestrainingOrderTimeSpanComboBox.TabIndex = 4;
      RestrainingOrderTimeSpanComboBox.Tag = "Select the timespan for sending historical orders.";
      RestrainingOrderTimeSpanComboBox.MouseHover += SetTooltip;
      RestrainingOrderTimeSpanComboBox.SelectedIndexChanged += RestrainingOrderTimeSpanComboBox_SelectedIndexChanged;
      // RestrainingOrderCheckBox
      RestrainingOrderCheckBox.AutoSize = true;
      RestrainingOrderCheckBox.Checked = true;
      RestrainingOrderCheckBox.CheckState = CheckState.Checked;
      RestrainingOrderCheckBox.Location = new Point(12, 23);
      RestrainingOrderCheckBox.Name = "RestrainingOrderCheckBox";
      RestrainingOrderCheckBox.Size = new Size(57, 19);
      RestrainingOrderCheckBox.TabIndex = 0;
      RestrainingOrderCheckBox.Tag = "Check this box to enable historical submission of orders.";
      RestrainingOrderCheckBox.Text = "Active";
      RestrainingOrderCheckBox.UseVisualStyleBackColor = true;
      RestrainingOrderCheckBox.Click += RestrainingOrderCheckBox_Click;
      RestrainingOrderCheckBox.MouseHover += SetTooltip;
      // RestrainingOrderFromDateTextBox
      RestrainingOrderFromDateTextBox.Location = new Point(159, 21);
      RestrainingOrderFromDateTextBox.MaxLength = 10;
      RestrainingOrderFromDateTextBox.Name = "RestrainingOrderFromDateTextBox";
      RestrainingOrderFromDateTextBox.Size = new Size(88, 21);
      RestrainingOrderFromDateTextBox.TabIndex = 2;
      RestrainingOrderFromDateTextBox.Tag = "Enter the date to start sending historical cases.";
      RestrainingOrderFromDateTextBox.MouseHover += SetTooltip;
      RestrainingOrderFromDateTextBox.Validating += RestrainingOrderFromDateTextBox_Validating;
      // RestrainingOrderTimeSpanLabel
      RestrainingOrderTimeSpanLabel.AutoSize = true;
      RestrainingOrderTimeSpanLabel.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
      RestrainingOrderTimeSpanLabel.Location = new Point(85, 50);
      RestrainingOrderTimeSpanLabel.Name = "RestrainingOrderTimeSpanLabel";
      RestrainingOrderTimeSpanLabel.Size = new Size(70, 15);
      RestrainingOrderTimeSpanLabel.TabIndex = 3;
      RestrainingOrderTimeSpanLabel.Text = "Time Span:";
      // RestrainingOrderFromDateLabel
      RestrainingOrderFromDateLabel.AutoSize = true;
      RestrainingOrderFromDateLabel.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
      RestrainingOrderFromDateLabel.Location = new Point(85, 24);
      RestrainingOrderFromDateLabel.Name = "RestrainingOrderFromDateLabel";
      RestrainingOrderFromDateLabel.Size = new Size(68, 15);
      RestrainingOrderFromDateLabel.TabIndex = 1;
      RestrainingOrderFromDateLabel.Text = "From Date:";
      // FieldInterviewGroupBox
      FieldInterviewGroupBox.Controls.Add(FieldInterviewTimeSpanComboBox);
      FieldInterviewGroupBox.Controls.Add(FieldInterviewCheckBox);
      FieldInterviewGroupBox.Controls.Add(FieldInterviewFromDateTextBox);
      FieldInterviewGroupBox.Controls.Add(FieldInterviewTimeSpanLabel);
      FieldInterviewGroupBox.Controls.Add(FieldInterviewFromDateLabel);
      FieldInterviewGroupBox.Location = new Point(6, 181);
      FieldInterviewGroupBox.Name = "FieldInterviewGroupBox";
      FieldInterviewGroupBox.Size = new Size(285, 82);
      FieldInterviewGroupBox.TabIndex = 5;
      FieldInterviewGroupBox.TabStop = false;
      FieldInterviewGroupBox.Text = "Field Interview";
      // FieldInterviewTimeSpanComboBox
      FieldInterviewTimeSpanComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
      FieldInterviewTimeSpanComboBox.FormattingEnabled = true;
      FieldInterviewTimeSpanComboBox.Items.AddRange(new object[] { "DAY", "WEEK", "MONTH", "YEAR" });
      FieldInterviewTimeSpanComboBox.Location = new Point(158, 47);
      FieldInterviewTimeSpanComboBox.Name = "FieldInterviewTimeSpanComboBox";
      FieldInterviewTimeSpanComboBox.Size = new Size(121, 23);
      FieldInterviewTimeSpanComboBox.TabIndex = 4;
      FieldInterviewTimeSpanComboBox.Tag = "Select the timespan for sending historical field interviews.";
      FieldInterviewTimeSpanComboBox.MouseHover += SetTooltip;
      FieldInterviewTimeSpanComboBox.SelectedIndexChanged += FieldInterviewTimeSpanComboBox_SelectedIndexChanged;
      // FieldInterviewCheckBox
      FieldInterviewCheckBox.AutoSize = true;
      FieldInterviewCheckBox.Checked = true;
      FieldInterviewCheckBox.CheckState = CheckState.Checked;
      FieldInterviewCheckBox.Location = new Point(12, 23);
      FieldInterviewCheckBox.Name = "FieldInterviewCheckBox";
      FieldInterviewCheckBox.Size = new Size(57, 19);
      FieldInterviewCheckBox.TabIndex = 0;
      FieldInterviewCheckBox.Tag = "Check this box to enable historical submission of field interviews.";
      FieldInterviewCheckBox.Text = "Active";
      FieldInterviewCheckBox.UseVisualStyleBackColor = true;
      FieldInterviewCheckBox.Click += FieldInterviewCheckBox_Click;
      FieldInterviewCheckBox.MouseHover += SetTooltip;
      // FieldInterviewFromDateTextBox
      FieldInterviewFromDateTextBox.Location = new Point(159, 21);
      FieldInterviewFromDateTextBox.MaxLength = 10;
      FieldInterviewFromDateTextBox.Name = "FieldInterviewFromDateTextBox";
      FieldInterviewFromDateTextBox.Size = new Size(88, 21);
      FieldInterviewFromDateTextBox.TabIndex = 2;
      FieldInterviewFromDateTextBox.Tag = "Enter the date to start sending historical cases.";
      FieldInterviewFromDateTextBox.MouseHover += SetTooltip;
      FieldInterviewFromDateTextBox.Validating += FieldInterviewFromDateTextBox_Validating;
      // FieldInterviewTimeSpanLabel
      FieldInterviewTimeSpanLabel.AutoSize = true;
      FieldInterviewTimeSpanLabel.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
      FieldInterviewTimeSpanLabel.Location = new Point(85, 50);
      FieldInterviewTimeSpanLabel.Name = "FieldInterviewTimeSpanLabel";
      FieldInterviewTimeSpanLabel.Size = new Size(70, 15);
      FieldInterviewTimeSpanLabel.TabIndex = 3;
      FieldInterviewTimeSpanLabel.Text = "Time Span:";
      // FieldInterviewFromDateLabel
      FieldInterviewFromDateLabel.AutoSize = true;
      FieldInterviewFromDateLabel.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
      FieldInterviewFromDateLabel.Location = new Point(85, 24);
      FieldInterviewFromDateLabel.Name = "FieldInterviewFromDateLabel";
      FieldInterviewFromDateLabel.Size = new Size(68, 15);
      FieldInterviewFromDateLabel.TabIndex = 1;
      FieldInterviewFromDateLabel.Text = "From Date:";
      // MiscGroupBox
      MiscGroupBox.Controls.Add(EndDateTextBox);
      MiscGroupBox.Controls.Add(EndDateLabel);
      MiscGroupBox.Location = new Point(297, 269);
      MiscGroupBox.Name = "MiscGroupBox";
      MiscGroupBox.Size = new Size(285, 82);
      MiscGroupBox.TabIndex = 0;
      MiscGroupBox.TabStop = false;
      MiscGroupBox.Text = "Miscellaneous";
      // EndDateTextBox
      EndDateTextBox.Location = new Point(95, 20);
      EndDateTextBox.MaxLength = 10;
      EndDateTextBox.Name = "EndDateTextBox";
      EndDateTextBox.Size = new Size(88, 21);
      EndDateTextBox.TabIndex = 1;
      EndDateTextBox.Tag = "Enter the date historical submission will end.";
      EndDateTextBox.MouseHover += SetTooltip;
      EndDateTextBox.Validating += EndDateTextBox_Validating;
      // EndDateLabel
      EndDateLabel.AutoSize = true;
      EndDateLabel.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
      EndDateLabel.Location = new Point(9, 23);
      EndDateLabel.Name = "EndDateLabel";
      EndDateLabel.Size = new Size(61, 15);
      EndDateLabel.TabIndex = 0;
      EndDateLabel.Text = "End Date:";
      // CitationGroupBox
      CitationGroupBox.Controls.Add(CitationTimeSpanComboBox);
      CitationGroupBox.Controls.Add(CitationCheckBox);
      CitationGroupBox.Controls.Add(CitationFromDateTextBox);
      CitationGroupBox.Controls.Add(CitatonTimeSpanLabel);
      CitationGroupBox.Controls.Add(CitationFromDateLabel);
      CitationGroupBox.Location = new Point(297, 93);
      CitationGroupBox.Name = "CitationGroupBox";
      CitationGroupBox.Size = new Size(285, 82);
      CitationGroupBox.TabIndex = 4;
      CitationGroupBox.TabStop = false;
      CitationGroupBox.Text = "Citation";
      // CitationTimeSpanComboBox
      CitationTimeSpanComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
      CitationTimeSpanComboBox.FormattingEnabled = true;
      CitationTimeSpanComboBox.Items.AddRange(new object[] { "DAY", "WEEK", "MONTH", "YEAR" });
      CitationTimeSpanComboBox.Location = new Point(158, 47);
      CitationTimeSpanComboBox.Name = "CitationTimeSpanComboBox";
      CitationTimeSpanComboBox.Size = new Size(121, 23);
      CitationTimeSpanComboBox.TabIndex = 4;
      CitationTimeSpanComboBox.Tag = "Select the timespan for sending historical citations.";
      CitationTimeSpanComboBox.MouseHover += SetTooltip;
      CitationTimeSpanComboBox.SelectedIndexChanged += CitationTimeSpanComboBox_SelectedIndexChanged;
      // CitationCheckBox
      CitationCheckBox.AutoSize = true;
      CitationCheckBox.Checked = true;
      CitationCheckBox.CheckState = CheckState.Checked;
      CitationCheckBox.Location = new Point(12, 23);
      CitationCheckBox.Name = "CitationCheckBox";
      CitationCheckBox.Size = new Size(57, 19);
      CitationCheckBox.TabIndex = 0;
      CitationCheckBox.Tag = "Check this box to enable historical submission of citations.";
      CitationCheckBox.Text = "Active";
      CitationCheckBox.UseVisualStyleBackColor = true;
      CitationCheckBox.Click += CitationCheckBox_Click;
      CitationCheckBox.MouseHover += SetTooltip;
      // CitationFromDateTextBox
      CitationFromDateTextBox.Location = new Point(158, 21);
      CitationFromDateTextBox.MaxLength = 10;
      CitationFromDateTextBox.Name = "CitationFromDateTextBox";
      CitationFromDateTextBox.Size = new Size(88, 21);
      CitationFromDateTextBox.TabIndex = 2;
      CitationFromDateTextBox.Tag = "Enter the date to start sending historical cases.";
      CitationFromDateTextBox.MouseHover += SetTooltip;
      CitationFromDateTextBox.Validating += CitationFromDateTextBox_Validating;
      // CitatonTimeSpanLabel
      CitatonTimeSpanLabel.AutoSize = true;
      CitatonTimeSpanLabel.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
      CitatonTimeSpanLabel.Location = new Point(82, 50);
      CitatonTimeSpanLabel.Name = "CitatonTimeSpanLabel";
      CitatonTimeSpanLabel.Size = new Size(70, 15);
      CitatonTimeSpanLabel.TabIndex = 3;
      CitatonTimeSpanLabel.Text = "Time Span:";
      // CitationFromDateLabel
      CitationFromDateLabel.AutoSize = true;
      CitationFromDateLabel.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
      CitationFromDateLabel.Location = new Point(82, 24);
      CitationFromDateLabel.Name = "CitationFromDateLabel";
      CitationFromDateLabel.Size = new Size(68, 15);
      CitationFromDateLabel.TabIndex = 1;
      CitationFromDateLabel.Text = "From Date:";
      // WarrantGroupBox
      WarrantGroupBox.Controls.Add(WarrantTimeSpanComboBox);
      WarrantGroupBox.Controls.Add(WarrantCheckBox);
      WarrantGroupBox.Controls.Add(WarrantFromDateTextBox);
      WarrantGroupBox.Controls.Add(WarrantTimeSpanLabel);
      WarrantGroupBox.Controls.Add(WarrantFromDateLabel);
      WarrantGroupBox.Location = new Point(6, 93);
      WarrantGroupBox.Name = "WarrantGroupBox";
      WarrantGroupBox.Size = new Size(285, 82);
      WarrantGroupBox.TabIndex = 3;
      WarrantGroupBox.TabStop = false;
      WarrantGroupBox.Text = "Warrant";
      // WarrantTimeSpanComboBox
      WarrantTimeSpanComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
      WarrantTimeSpanComboBox.FormattingEnabled = true;
      WarrantTimeSpanComboBox.Items.AddRange(new object[] { "DAY", "WEEK", "MONTH", "YEAR" });
      WarrantTimeSpanComboBox.Location = new Point(158, 47);
      WarrantTimeSpanComboBox.Name = "WarrantTimeSpanComboBox";
      WarrantTimeSpanComboBox.Size = new Size(121, 23);
      WarrantTimeSpanComboBox.TabIndex = 4;
      WarrantTimeSpanComboBox.Tag = "Select the timespan for sending historical warrants.";
      WarrantTimeSpanComboBox.MouseHover += SetTooltip;
      WarrantTimeSpanComboBox.SelectedIndexChanged += WarrantTimeSpanComboBox_SelectedIndexChanged;
      // WarrantCheckBox
      WarrantCheckBox.AutoSize = true;
      WarrantCheckBox.Checked = true;
      WarrantCheckBox.CheckState = CheckState.Checked;
      WarrantCheckBox.Location = new Point(12, 23);
      WarrantCheckBox.Name = "WarrantCheckBox";
      WarrantCheckBox.Size = new Size(57, 19);
      WarrantCheckBox.TabIndex = 0;
      WarrantCheckBox.Tag = "Check this box to enable historical submission of warrants.";
      WarrantCheckBox.Text = "Active";
      WarrantCheckBox.UseVisualStyleBackColor = true;
      WarrantCheckBox.Click += WarrantCheckBox_Click;
      WarrantCheckBox.MouseHover += SetTooltip;
      // WarrantFromDateTextBox
      WarrantFromDateTextBox.Location = new Point(159, 21);
      WarrantFromDateTextBox.MaxLength = 10;
      WarrantFromDateTextBox.Name = "WarrantFromDateTextBox";
      WarrantFromDateTextBox.Size = new Size(88, 21);
      WarrantFromDateTextBox.TabIndex = 2;
      WarrantFromDateTextBox.Tag = "Enter the date to start sending historical cases.";
      WarrantFromDateTextBox.MouseHover += SetTooltip;
      WarrantFromDateTextBox.Validating += WarrantFromDateTextBox_Validating;
      // WarrantTimeSpanLabel
      WarrantTimeSpanLabel.AutoSize = true;
      WarrantTimeSpanLabel.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
      WarrantTimeSpanLabel.Location = new Point(85, 50);
      WarrantTimeSpanLabel.Name = "WarrantTimeSpanLabel";
      WarrantTimeSpanLabel.Size = new Size(70, 15);
      WarrantTimeSpanLabel.TabIndex = 3;
      WarrantTimeSpanLabel.Text = "Time Span:";
      // WarrantFromDateLabel
      WarrantFromDateLabel.AutoSize = true;
      WarrantFromDateLabel.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
      WarrantFromDateLabel.Location = new Point(85, 24);
      WarrantFromDateLabel.Name = "WarrantFromDateLabel";
      WarrantFromDateLabel.Size = new Size(68, 15);
      WarrantFromDateLabel.TabIndex = 1;
      WarrantFromDateLabel.Text = "From Date:";
      // ArrestGroupBox
      ArrestGroupBox.Controls.Add(ArrestTimeSpanComboBox);
      ArrestGroupBox.Controls.Add(ArrestCheckBox);
      ArrestGroupBox.Controls.Add(ArrestFromDateTextBox);
      ArrestGroupBox.Controls.Add(ArrestTimeSpanLabel);
      ArrestGroupBox.Controls.Add(ArrestFromDateLabel);
      ArrestGroupBox.Location = new Point(297, 7);
      ArrestGroupBox.Name = "ArrestGroupBox";
      ArrestGroupBox.Size = new Size(285, 80);
      ArrestGroupBox.TabIndex = 2;
      ArrestGroupBox.TabStop = false;
      ArrestGroupBox.Text = "Arrest";
      // ArrestTimeSpanComboBox
      ArrestTimeSpanComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
      ArrestTimeSpanComboBox.FormattingEnabled = true;
      ArrestTimeSpanComboBox.Items.AddRange(new object[] { "DAY", "WEEK", "MONTH", "YEAR" });
      ArrestTimeSpanComboBox.Location = new Point(158, 47);
      ArrestTimeSpanComboBox.Name = "ArrestTimeSpanComboBox";
      ArrestTimeSpanComboBox.Size = new Size(121, 23);
      ArrestTimeSpanComboBox.TabIndex = 4;
      ArrestTimeSpanComboBox.Tag = "Select the timespan for sending historical arrests.";
      ArrestTimeSpanComboBox.MouseHover += SetTooltip;
      ArrestTimeSpanComboBox.SelectedIndexChanged += ArrestTimeSpanComboBox_SelectedIndexChanged;
      // ArrestCheckBox
      ArrestCheckBox.AutoSize = true;
      ArrestCheckBox.Checked = true;
      ArrestCheckBox.CheckState = CheckState.Checked;
      ArrestCheckBox.Location = new Point(12, 23);
      ArrestCheckBox.Name = "ArrestCheckBox";
      ArrestCheckBox.Size = new Size(57, 19);
      ArrestCheckBox.TabIndex = 0;
      ArrestCheckBox.Tag = "Check this box to enable historical submission of arrests.";
      ArrestCheckBox.Text = "Active";
      ArrestCheckBox.UseVisualStyleBackColor = true;
      ArrestCheckBox.Click += ArrestCheckBox_Click;
      ArrestCheckBox.MouseHover += SetTooltip;
      // ArrestFromDateTextBox
      ArrestFromDateTextBox.Location = new Point(158, 20);
      ArrestFromDateTextBox.MaxLength = 10;
      ArrestFromDateTextBox.Name = "ArrestFromDateTextBox";
      ArrestFromDateTextBox.Size = new Size(88, 21);
      ArrestFromDateTextBox.TabIndex = 2;
      ArrestFromDateTextBox.Tag = "Enter the date to start sending historical cases.";
      ArrestFromDateTextBox.MouseHover += SetTooltip;
      ArrestFromDateTextBox.Validating += ArrestFromDateTextBox_Validating;
      // ArrestTimeSpanLabel
      ArrestTimeSpanLabel.AutoSize = true;
      ArrestTimeSpanLabel.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
      ArrestTimeSpanLabel.Location = new Point(82, 53);
      ArrestTimeSpanLabel.Name = "ArrestTimeSpanLabel";
      ArrestTimeSpanLabel.Size = new Size(70, 15);
      ArrestTimeSpanLabel.TabIndex = 3;
      ArrestTimeSpanLabel.Text = "Time Span:";
      // ArrestFromDateLabel
      ArrestFromDateLabel.AutoSize = true;
      ArrestFromDateLabel.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
      ArrestFromDateLabel.Location = new Point(82, 24);
      ArrestFromDateLabel.Name = "ArrestFromDateLabel";
      ArrestFromDateLabel.Size = new Size(68, 15);
      ArrestFromDateLabel.TabIndex = 1;
      ArrestFromDateLabel.Text = "From Date:";
      // IncidentGroupBox
      IncidentGroupBox.Controls.Add(IncidentTimeSpanComboBox);
      IncidentGroupBox.Controls.Add(IncidentCheckBox);
      IncidentGroupBox.Controls.Add(IncidentFromDateTextBox);
      IncidentGroupBox.Controls.Add(IncidentTimeSpanLabel);
      IncidentGroupBox.Controls.Add(IncidentFromDateLabel);
      IncidentGroupBox.Location = new Point(6, 6);
      IncidentGroupBox.Name = "IncidentGroupBox";
      IncidentGroupBox.Size = new Size(285, 81);
      IncidentGroupBox.TabIndex = 1;
      IncidentGroupBox.TabStop = false;
      IncidentGroupBox.Text = "Incident";
      // IncidentTimeSpanComboBox
      IncidentTimeSpanComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
      IncidentTimeSpanComboBox.FormattingEnabled = true;
      IncidentTimeSpanComboBox.Items.AddRange(new object[] { "DAY", "WEEK", "MONTH", "YEAR" });
      IncidentTimeSpanComboBox.Location = new Point(159, 48);
      IncidentTimeSpanComboBox.Name = "IncidentTimeSpanComboBox";
      IncidentTimeSpanComboBox.Size = new Size(121, 23);
      IncidentTimeSpanComboBox.TabIndex = 4;
      IncidentTimeSpanComboBox.Tag = "Select the timespan for sending historical incidents.";
      IncidentTimeSpanComboBox.MouseHover += SetTooltip;
      IncidentTimeSpanComboBox.SelectedIndexChanged += IncidentTimeSpanComboBox_SelectedIndexChanged;
      // IncidentCheckBox
      IncidentCheckBox.AutoSize = true;
      IncidentCheckBox.Checked = true;
      IncidentCheckBox.CheckState = CheckState.Checked;
      IncidentCheckBox.Location = new Point(12, 23);
      IncidentCheckBox.Name = "IncidentCheckBox";
      IncidentCheckBox.Size = new Size(57, 19);
      IncidentCheckBox.TabIndex = 0;
      IncidentCheckBox.Tag = "Check this box to enable historical submission of incidents.";
      IncidentCheckBox.Text = "Active";
      IncidentCheckBox.UseVisualStyleBackColor = true;
      IncidentCheckBox.Click += IncidentCheckBox_Click;
      IncidentCheckBox.MouseHover += SetTooltip;
      // IncidentFromDateTextBox
      IncidentFromDateTextBox.Location = new Point(159, 21);
      IncidentFromDateTextBox.MaxLength = 10;
      IncidentFromDateTextBox.Name = "IncidentFromDateTextBox";
      IncidentFromDateTextBox.Size = new Size(88, 21);
      IncidentFromDateTextBox.TabIndex = 2;
      IncidentFromDateTextBox.Tag = "Enter the date to start sending historical cases.";
      IncidentFromDateTextBox.MouseHover += SetTooltip;
      IncidentFromDateTextBox.Validating += IncidentFromDateTextBox_Validating;
      // IncidentTimeSpanLabel
      IncidentTimeSpanLabel.AutoSize = true;
      IncidentTimeSpanLabel.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
      IncidentTimeSpanLabel.Location = new Point(85, 51);
      IncidentTimeSpanLabel.Name = "IncidentTimeSpanLabel";
      IncidentTimeSpanLabel.Size = new Size(70, 15);
      IncidentTimeSpanLabel.TabIndex = 3;
      IncidentTimeSpanLabel.Text = "Time Span:";
      // IncidentFromDateLabel
      IncidentFromDateLabel.AutoSize = true;
      IncidentFromDateLabel.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
      IncidentFromDateLabel.Location = new Point(85, 24);
      IncidentFromDateLabel.Name = "IncidentFromDateLabel";
      IncidentFromDateLabel.Size = new Size(68, 15);
      IncidentFromDateLabel.TabIndex = 1;
      IncidentFromDateLabel.Text = "From Date:";
      // errorProvider
      errorProvider.ContainerControl = this;
      // usrConfiguration
      AutoScaleDimensions = new SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      Controls.Add(TabConfiguration);
      Name = "usrConfiguration";
      Size = new Size(598, 449);
      TabConfiguration.ResumeLayout(false);
      TabConfig.ResumeLayout(false);
      DeliveryMethodGroupBox.ResumeLayout(false);
      DeliveryMethodGroupBox.PerformLayout();
      SubmissionRulesGroupBox.ResumeLayout(false);
      SubmissionRulesGroupBox.PerformLayout();
      SchedulingGroupBox.ResumeLayout(false);
      SchedulingGroupBox.PerformLayout();
      SecureFTPGroupBox.ResumeLayout(false);
      SecureFTPGroupBox.PerformLayout();
      MiscellaneousGroupBox.ResumeLayout(false);
      MiscellaneousGroupBox.PerformLayout();
      tabHistorical.ResumeLayout(false);
      AccidentGroupBox.ResumeLayout(false);
      AccidentGroupBox.PerformLayout();
      RestrainingOrderGroupBox.ResumeLayout(false);
      RestrainingOrderGroupBox.PerformLayout();
      FieldInterviewGroupBox.ResumeLayout(false);
      FieldInterviewGroupBox.PerformLayout();
      MiscGroupBox.ResumeLayout(false);
      MiscGroupBox.PerformLayout();
      CitationGroupBox.ResumeLayout(false);
      CitationGroupBox.PerformLayout();
      WarrantGroupBox.ResumeLayout(false);
      WarrantGroupBox.PerformLayout();
      ArrestGroupBox.ResumeLayout(false);
      ArrestGroupBox.PerformLayout();
      IncidentGroupBox.ResumeLayout(false);
      IncidentGroupBox.PerformLayout();
      ((ISupportInitialize)errorProvider).EndInit();
      ResumeLayout(false);
    }
    #endregion
  }
}
