/*
 * Holds the interface's configuration in a user control: scheduling times, submission rules,
 * logging and file options, delivery mode, per-record-type historical ranges and Secure FTP
 * connection settings. Most settings have a private backing field and a public property whose
 * setter writes both the field and its control. User edits flow the other way through Click,
 * Validating and change handlers, which check and normalize the input, store it in the field and
 * raise ConfigurationSettingsChanged. FormLoading suppresses that event, so a host can push saved
 * values through the setters without them reporting as edits. Historical dates are kept as
 * MM/dd/yyyy in fields and boxes but are exchanged with callers as yyyyMMdd through GetYMD and
 * SetYMD.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using LInX_Interface.Utility;
using Coplink_Interface.Enums;
using System.ComponentModel;



namespace LInX_Interface.CustomControls
{
    public partial class usrConfiguration : UserControl
    {

        #region Private Members


        /// <summary>
        /// Accepts either a 12-hour time with an AM/PM suffix in any letter case or a 24-hour time.
        /// Both forms allow ':' or '.' as separator and optional seconds. "3.30 pm" and "15:45"
        /// both match; "13:00 PM" does not, because the 12-hour branch only allows hours 1 to 12.
        /// </summary>
        private String m_timePattern = "^((([0]?[1-9]|1[0-2])(:|\\.)[0-5][0-9]((:|\\.)[0-5][0-9])?( )?(AM|am|aM|Am|PM|pm|pM|Pm))|(([0]?[0-9]|1[0-9]|2[0-3])(:|\\.)[0-5][0-9]((:|\\.)[0-5][0-9])?))$";
        /// <summary>
        /// Four dot-separated groups of one to three digits, with no anchors, so Regex.IsMatch
        /// succeeds if this shape appears anywhere in the text. Each group is checked only for
        /// digit count, not for the 0 to 255 range.
        /// </summary>
        private String m_ipAddressPattern = "[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}";
        /// <summary>
        /// Anchored host name: one or more labels of 1 to 63 letters, digits or inner hyphens, each
        /// followed by a dot, ending in a 2 to 6 letter top-level part.
        /// </summary>
        private String m_domainNamePattern = "^([a-zA-Z0-9]([a-zA-Z0-9\\-]{0,61}[a-zA-Z0-9])?\\.)+[a-zA-Z]{2,6}$";
        /// <summary>
        /// Shape check only, with no anchors: one or two digits, slash, one or two digits, slash,
        /// then four or two digits. ValidateDate pairs it with a real parse to reject impossible
        /// days and months.
        /// </summary>
        private String m_datePattern = @"((\d{2})|(\d))\/((\d{2})|(\d))\/((\d{4})|(\d{2}))";

        /// <summary>
        /// While true, OnConfigurationSettingsChanged stays silent, so control events fired by the
        /// property setters are not reported as user edits.
        /// </summary>
        private bool m_formLoading = false;
        /// <summary>
        /// Hold the time text as it appears in the boxes after normalization, for example "03:00
        /// AM", not a DateTime.
        /// </summary>
        private String m_startTime = String.Empty;
        private String m_endTime = String.Empty;
        private int m_pollingInterval;
        private bool m_submissionByTimePeriodOnOff = false;
        private int m_durationDays = 0;
        private bool m_submissionByApprovalOnOff = false;
        private bool m_excludeSexCrimesOnOff = false;
        private bool m_excludeJuvenilesOnOff = false;
        private bool m_activityMessagesOnOff = false;
        private bool m_logToFileOnOff = false;
        private bool m_deleteFilesOnOff = false;
        private bool m_zipIndividualFilesOnOff = false;

        /// <summary>
        /// These three paths have no control on this UserControl; they are set and read only
        /// through their properties, which add a trailing backslash.
        /// </summary>
        private String m_exportPath = String.Empty;
        private String m_zalveroGenericSourcePath = String.Empty;
        private String m_destinationPath = String.Empty;
        private String m_hostName = String.Empty;
        private Int32 m_portNumber;
        private String m_userName = String.Empty;
        private String m_password = String.Empty;
        /// <summary>
        /// Stores the authentication combo's SelectedIndex, which is cast straight to
        /// SecureFTP.AuthenticationType wherever it is used.
        /// </summary>
        private Int32 m_authenticationType;
        /// <summary>
        /// 0 selects the OpenSSH radio button; any other value selects RFC 4716.
        /// </summary>
        private int m_publicKeyType;
        private String m_publicKey = String.Empty;
        private String m_privateKey = String.Empty;
        private String m_passPhrase = String.Empty;
        /// <summary>
        /// Mirrors the two delivery radio buttons: Refresh for refresh/synchronization and
        /// Migration for the historical data dump.
        /// </summary>
        private DeliveryMethodType m_deliveryMethod;
        private bool m_HistoricalIncidentActivated;
        /// <summary>
        /// Each historical from-date field holds MM/dd/yyyy text (or empty), the same form shown in
        /// its box; the public getter converts it to yyyyMMdd.
        /// </summary>
        private String m_HistoricalIncidentFromDate;
        /// <summary>
        /// Holds the selected combo item text, one of DAY, WEEK, MONTH or YEAR when set from the
        /// list.
        /// </summary>
        private String m_HistoricalIncidentTimeSpan;
        private bool m_HistoricalArrestActivated;
        private String m_HistoricalArrestFromDate;
        private String m_HistoricalArrestTimeSpan;
        private bool m_HistoricalWarrantActivated;
        private String m_HistoricalWarrantFromDate;
        private String m_HistoricalWarrantTimeSpan;
        private bool m_HistoricalCitationActivated;
        private String m_HistoricalCitationFromDate;
        private String m_HistoricalCitationTimeSpan;
        private bool m_HistoricalFieldInterviewActivated;
        private String m_HistoricalFieldInterviewFromDate;
        private String m_HistoricalFieldInterviewTimeSpan;
        private bool m_HistoricalAccidentActivated;
        private String m_HistoricalAccidentFromDate;
        private String m_HistoricalAccidentTimeSpan;
        /// <summary>
        /// Same storage convention as the from-date fields: MM/dd/yyyy internally, yyyyMMdd through
        /// HistoricalEndDate.
        /// </summary>
        private String m_historicalEndDate = String.Empty;
        #endregion 

        #region Controls & Form Related Events
        /// <summary>
        /// Raised after any accepted edit so the host can persist or act on the new values.
        /// </summary>
        public event ConfigurationSettingsChangedEventHandler ConfigurationSettingsChanged;
        public delegate void ConfigurationSettingsChangedEventHandler(object sender, EventArgs e);
        /// <summary>
        /// Raises the event only when a subscriber is attached and m_formLoading is false. Every
        /// handler in this class routes through here, so setting FormLoading is the single switch
        /// that mutes change notification during loading.
        /// </summary>
        protected virtual void OnConfigurationSettingsChanged(EventArgs e)
        {
            if (ConfigurationSettingsChanged != null && (!m_formLoading))
            {
                ConfigurationSettingsChanged(this, e);
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Builds the designer controls only; fields keep their declared defaults until the host
        /// assigns properties.
        /// </summary>
        public usrConfiguration()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Properties
        /// <summary>
        /// Set true before loading saved values through the setters and false afterwards. Setters
        /// such as DeliveryMethod, AuthenticationType and the time-span properties change controls
        /// that raise change events, and those handlers call OnConfigurationSettingsChanged.
        /// </summary>
        public bool FormLoading
        {
            get { return m_formLoading; }
            set { m_formLoading = value; }
        }

        /// <summary>
        /// Null or empty input is replaced by "12:00 AM" before it reaches both the field and the
        /// box. The text is not matched against the time pattern here; only
        /// StartTimeTextBox_Validating does that.
        /// </summary>
        public String StartTime
        {
            get { return m_startTime; }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "12:00 AM";
                }
                m_startTime = value;
                StartTimeTextBox.Text = m_startTime;
            }
        }

        /// <summary>
        /// Null or empty input becomes "11:59 PM". As with StartTime, no format check or start/end
        /// ordering is applied on this path.
        /// </summary>
        public String EndTime
        {
            get { return m_endTime; }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "11:59 PM";
                }

                m_endTime = value;
                EndTimeTextBox.Text = m_endTime;
            }
        }

        /// <summary>
        /// Stores any integer unchecked; the 1 to 60 limit is enforced only when the user leaves
        /// the box.
        /// </summary>
        public Int32 PollingInterval
        {
            get { return m_pollingInterval; }
            set
            {
                m_pollingInterval = value;
                PollingIntervalTextBox.Text = m_pollingInterval.ToString();
            }
        }

        /// <summary>
        /// Setting Checked in code does not raise the check box's Click event, so
        /// TimePeriodCheckBox_Click does not run here and no change notification is sent. The same
        /// holds for the other Boolean setters below.
        /// </summary>
        public bool SubmissionByTimePeriod
        {
            get { return m_submissionByTimePeriodOnOff; }
            set
            {
                m_submissionByTimePeriodOnOff = value;
                TimePeriodCheckBox.Checked = m_submissionByTimePeriodOnOff;
            }
        }

        /// <summary>
        /// Writes the number as text to the box without applying the 0 to 30 range that
        /// DurationTextBox_Validating enforces.
        /// </summary>
        public Int32 DurationDays
        {
            get { return m_durationDays; }
            set
            {
                m_durationDays = value;
                DurationTextBox.Text = m_durationDays.ToString();
            }
        }

        public bool SubmissionByApproval
        {
            get { return m_submissionByApprovalOnOff; }
            set
            {
                m_submissionByApprovalOnOff = value;
                ApprovalCheckBox.Checked = m_submissionByApprovalOnOff;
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

        public bool ExcludeJuveniles
        {
            get { return m_excludeJuvenilesOnOff; }
            set
            {
                m_excludeJuvenilesOnOff = value;
                ExcludeJuvenilesCheckBox.Checked = m_excludeJuvenilesOnOff;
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

        public bool DeleteFilesOnOff
        {
            get { return m_deleteFilesOnOff; }
            set {
                m_deleteFilesOnOff = value;
                DeleteCheckBox.Checked = m_deleteFilesOnOff;
            }
        }

        public bool  ZipIndividualFilesOnOff
        {
            get { return m_zipIndividualFilesOnOff; }
            set { 
              m_zipIndividualFilesOnOff = value;
              ZipcheckBox.Checked = m_zipIndividualFilesOnOff;
            }
        }

        /// <summary>
        /// Guarantees the stored path ends in a backslash so callers can append a file name
        /// directly: "out" is stored as "out\", while "out\" is kept as is.
        /// </summary>
        public String ExportPath
        {
            get { return m_exportPath; }
            set
            {
                if (!(value.EndsWith("\\")))
                {
                    value = value + "\\";
                }
                m_exportPath = value;
            }
        }

        /// <summary>
        /// Same trailing-backslash rule as ExportPath.
        /// </summary>
        public String ZALVEROGenericSourcePath
        {
            get { return m_zalveroGenericSourcePath; }
            set
            {
                if (!(value.EndsWith("\\")))
                {
                    value = value + "\\";
                }
                m_zalveroGenericSourcePath = value;
            }
        }

        /// <summary>
        /// Same trailing-backslash rule as ExportPath.
        /// </summary>
        public String DestinationPath
        {
            get { return m_destinationPath; }
            set
            {
                if (!(value.EndsWith("\\")))
                {
                    value = value + "\\";
                }
                m_destinationPath = value;
            }
        }

        /// <summary>
        /// Stored and displayed as given; the host-name pattern check runs only in
        /// HostNameTextBox_Validating.
        /// </summary>
        public String HostName
        {
            get { return m_hostName; }
            set
            {
                m_hostName = value;
                HostNameTextBox.Text = m_hostName;
            }
        }

        /// <summary>
        /// Shown in the box as its decimal text; the 0 to 65535 range is checked only on user
        /// edits.
        /// </summary>
        public Int32 PortNumber
        {
            get { return m_portNumber; }
            set
            {
                m_portNumber = value;
                PortNumberTextBox.Text = m_portNumber.ToString();
            }
        }

        public String Username
        {
            get { return m_userName; }
            set
            {
                m_userName = value;
                UsernameTextBox.Text = m_userName;
            }
        }

        /// <summary>
        /// The box masks the text with '*', but the property returns it in plain form.
        /// </summary>
        public String Password
        {
            get { return m_password; }
            set
            {
                m_password = value;
                PasswordTextBox.Text = m_password;
            }
        }

        /// <summary>
        /// Setting SelectedIndex raises cboAuthentication_SelectedIndexChanged, which reads the
        /// index again and calls SetEnableFields. The explicit call below therefore repeats that
        /// work and also covers the case where the index does not change. The index must be -1 or
        /// within the three combo items, or the combo rejects it.
        /// </summary>
        public Int32 AuthenticationType
        {
            get { return m_authenticationType; }
            set
            {
                m_authenticationType = value;
                cboAuthentication.SelectedIndex = value;
                SetEnableFields((SecureFTP.AuthenticationType)m_authenticationType);
            }
        }

        /// <summary>
        /// Checking one radio button in the group clears the other, which raises
        /// OpenSshRadioButton_CheckedChanged. That handler calls this setter again with the same
        /// value, so the radio state does not change a second time.
        /// </summary>
        public int PublicKeyType
        {
            get { return m_publicKeyType; }
            set
            {
                m_publicKeyType = value;
                if (value == 0)
                {
                    this.OpenSshRadioButton.Checked = true;
                }
                else
	            {
                   this.Rfc4716RadioButton.Checked = true;
	            }
            }
        }

        public String PublicKey
        {
            get { return m_publicKey; }
            set
            {
                m_publicKey = value;
              PublicKeyTextbox.Text=value;
            }
        }

        public String PrivateKey
        {
            get { return m_privateKey; }
            set
            {
                m_privateKey = value;
                PrivateKeyTextBox.Text=value;
            }
        }

        /// <summary>
        /// Writes the same text to both pass phrase boxes so a later confirmation check or
        /// CreateKeyPairButton_Click sees them as matching.
        /// </summary>
        public String PassPhrase
        {
            get { return m_passPhrase; }
            set
            {
                m_passPhrase = value;
                PassPhraseTextbox.Text=value;
                PassPhraseConfirmTextbox.Text=value;
            }
        }

        /// <summary>
        /// The field is assigned first. Checking a radio button then raises the CheckedChanged
        /// handlers, which assign m_deliveryMethod again for the button they belong to.
        /// </summary>
        public DeliveryMethodType DeliveryMethod
        {
            get { return m_deliveryMethod; }
            set {
                m_deliveryMethod = value;
                // Any enum value other than Refresh or Migration is stored but leaves both radio
                // buttons as they were.
                switch (m_deliveryMethod)
                {
                    case DeliveryMethodType.Refresh:
                        RefreshSynchronizationRadioButton.Checked = true;
                        break;
                    case DeliveryMethodType.Migration:
                        HistoricalDataDumpRadioButton.Checked = true;
                        break;
                    default:
                        break;
                }
            }
        }

        public bool HistoricalIncidentActivated
        {
            get { return m_HistoricalIncidentActivated; }
            set {
                m_HistoricalIncidentActivated = value;
                IncidentCheckBox.Checked = m_HistoricalIncidentActivated;
            }
        }

        /// <summary>
        /// Callers exchange this date as yyyyMMdd; internally it is converted to MM/dd/yyyy for the
        /// box.
        /// </summary>
        public String HistoricalIncidentFromDate
        {
            // GetYMD returns empty when the field is null, empty or not a valid date. A valid
            // MM/dd/yyyy value comes back as yyyyMMdd.
            get { return GetYMD(m_HistoricalIncidentFromDate); }
            set {
                // SetYMD yields empty unless given exactly eight digits, so a value already in
                // MM/dd/yyyy form also clears the field and the box.
                m_HistoricalIncidentFromDate = SetYMD(value);
                IncidentFromDateTextBox.Text = m_HistoricalIncidentFromDate;
            }
        }

        /// <summary>
        /// Assigning SelectedItem raises the combo's SelectedIndexChanged handler, which stores the
        /// item text again and raises the change event unless loading.
        /// </summary>
        public String HistoricalIncidentTimeSpan
        {
            get { return m_HistoricalIncidentTimeSpan; }
            set {
                m_HistoricalIncidentTimeSpan = value;
                IncidentTimeSpanComboBox.SelectedItem = m_HistoricalIncidentTimeSpan;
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
        /// Same yyyyMMdd exchange and MM/dd/yyyy storage as HistoricalIncidentFromDate.
        /// </summary>
        public String HistoricalArrestFromDate
        {
            get { return GetYMD(m_HistoricalArrestFromDate); }
            set
            {
                m_HistoricalArrestFromDate = SetYMD(value);
                ArrestFromDateTextBox.Text = m_HistoricalArrestFromDate;
            }
        }

        public String HistoricalArrestTimeSpan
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
        /// Same yyyyMMdd exchange and MM/dd/yyyy storage as HistoricalIncidentFromDate.
        /// </summary>
        public String HistoricalWarrantFromDate
        {
            get { return GetYMD(m_HistoricalWarrantFromDate); }
            set
            {
                m_HistoricalWarrantFromDate = SetYMD(value);
                WarrantFromDateTextBox.Text = m_HistoricalWarrantFromDate;
            }
        }

        public String HistoricalWarrantTimeSpan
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
        /// Same yyyyMMdd exchange and MM/dd/yyyy storage as HistoricalIncidentFromDate.
        /// </summary>
        public String HistoricalCitationFromDate
        {
            get { return GetYMD(m_HistoricalCitationFromDate); }
            set
            {
                m_HistoricalCitationFromDate = SetYMD(value);
                CitationFromDateTextBox.Text = m_HistoricalCitationFromDate;
            }
        }

        public String HistoricalCitationTimeSpan
        {
            get { return m_HistoricalCitationTimeSpan; }
            set
            {
                m_HistoricalCitationTimeSpan = value;
                CitationTimeSpanComboBox.SelectedItem = m_HistoricalCitationTimeSpan;
            }
        }

        public bool HistoricalFieldInterviewActivated
        {
            get { return m_HistoricalFieldInterviewActivated; }
            set
            {
                m_HistoricalFieldInterviewActivated = value;
                FieldInterviewCheckBox.Checked = m_HistoricalFieldInterviewActivated;
            }
        }

        /// <summary>
        /// Same yyyyMMdd exchange and MM/dd/yyyy storage as HistoricalIncidentFromDate.
        /// </summary>
        public String HistoricalFieldInterviewFromDate
        {
            get { return GetYMD(m_HistoricalFieldInterviewFromDate); }
            set
            {
                m_HistoricalFieldInterviewFromDate = SetYMD(value);
                FieldInterviewFromDateTextBox.Text = m_HistoricalFieldInterviewFromDate;
            }
        }

        public String HistoricalFieldInterviewTimeSpan
        {
            get { return m_HistoricalFieldInterviewTimeSpan; }
            set
            {
                m_HistoricalFieldInterviewTimeSpan = value;
                FieldInterviewTimeSpanComboBox.SelectedItem = m_HistoricalFieldInterviewTimeSpan;
            }
        }

        public bool HistoricalAccidentActivated
        {
            get { return m_HistoricalAccidentActivated; }
            set
            {
                m_HistoricalAccidentActivated = value;
                AccidentCheckBox.Checked = m_HistoricalAccidentActivated;
            }
        }

        /// <summary>
        /// Same yyyyMMdd exchange and MM/dd/yyyy storage as HistoricalIncidentFromDate.
        /// </summary>
        public String HistoricalAccidentFromDate
        {
            get { return GetYMD(m_HistoricalAccidentFromDate); }
            set
            {
                m_HistoricalAccidentFromDate = SetYMD(value);
                AccidentFromDateTextBox.Text = m_HistoricalAccidentFromDate;
            }
        }

        public String HistoricalAccidentTimeSpan
        {
            get { return m_HistoricalAccidentTimeSpan; }
            set
            {
                m_HistoricalAccidentTimeSpan = value;
                AccidentTimeSpanComboBox.SelectedItem = m_HistoricalAccidentTimeSpan;
            }
        }

        /// <summary>
        /// Converts the same way as the from-date properties. Unlike them, its box is always
        /// validated on edit, so an empty end date is refused there.
        /// </summary>
        public String HistoricalEndDate
        {
            get { return GetYMD(m_historicalEndDate); }
            set
            {
                m_historicalEndDate = SetYMD(value);
                EndDateTextBox.Text = m_historicalEndDate;
            }
        }

        #endregion

        #region Utility Routines

        /// <summary>
        /// True only when the whole text parses as a 32-bit int, so SetYMD's eight-digit check must
        /// also pass before the text is cut into parts.
        /// </summary>
        private static bool IsNumeric(String inputValue)
        {
            int testValue;
            return int.TryParse(inputValue, out testValue);
        }

        /// <summary>
        /// A date is valid only if the slash pattern is found and Convert.ToDateTime can parse the
        /// text with the current culture. The pattern alone would let a 13th month or a 31st day in
        /// a short month through.
        /// </summary>
        private bool ValidateDate(String date)
        {
            Boolean isValid = false;
            // The pattern has no anchors, so it only needs to appear somewhere in the text; the
            // parse below decides the rest.
            Regex testValue = new Regex(m_datePattern);
            isValid = testValue.IsMatch(date);
            if (isValid)
            {
                try
                {
                    // The result is discarded; the call matters only for whether it throws.
                    Convert.ToDateTime(date);
                }
                catch
                {
                    isValid = false;
                }
            }
            return isValid;
        }

        /// <summary>
        /// Converts a stored MM/dd/yyyy date to yyyyMMdd for callers. Empty or invalid input gives
        /// an empty string rather than an exception, so callers receive either eight digits or
        /// nothing.
        /// </summary>
        public String GetYMD(String date)
        {
            if (String.IsNullOrEmpty(date))
            {
                return String.Empty;
            }
            if (!ValidateDate(date))
            {
                return String.Empty;
            }
            String date_temp = date;
            // Text without a slash cannot pass ValidateDate, so in practice this branch always
            // reformats the date.
            if (date_temp.Contains("/"))
            {
                date_temp = Convert.ToDateTime(date).ToString("yyyyMMdd");
            }
            return date_temp;
        }

        /// <summary>
        /// Turns eight digits in yyyyMMdd order into MM/dd/yyyy. Anything else, including a date
        /// already containing slashes, yields an empty string, which the setters then show as a
        /// blank box.
        /// </summary>
        public String SetYMD(String date)
        {
            if (String.IsNullOrEmpty(date))
            {
                return String.Empty;
            }

            // Exactly eight characters are needed for the fixed Substring offsets below; shorter
            // input would make Substring throw.
            if (date.Length != 8)
	        {
		        return String.Empty;
	        }

            // Rejects letters and separators so the three slices are all digits.
            if (!IsNumeric(date))
            {
                return String.Empty;
            }

            String date_temp = date;
            if (!date.Contains("/"))
            {
                // Characters 4 to 5 give the month, 6 to 7 the day and 0 to 3 the year, so
                // yyyyMMdd is rearranged into MM/dd/yyyy.
                date_temp = date.Substring(4, 2) + "/" + date.Substring(6, 2) + "/" + date.Substring(0, 4);
            }
            return date_temp;

        }

        #endregion

        #region ToolTip
        /// <summary>
        /// Shared MouseHover handler. It shows the hovered control's Tag text as its tooltip, so
        /// each wired control carries its help text in Tag from the designer.
        /// </summary>
        private void SetTooltip(Object sender, EventArgs e)
        {
            Control ctrl = (Control)sender;
            if (!String.IsNullOrEmpty(ctrl.Tag.ToString()))
            {
                toolTip.SetToolTip(ctrl, ctrl.Tag.ToString());
            }
        }
        #endregion

        #region Submission Rules Tab
        /// <summary>
        /// A blank box is filled with "03:00 AM" before matching, so leaving it empty accepts that
        /// time. A mismatch cancels focus change and shows the error icon until the text is
        /// corrected.
        /// </summary>
        private void StartTimeTextBox_Validating(Object sender, CancelEventArgs e)
        {
            Control tb = (Control)sender;
            if (String.IsNullOrEmpty(tb.Text.Trim()))
            {
                tb.Text = "03:00 AM";
            }
            
            // Only the regex guards the conversion below; text that matches always parses once
            // dots are replaced with colons.
            if (!(Regex.IsMatch(tb.Text, m_timePattern)))
            {
                e.Cancel = true;
                errorProvider.SetError(tb, "Enter a valid Start Time in the format HH:MM AM/PM");
            }
            else
            {
                // Normalizes to a zero-padded 12-hour form: "3.30 pm" becomes "3:30 pm", then
                // "03:30 PM"; "15:45" becomes "03:45 PM". Seconds are dropped by this format.
                tb.Text = Convert.ToDateTime(tb.Text.Replace('.', ':')).ToString("hh:mm tt");
                errorProvider.SetError(tb, "");
                m_startTime = tb.Text;
                EventArgs eChanged = new EventArgs();
                OnConfigurationSettingsChanged(eChanged);
            }
        }

        /// <summary>
        /// A blank box becomes "04:00 AM". After the format check, the end must not come before the
        /// start time currently in StartTimeTextBox.
        /// </summary>
        private void EndTimeTextBox_Validating(Object sender, CancelEventArgs e)
        {
            Control tb = (Control)sender;
            if (String.IsNullOrEmpty(tb.Text.Trim()))
            {
                tb.Text = "04:00 AM";
            }

            if (!(Regex.IsMatch(tb.Text, m_timePattern)))
            {
                e.Cancel = true;
                errorProvider.SetError(tb, "Enter a valid End Time in the format HH:MM AM/PM");
            }
            else
            {
                tb.Text = Convert.ToDateTime(tb.Text.Replace('.', ':')).ToString("hh:mm tt");
                // Both times are parsed onto the same day, so a range crossing midnight is
                // refused. A start of "10:00 PM" and an end of "01:00 AM" give a positive
                // comparison and cancel. Equal times compare as 0 and are accepted.
                int timeComparison = DateTime.Compare(Convert.ToDateTime(StartTimeTextBox.Text.Replace('.', ':')), Convert.ToDateTime(tb.Text));
                if (timeComparison > 0)
                {
                    errorProvider.SetError(tb, "End Time must occur after the Start Time");
                    e.Cancel = true;
                }
                else
                {
                    errorProvider.SetError(tb, "");
                    m_endTime = tb.Text;
                    EventArgs eChanged = new EventArgs();
                    OnConfigurationSettingsChanged(eChanged);
                }
            }
        }

        /// <summary>
        /// Requires a whole number from 1 to 60; the designer caps input at two characters.
        /// </summary>
        private void PollingIntervalTextBox_Validating(Object sender, CancelEventArgs e)
        {
            Control tb = (Control)sender;

            if (String.IsNullOrEmpty(tb.Text.Trim()))
            {
                e.Cancel = true;
                errorProvider.SetError(tb, "Enter a valid Polling Interval between 1 and 60.");
            }
            else
            {
                try
                {
                    // Convert.ToInt16 throws on non-numeric text, which the catch turns into the
                    // same range message. "0" and "75" fail the range test; "15" is stored as 15.
                    if ((Convert.ToInt16(tb.Text) < 1) || (Convert.ToInt16(tb.Text) > 60))
                    {
                        e.Cancel = true;
                        errorProvider.SetError(tb, "Enter a valid Polling Interval between 1 and 60.");
                    }
                    else
                    {
                        errorProvider.SetError(tb, "");
                        m_pollingInterval = Convert.ToInt16(tb.Text);
                        EventArgs eChanged = new EventArgs();
                        OnConfigurationSettingsChanged(eChanged);
                    }
                }
                catch
                {
                    // Reached for any conversion failure, such as letters or a sign with no
                    // digits.
                    e.Cancel = true;
                    errorProvider.SetError(tb, "Enter a valid Polling Interval between 1 and 60.");
                }

            }
        }

        /// <summary>
        /// Copies the box's new state into the field and reports it. The Click event fires on user
        /// clicks, after Checked has already toggled.
        /// </summary>
        private void TimePeriodCheckBox_Click(Object sender, EventArgs e)
        {
            m_submissionByTimePeriodOnOff =  TimePeriodCheckBox.Checked;
            EventArgs eChanged = new EventArgs();
            OnConfigurationSettingsChanged(eChanged);
        }

        private void ApprovalCheckBox_Click(Object sender, EventArgs e)
        {
            m_submissionByApprovalOnOff =  ApprovalCheckBox.Checked;
            EventArgs eChanged = new EventArgs();
            OnConfigurationSettingsChanged(eChanged);
        }

        private void ExcludeSexCrimesCheckBox_Click(Object sender, EventArgs e)
        {
            m_excludeSexCrimesOnOff = ExcludeSexCrimesCheckBox.Checked;
            EventArgs eChanged = new EventArgs();
            OnConfigurationSettingsChanged(eChanged);
        }

        private void ExcludeJuvenilesCheckBox_Click(Object sender, EventArgs e)
        {
            m_excludeJuvenilesOnOff = ExcludeJuvenilesCheckBox.Checked;
            EventArgs eChanged = new EventArgs();
            OnConfigurationSettingsChanged(eChanged);
        }

        /// <summary>
        /// Accepts whole days from 0 to 30. The emptiness test does not trim, so whitespace-only
        /// text goes on to the conversion, which throws and ends in the catch with the same
        /// message.
        /// </summary>
        private void DurationTextBox_Validating(Object sender, CancelEventArgs e)
        {
            Control tb = (Control)sender;

            if (String.IsNullOrEmpty(tb.Text))
            {
                errorProvider.SetError(tb, "Duration must be between 0 and 30 days.");
                e.Cancel = true;
            }
            else
            {
                try
                {
                    // Zero is allowed here, unlike the polling interval. With "7", the range test
                    // passes and 7 is stored.
                    if ((Convert.ToInt16(tb.Text) < 0) || (Convert.ToInt16(tb.Text) > 30))
                    {
                        errorProvider.SetError(tb, "Duration must be between 0 and 30 days.");
                        e.Cancel = true;
                    }
                    else
                    {
                        errorProvider.SetError(tb, "");
                        m_durationDays = Convert.ToInt16(tb.Text);
                        EventArgs eChanged = new EventArgs();
                        OnConfigurationSettingsChanged(eChanged);
                    }
                }
                catch
                {
                    // Non-numeric input lands here and keeps focus in the box.
                    errorProvider.SetError(tb, "Duration must be between 0 and 30 days.");
                    e.Cancel = true;
                }

            }
        }
        #endregion

        #region Miscellaneous Tab

        /// <summary>
        /// The four option check boxes follow the same pattern: copy Checked into the field, then
        /// notify.
        /// </summary>
        private void ActivityCheckBox_Click(Object sender, EventArgs e)
        {
            m_activityMessagesOnOff = ActivityCheckBox.Checked;
            EventArgs eChanged = new EventArgs();
            OnConfigurationSettingsChanged(eChanged);
        }

        private void LogCheckBox_Click(Object sender, EventArgs e)
        {
            m_logToFileOnOff = LogCheckBox.Checked;
            EventArgs eChanged = new EventArgs();
            OnConfigurationSettingsChanged(eChanged);
        }

        private void DeleteCheckBox_Click(Object sender, EventArgs e)
        {
            m_deleteFilesOnOff = DeleteCheckBox.Checked;
            EventArgs eChanged = new EventArgs();
            OnConfigurationSettingsChanged(eChanged);
        }

        private void ZipcheckBox_Click(Object sender, EventArgs e)
        {
            m_zipIndividualFilesOnOff = ZipcheckBox.Checked;
            EventArgs eChanged = new EventArgs();
            OnConfigurationSettingsChanged(eChanged);
        }

        #endregion

        #region SecureFTP Tab

        /// <summary>
        /// Turns the key-related controls on or off for the chosen authentication type. Only
        /// Password disables them; PublicKey and PublicKeyPassword enable the same set. An index of
        /// -1, which a typed entry in the editable combo can produce, falls to default and enables
        /// everything.
        /// </summary>
        private void SetEnableFields(SecureFTP.AuthenticationType authvalue)
        {
            switch (authvalue)
            {
                // Password-only login needs no key files, pass phrase or key generation, so all of
                // those controls are disabled.
                case SecureFTP.AuthenticationType.Password:
                    publicKeyTypeGroupBox.Enabled = false;
                    PublicKeyTextbox.Enabled = false;
                    PublicKeyBrowseButton.Enabled = false;

                    PrivateKeyBrowseButton.Enabled = false;
                    PrivateKeyTextBox.Enabled = false;

                    PassPhraseTextbox.Enabled = false;
                    PassPhraseConfirmTextbox.Enabled = false;

                    CreateKeyPairButton.Enabled = false;
                    break;
                case SecureFTP.AuthenticationType.PublicKey:
                    publicKeyTypeGroupBox.Enabled = true;
                    PublicKeyTextbox.Enabled = true;
                    PublicKeyBrowseButton.Enabled = true;

                    PrivateKeyBrowseButton.Enabled = true;
                    PrivateKeyTextBox.Enabled = true;

                    PassPhraseTextbox.Enabled = true;
                    PassPhraseConfirmTextbox.Enabled = true;

                    CreateKeyPairButton.Enabled = true;
                    break;

                case SecureFTP.AuthenticationType.PublicKeyPassword:
                default:
                    publicKeyTypeGroupBox.Enabled = true;
                    PublicKeyTextbox.Enabled = true;
                    PublicKeyBrowseButton.Enabled = true;

                    PrivateKeyBrowseButton.Enabled = true;
                    PrivateKeyTextBox.Enabled = true;

                    PassPhraseTextbox.Enabled = true;
                    PassPhraseConfirmTextbox.Enabled = true;

                    CreateKeyPairButton.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// Accepts text matching the domain-name pattern or containing an IPv4-shaped group. The
        /// address pattern is unanchored and unbounded per group, so text holding four digit groups
        /// passes.
        /// </summary>
        private void HostNameTextBox_Validating(Object sender, CancelEventArgs e)
        {
            Control tb = (Control)sender;
            if (!((Regex.IsMatch(tb.Text, m_domainNamePattern)) || (Regex.IsMatch(tb.Text, m_ipAddressPattern))))
            {
                e.Cancel = true;
                errorProvider.SetError(tb, "Enter a valid host name");
            }
            else
            {
                errorProvider.SetError(tb, "");
                m_hostName = tb.Text;
                EventArgs eChanged = new EventArgs();
                OnConfigurationSettingsChanged(eChanged);
            }
        }

        /// <summary>
        /// Requires an integer from 0 to 65535. Convert.ToInt32 throws on non-numeric text, which
        /// the catch reports with the same message; "99999" fits the five-character limit but fails
        /// the range test.
        /// </summary>
        private void PortNumberTextBox_Validating(Object sender, CancelEventArgs e)
        {
            Control tb = (Control)sender;
            if (String.IsNullOrEmpty(tb.Text.Trim()))
            {
                e.Cancel = true;
                errorProvider.SetError(tb, "Enter a valid Port Number between 0 and 65535");
            }
            else
            {
                try
                {
                    if ((Convert.ToInt32(tb.Text) < 0) || (Convert.ToInt32(tb.Text) > 65535))
                    {
                        e.Cancel = true;
                        errorProvider.SetError(tb, "Enter a valid Port Number between 0 and 65535");
                    }
                    else
                    {

                        errorProvider.SetError(tb, "");
                        m_portNumber = Convert.ToInt32(tb.Text);
                        EventArgs eChanged = new EventArgs();
                        OnConfigurationSettingsChanged(eChanged);
                    }
                }
                catch
                {
                    e.Cancel = true;
                    errorProvider.SetError(tb, "Enter a valid Port Number between 0 and 65535");
                }


            }
        }

        /// <summary>
        /// Blank or whitespace-only names are refused. The stored value is the untrimmed text.
        /// </summary>
        private void UsernameTextBox_Validating(Object sender, CancelEventArgs e)
        {
            Control tb = (Control)sender;

            if (String.IsNullOrEmpty(tb.Text.Trim()))
            {
                e.Cancel = true;
                errorProvider.SetError(tb, "Enter your assigned ftp username");
            }
            else
            {
                errorProvider.SetError(tb, "");
                m_userName = tb.Text;
                EventArgs eChanged = new EventArgs();
                OnConfigurationSettingsChanged(eChanged);
            }
        }

        /// <summary>
        /// No check is applied; any text, including empty, is stored and reported.
        /// </summary>
        private void PasswordTextBox_Validating(Object sender, CancelEventArgs e)
        {
            Control tb = (Control)sender;
            
            m_password = tb.Text;
            EventArgs eChanged = new EventArgs();
            OnConfigurationSettingsChanged(eChanged);
        }

        /// <summary>
        /// Keeps m_authenticationType and the enabled key fields in step with the selection,
        /// whether the user picks an item or the AuthenticationType setter changes the index.
        /// </summary>
        private void cboAuthentication_SelectedIndexChanged(Object sender, EventArgs e)
        {
            ComboBox cbo;
            cbo = (ComboBox)sender;
            m_authenticationType = cboAuthentication.SelectedIndex;
            SetEnableFields((SecureFTP.AuthenticationType)m_authenticationType);
            EventArgs eChanged = new EventArgs();
            OnConfigurationSettingsChanged(eChanged);
        }

        /// <summary>
        /// Runs the same steps on focus loss, which also catches text typed into the editable
        /// combo. Typed text that matches no item leaves SelectedIndex at -1.
        /// </summary>
        private void cboAuthentication_Validating(Object sender, CancelEventArgs e)
        {
            ComboBox cbo;
            cbo = (ComboBox)sender;
            m_authenticationType = cboAuthentication.SelectedIndex;
            SetEnableFields((SecureFTP.AuthenticationType)m_authenticationType);
            EventArgs eChanged = new EventArgs();
            OnConfigurationSettingsChanged(eChanged);
        }

        /// <summary>
        /// Required when non-empty key authentication is in use. Under Password authentication the
        /// box is disabled, so it cannot take focus and this check does not run there.
        /// </summary>
        private void PublicKeyTextbox_Validating(Object sender, CancelEventArgs e)
        {
            Control tb = (Control)sender;
            if (String.IsNullOrEmpty(tb.Text.Trim()))
            {
                e.Cancel = true;
                errorProvider.SetError(tb, "Public key is required when using Public Key Authentication");
            }
            else
            {
                m_publicKey = tb.Text;
                errorProvider.SetError(tb, "");
               EventArgs eChanged = new EventArgs();
               OnConfigurationSettingsChanged(eChanged);
            }
        }

        /// <summary>
        /// Same rule as the public key box: an empty path blocks leaving the box while it is
        /// enabled.
        /// </summary>
        private void PrivateKeyTextBox_Validating(Object sender, CancelEventArgs e)
        {
            Control tb = (Control)sender;
            if (String.IsNullOrEmpty(tb.Text.Trim()))
            {
                e.Cancel = true;
                errorProvider.SetError(tb, "Private key is required when using Public Key Authentication");
            }
            else
            {
                m_privateKey = tb.Text;
                errorProvider.SetError(tb, "");
                EventArgs eChanged = new EventArgs();
                OnConfigurationSettingsChanged(eChanged);
            }
        }

        /// <summary>
        /// The pass phrase is stored only from here, once the confirmation exactly matches the
        /// first box. Whitespace counts in this comparison, unlike in CreateKeyPairButton_Click.
        /// </summary>
        private void PassPhraseConfirmTextbox_Validating(Object sender, CancelEventArgs e)
        {
            Control tb = (Control)sender;
            if (tb.Text != PassPhraseTextbox.Text)
            {
                e.Cancel = true;
                errorProvider.SetError(tb, "Pass Phrases do not match");
            }
            else
            {
                m_passPhrase = tb.Text;
                errorProvider.SetError(tb, "");
                EventArgs eChanged = new EventArgs();
                OnConfigurationSettingsChanged(eChanged);
            }
        }

        private void PassPhraseTextbox_Validating(Object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Handles both directions: checking OpenSSH stores 0, and unchecking it, which happens
        /// when RFC 4716 is picked, stores 1. The RFC 4716 button has no handler of its own, so
        /// this one covers both buttons.
        /// </summary>
        private void OpenSshRadioButton_CheckedChanged(Object sender, EventArgs e)
        {
            RadioButton radioButton = (RadioButton)sender;
            if (radioButton.Checked)
            {
                // Goes through the property so both the field and the radio state are set; the
                // radio already holds this state, so no second event follows.
                PublicKeyType = 0;
            }
            else
            {
                PublicKeyType = 1;
            }
            EventArgs eChanged = new EventArgs();
            OnConfigurationSettingsChanged(eChanged);
        }

        /// <summary>
        /// Generates a key pair at the paths typed in the two key boxes, using the pass phrase and
        /// chosen public-key format. It reads the boxes directly rather than the stored fields, so
        /// unvalidated edits are used. The wait cursor is reset before every message box and before
        /// the early return.
        /// </summary>
        private void CreateKeyPairButton_Click(Object sender, EventArgs e)
        {
            String strCreate = String.Empty;
            SshKeys.PublicKeyType pkey = SshKeys.PublicKeyType.OpenSSH;

            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            // OpenSSH is the starting value and is replaced only when the RFC 4716 button is
            // checked.
            if (Rfc4716RadioButton.Checked)
            {
                pkey = SshKeys.PublicKeyType.Rfc4716;
            }

            // Compares the two boxes after trimming, so phrases that differ only in outer spaces
            // are accepted here.
            if (PassPhraseTextbox.Text.Trim() != PassPhraseConfirmTextbox.Text.Trim())
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                MessageBox.Show("Pass phrases do not match", "Pass phrase", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            SshKeys key = new SshKeys();
            // GenerateKeyPairs returns a message string; an empty result is treated as success
            // below.
            strCreate = key.GenerateKeyPairs(PassPhraseTextbox.Text, PrivateKeyTextBox.Text, PublicKeyTextbox.Text, pkey);
           
            System.Windows.Forms.Cursor.Current = Cursors.Default;

            if (!(String.IsNullOrEmpty(strCreate)))
            {
                MessageBox.Show("Unable to generate key pair:  " + (strCreate), "Key Generation Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                MessageBox.Show("Key pair generation succeeded.", "Generation Succeeded", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Uses the same keyFileDialog as the private key button, so a FileName chosen for one is
        /// still set when the other opens. Cancelling the dialog changes nothing and sends no
        /// notification.
        /// </summary>
        private void PublicKeyBrowseButton_Click(Object sender, EventArgs e)
        {
            try
            {
                // Picking a file bypasses PublicKeyTextbox_Validating, so the field, the error
                // icon and the notification are all handled here.
                if (keyFileDialog.ShowDialog() == DialogResult.OK)
                {
                    PublicKeyTextbox.Text = keyFileDialog.FileName;
                    m_publicKey = PublicKeyTextbox.Text;
                    errorProvider.SetError(PublicKeyTextbox, "");
                    EventArgs eChanged = new EventArgs();
                    OnConfigurationSettingsChanged(eChanged);

                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "LinX Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Mirrors PublicKeyBrowseButton_Click for the private key box and field.
        /// </summary>
        private void PrivateKeyBrowseButton_Click(Object sender, EventArgs e)
        {
            try
            {
                if (keyFileDialog.ShowDialog() == DialogResult.OK)
                {
                    PrivateKeyTextBox.Text = keyFileDialog.FileName;
                    m_privateKey = PrivateKeyTextBox.Text;
                    errorProvider.SetError(PrivateKeyTextBox, "");
                    EventArgs eChanged = new EventArgs();
                    OnConfigurationSettingsChanged(eChanged);
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "LinX Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Tries a connection with the stored fields rather than the current box text, so only
        /// values that have passed validation are used. Only the private key path and pass phrase
        /// are passed to SecureFTP; the public key is not.
        /// </summary>
        private void TestConnectionButton_Click(Object sender, EventArgs e)
        {
            String error = String.Empty;
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            SecureFTP sftp = new SecureFTP();
            // Casts the stored combo index to the enum, so the combo's item order must match the
            // enum's numbering.
            sftp.FtpAuthentication = (SecureFTP.AuthenticationType)m_authenticationType;
            sftp.PassPhrase = m_passPhrase;
            sftp.PrivateKeyName = m_privateKey;
            // Calls the upload routine with an empty file argument; the returned string is empty
            // on success and holds the error text otherwise.
            error = sftp.UploadFileSFTP(m_hostName, m_portNumber, m_userName, m_password, String.Empty);
            System.Windows.Forms.Cursor.Current = Cursors.Default;
            // The message names m_hostName, the last validated host, which may differ from
            // unvalidated text still in the box.
            if (!String.IsNullOrEmpty(error))
            {
                MessageBox.Show(("SFTP connection to " + m_hostName + " failed.  " + error), "Connection Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                MessageBox.Show(("SFTP connection to " + m_hostName + " succeeded."), "Connection Succeeded", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }



        #endregion


        #region  Delivery Method Tab

        /// <summary>
        /// CheckedChanged fires when this button is checked or cleared. This handler assigns
        /// Migration without reading Checked; the Refresh handler does the mirror assignment.
        /// </summary>
        private void HistoricalDataDumpRadioButton_CheckedChanged(Object sender, EventArgs e)
        {
            m_deliveryMethod = DeliveryMethodType.Migration;
            EventArgs eChanged = new EventArgs();
            OnConfigurationSettingsChanged(eChanged);
        }

        /// <summary>
        /// Assigns Refresh on any checked-state change of this button; see the handler above for
        /// the shared behaviour.
        /// </summary>
        private void RefreshSynchronizationRadioButton_CheckedChanged(Object sender, EventArgs e)
        {
            m_deliveryMethod = DeliveryMethodType.Refresh;
            EventArgs eChanged = new EventArgs();
            OnConfigurationSettingsChanged(eChanged);
        }
        #endregion

        #region Historical Tab

        #region Incident Group Box

        /// <summary>
        /// Stores whether historical incident submission is active. The from-date rule below reads
        /// the check box itself, not this field.
        /// </summary>
        private void IncidentCheckBox_Click(Object sender, EventArgs e)
        {
            m_HistoricalIncidentActivated = IncidentCheckBox.Checked;
            EventArgs eChanged = new EventArgs();
            OnConfigurationSettingsChanged(eChanged);
        }

        /// <summary>
        /// Validates, normalizes and stores the incident from-date. The other record-type handlers
        /// below repeat this logic for their own boxes.
        /// </summary>
        private void IncidentFromDateTextBox_Validating(Object sender, CancelEventArgs e)
        {
            Control tb = (Control)sender;

            // With && binding tighter than ||, this reads "checked, or unchecked with text", which
            // is the same as "checked or non-empty". Only an unchecked group with an empty box
            // skips validation.
            if ((IncidentCheckBox.Checked) || (!(IncidentCheckBox.Checked)) && (!String.IsNullOrEmpty(tb.Text)))
            {
                if (!ValidateDate(tb.Text))
                {
                    e.Cancel = true;
                    errorProvider.SetError(tb, "From Date must be a valid date.");
                }
                else
                {
                    // Rewrites the accepted text as zero-padded MM/dd/yyyy, so a one-digit month
                    // or day gains a leading zero and a two-digit year is expanded by the parse.
                    tb.Text = Convert.ToDateTime(tb.Text).ToString("MM/dd/yyyy");
                    errorProvider.SetError(tb, "");
                    m_HistoricalIncidentFromDate = tb.Text;
                    EventArgs eChanged = new EventArgs();
                    OnConfigurationSettingsChanged(eChanged); 
                }
            }
            else
            {
                // Reached only when the group is inactive and the box is empty, so an empty string
                // is stored and GetYMD later returns empty.
                errorProvider.SetError(tb, "");
                m_HistoricalIncidentFromDate = tb.Text;
                EventArgs eChanged = new EventArgs();
                OnConfigurationSettingsChanged(eChanged); 
            }
        }

        /// <summary>
        /// Combos are DropDownList with four fixed items, so a user can only choose one of DAY,
        /// WEEK, MONTH or YEAR.
        /// </summary>
        private void IncidentTimeSpanComboBox_SelectedIndexChanged(Object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            // Stores the item text itself, which is what the time-span property getter returns.
            m_HistoricalIncidentTimeSpan = cb.SelectedItem.ToString();
            EventArgs eChanged = new EventArgs();
            OnConfigurationSettingsChanged(eChanged);
        }
        #endregion
        #region Arrest Group Box

        /// <summary>
        /// Same role as IncidentCheckBox_Click for arrests.
        /// </summary>
        private void ArrestCheckBox_Click(Object sender, EventArgs e)
        {
            m_HistoricalArrestActivated = ArrestCheckBox.Checked;
            EventArgs eChanged = new EventArgs();
            OnConfigurationSettingsChanged(eChanged);
        }

        /// <summary>
        /// Same rule as the incident from-date: validated when the arrest group is active or the
        /// box has text, then stored as MM/dd/yyyy.
        /// </summary>
        private void ArrestFromDateTextBox_Validating(Object sender, CancelEventArgs e)
        {
            Control tb = (Control)sender;

            if ((ArrestCheckBox.Checked) || (!(ArrestCheckBox.Checked)) && (!String.IsNullOrEmpty(tb.Text)))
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
                    EventArgs eChanged = new EventArgs();
                    OnConfigurationSettingsChanged(eChanged);
                }
            }
            else
            {
                errorProvider.SetError(tb, "");
                m_HistoricalArrestFromDate = tb.Text;
                EventArgs eChanged = new EventArgs();
                OnConfigurationSettingsChanged(eChanged); 
            }
        }

        /// <summary>
        /// Stores the selected arrest time-span text and notifies.
        /// </summary>
        private void ArrestTimeSpanComboBox_SelectedIndexChanged(Object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            m_HistoricalArrestTimeSpan = cb.SelectedItem.ToString();
            EventArgs eChanged = new EventArgs();
            OnConfigurationSettingsChanged(eChanged);
        }

        #endregion
        #region Warrant Group Box

        /// <summary>
        /// Same role as IncidentCheckBox_Click for warrants.
        /// </summary>
        private void WarrantCheckBox_Click(Object sender, EventArgs e)
        {
            m_HistoricalWarrantActivated = WarrantCheckBox.Checked;
            EventArgs eChanged = new EventArgs();
            OnConfigurationSettingsChanged(eChanged);
        }

        /// <summary>
        /// Same validation and storage rule as the incident from-date, keyed on the warrant check
        /// box.
        /// </summary>
        private void WarrantFromDateTextBox_Validating(Object sender, CancelEventArgs e)
        {
            Control tb = (Control)sender;

            if ((WarrantCheckBox.Checked) || (!(WarrantCheckBox.Checked)) && (!String.IsNullOrEmpty(tb.Text)))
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
                    EventArgs eChanged = new EventArgs();
                    OnConfigurationSettingsChanged(eChanged);
                }
            }
            else
            {
                errorProvider.SetError(tb, "");
                m_HistoricalWarrantFromDate = tb.Text;
                EventArgs eChanged = new EventArgs();
                OnConfigurationSettingsChanged(eChanged); 
            }
        }

        /// <summary>
        /// Stores the selected warrant time-span text and notifies.
        /// </summary>
        private void WarrantTimeSpanComboBox_SelectedIndexChanged(Object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            m_HistoricalWarrantTimeSpan = cb.SelectedItem.ToString();
            EventArgs eChanged = new EventArgs();
            OnConfigurationSettingsChanged(eChanged);
        }

        #endregion
        #region Citation Group Box

        /// <summary>
        /// Same role as IncidentCheckBox_Click for citations.
        /// </summary>
        private void CitationCheckBox_Click(Object sender, EventArgs e)
        {
            m_HistoricalCitationActivated = CitationCheckBox.Checked;
            EventArgs eChanged = new EventArgs();
            OnConfigurationSettingsChanged(eChanged);
        }

        /// <summary>
        /// Same validation and storage rule as the incident from-date, keyed on the citation check
        /// box.
        /// </summary>
        private void CitationFromDateTextBox_Validating(Object sender, CancelEventArgs e)
        {
            Control tb = (Control)sender;

            if ((CitationCheckBox.Checked) || (!(CitationCheckBox.Checked)) && (!String.IsNullOrEmpty(tb.Text)))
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
                    EventArgs eChanged = new EventArgs();
                    OnConfigurationSettingsChanged(eChanged);
                }
            }
            else
            {
                errorProvider.SetError(tb, "");
                m_HistoricalCitationFromDate = tb.Text;
                EventArgs eChanged = new EventArgs();
                OnConfigurationSettingsChanged(eChanged); 
            }
        }

        /// <summary>
        /// Stores the selected citation time-span text and notifies.
        /// </summary>
        private void CitationTimeSpanComboBox_SelectedIndexChanged(Object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            m_HistoricalCitationTimeSpan = cb.SelectedItem.ToString();
            EventArgs eChanged = new EventArgs();
            OnConfigurationSettingsChanged(eChanged);
        }
        #endregion
        #region Field Interview Group Box

        /// <summary>
        /// Same role as IncidentCheckBox_Click for field interviews.
        /// </summary>
        private void FieldInterviewCheckBox_Click(Object sender, EventArgs e)
        {
            m_HistoricalFieldInterviewActivated = FieldInterviewCheckBox.Checked;
            EventArgs eChanged = new EventArgs();
            OnConfigurationSettingsChanged(eChanged);
        }

        /// <summary>
        /// Same validation and storage rule as the incident from-date, keyed on the field interview
        /// check box.
        /// </summary>
        private void FieldInterviewFromDateTextBox_Validating(Object sender, CancelEventArgs e)
        {
            Control tb = (Control)sender;

            if ((FieldInterviewCheckBox.Checked) || (!(FieldInterviewCheckBox.Checked)) && (!String.IsNullOrEmpty(tb.Text)))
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
                    m_HistoricalFieldInterviewFromDate = tb.Text;
                    EventArgs eChanged = new EventArgs();
                    OnConfigurationSettingsChanged(eChanged);
                }
            }
            else
            {
                errorProvider.SetError(tb, "");
                m_HistoricalFieldInterviewFromDate = tb.Text;
                EventArgs eChanged = new EventArgs();
                OnConfigurationSettingsChanged(eChanged); 
            }
        }

        /// <summary>
        /// Stores the selected field interview time-span text and notifies.
        /// </summary>
        private void FieldInterviewTimeSpanComboBox_SelectedIndexChanged(Object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            m_HistoricalFieldInterviewTimeSpan = cb.SelectedItem.ToString();
            EventArgs eChanged = new EventArgs();
            OnConfigurationSettingsChanged(eChanged);
        }
        #endregion
        #region Accident Group Box

        /// <summary>
        /// Same role as IncidentCheckBox_Click for accidents.
        /// </summary>
        private void AccidentCheckBox_Click(Object sender, EventArgs e)
        {
            m_HistoricalAccidentActivated = AccidentCheckBox.Checked;
            EventArgs eChanged = new EventArgs();
            OnConfigurationSettingsChanged(eChanged);
        }

        /// <summary>
        /// Same validation and storage rule as the incident from-date, keyed on the accident check
        /// box.
        /// </summary>
        private void AccidentFromDateTextBox_Validating(Object sender, CancelEventArgs e)
        {
            Control tb = (Control)sender;

            if ((AccidentCheckBox.Checked) || (!(AccidentCheckBox.Checked)) && (!String.IsNullOrEmpty(tb.Text))) 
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
                    m_HistoricalAccidentFromDate = tb.Text;
                    EventArgs eChanged = new EventArgs();
                    OnConfigurationSettingsChanged(eChanged);
                }
            }
            else
            {
                errorProvider.SetError(tb, "");
                m_HistoricalAccidentFromDate = tb.Text;
                EventArgs eChanged = new EventArgs();
                OnConfigurationSettingsChanged(eChanged); 
            }
        }

        /// <summary>
        /// Stores the selected accident time-span text and notifies.
        /// </summary>
        private void AccidentTimeSpanComboBox_SelectedIndexChanged(Object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            m_HistoricalAccidentTimeSpan = cb.SelectedItem.ToString();
            EventArgs eChanged = new EventArgs();
            OnConfigurationSettingsChanged(eChanged);
        }

        #endregion
        #region Misc Group Box

        /// <summary>
        /// The end date has no activation check box, so it is always validated. An empty box fails
        /// the date pattern and keeps focus until a date is entered.
        /// </summary>
        private void EndDateTextBox_Validating(Object sender, CancelEventArgs e)
        {
            Control tb = (Control)sender;

            if (!ValidateDate(tb.Text))
            {
                e.Cancel = true;
                errorProvider.SetError(tb, "End Date must be a valid date.");
            }
            else
            {
                // Normalized to MM/dd/yyyy like the from-dates so HistoricalEndDate can convert it
                // with GetYMD.
                tb.Text = Convert.ToDateTime(tb.Text).ToString("MM/dd/yyyy");
                errorProvider.SetError(tb, "");
                m_historicalEndDate = tb.Text;
                EventArgs eChanged = new EventArgs();
                OnConfigurationSettingsChanged(eChanged);
            }
        }

        #endregion
        #endregion

    }
}
