using System;
using System.Windows.Forms;

namespace TorraNex.CustomControls
{
    public partial class usrConfiguration : UserControl
    {
        //Public event ConfigurationSettingsChanged, used to notify other interfaces of changes
        public event ConfigurationSettingsChangedEventHandler ConfigurationSettingsChanged;
        //Public delegate, the signature of the event that will be triggered when the settings are changed
        public delegate void ConfigurationSettingsChangedEventHandler(object sender, EventArgs e);

        //On Configuration Changed
        protected virtual void OnConfigurationSettingsChanged(EventArgs e)
        {
            if (ConfigurationSettingsChanged != null)
            {
                if (!m_formLoading)
                {
                    ConfigurationSettingsChanged(this, e);
                }
            }
        }

        private bool m_formLoading;
        private int m_pollingInterval;
        private bool m_submissionByTimePeriodOnOff;
        private int m_durationDays;
        private bool m_submissionByApprovalOnOff;
        private bool m_excludeSexCrimesOnOff;
        private bool m_excludeJuvenilesOnOff;
        private bool m_activityMessagesOnOff;
        private bool m_logToFileOnOff;
        private bool m_deleteFilesOnOff;
        private bool m_HistoricalIncidentActivated;
        private string m_HistoricalIncidentFromDate;
        private string m_HistoricalIncidentTimeSpan;
        private bool m_HistoricalArrestActivated;
        private string m_HistoricalArrestFromDate;
        private string m_HistoricalArrestTimeSpan;

        private string m_timePattern = @"^((([0]?[1-9]|1[0-2])(:|\.)[0-5][0-9]((:|\.)[0-5][0-9])?( )?(AM|am|aM|Am|PM|pm|pM|Pm))|(([0]?[0-9]|1[0-9]|2[0-3])(:|\.)[0-5][0-9]((:|\.)[0-5][0-9])?))$";
        private string m_datePattern = @"((\d{2})|(\d))\/((\d{2})|(\d))\/((\d{4})|(\d{2}))";

        private string m_startTime = string.Empty;
        private string m_endTime = string.Empty;
        private string m_exportPath = string.Empty;
        private string m_zalveroGenericSourcePath = string.Empty;
        private string m_destinationPath = string.Empty;
        private string m_webServiceAddress = string.Empty;
        private string m_historicalEndDate = string.Empty;

        #region Constructors

        //Constructor
        public usrConfiguration()
        {
            InitializeComponent();
        }

        #endregion

        //Public Properties
        public bool FormLoading { get { return m_formLoading; } set { m_formLoading = value; } }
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

        public int PollingInterval
        {
            get { return m_pollingInterval; }
            set 
            {
                m_pollingInterval = value;
                PollingIntervalTextBox.Text = m_pollingInterval.ToString();
            }
        }

        public bool SubmissionByTimePeriod { get { return m_submissionByTimePeriodOnOff; } set { m_submissionByTimePeriodOnOff = value; TimePeriodCheckBox.Checked = m_submissionByTimePeriodOnOff; } }
        public int DurationDays {
            get { return m_durationDays; } 
            set
            {
                m_durationDays = value;
                DurationTextBox.Text = m_durationDays.ToString();
            }
        }
        public bool SubmissionByApproval { get { return m_submissionByApprovalOnOff; } set { m_submissionByApprovalOnOff = value; ApprovalCheckBox.Checked = m_submissionByApprovalOnOff; } }
        public bool ExcludeSexCrimes { get { return m_excludeSexCrimesOnOff; } set { m_excludeSexCrimesOnOff = value; ExcludeSexCrimesCheckBox.Checked = m_excludeSexCrimesOnOff; } }
        public bool ExcludeJuveniles { get { return m_excludeJuvenilesOnOff; } set { m_excludeJuvenilesOnOff = value; ExcludeJuvenilesCheckBox.Checked = m_excludeJuvenilesOnOff; } }
        public bool ActivityMessagesOnOff { get { return m_activityMessagesOnOff; } set { m_activityMessagesOnOff = value; ActivityCheckBox.Checked = m_activityMessagesOnOff; } }
        public bool LogToFileOnOff { get { return m_logToFileOnOff; } set { m_logToFileOnOff = value; LogCheckBox.Checked = m_logToFileOnOff; } }
        public bool DeleteFilesOnOff { get { return m_deleteFilesOnOff; } set { m_deleteFilesOnOff = value; DeleteCheckBox.Checked = m_deleteFilesOnOff; } }
        public string ExportPath
        {
            get { return m_exportPath; }
            set
            {
                if (!value.EndsWith("\\"))
                {
                    value += "\\";
                }
                m_exportPath = value;
            }
        }
        public string ZALVEROGenericSourcePath
        {
            get { return m_zalveroGenericSourcePath; }
            set
            {
                if (!value.EndsWith("\\"))
                {
                    value += "\\";
                }
                m_zalveroGenericSourcePath = value;
            }
        }

        public string DestinationPath
        {
            get { return m_destinationPath; }
            set
            {
                if (!value.EndsWith("\\"))
                {
                    value += "\\";
                }
                m_destinationPath = value;
            }
        }
        public string WebServiceAddress
        {
            get { return m_webServiceAddress; }
            set 
            {
                m_webServiceAddress = value;
                this.webServiceAddressTextBox.Text = value;
            }
        }
        public bool HistoricalIncidentActivated
        {
            get { return m_HistoricalIncidentActivated; }
            set 
            {
                m_HistoricalIncidentActivated = value;
                IncidentCheckBox.Checked = m_HistoricalIncidentActivated;
            }
        }
        public string HistoricalIncidentFromDate
        {
            get { return this.GetYMD(this.m_HistoricalIncidentFromDate); }
            set 
            {
                this.m_HistoricalIncidentFromDate = this.SetYMD(value);
                this.IncidentFromDateTextBox.Text = this.m_HistoricalIncidentFromDate;
            }
        }
        public string HistoricalIncidentTimeSpan
        {
            get { return m_HistoricalIncidentTimeSpan; }
            set 
            {
                m_HistoricalIncidentTimeSpan = value;
                this.IncidentTimeSpanComboBox.SelectedItem = this.m_HistoricalIncidentTimeSpan;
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
        public string HistoricalArrestFromDate
        {
            get { return this.GetYMD(this.m_HistoricalArrestFromDate); }
            set 
            {
                this.m_HistoricalArrestFromDate = this.SetYMD(value);
                this.ArrestFromDateTextBox.Text = this.m_HistoricalArrestFromDate;
            }
        }
        public string HistoricalArrestTimeSpan
        {
            get { return m_HistoricalArrestTimeSpan; }
            set 
            {
                m_HistoricalArrestTimeSpan = value;
                this.ArrestTimeSpanComboBox.SelectedItem = this.m_HistoricalArrestTimeSpan;
            }
        }
        public string HistoricalEndDate
        {
            get { return this.GetYMD(this.m_historicalEndDate); }
            set 
            {
                this.m_historicalEndDate = this.SetYMD(value);
                this.EndDateTextBox.Text = this.m_historicalEndDate;
            }
        }

        #region Utility functions

        //checks input to determine if it is numeric
        private static bool IsNumeric(string inputValue)
        {
            int parsedVal;
            return int.TryParse(inputValue, out parsedVal);
        }

        //checks input to determine if it is a valid date
        private bool ValidateDate(string date)
        {
            bool success = false;
            System.Text.RegularExpressions.Regex datePattern = new System.Text.RegularExpressions.Regex(m_datePattern);
            success = datePattern.IsMatch(date);
            if (success)
            {
                try
                {
                    Convert.ToDateTime(date);
                }
                catch 
                {
                    success = false;
                }
            }

            return success;    
        }

        public string GetYMD(string date)
        {
            string newDate;
            if(string.IsNullOrEmpty(date) || !this.ValidateDate(date))
            {
                newDate = string.Empty;
                return newDate;
            }
            newDate = date;
            if (newDate.Contains("/"))
            {
                newDate = Convert.ToDateTime(date).ToString("yyyyMMdd");
            }
            return newDate;
        }

        public string SetYMD(string date)
        {
            string newDate;
            if (string.IsNullOrEmpty(date) || date.Length != 8 || !IsNumeric(date))
            {
                newDate = string.Empty;
                return newDate;
            }
            newDate = date;
            if (!date.Contains("/"))
            {
                newDate = date.Substring(4, 2) + "/" + date.Substring(6, 2) + "/" + date.Substring(0, 4);
            }
            return newDate;
        }

        //when the mouse is over a control, its tooltip is displayed
        private void SetTooltip(object sender, EventArgs e)
        {
            Control ctrl;
            ctrl = (Control)sender;
            if (!string.IsNullOrEmpty(ctrl.Tag.ToString()))
            {
                toolTip.SetToolTip(ctrl, ctrl.Tag.ToString());
            }
        }

        #endregion

        //Tab Configuration controls 
        #region Tab Configuration Events

        #region SubmissionGroupBox events

        //Start time
        private void StartTimeTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Control ctrl;
            ctrl = (Control)sender;

            if (string.IsNullOrEmpty(ctrl.Text.Trim()))
            {
                ctrl.Text = "03:00 AM";                
            }

            if (!System.Text.RegularExpressions.Regex.IsMatch(ctrl.Text, m_timePattern))
            {
                e.Cancel = true;
                errorProvider.SetError(ctrl, "Enter a valid Start Time in the format HH:MM AM/PM");
            }
            else
            {
                ctrl.Text = Convert.ToDateTime(ctrl.Text.Replace('.', ':')).ToString("hh:mm tt");
                errorProvider.SetError(ctrl, string.Empty);
                m_startTime = ctrl.Text;
                
                EventArgs args = new EventArgs();
                OnConfigurationSettingsChanged(args);
            }
        }

        //End time
        private void EndTimeTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Control ctrl;
            ctrl = (Control)sender;

            if (string.IsNullOrEmpty(ctrl.Text.Trim()))
            {
                ctrl.Text = "04:00 AM";
            }

            if (!System.Text.RegularExpressions.Regex.IsMatch(ctrl.Text, m_timePattern))
            {
                e.Cancel = true;
                errorProvider.SetError(ctrl, "Enter a valid End Time in the format HH:MM AM/PM");
            }
            else
            {
                ctrl.Text = Convert.ToDateTime(ctrl.Text.Replace('.', ':')).ToString("hh:mm tt");
                //ensure that the time entered for the end of process time is later than the beginning of process
                if (System.DateTime.Compare(Convert.ToDateTime(StartTimeTextBox.Text.Replace('.', ':')), Convert.ToDateTime(ctrl.Text)) > 0)
                {
                    errorProvider.SetError(ctrl, "End Time must occur after the Start Time");
                    e.Cancel = true;
                }
                else
                {
                    errorProvider.SetError(ctrl, string.Empty);
                    m_endTime = ctrl.Text;

                    EventArgs args = new EventArgs();
                    OnConfigurationSettingsChanged(args);
                }
            }
        }

        //Polling Interval
        private void PollingIntervalTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Control ctrl;
            ctrl = (Control)sender;
            if (string.IsNullOrEmpty(ctrl.Text.Trim()))
            {
                e.Cancel = true;
                errorProvider.SetError(ctrl, "Enter a valid Polling Interval between 1 and 60.");
                return;
            }

            try
            {
                if (Convert.ToInt16(ctrl.Text) < 1 || Convert.ToInt16(ctrl.Text) > 60)
                {
                    e.Cancel = true;
                    errorProvider.SetError(ctrl, "Enter a valid Polling Interval between 1 and 60.");
                }
                else
                {
                    errorProvider.SetError(ctrl, string.Empty);
                    m_pollingInterval = Convert.ToInt16(ctrl.Text);

                    EventArgs args = new EventArgs();
                    OnConfigurationSettingsChanged(args);
                }
            }
            catch
            {
                e.Cancel = true;
                errorProvider.SetError(ctrl, "Enter a valid Polling Interval between 1 and 60.");
                return;
            }


        }


        #endregion

        #region SubmissionRulesGroupBox events

        //Time period checkbox, has no validation
        private void TimePeriodCheckBox_Click(object sender, EventArgs e)
        {
            m_submissionByTimePeriodOnOff = TimePeriodCheckBox.Checked;

            EventArgs args = new EventArgs();
            OnConfigurationSettingsChanged(args);
        }

        //Approval checkbox, has no validation
        private void ApprovalCheckBox_Click(object sender, EventArgs e)
        {
            m_submissionByApprovalOnOff = ApprovalCheckBox.Checked;

            EventArgs args = new EventArgs();
            OnConfigurationSettingsChanged(args);
        }

        //Duration by days
        private void DurationTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Control ctrl;
            ctrl = (Control)sender;
            if (string.IsNullOrEmpty(ctrl.Text))
            {
                errorProvider.SetError(ctrl, "Duration must be between 0 and 30 days.");
                e.Cancel = true;
                return;
            }

            try
            {
                if (Convert.ToInt16(ctrl.Text) < 0 || Convert.ToInt16(ctrl.Text) > 30)
                {
                    errorProvider.SetError(ctrl, "Duration must be between 0 and 30 days.");
                    e.Cancel = true;
                }
                else
                {
                    errorProvider.SetError(ctrl, string.Empty);
                    m_durationDays = Convert.ToInt16(ctrl.Text);

                    EventArgs args = new EventArgs();
                    OnConfigurationSettingsChanged(args);
                }
            }
            catch
            {
                errorProvider.SetError(ctrl, "Duration must be between 0 and 30 days.");
                e.Cancel = true;
            }

        }

        //The following two events are for exclusion functionality
        private void ExcludeSexCrimesCheckBox_Click(object sender, EventArgs e)
        {
            m_excludeSexCrimesOnOff = ExcludeSexCrimesCheckBox.Checked;

            EventArgs args = new EventArgs();
            OnConfigurationSettingsChanged(args);
        }

        private void ExcludeJuvenilesCheckBox_Click(object sender, EventArgs e)
        {
            m_excludeJuvenilesOnOff = ExcludeJuvenilesCheckBox.Checked;


            EventArgs args = new EventArgs();
            OnConfigurationSettingsChanged(args);
        }

        #endregion

        #region MiscellaneousGroupBox events

        private void ActivityCheckBox_Click(object sender, EventArgs e)
        {
            m_activityMessagesOnOff = ActivityCheckBox.Checked;
            
            EventArgs args = new EventArgs();
            OnConfigurationSettingsChanged(args);
        }

        

        private void LogCheckBox_Click(object sender, EventArgs e)
        {
            m_logToFileOnOff = LogCheckBox.Checked;

            EventArgs args = new EventArgs();
            OnConfigurationSettingsChanged(args);
        }


        private void DeleteCheckBox_Click(object sender, EventArgs e)
        {
            m_deleteFilesOnOff = DeleteCheckBox.Checked;

            EventArgs args = new EventArgs();
            OnConfigurationSettingsChanged(args);
        }

        #endregion

        #endregion Tab Configuration

        #region Historical Data Configuration events

        private void IncidentCheckBox_Click(object sender, EventArgs e)
        {
            this.m_HistoricalIncidentActivated = this.IncidentCheckBox.Checked;
            EventArgs args = new EventArgs();
            this.OnConfigurationSettingsChanged(args);
        }

        private void IncidentFromDateTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Control ctrl;
            ctrl = (Control)sender;
            if (this.IncidentCheckBox.Checked || (!this.IncidentCheckBox.Checked && !string.IsNullOrEmpty(ctrl.Text)))
            {
                if (!this.ValidateDate(ctrl.Text))
                {
                    e.Cancel = true;
                    this.errorProvider.SetError(ctrl, "From Date must be a valid date.");
                }
                else
                {
                    ctrl.Text = Convert.ToDateTime(ctrl.Text).ToString("MM/dd/yyyy");
                    this.errorProvider.SetError(ctrl, string.Empty);
                    this.m_HistoricalIncidentFromDate = ctrl.Text;
                    EventArgs args = new EventArgs();
                    this.OnConfigurationSettingsChanged(args);
                }
            }
            else
            {
                this.errorProvider.SetError(ctrl, string.Empty);
                this.m_HistoricalIncidentFromDate = ctrl.Text;
                EventArgs args = new EventArgs();
                this.OnConfigurationSettingsChanged(args);
            }
        }

        private void IncidentTimeSpanComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox ctrl;
            ctrl = (ComboBox)sender;
            this.m_HistoricalIncidentTimeSpan = ctrl.SelectedItem.ToString();
            EventArgs args = new EventArgs();
            this.OnConfigurationSettingsChanged(args);
        }

        private void ArrestCheckBox_Click(object sender, EventArgs e)
        {
            this.m_HistoricalArrestActivated = this.ArrestCheckBox.Checked;
            EventArgs args = new EventArgs();
            this.OnConfigurationSettingsChanged(args);
        }

        private void ArrestFromDateTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Control ctrl;
            ctrl = (Control)sender;
            if (this.ArrestCheckBox.Checked || (!this.ArrestCheckBox.Checked && !string.IsNullOrEmpty(ctrl.Text)))
            {
                if (!this.ValidateDate(ctrl.Text))
                {
                    e.Cancel = true;
                    this.errorProvider.SetError(ctrl, "From Date must be a valid date.");
                }
                else
                {
                    ctrl.Text = Convert.ToDateTime(ctrl.Text).ToString("MM/dd/yyyy");
                    this.errorProvider.SetError(ctrl, string.Empty);
                    this.m_HistoricalArrestFromDate = ctrl.Text;
                    EventArgs args = new EventArgs();
                    this.OnConfigurationSettingsChanged(args);
                }
            }
            else
            {
                this.errorProvider.SetError(ctrl, string.Empty);
                this.m_HistoricalArrestFromDate = ctrl.Text;
                EventArgs args = new EventArgs();
                this.OnConfigurationSettingsChanged(args);
            }
        }

        private void ArrestTimeSpanComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox ctrl;
            ctrl = (ComboBox)sender;
            this.m_HistoricalArrestTimeSpan = ctrl.SelectedItem.ToString();
            EventArgs args = new EventArgs();
            this.OnConfigurationSettingsChanged(args);
        }

        private void EndDateTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Control ctrl;
            ctrl = (Control)sender;
            if (!this.ValidateDate(ctrl.Text))
            {
                e.Cancel = true;
                this.errorProvider.SetError(ctrl, "End Date must be a valid date.");
            }
            else
            {
                ctrl.Text = Convert.ToDateTime(ctrl.Text).ToString("MM/dd/yyyy");
                this.errorProvider.SetError(ctrl, string.Empty);
                this.m_historicalEndDate = ctrl.Text;
                EventArgs args = new EventArgs();
                this.OnConfigurationSettingsChanged(args);
            }
        }

        #endregion

        private void webServiceAddressTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Control ctrl;
            ctrl = (Control)sender;
            m_webServiceAddress = ctrl.Text;
            EventArgs args = new EventArgs();
            OnConfigurationSettingsChanged(args);
        }
    }
}
