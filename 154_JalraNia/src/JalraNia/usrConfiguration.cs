using System;
using System.Windows.Forms;

namespace JalraNia
{
    /// <summary>
    /// Configuration pane: the settings that frmContainer loads into it and saves back when Save is clicked
    /// (ConfigurationSettingsChanged).
    /// </summary>
    public class usrConfiguration : UserControl
    {
        public delegate void ConfigurationSettingsChangedEventHandler();
        public event ConfigurationSettingsChangedEventHandler ConfigurationSettingsChanged;

        private readonly TableLayoutPanel tblSettings = new TableLayoutPanel();
        private readonly TextBox txtExportPath = new TextBox(), txtZALVEROGenericSourcePath = new TextBox(), txtDestinationPath = new TextBox();
        private readonly TextBox txtWebServiceURL = new TextBox(), txtRMSVendorID = new TextBox(), txtIPAddress = new TextBox();
        private readonly TextBox txtStartTime = new TextBox(), txtEndTime = new TextBox();
        private readonly NumericUpDown nudPollingInterval = new NumericUpDown(), nudDurationDays = new NumericUpDown();
        private readonly CheckBox chkSubmissionByTimePeriod = new CheckBox(), chkSubmissionByApproval = new CheckBox();
        private readonly CheckBox chkDeleteFiles = new CheckBox(), chkActivityMessages = new CheckBox(), chkLogToFile = new CheckBox();
        private readonly Button btnSave = new Button();

        public usrConfiguration()
        {
            nudPollingInterval.Maximum = nudDurationDays.Maximum = int.MaxValue;
            tblSettings.ColumnCount = 2;
            tblSettings.Dock = DockStyle.Fill;
            tblSettings.AutoScroll = true;
            AddRow("Export Path", txtExportPath);
            AddRow("ZALVERO Generic Source Path", txtZALVEROGenericSourcePath);
            AddRow("Destination Path", txtDestinationPath);
            AddRow("Web Service URL", txtWebServiceURL);
            AddRow("RMS Vendor ID", txtRMSVendorID);
            AddRow("IP Address", txtIPAddress);
            AddRow("Start Time", txtStartTime);
            AddRow("End Time", txtEndTime);
            AddRow("Polling Interval", nudPollingInterval);
            AddRow("Duration Days", nudDurationDays);
            AddRow("Submission By Time Period", chkSubmissionByTimePeriod);
            AddRow("Submission By Approval", chkSubmissionByApproval);
            AddRow("Delete Files", chkDeleteFiles);
            AddRow("Activity Messages", chkActivityMessages);
            AddRow("Log To File", chkLogToFile);
            btnSave.Text = "Save";
            btnSave.Click += (sender, e) => { if (ConfigurationSettingsChanged != null) ConfigurationSettingsChanged(); };
            AddRow("", btnSave);
            Controls.Add(tblSettings);
        }

        private void AddRow(string caption, Control control)
        {
            control.Width = 300;
            tblSettings.Controls.Add(new Label { Text = caption, AutoSize = true });
            tblSettings.Controls.Add(control);
        }

        public string ExportPath { get { return txtExportPath.Text; } set { txtExportPath.Text = value; } }
        public string ZALVEROGenericSourcePath { get { return txtZALVEROGenericSourcePath.Text; } set { txtZALVEROGenericSourcePath.Text = value; } }
        public string DestinationPath { get { return txtDestinationPath.Text; } set { txtDestinationPath.Text = value; } }
        public string WebServiceURL { get { return txtWebServiceURL.Text; } set { txtWebServiceURL.Text = value; } }
        public string RMSVendorID { get { return txtRMSVendorID.Text; } set { txtRMSVendorID.Text = value; } }
        public string IPAddress { get { return txtIPAddress.Text; } set { txtIPAddress.Text = value; } }
        public string StartTime { get { return txtStartTime.Text; } set { txtStartTime.Text = value; } }
        public string EndTime { get { return txtEndTime.Text; } set { txtEndTime.Text = value; } }
        public int PollingInterval { get { return (int)nudPollingInterval.Value; } set { nudPollingInterval.Value = value; } }
        public int DurationDays { get { return (int)nudDurationDays.Value; } set { nudDurationDays.Value = value; } }
        public bool SubmissionByTimePeriod { get { return chkSubmissionByTimePeriod.Checked; } set { chkSubmissionByTimePeriod.Checked = value; } }
        public bool SubmissionByApproval { get { return chkSubmissionByApproval.Checked; } set { chkSubmissionByApproval.Checked = value; } }
        public bool DeleteFilesOnOff { get { return chkDeleteFiles.Checked; } set { chkDeleteFiles.Checked = value; } }
        public bool ActivityMessagesOnOff { get { return chkActivityMessages.Checked; } set { chkActivityMessages.Checked = value; } }
        public bool LogToFileOnOff { get { return chkLogToFile.Checked; } set { chkLogToFile.Checked = value; } }
    }
}
