/*
 * Keeps a configuration panel's upload, logging, user and web-service settings in private fields,
 * and mirrors each one in an on-screen control. Callers push values in through the public
 * properties, whose setters write the field and then the matching control. User edits flow the
 * other way: click and key-up handlers copy the control's state into the field and raise
 * ConfigurationSettingsChanged. The start and stop labels lock or unlock a fixed set of editing
 * controls as a pair and report the new state through AutoUploadStarted. Property setters touch
 * the controls, so they can be used only after the constructor has called InitializeComponent.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Web;
using System.Windows;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;


namespace QuabeTix
{
    public partial class usrConfiguration : UserControl
    {
        /// <summary>
        /// Carries true when the start label was used and false when the stop label was used.
        /// </summary>
        public delegate void AutoUploadStartedEventHandler(bool Started);

        /// <summary>
        /// Backing delegate for AutoUploadStarted; it is null while no handler is subscribed,
        /// because Delegate.Remove yields null once the last handler is taken out.
        /// </summary>
        private AutoUploadStartedEventHandler AutoUploadStartedEvent;

        /// <summary>
        /// Add and remove are written as lock-free read, combine and compare-exchange loops, so
        /// subscribers on different threads cannot lose each other's changes.
        /// </summary>
        public event AutoUploadStartedEventHandler AutoUploadStarted
        {
            add
            {
                // Snapshot of the current handler list; the loop below retries from whatever value
                // another thread has stored since.
                AutoUploadStartedEventHandler currentEventHandler = AutoUploadStartedEvent;
                AutoUploadStartedEventHandler tmpEventHandler;
                do
                {
                    tmpEventHandler = currentEventHandler;
                    // Combining with a null snapshot just yields value, which is how the first
                    // subscriber starts the list.
                    var combinedEventHandler = (AutoUploadStartedEventHandler)Delegate.Combine(tmpEventHandler, value);
                    // CompareExchange installs the combined list only if the field still holds the
                    // snapshot, and returns what was there. Example: A reads null, B stores
                    // handler X, and A's exchange returns X instead of null. A therefore loops,
                    // combines onto X and stores X plus A rather than overwriting X.
                    currentEventHandler = Interlocked.CompareExchange(ref AutoUploadStartedEvent, combinedEventHandler, tmpEventHandler);
                }
                while (!ReferenceEquals(currentEventHandler, tmpEventHandler));
            }

            remove
            {
                // Same retry scheme as add, so a removal is not lost to a concurrent add or
                // remove.
                AutoUploadStartedEventHandler currentEventHandler = AutoUploadStartedEvent;
                AutoUploadStartedEventHandler tmpEventHandler;
                do
                {
                    tmpEventHandler = currentEventHandler;
                    // Removing a handler that is not in the list returns the list unchanged, so
                    // unsubscribing twice does nothing the second time.
                    var removedEventHandler = (AutoUploadStartedEventHandler)Delegate.Remove(tmpEventHandler, value);
                    // If another thread changed the field since the snapshot, the returned value
                    // differs and the removal is redone against the newer list.
                    currentEventHandler = Interlocked.CompareExchange(ref AutoUploadStartedEvent, removedEventHandler, tmpEventHandler);
                }
                while (!ReferenceEquals(currentEventHandler, tmpEventHandler));
            }
        }
        /// <summary>
        /// Takes no arguments; listeners read the new values back through the public properties.
        /// </summary>
        public delegate void ConfigurationSettingsChangedEventHandler();

        /// <summary>
        /// Backing delegate for ConfigurationSettingsChanged; each raising handler reads it into a
        /// local once, before the null check.
        /// </summary>
        private ConfigurationSettingsChangedEventHandler ConfigurationSettingsChangedEvent;

        /// <summary>
        /// Raised by the user-edit handlers below after they update their field, not by the
        /// property setters, so values loaded from code do not signal a change.
        /// </summary>
        public event ConfigurationSettingsChangedEventHandler ConfigurationSettingsChanged
        {
            add
            {
                ConfigurationSettingsChangedEventHandler currentEventHandler = ConfigurationSettingsChangedEvent;
                ConfigurationSettingsChangedEventHandler tmpEventHandler;
                do
                {
                    tmpEventHandler = currentEventHandler;
                    var combinedEventHandler = (ConfigurationSettingsChangedEventHandler)Delegate.Combine(tmpEventHandler, value);
                    currentEventHandler = Interlocked.CompareExchange(ref ConfigurationSettingsChangedEvent, combinedEventHandler, tmpEventHandler);
                }
                while (!ReferenceEquals(currentEventHandler, tmpEventHandler));
            }

            remove
            {
                ConfigurationSettingsChangedEventHandler currentEventHandler = ConfigurationSettingsChangedEvent;
                ConfigurationSettingsChangedEventHandler tmpEventHandler;
                do
                {
                    tmpEventHandler = currentEventHandler;
                    var removedEventHandler = (ConfigurationSettingsChangedEventHandler)Delegate.Remove(tmpEventHandler, value);
                    currentEventHandler = Interlocked.CompareExchange(ref ConfigurationSettingsChangedEvent, removedEventHandler, tmpEventHandler);
                }
                while (!ReferenceEquals(currentEventHandler, tmpEventHandler));
            }
        }
        /// <summary>
        /// Reports a failure as the name of the class it happened in plus a message.
        /// </summary>
        public delegate void ApplicationErrorEventHandler(string ClassName, string ErrorMessage);

        /// <summary>
        /// Backing delegate for ApplicationError, managed by the same compare-exchange accessors as
        /// the other two events.
        /// </summary>
        private ApplicationErrorEventHandler ApplicationErrorEvent;

        public event ApplicationErrorEventHandler ApplicationError
        {
            add
            {
                ApplicationErrorEventHandler currentEventHandler = ApplicationErrorEvent;
                ApplicationErrorEventHandler tmpEventHandler;
                do
                {
                    tmpEventHandler = currentEventHandler;
                    var combinedEventHandler = (ApplicationErrorEventHandler)Delegate.Combine(tmpEventHandler, value);
                    currentEventHandler = Interlocked.CompareExchange(ref ApplicationErrorEvent, combinedEventHandler, tmpEventHandler);
                }
                while (!ReferenceEquals(currentEventHandler, tmpEventHandler));
            }

            remove
            {
                ApplicationErrorEventHandler currentEventHandler = ApplicationErrorEvent;
                ApplicationErrorEventHandler tmpEventHandler;
                do
                {
                    tmpEventHandler = currentEventHandler;
                    var removedEventHandler = (ApplicationErrorEventHandler)Delegate.Remove(tmpEventHandler, value);
                    currentEventHandler = Interlocked.CompareExchange(ref ApplicationErrorEvent, removedEventHandler, tmpEventHandler);
                }
                while (!ReferenceEquals(currentEventHandler, tmpEventHandler));
            }
        }
        /// <summary>
        /// Backing store for the public properties; each field holds the last value set in code or
        /// read from its control, and getters never consult the controls.
        /// </summary>
        private bool m_UseAutoUpload;
        private string m_SourcePath;
        private string m_DestinationPath;
        private bool m_DeleteFilesOnOff;
        private bool m_ActivityMessagesOnOff;
        private bool m_LogToFileOnOff;
        private string m_Username;
        private string m_Password;
        private string m_AgencyORI;
        private bool m_EnableFTP;
        private string m_FTPDestinationAddress;
        private bool m_EnableGZip;
        /// <summary>
        /// Updated from GZipMaxSizeTextBox on each key-up; it keeps its previous value when the
        /// text does not convert to a number.
        /// </summary>
        private long m_GZipMaximumFileSize;
        private string m_UploadServiceURL;
        private string m_AdminServiceURL;
        private string m_SearchServiceURL;
        private string m_DetailServiceURL;
        /// <summary>
        /// Fields are assigned directly rather than through the properties, because the setters
        /// write to controls that do not exist until InitializeComponent has run.
        /// </summary>
        public usrConfiguration()
        {
            m_UseAutoUpload = false;
            m_SourcePath = "";
            m_DestinationPath = "";
            m_DeleteFilesOnOff = false;
            m_ActivityMessagesOnOff = false;
            m_LogToFileOnOff = false;
            m_Username = "";
            m_Password = "";
            m_AgencyORI = "";
            m_EnableFTP = false;
            m_FTPDestinationAddress = "";
            m_EnableGZip = false;
            m_GZipMaximumFileSize = 0L;
            m_UploadServiceURL = "";
            m_AdminServiceURL = "";
            m_SearchServiceURL = "";
            m_DetailServiceURL = "";
            // Creates the controls and, through the control properties' setters, attaches the
            // click, key-up and hover handlers of this class. The defaults above are not copied
            // into the controls, so GZipMaxSizeTextBox, for example, starts empty while the field
            // holds 0.
            InitializeComponent();
        }

        /// <summary>
        /// Setting Checked from code does not raise the checkbox's Click event, so this setter
        /// never triggers AutoUploadCheckBox_Click or a change notification.
        /// </summary>
        public bool UseAutoUpload
        {
            get
            {
                return m_UseAutoUpload;
            }

            set
            {
                m_UseAutoUpload = value;
                AutoUploadCheckBox.Checked = m_UseAutoUpload;
            }
        }

        /// <summary>
        /// Assigning Text does not raise KeyUp, so the value is not echoed back through
        /// SourcePathTextBox_KeyUp.
        /// </summary>
        public string SourcePath
        {
            get
            {
                return m_SourcePath;
            }

            set
            {
                m_SourcePath = value;
                SourcePathTextBox.Text = m_SourcePath;
            }
        }

        public string DestinationPath
        {
            get
            {
                return m_DestinationPath;
            }

            set
            {
                m_DestinationPath = value;
                DestinationPathTextBox.Text = m_DestinationPath;
            }
        }

        public bool DeleteFilesOnOff
        {
            get
            {
                return m_DeleteFilesOnOff;
            }

            set
            {
                m_DeleteFilesOnOff = value;
                DeleteCheckBox.Checked = m_DeleteFilesOnOff;
            }
        }

        public bool ActivityMessagesOnOff
        {
            get
            {
                return m_ActivityMessagesOnOff;
            }

            set
            {
                m_ActivityMessagesOnOff = value;
                ActivityCheckBox.Checked = m_ActivityMessagesOnOff;
            }
        }

        public bool LogToFileOnOff
        {
            get
            {
                return m_LogToFileOnOff;
            }

            set
            {
                m_LogToFileOnOff = value;
                LogCheckBox.Checked = m_LogToFileOnOff;
            }
        }

        public string Username
        {
            get
            {
                return m_Username;
            }

            set
            {
                m_Username = value;
                UsernameTextBox.Text = m_Username;
            }
        }

        /// <summary>
        /// The value is kept as entered, both in the field and in a text box that masks its
        /// characters on screen.
        /// </summary>
        public string Password
        {
            get
            {
                return m_Password;
            }

            set
            {
                m_Password = value;
                PasswordTextBox.Text = m_Password;
            }
        }

        public string AgencyORI
        {
            get
            {
                return m_AgencyORI;
            }

            set
            {
                m_AgencyORI = value;
                AgencyTextBox.Text = m_AgencyORI;
            }
        }

        public bool EnableFTP
        {
            get
            {
                return m_EnableFTP;
            }

            set
            {
                m_EnableFTP = value;
                EnableFTPCheckBox.Checked = m_EnableFTP;
            }
        }

        public string FTPDestinationAddress
        {
            get
            {
                return m_FTPDestinationAddress;
            }

            set
            {
                m_FTPDestinationAddress = value;
                FTPDestTextBox.Text = m_FTPDestinationAddress;
            }
        }

        public bool EnableGZip
        {
            get
            {
                return m_EnableGZip;
            }

            set
            {
                m_EnableGZip = value;
                EnableGZipCheckBox.Checked = m_EnableGZip;
            }
        }

        /// <summary>
        /// The number is shown as plain digits via Conversions.ToString; for example, 1048576
        /// appears as "1048576".
        /// </summary>
        public long GZipMaximumFileSize
        {
            get
            {
                return m_GZipMaximumFileSize;
            }

            set
            {
                m_GZipMaximumFileSize = value;
                GZipMaxSizeTextBox.Text = Conversions.ToString(m_GZipMaximumFileSize);
            }
        }

        public string UploadServiceURL
        {
            get
            {
                return m_UploadServiceURL;
            }

            set
            {
                m_UploadServiceURL = value;
                UploadURLTextBox.Text = m_UploadServiceURL;
            }
        }

        public string AdminServiceURL
        {
            get
            {
                return m_AdminServiceURL;
            }

            set
            {
                m_AdminServiceURL = value;
                AdminURLTextBox.Text = m_AdminServiceURL;
            }
        }

        public string SearchServiceURL
        {
            get
            {
                return m_SearchServiceURL;
            }

            set
            {
                m_SearchServiceURL = value;
                SearchURLTextBox.Text = m_SearchServiceURL;
            }
        }

        public string DetailServiceURL
        {
            get
            {
                return m_DetailServiceURL;
            }

            set
            {
                m_DetailServiceURL = value;
                DetailURLTextBox.Text = m_DetailServiceURL;
            }
        }
        /// <summary>
        /// Locks the source, destination and delete inputs, their browse buttons, and the logging,
        /// user-settings and web-services tabs, then raises AutoUploadStarted(true).
        /// StopUploadLabel_Click unlocks exactly this set, so the two lists must be changed
        /// together.
        /// </summary>
        private void StartUploadLabel_Click(object sender, EventArgs e)
        {
            // Acts only while the start label is enabled; after one click it is disabled, so later
            // clicks do nothing until Stop re-enables it.
            if (StartUploadLabel.Enabled)
            {
                // Start and stop are set to opposite states, so after either click only the other
                // one stays active.
                StartUploadLabel.Enabled = false;
                StopUploadLabel.Enabled = true;
                AutoUploadCheckBox.Enabled = false;
                SourcePathTextBox.Enabled = false;
                DestinationPathTextBox.Enabled = false;
                DeleteCheckBox.Enabled = false;
                SourcePathLabel.Enabled = false;
                DestinationPathLabel.Enabled = false;
                // Disabling a tab page also disables every control on it, which is why the
                // individual controls on these tabs are not listed.
                TabLogging.Enabled = false;
                TabSecurity.Enabled = false;
                BrowseSourcePathButton.Enabled = false;
                BrowseDestPathButton.Enabled = false;
                tabWebServices.Enabled = false;
                // Copying the delegate to a local means a handler removed on another thread
                // between the null check and the call cannot turn it into a call on null.
                AutoUploadStartedEventHandler AutoUploadStartedEventEvent = AutoUploadStartedEvent;
                if (AutoUploadStartedEventEvent is object)
                {
                    AutoUploadStartedEventEvent.Invoke(true);
                }

            }
        }
        /// <summary>
        /// Mirror of StartUploadLabel_Click: it re-enables the same controls and reports false
        /// through AutoUploadStarted.
        /// </summary>
        private void StopUploadLabel_Click(object sender, EventArgs e)
        {
            if (StopUploadLabel.Enabled)
            {
                StartUploadLabel.Enabled = true;
                StopUploadLabel.Enabled = false;
                AutoUploadCheckBox.Enabled = true;
                SourcePathTextBox.Enabled = true;
                DestinationPathTextBox.Enabled = true;
                DeleteCheckBox.Enabled = true;
                SourcePathLabel.Enabled = true;
                DestinationPathLabel.Enabled = true;
                TabLogging.Enabled = true;
                TabSecurity.Enabled = true;
                BrowseSourcePathButton.Enabled = true;
                BrowseDestPathButton.Enabled = true;
                tabWebServices.Enabled = true;
                // Same copy-then-check pattern as the start handler.
                AutoUploadStartedEventHandler AutoUploadStartedEventEvent = AutoUploadStartedEvent;
                if (AutoUploadStartedEventEvent is object)
                {
                    AutoUploadStartedEventEvent.Invoke(false);
                }

            }
        }

        /// <summary>
        /// Hover feedback: the link-style labels turn dark violet under the mouse and return on
        /// leave to the blue they are given in InitializeComponent.
        /// </summary>
        private void StartUploadLabel_MouseEnter(object sender, EventArgs e)
        {
            StartUploadLabel.ForeColor = Color.DarkViolet;
        }

        private void StartUploadLabel_MouseLeave(object sender, EventArgs e)
        {
            StartUploadLabel.ForeColor = Color.Blue;
        }

        private void StopUploadLabel_MouseEnter(object sender, EventArgs e)
        {
            StopUploadLabel.ForeColor = Color.DarkViolet;
        }

        private void StopUploadLabel_MouseLeave(object sender, EventArgs e)
        {
            StopUploadLabel.ForeColor = Color.Blue;
        }

        /// <summary>
        /// Each checkbox handler runs after the click has already toggled Checked, so it copies the
        /// new state into its field and then notifies listeners.
        /// </summary>
        private void ActivityCheckBox_Click(object sender, EventArgs e)
        {
            m_ActivityMessagesOnOff = ActivityCheckBox.Checked;
            ConfigurationSettingsChangedEventHandler ConfigurationSettingsChangedEvent = this.ConfigurationSettingsChangedEvent;
            if (ConfigurationSettingsChangedEvent is object)
            {
                ConfigurationSettingsChangedEvent.Invoke();
            }
        }

        private void LogCheckBox_Click(object sender, EventArgs e)
        {
            m_LogToFileOnOff = LogCheckBox.Checked;
            ConfigurationSettingsChangedEventHandler ConfigurationSettingsChangedEvent = this.ConfigurationSettingsChangedEvent;
            if (ConfigurationSettingsChangedEvent is object)
            {
                ConfigurationSettingsChangedEvent.Invoke();
            }
        }

        private void AutoUploadCheckBox_Click(object sender, EventArgs e)
        {
            m_UseAutoUpload = AutoUploadCheckBox.Checked;
            ConfigurationSettingsChangedEventHandler ConfigurationSettingsChangedEvent = this.ConfigurationSettingsChangedEvent;
            if (ConfigurationSettingsChangedEvent is object)
            {
                ConfigurationSettingsChangedEvent.Invoke();
            }
        }

        private void DeleteCheckBox_Click(object sender, EventArgs e)
        {
            m_DeleteFilesOnOff = DeleteCheckBox.Checked;
            ConfigurationSettingsChangedEventHandler ConfigurationSettingsChangedEvent = this.ConfigurationSettingsChangedEvent;
            if (ConfigurationSettingsChangedEvent is object)
            {
                ConfigurationSettingsChangedEvent.Invoke();
            }
        }

        /// <summary>
        /// Key-up fires after the key has changed the text, so the field gets the text as typed so
        /// far. A notification is raised for each released key, including keys such as arrows that
        /// change nothing.
        /// </summary>
        private void SourcePathTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            // An edit made without the keyboard, such as a context-menu paste, raises no key-up,
            // so it reaches the field only with the next key-up or a browse.
            m_SourcePath = SourcePathTextBox.Text;
            ConfigurationSettingsChangedEventHandler ConfigurationSettingsChangedEvent = this.ConfigurationSettingsChangedEvent;
            if (ConfigurationSettingsChangedEvent is object)
            {
                ConfigurationSettingsChangedEvent.Invoke();
            }
        }

        private void DestinationPathTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            m_DestinationPath = DestinationPathTextBox.Text;
            ConfigurationSettingsChangedEventHandler ConfigurationSettingsChangedEvent = this.ConfigurationSettingsChangedEvent;
            if (ConfigurationSettingsChangedEvent is object)
            {
                ConfigurationSettingsChangedEvent.Invoke();
            }
        }

        private void UsernameTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            m_Username = UsernameTextBox.Text;
            ConfigurationSettingsChangedEventHandler ConfigurationSettingsChangedEvent = this.ConfigurationSettingsChangedEvent;
            if (ConfigurationSettingsChangedEvent is object)
            {
                ConfigurationSettingsChangedEvent.Invoke();
            }
        }

        private void PasswordTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            m_Password = PasswordTextBox.Text;
            ConfigurationSettingsChangedEventHandler ConfigurationSettingsChangedEvent = this.ConfigurationSettingsChangedEvent;
            if (ConfigurationSettingsChangedEvent is object)
            {
                ConfigurationSettingsChangedEvent.Invoke();
            }
        }

        private void AgencyTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            m_AgencyORI = AgencyTextBox.Text;
            ConfigurationSettingsChangedEventHandler ConfigurationSettingsChangedEvent = this.ConfigurationSettingsChangedEvent;
            if (ConfigurationSettingsChangedEvent is object)
            {
                ConfigurationSettingsChangedEvent.Invoke();
            }
        }

        private void EnableFTPCheckBox_Click(object sender, EventArgs e)
        {
            m_EnableFTP = EnableFTPCheckBox.Checked;
            ConfigurationSettingsChangedEventHandler ConfigurationSettingsChangedEvent = this.ConfigurationSettingsChangedEvent;
            if (ConfigurationSettingsChangedEvent is object)
            {
                ConfigurationSettingsChangedEvent.Invoke();
            }
        }

        private void FTPDestTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            m_FTPDestinationAddress = FTPDestTextBox.Text;
            ConfigurationSettingsChangedEventHandler ConfigurationSettingsChangedEvent = this.ConfigurationSettingsChangedEvent;
            if (ConfigurationSettingsChangedEvent is object)
            {
                ConfigurationSettingsChangedEvent.Invoke();
            }
        }

        private void EnableGZipCheckBox_Click(object sender, EventArgs e)
        {
            m_EnableGZip = EnableGZipCheckBox.Checked;
            ConfigurationSettingsChangedEventHandler ConfigurationSettingsChangedEvent = this.ConfigurationSettingsChangedEvent;
            if (ConfigurationSettingsChangedEvent is object)
            {
                ConfigurationSettingsChangedEvent.Invoke();
            }
        }

        /// <summary>
        /// Keeps m_GZipMaximumFileSize in step with the box: parsable text sets it, an emptied box
        /// is reset to 0, and unparsable text leaves the previous value and raises no change.
        /// </summary>
        private void GZipMaxSizeTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            // The comparison is binary and exact, so only a fully empty box takes the else branch.
            // Any other text that converts becomes the new size; text that does not is ignored.
            if (Operators.CompareString(GZipMaxSizeTextBox.Text, "", false) != 0)
            {
                try
                {
                    // Conversions.ToLong turns numeric text such as "2048" into 2048; only
                    // InvalidCastException is caught here.
                    m_GZipMaximumFileSize = Conversions.ToLong(GZipMaxSizeTextBox.Text);
                }
                catch (InvalidCastException)
                {
                    // Returning here skips the notification, so listeners keep seeing the last
                    // size that parsed; for example, typing "12a" leaves the value from "12".
                    return;
                }
                ConfigurationSettingsChangedEventHandler ConfigurationSettingsChangedEvent = this.ConfigurationSettingsChangedEvent;
                if (ConfigurationSettingsChangedEvent is object)
                {
                    ConfigurationSettingsChangedEvent.Invoke();
                }

            }
            else
            {
                // Writing "0" back makes the box and the field agree; for example, deleting the
                // last digit of "5" shows "0" and sets the size to 0.
                GZipMaxSizeTextBox.Text = Conversions.ToString(0);
                m_GZipMaximumFileSize = Conversions.ToLong(GZipMaxSizeTextBox.Text);
                ConfigurationSettingsChangedEventHandler ConfigurationSettingsChangedEvent = this.ConfigurationSettingsChangedEvent;
                if (ConfigurationSettingsChangedEvent is object)
                {
                    ConfigurationSettingsChangedEvent.Invoke();
                }
            }
        }

        private void UploadURLTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            m_UploadServiceURL = UploadURLTextBox.Text;
            ConfigurationSettingsChangedEventHandler ConfigurationSettingsChangedEvent = this.ConfigurationSettingsChangedEvent;
            if (ConfigurationSettingsChangedEvent is object)
            {
                ConfigurationSettingsChangedEvent.Invoke();
            }
        }

        private void AdminURLTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            m_AdminServiceURL = AdminURLTextBox.Text;
            ConfigurationSettingsChangedEventHandler ConfigurationSettingsChangedEvent = this.ConfigurationSettingsChangedEvent;
            if (ConfigurationSettingsChangedEvent is object)
            {
                ConfigurationSettingsChangedEvent.Invoke();
            }
        }

        private void SearchURLTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            m_SearchServiceURL = SearchURLTextBox.Text;
            ConfigurationSettingsChangedEventHandler ConfigurationSettingsChangedEvent = this.ConfigurationSettingsChangedEvent;
            if (ConfigurationSettingsChangedEvent is object)
            {
                ConfigurationSettingsChangedEvent.Invoke();
            }
        }

        private void DetailURLTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            m_DetailServiceURL = DetailURLTextBox.Text;
            ConfigurationSettingsChangedEventHandler ConfigurationSettingsChangedEvent = this.ConfigurationSettingsChangedEvent;
            if (ConfigurationSettingsChangedEvent is object)
            {
                ConfigurationSettingsChangedEvent.Invoke();
            }
        }

        /// <summary>
        /// All three browse buttons share the one FolderBrowserDialog, so each sets its own
        /// Description before showing it.
        /// </summary>
        private void BrowseSourcePathButton_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog.Description = "Choose a source path";
            // On cancel nothing changes and no notification is raised.
            if (FolderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                // The path goes into the text box first and the field is then read from it, the
                // same order the key-up handler uses, so the two stay equal.
                SourcePathTextBox.Text = FolderBrowserDialog.SelectedPath;
                m_SourcePath = SourcePathTextBox.Text;
                ConfigurationSettingsChangedEventHandler ConfigurationSettingsChangedEvent = this.ConfigurationSettingsChangedEvent;
                if (ConfigurationSettingsChangedEvent is object)
                {
                    ConfigurationSettingsChangedEvent.Invoke();
                }
            }
        }

        /// <summary>
        /// Same flow as the source browse, targeting the destination box and field.
        /// </summary>
        private void BrowseDestPathButton_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog.Description = "Choose a destination path";
            if (FolderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                DestinationPathTextBox.Text = FolderBrowserDialog.SelectedPath;
                m_DestinationPath = DestinationPathTextBox.Text;
                ConfigurationSettingsChangedEventHandler ConfigurationSettingsChangedEvent = this.ConfigurationSettingsChangedEvent;
                if (ConfigurationSettingsChangedEvent is object)
                {
                    ConfigurationSettingsChangedEvent.Invoke();
                }
            }
        }

        /// <summary>
        /// Also uses the folder dialog, so the stored FTP destination is the folder path chosen in
        /// it, with no check of its form.
        /// </summary>
        private void FTPBrowseButton_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog.Description = "Choose a remote FTP Address";
            if (FolderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                FTPDestTextBox.Text = FolderBrowserDialog.SelectedPath;
                m_FTPDestinationAddress = FTPDestTextBox.Text;
                ConfigurationSettingsChangedEventHandler ConfigurationSettingsChangedEvent = this.ConfigurationSettingsChangedEvent;
                if (ConfigurationSettingsChangedEvent is object)
                {
                    ConfigurationSettingsChangedEvent.Invoke();
                }
            }
        }
    }
}
