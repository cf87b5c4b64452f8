/*
 * Keeps the historical-submission settings in private fields, shows them in the designer-built
 * controls, and tells a subscriber when the user changes one. A host pushes stored values in
 * through the public properties. While FormLoading is true, OnConfigurationSettingsChanged raises
 * nothing, so a host can set it before a bulk load. The Click, SelectedIndexChanged and Validating
 * handlers copy user edits back into the fields and then raise ConfigurationSettingsChanged. Dates
 * are held internally as MM/dd/yyyy and read out as yyyyMMdd through SetYMD and GetYMD. Times, the
 * polling interval and dates are checked in Validating handlers, which cancel the focus change and
 * show an ErrorProvider message when input is bad.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace QuaveVik.Zalvero.InformIQ.Historical.CustomControls
{
    public partial class usrConfiguration : UserControl
    {
        /// <summary>
        /// True only when the text parses as a 32-bit integer; null or empty returns false without
        /// parsing. int.TryParse accepts a leading sign and surrounding white space, so those count
        /// as numeric here. SetYMD uses this to reject text such as "2024ab07".
        /// </summary>
        private static bool IsNumeric(string inputValue)
        {
            if (string.IsNullOrEmpty(inputValue))
            {
                return false;
            }
            int number;
            return int.TryParse(inputValue, out number);
        }

        /// <summary>
        /// Accepts one of two forms, and the whole text must match. The first is a 12-hour time:
        /// hour 1–12 with an optional leading zero, a ':' or '.' separator, optional seconds, an
        /// optional space, and AM or PM in any letter case. The second is a 24-hour time with hour
        /// 0–23 and no suffix. "3.15 pm" and "15:15" pass. "13:00 PM" fails, because neither form
        /// allows an hour of 13 followed by a suffix.
        /// </summary>
        private string m_timePattern = "^((([0]?[1-9]|1[0-2])(:|\\.)[0-5][0-9]((:|\\.)[0-5][0-9])?( )?(AM|am|aM|Am|PM|pm|pM|Pm))|(([0]?[0-9]|1[0-9]|2[0-3])(:|\\.)[0-5][0-9]((:|\\.)[0-5][0-9])?))$";
        /// <summary>
        /// Matches one or two digits, a slash, one or two digits, a slash, then four or two digits.
        /// The pattern has no anchors, so IsMatch succeeds when such a run appears anywhere in the
        /// text. ValidateDate follows it with a Convert.ToDateTime check.
        /// </summary>
        private string m_datePattern = "((\\d{2})|(\\d))\\/((\\d{2})|(\\d))\\/((\\d{4})|(\\d{2}))";
        /// <summary>
        /// Written through FormLoading; while true, no settings-changed event is raised.
        /// </summary>
        private bool m_formLoading;
        /// <summary>
        /// Raised after an accepted user edit; sender is this control and the arguments carry no
        /// data.
        /// </summary>
        public event ConfigurationSettingsChangedEventHandler ConfigurationSettingsChanged;

        public delegate void ConfigurationSettingsChangedEventHandler(object sender, EventArgs e);

        /// <summary>
        /// Raises the event only when a handler is attached and the control is not loading.
        /// Property setters that assign a ComboBox SelectedItem trigger SelectedIndexChanged, and
        /// those handlers call this method. Setting FormLoading to true first stops a bulk load
        /// from raising the event once per combo box.
        /// </summary>
        protected virtual void OnConfigurationSettingsChanged(EventArgs e)
        {  //if any setting changes, raise an event to the subscriber
            if (ConfigurationSettingsChanged != null && !m_formLoading)
            {
                this.ConfigurationSettingsChanged(this, e);
            }
        }

        #region Instance Variables

        //checkboxes
        private int m_pollingInterval;
        /// <summary>
        /// Each backing field here is written by its public property setter and by its control's
        /// handler, so a getter returns whichever of the two wrote last.
        /// </summary>
        private bool m_requireApprovalOnOff;
        private bool m_excludeDrugsOnOff;
        private bool m_excludeJuvenilesOnOff;
        private bool m_excludeSexCrimesOnOff;
        private bool m_activityMessagesOnOff;
        private bool m_logToFileOnOff;
        private bool m_exportAttachments;
        private bool m_exportImages;
        private bool m_HistoricalDispatchActivated;
        /// <summary>
        /// From-date fields hold MM/dd/yyyy text or an empty string; the FromDate getters convert
        /// them to yyyyMMdd on read.
        /// </summary>
        private string m_HistoricalDispatchFromDate;
        /// <summary>
        /// Time-span fields hold the combo box item text, one of DAY, WEEK, MONTH or YEAR when the
        /// value comes from the list.
        /// </summary>
        private string m_HistoricalDispatchTimeSpan;
        private bool m_HistoricalIncidentActivated;
        private string m_HistoricalIncidentFromDate;
        private string m_HistoricalIncidentTimeSpan;
        private bool m_HistoricalArrestActivated;
        private string m_HistoricalArrestFromDate;
        private string m_HistoricalArrestTimeSpan;
        private bool m_HistoricalWarrantActivated;
        private string m_HistoricalWarrantFromDate;
        private string m_HistoricalWarrantTimeSpan;
        private bool m_HistoricalCitationActivated;
        private string m_HistoricalCitationFromDate;
        private string m_HistoricalCitationTimeSpan;

        //textboxes
        private string m_startTime = string.Empty;
        private string m_endTime = string.Empty;
        /// <summary>
        /// Held in the same MM/dd/yyyy form as the from-date fields.
        /// </summary>
        private string m_historicalEndDate = string.Empty;

        #endregion

        #region Public Properties
        /// <summary>
        /// Controls whether OnConfigurationSettingsChanged raises anything; true suppresses the
        /// event.
        /// </summary>
        public bool FormLoading
        {
            set { m_formLoading = value; }
            get { return m_formLoading; }
        }

        /// <summary>
        /// A null or empty value becomes "12:00 AM" before it is stored. The text box is updated
        /// directly. The time pattern applies only when the box later raises Validating on a user
        /// focus change.
        /// </summary>
        public string StartTime
        {
            get { return m_startTime; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "12:00 AM";
                }
                m_startTime = value;
                StartTimeTextBox.Text = m_startTime;
            }
        }

        /// <summary>
        /// A null or empty value becomes "11:59 PM" before it is stored and shown.
        /// </summary>
        public string EndTime
        {
            get { return m_endTime; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "11:59 PM";
                }
                m_endTime = value;
                EndTimeTextBox.Text = m_endTime;
            }
        }

        /// <summary>
        /// Writes the number into the box as text. The 1–60 range is enforced in
        /// PollingIntervalTextBox_Validating, not here.
        /// </summary>
        public int PollingInterval
        {
            get { return m_pollingInterval; }
            set
            {
                m_pollingInterval = value;
                PollingIntervalTextBox.Text = m_pollingInterval.ToString();
            }
        }

        /// <summary>
        /// Assigning Checked in code does not raise the box's Click handler. This setter and the
        /// other boolean setters therefore change only the field and the box, and they raise no
        /// event.
        /// </summary>
        public bool RequireApproval
        {
            get { return m_requireApprovalOnOff; }
            set
            {
                m_requireApprovalOnOff = value;
                ApprovalCheckBox.Checked = m_requireApprovalOnOff;
            }
        }

        public bool ExcludeDrugs
        {
            get { return m_excludeDrugsOnOff; }
            set
            {
                m_excludeDrugsOnOff = value;
                ExcludeDrugsCheckBox.Checked = m_excludeDrugsOnOff;
            }
        }

        public bool ExcludeJuveniles
        {
            get { return m_excludeJuvenilesOnOff; }
            set
            {
                m_excludeJuvenilesOnOff = value;
                ExcludeJuvenilesCheckBox.Checked = m_excludeJuvenilesOnOff;
            }
        }

        public bool ExcludeSexCrimes
        {
            get { return m_excludeSexCrimesOnOff; }
            set
            {
                m_excludeSexCrimesOnOff = value;
                ExcludeSexCrimesCheckBox.Checked = m_excludeSexCrimesOnOff;
            }
        }

        public bool ActivityMessagesOnOff
        {
            get { return m_activityMessagesOnOff; }
            set
            {
                m_activityMessagesOnOff = value;
                ActivityCheckBox.Checked = m_activityMessagesOnOff;
            }
        }

        public bool LogToFileOnOff
        {
            get { return m_logToFileOnOff; }
            set
            {
                m_logToFileOnOff = value;
                LogCheckBox.Checked = m_logToFileOnOff;
            }
        }

        /// <summary>
        /// Takes and returns yyyyMMdd. The setter stores SetYMD's MM/dd/yyyy form and shows it; the
        /// getter passes that through GetYMD. On a month-first culture, setting "20240307" shows
        /// "03/07/2024", and reading returns "20240307". Input SetYMD rejects is stored as an empty
        /// string, so reading also gives empty.
        /// </summary>
        public string HistoricalEndDate
        {
            get { return GetYMD(m_historicalEndDate); }
            set
            {
                m_historicalEndDate = SetYMD(value);
                EndDateTextBox.Text = m_historicalEndDate;
            }
        }

        public bool ExportAttachments
        {
            get { return m_exportAttachments; }
            set
            {
                m_exportAttachments = value;
                AttachmentsCheckBox.Checked = m_exportAttachments;
            }
        }

        public bool  ExportImages
        {
            get { return m_exportImages; }
            set
            {
                m_exportImages = value;
                ImagesCheckBox.Checked = m_exportImages;
            }
        }

        public bool HistoricalDispatchActivated
        {
            get { return m_HistoricalDispatchActivated; }
            set
            {
                m_HistoricalDispatchActivated = value;
                DispatchCheckBox.Checked = m_HistoricalDispatchActivated;
            }
        }

        /// <summary>
        /// Same yyyyMMdd-in, yyyyMMdd-out round trip as HistoricalEndDate, applied to the dispatch
        /// box.
        /// </summary>
        public string HistoricalDispatchFromDate
        {
            get { return GetYMD(m_HistoricalDispatchFromDate); }
            set
            {
                m_HistoricalDispatchFromDate = SetYMD(value);
                DispatchFromDateTextBox.Text = m_HistoricalDispatchFromDate;
            }
        }

        /// <summary>
        /// When the assignment changes the selection, DispatchTimeSpanComboBox_SelectedIndexChanged
        /// runs, writes the same text back into the field, and raises the settings event unless
        /// FormLoading is true.
        /// </summary>
        public string HistoricalDispatchTimeSpan
        {
            get { return m_HistoricalDispatchTimeSpan; }
            set
            {
                m_HistoricalDispatchTimeSpan = value;
                DispatchTimeSpanComboBox.SelectedItem = m_HistoricalDispatchTimeSpan;
            }
        }

        public bool  HistoricalIncidentActivated
        {
            get { return m_HistoricalIncidentActivated; }
            set
            {
                m_HistoricalIncidentActivated = value;
                IncidentCheckBox.Checked = m_HistoricalIncidentActivated;
            }
        }

        /// <summary>
        /// Same round trip as the other from-date properties, for the incident box.
        /// </summary>
        public string HistoricalIncidentFromDate
        {
            get { return GetYMD(m_HistoricalIncidentFromDate); }
            set
            {
                m_HistoricalIncidentFromDate = SetYMD(value);
                IncidentFromDateTextBox.Text = m_HistoricalIncidentFromDate;
            }
        }

        /// <summary>
        /// Changing the selection here runs IncidentTimeSpanComboBox_SelectedIndexChanged, with the
        /// same event behavior as the dispatch time span.
        /// </summary>
        public string HistoricalIncidentTimeSpan
        {
            get { return m_HistoricalIncidentTimeSpan; }
            set
            {
                m_HistoricalIncidentTimeSpan = value;
                IncidentTimeSpanComboBox.SelectedItem = m_HistoricalIncidentTimeSpan; ;
            }
        }

        public bool HistoricalArrestActivated
        {
            get { return m_HistoricalArrestActivated; }
            set
            {
                m_HistoricalArrestActivated = value;
                ArrestCheckBox.Checked = m_HistoricalArrestActivated;
            }
        }

        /// <summary>
        /// Same round trip as the other from-date properties, for the arrest box.
        /// </summary>
        public string HistoricalArrestFromDate
        {
            get { return GetYMD(m_HistoricalArrestFromDate); }
            set
            {
                m_HistoricalArrestFromDate = SetYMD(value);
                ArrestFromDateTextBox.Text = m_HistoricalArrestFromDate;
            }
        }

        /// <summary>
        /// Changing the selection here runs ArrestTimeSpanComboBox_SelectedIndexChanged and raises
        /// the event unless loading.
        /// </summary>
        public string HistoricalArrestTimeSpan
        {
            get { return m_HistoricalArrestTimeSpan; }
            set
            {
                m_HistoricalArrestTimeSpan = value;
                ArrestTimeSpanComboBox.SelectedItem = m_HistoricalArrestTimeSpan;
            }
        }

        public bool HistoricalWarrantActivated
        {
            get { return m_HistoricalWarrantActivated; }
            set
            {
                m_HistoricalWarrantActivated = value;
                WarrantCheckBox.Checked = m_HistoricalWarrantActivated;
            }
        }

        /// <summary>
        /// Same round trip as the other from-date properties, for the warrant box.
        /// </summary>
        public string HistoricalWarrantFromDate
        {
            get { return GetYMD(m_HistoricalWarrantFromDate); }
            set
            {
                m_HistoricalWarrantFromDate = SetYMD(value);
                WarrantFromDateTextBox.Text = m_HistoricalWarrantFromDate;
            }
        }

        /// <summary>
        /// Changing the selection here runs WarrantTimeSpanComboBox_SelectedIndexChanged and raises
        /// the event unless loading.
        /// </summary>
        public string HistoricalWarrantTimeSpan
        {
            get { return m_HistoricalWarrantTimeSpan; }
            set
            {
                m_HistoricalWarrantTimeSpan = value;
                WarrantTimeSpanComboBox.SelectedItem = m_HistoricalWarrantTimeSpan;
            }
        }

        public bool HistoricalCitationActivated
        {
            get { return m_HistoricalCitationActivated; }
            set
            {
                m_HistoricalCitationActivated = value;
                CitationCheckBox.Checked = m_HistoricalCitationActivated;
            }
        }

        /// <summary>
        /// Same round trip as the other from-date properties, for the citation box.
        /// </summary>
        public string HistoricalCitationFromDate
        {
            get { return GetYMD(m_HistoricalCitationFromDate); }
            set
            {
                m_HistoricalCitationFromDate = SetYMD(value);
                CitationFromDateTextBox.Text = m_HistoricalCitationFromDate;
            }
        }

        /// <summary>
        /// Changing the selection here runs CitationTimeSpanComboBox_SelectedIndexChanged and
        /// raises the event unless loading.
        /// </summary>
        public string HistoricalCitationTimeSpan
        {
            get { return m_HistoricalCitationTimeSpan; }
            set
            {
                m_HistoricalCitationTimeSpan = value;
                CitationTimeSpanComboBox.SelectedItem = m_HistoricalCitationTimeSpan;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Builds and wires every child control. The property setters write into these controls, so
        /// the properties can only be used after this has run.
        /// </summary>
        public usrConfiguration()
        {
            this.InitializeComponent();
        }


        #endregion

        #region Public Functions

        /// <summary>
        /// Returns empty for null or empty text, and for text that fails ValidateDate. Otherwise it
        /// parses the text with the current culture and formats it as yyyyMMdd. On a month-first
        /// culture, "3/7/2024" becomes "20240307".
        /// </summary>
        public string GetYMD(string date)
        {
            if (string.IsNullOrEmpty(date) || !ValidateDate(date))
            {
                return string.Empty;
            }
            string strRetVal = date;
            if (strRetVal.Contains("/"))   //Format: mm/dd/yyyy
            {
                strRetVal = Convert.ToDateTime(date).ToString("yyyyMMdd");
            }
            return strRetVal;
        }

        /// <summary>
        /// Accepts only eight-character text that parses as an integer, read as yyyymmdd, and
        /// rearranges it by position into mm/dd/yyyy: "20240307" gives "03/07/2024". Anything else
        /// returns empty, including text already in slash form such as "03/07/2024", which is ten
        /// characters. The digits are not checked as a calendar date here. "20241399" is stored as
        /// "13/99/2024", and GetYMD then returns empty because ValidateDate rejects it.
        /// </summary>
        public string SetYMD(string date)
        {
            if (string.IsNullOrEmpty(date) || date.Length != 8 || !IsNumeric(date))
            {
                return string.Empty;
            }
            string strRetVal = date;
            if (!date.Contains("/"))   //Format: yyyymmdd
            {
                strRetVal = date.Substring(4, 2) + "/" + date.Substring(6, 2) + "/" + date.Substring(0, 4);
            }
            return strRetVal;
        }

        #endregion

        /// <summary>
        /// Checks in two stages: the slash pattern first, then Convert.ToDateTime under the current
        /// culture. A parse exception turns the result into false. "02/30/2024" passes the pattern
        /// but fails the parse. A new Regex is built on every call.
        /// </summary>
        private bool ValidateDate(string date)
        {
            bool validFormat = false;
            Regex validationRule = new Regex(m_datePattern);
            validFormat = validationRule.IsMatch(date);
            if (validFormat)
            {
                try
                {
                    Convert.ToDateTime(date);
                }
                catch
                {
                    validFormat = false;
                }
            }
            return validFormat;
        }

        #region Event Handlers

        #region General

        /// <summary>
        /// Shared MouseHover handler that shows the hovered control's Tag string as its tooltip. To
        /// change a control's help text, change its Tag in the designer file. A control whose Tag
        /// text is empty gets no tooltip set.
        /// </summary>
        private void SetTooltip(object sender, EventArgs e)
        {
            Control control = (Control) sender;
            if (!string.IsNullOrEmpty(control.Tag.ToString()))
            {
                this.toolTip.SetToolTip(control, control.Tag.ToString());
            }
        }
        #endregion

        #region Tab #1

        #region SchedulingGroupBox

        /// <summary>
        /// A blank box is first filled with "03:00 AM", so leaving it empty is accepted. On a
        /// mismatch, e.Cancel keeps focus in the box, the ErrorProvider shows the message, and
        /// m_startTime keeps its old value.
        /// </summary>
        private void StartTimeTextBox_Validating(object sender, CancelEventArgs e)
        {
            Control tb = (Control) sender;
            if (string.IsNullOrEmpty(tb.Text.Trim()))
            {
                tb.Text = "03:00 AM";
            }
            if (!Regex.IsMatch(tb.Text, this.m_timePattern))
            {
                e.Cancel = true;
                errorProvider.SetError(tb, "Enter a valid Start Time in the format HH:MM AM/PM");
            }
            else
            {
                // '.' is turned into ':' before parsing, and the result is rewritten as hh:mm tt.
                // Under an English culture, "15.05" becomes "03:05 PM". The field stores this
                // normalized text, not what was typed.
                tb.Text = Convert.ToDateTime(tb.Text.Replace('.', ':')).ToString("hh:mm tt");
                errorProvider.SetError(tb, "");
                m_startTime = tb.Text;
                EventArgs ev = new EventArgs();
                OnConfigurationSettingsChanged(ev);
            }
        }

        /// <summary>
        /// A blank box becomes "04:00 AM". After the same pattern check and normalization as the
        /// start time, the end time is compared with the start box's current text.
        /// </summary>
        private void EndTimeTextBox_Validating(object sender, CancelEventArgs e)
        {
            Control tb = (Control)sender;
            if (string.IsNullOrEmpty(tb.Text.Trim()))
            {
                tb.Text = "04:00 AM";
            }
            if (!Regex.IsMatch(tb.Text, this.m_timePattern))
            {
                e.Cancel = true;
                errorProvider.SetError(tb, "Enter a valid End Time in the format HH:MM AM/PM");
            }
            else
            {
                tb.Text = Convert.ToDateTime(tb.Text.Replace('.', ':')).ToString("hh:mm tt");
                // Both sides parse as times on the current date. An end earlier than the start
                // cancels and shows an error; an equal time is accepted. With start 03:00 AM, an
                // end of "2:30" becomes 02:30 AM and is rejected. A window past midnight, such as
                // 11:00 PM to 01:00 AM, is also rejected.
                if (DateTime.Compare(Convert.ToDateTime(this.StartTimeTextBox.Text.Replace('.', ':')), Convert.ToDateTime(tb.Text)) > 0)
                {
                    this.errorProvider.SetError(tb, "End Time must occur after the Start Time");
                    e.Cancel = true;
                }
                else
                {
                    errorProvider.SetError(tb, "");
                    m_endTime = tb.Text;
                    EventArgs ev = new EventArgs();
                    OnConfigurationSettingsChanged(ev);
                }
            }
        }

        /// <summary>
        /// Requires a whole number from 1 to 60. Blank text, an out-of-range value such as "0" or
        /// "75", and text Convert.ToInt16 cannot parse such as "ab" all cancel with the same
        /// message. The parse exception is caught, so every failure takes the error path. Only an
        /// accepted value updates m_pollingInterval and raises the event.
        /// </summary>
        private void PollingIntervalTextBox_Validating(object sender, CancelEventArgs e)
        {
            string errMsg = "Enter a valid Polling Interval between 1 and 60.";
            Control tb = (Control)sender;
            if (string.IsNullOrEmpty(tb.Text.Trim()))
            {
                e.Cancel = true;
                errorProvider.SetError(tb, errMsg);
            }
            else {
                try {
                    Int16 pi = Convert.ToInt16(tb.Text);
                    if (pi < 1 || pi > 60)
                    {
                        e.Cancel = true;
                        errorProvider.SetError(tb, errMsg);
                    }
                    else
                    {
                        errorProvider.SetError(tb, "");
                        m_pollingInterval = Convert.ToInt16(tb.Text);
                        EventArgs ev = new EventArgs();
                        OnConfigurationSettingsChanged(ev);
                    }
                }
                catch
                {
                    e.Cancel = true;
                    errorProvider.SetError(tb, errMsg);
                }
            }
        }
        #endregion

        #region SubmissionRulesGroupBox
        /// <summary>
        /// Click fires after the box has toggled, so Checked already holds the new state copied
        /// into the field. Every other checkbox Click handler follows the same two steps: store,
        /// then raise.
        /// </summary>
        private void ApprovalCheckBox_Click(object sender, EventArgs e)
        {
            m_requireApprovalOnOff = ApprovalCheckBox.Checked;
            EventArgs ev = new EventArgs();
            OnConfigurationSettingsChanged(ev);
        }

        /// <summary>
        /// Stores the new drugs-exclusion state and raises the event unless loading.
        /// </summary>
        private void ExcludeDrugsCheckBox_Click(object sender, EventArgs e)
        {
            m_excludeDrugsOnOff = ExcludeDrugsCheckBox.Checked;
            EventArgs ev = new EventArgs();
            OnConfigurationSettingsChanged(ev);
        }

        private void ExcludeJuvenilesCheckBox_Click(object sender, EventArgs e)
        {
            m_excludeJuvenilesOnOff = ExcludeJuvenilesCheckBox.Checked;
            EventArgs ev = new EventArgs();
            OnConfigurationSettingsChanged(ev);
        }

        private void ExcludeSexCrimesCheckBox_Click(object sender, EventArgs e)
        {
            m_excludeSexCrimesOnOff = ExcludeSexCrimesCheckBox.Checked;
            EventArgs ev = new EventArgs();
            OnConfigurationSettingsChanged(ev);
        }
        #endregion

        #region MiscellaneousGroupBox
        /// <summary>
        /// Stores the new activity-message state and raises the event unless loading.
        /// </summary>
        private void ActivityCheckBox_Click(object sender, EventArgs e)
        {
            m_activityMessagesOnOff = ActivityCheckBox.Checked;
            EventArgs ev = new EventArgs();
            OnConfigurationSettingsChanged(ev);
        }

        private void LogCheckBox_Click(object sender, EventArgs e)
        {
            m_logToFileOnOff = LogCheckBox.Checked;
            EventArgs ev = new EventArgs();
            OnConfigurationSettingsChanged(ev);
        }

        /// <summary>
        /// Unlike the from-date boxes, a blank end date is always rejected, because ValidateDate
        /// fails on empty text. An accepted date is rewritten as MM/dd/yyyy before storing. On a
        /// month-first culture, "3/7/24" becomes "03/07/2024", the same form SetYMD produces.
        /// </summary>
        private void EndDateTextBox_Validating(object sender, CancelEventArgs e)
        {
            Control tb = (Control)sender;
            if (!ValidateDate(tb.Text))
            {
                e.Cancel = true;
                errorProvider.SetError(tb, "End Date must be a valid date.");
            }
            else
            {
                tb.Text = Convert.ToDateTime(tb.Text).ToString("MM/dd/yyyy");
                errorProvider.SetError(tb, "");
                m_historicalEndDate = tb.Text;
                EventArgs ev = new EventArgs();
                OnConfigurationSettingsChanged(ev);
            }
        }

        /// <summary>
        /// The attachments and images boxes are stored and announced independently; neither affects
        /// the other.
        /// </summary>
        private void AttachmentsCheckBox_Click(object sender, EventArgs e)
        {
            m_exportAttachments = AttachmentsCheckBox.Checked;
            EventArgs ev = new EventArgs();
            OnConfigurationSettingsChanged(ev);
        }

        private void ImagesCheckBox_Click(object sender, EventArgs e)
        {
            m_exportImages = ImagesCheckBox.Checked;
            EventArgs ev = new EventArgs();
            OnConfigurationSettingsChanged(ev);
        }
        #endregion

        #region Dispatch
        /// <summary>
        /// Only the flag changes. The from-date rule in DispatchFromDateTextBox_Validating reads
        /// the box's state the next time that box validates.
        /// </summary>
        private void DispatchCheckBox_Click(object sender, EventArgs e)
        {
            m_HistoricalDispatchActivated = DispatchCheckBox.Checked;
            EventArgs ev = new EventArgs();
            OnConfigurationSettingsChanged(ev);
        }

        /// <summary>
        /// While the Dispatch box is checked, the from date is required. When it is unchecked, an
        /// empty box is accepted and stored as empty, but any typed text must still be a valid
        /// date. The condition amounts to "checked or non-empty".
        /// </summary>
        private void DispatchFromDateTextBox_Validating(object sender, CancelEventArgs e)
        {
            Control tb = (Control)sender;
            if (DispatchCheckBox.Checked || (!DispatchCheckBox.Checked && !string.IsNullOrEmpty(tb.Text)))
            {
                if (!ValidateDate(tb.Text))
                {
                    e.Cancel = true;
                    errorProvider.SetError(tb, "From Date must be a valid date.");
                }
                else
                {
                    // Reformatted to MM/dd/yyyy so the field matches what SetYMD writes and GetYMD
                    // expects.
                    tb.Text = Convert.ToDateTime(tb.Text).ToString("MM/dd/yyyy");
                    errorProvider.SetError(tb, "");
                    m_HistoricalDispatchFromDate = tb.Text;
                    EventArgs ev = new EventArgs();
                    OnConfigurationSettingsChanged(ev);
                }
            }
            else
            {
                // Clears any message left over from an earlier failed attempt, then stores the
                // empty text.
                errorProvider.SetError(tb, "");
                m_HistoricalDispatchFromDate = tb.Text;
                EventArgs ev = new EventArgs();
                OnConfigurationSettingsChanged(ev);
            }
        }

        /// <summary>
        /// Copies the selected item text into the field. This also runs when the
        /// HistoricalDispatchTimeSpan setter changes the selection.
        /// </summary>
        private void DispatchTimeSpanComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            m_HistoricalDispatchTimeSpan = cmb.SelectedItem.ToString();
            EventArgs ev = new EventArgs();
            OnConfigurationSettingsChanged(ev);
        }

        #endregion

        #region Incident
        /// <summary>
        /// Stores whether incident submission is active; the incident from-date rule reads this
        /// box's state.
        /// </summary>
        private void IncidentCheckBox_Click(object sender, EventArgs e)
        {
            m_HistoricalIncidentActivated = IncidentCheckBox.Checked;
            EventArgs ev = new EventArgs();
            OnConfigurationSettingsChanged(ev);
        }

        /// <summary>
        /// Same rule as the dispatch from date: required while Incident is checked, and optional
        /// but validated when unchecked. Valid input is stored as MM/dd/yyyy.
        /// </summary>
        private void IncidentFromDateTextBox_Validating(object sender, CancelEventArgs e)
        {
            Control tb = (Control)sender;
            if (IncidentCheckBox.Checked || (!IncidentCheckBox.Checked && !string.IsNullOrEmpty(tb.Text)))
            {
                if (!ValidateDate(tb.Text))
                {
                    e.Cancel = true;
                    errorProvider.SetError(tb, "From Date must be a valid date.");
                }
                else
                {
                    tb.Text = Convert.ToDateTime(tb.Text).ToString("MM/dd/yyyy");
                    errorProvider.SetError(tb, "");
                    m_HistoricalIncidentFromDate = tb.Text;
                    EventArgs ev = new EventArgs();
                    OnConfigurationSettingsChanged(ev);
                }
            }
            else
            {
                errorProvider.SetError(tb, "");
                m_HistoricalIncidentFromDate = tb.Text;
                EventArgs ev = new EventArgs();
                OnConfigurationSettingsChanged(ev);
            }
        }

        /// <summary>
        /// Copies the selected incident time span into its field; this also runs when the property
        /// setter changes the selection.
        /// </summary>
        private void IncidentTimeSpanComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            m_HistoricalIncidentTimeSpan = cmb.SelectedItem.ToString();
            EventArgs ev = new EventArgs();
            OnConfigurationSettingsChanged(ev);
        }

        #endregion

        #region Arrest
        /// <summary>
        /// Stores whether arrest submission is active; ArrestFromDateTextBox_Validating reads the
        /// box when deciding if a blank date is allowed.
        /// </summary>
        private void ArrestCheckBox_Click(object sender, EventArgs e)
        {
            m_HistoricalArrestActivated = ArrestCheckBox.Checked;
            EventArgs ev = new EventArgs();
            OnConfigurationSettingsChanged(ev);
        }

        /// <summary>
        /// Same rule as the dispatch from date, applied to the arrest box and its own backing
        /// field.
        /// </summary>
        private void ArrestFromDateTextBox_Validating(object sender, CancelEventArgs e)
        {
            Control tb = (Control)sender;
            if (ArrestCheckBox.Checked || (!ArrestCheckBox.Checked && !string.IsNullOrEmpty(tb.Text)))
            {
                if (!ValidateDate(tb.Text))
                {
                    e.Cancel = true;
                    errorProvider.SetError(tb, "From Date must be a valid date.");
                }
                else
                {
                    tb.Text = Convert.ToDateTime(tb.Text).ToString("MM/dd/yyyy");
                    errorProvider.SetError(tb, "");
                    m_HistoricalArrestFromDate = tb.Text;
                    EventArgs ev = new EventArgs();
                    OnConfigurationSettingsChanged(ev);
                }
            }
            else
            {
                errorProvider.SetError(tb, "");
                m_HistoricalArrestFromDate = tb.Text;
                EventArgs ev = new EventArgs();
                OnConfigurationSettingsChanged(ev);
            }
        }

        /// <summary>
        /// Copies the selected arrest time span into its field and raises the event unless loading.
        /// </summary>
        private void ArrestTimeSpanComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            m_HistoricalArrestTimeSpan = cmb.SelectedItem.ToString();
            EventArgs ev = new EventArgs();
            OnConfigurationSettingsChanged(ev);
        }

        #endregion

        #region Warrant

        /// <summary>
        /// Stores whether warrant submission is active for the warrant from-date rule.
        /// </summary>
        private void WarrantCheckBox_Click(object sender, EventArgs e)
        {
            m_HistoricalWarrantActivated = WarrantCheckBox.Checked;
            EventArgs ev = new EventArgs();
            OnConfigurationSettingsChanged(ev);
        }

        /// <summary>
        /// Same rule as the dispatch from date: a blank entry passes only while Warrant is
        /// unchecked.
        /// </summary>
        private void WarrantFromDateTextBox_Validating(object sender, CancelEventArgs e)
        {
            Control tb = (Control)sender;
            if (WarrantCheckBox.Checked || (!WarrantCheckBox.Checked && !string.IsNullOrEmpty(tb.Text)))
            {
                if (!ValidateDate(tb.Text))
                {
                    e.Cancel = true;
                    errorProvider.SetError(tb, "From Date must be a valid date.");
                }
                else
                {
                    tb.Text = Convert.ToDateTime(tb.Text).ToString("MM/dd/yyyy");
                    errorProvider.SetError(tb, "");
                    m_HistoricalWarrantFromDate = tb.Text;
                    EventArgs ev = new EventArgs();
                    OnConfigurationSettingsChanged(ev);
                }
            }
            else
            {
                errorProvider.SetError(tb, "");
                m_HistoricalWarrantFromDate = tb.Text;
                EventArgs ev = new EventArgs();
                OnConfigurationSettingsChanged(ev);
            }
        }

        /// <summary>
        /// Copies the selected warrant time span into its field and raises the event unless
        /// loading.
        /// </summary>
        private void WarrantTimeSpanComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            m_HistoricalWarrantTimeSpan = cmb.SelectedItem.ToString();
            EventArgs ev = new EventArgs();
            OnConfigurationSettingsChanged(ev);
        }

        #endregion

        #region Citation

        /// <summary>
        /// Stores whether citation submission is active for the citation from-date rule.
        /// </summary>
        private void CitationCheckBox_Click(object sender, EventArgs e)
        {
            m_HistoricalCitationActivated = CitationCheckBox.Checked;
            EventArgs ev = new EventArgs();
            OnConfigurationSettingsChanged(ev);
        }

        /// <summary>
        /// Same rule as the dispatch from date: a blank entry passes only while Citation is
        /// unchecked, and valid text is normalized to MM/dd/yyyy.
        /// </summary>
        private void CitationFromDateTextBox_Validating(object sender, CancelEventArgs e)
        {
            Control tb = (Control)sender;
            if (CitationCheckBox.Checked || (!CitationCheckBox.Checked && !string.IsNullOrEmpty(tb.Text)))
            {
                if (!ValidateDate(tb.Text))
                {
                    e.Cancel = true;
                    errorProvider.SetError(tb, "From Date must be a valid date.");
                }
                else
                {
                    tb.Text = Convert.ToDateTime(tb.Text).ToString("MM/dd/yyyy");
                    errorProvider.SetError(tb, "");
                    m_HistoricalCitationFromDate = tb.Text;
                    EventArgs ev = new EventArgs();
                    OnConfigurationSettingsChanged(ev);
                }
            }
            else
            {
                errorProvider.SetError(tb, "");
                m_HistoricalCitationFromDate = tb.Text;
                EventArgs ev = new EventArgs();
                OnConfigurationSettingsChanged(ev);
            }
        }

        /// <summary>
        /// Copies the selected citation time span into its field and raises the event unless
        /// loading.
        /// </summary>
        private void CitationTimeSpanComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            m_HistoricalCitationTimeSpan = cmb.SelectedItem.ToString();
            EventArgs ev = new EventArgs();
            OnConfigurationSettingsChanged(ev);
        }
        #endregion

        #endregion

        #endregion
    }
}
