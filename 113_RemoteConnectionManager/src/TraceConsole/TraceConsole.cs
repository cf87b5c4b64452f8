/*
 * A WinForms panel that shows trace output as HTML in a TraceBrowser. It has a Template menu for
 * replacing the browser's HTML, plus controls for trace level and output options. The constructor
 * builds the controls, hooks the menu and document events, and sets the starting check states.
 * OnCreateControl then starts the browser and adds an HtmlTraceListener bound to it to
 * Trace.Listeners. Loading a template or choosing Default changes the browser's EmptyDocument and
 * calls BeginInitialize again.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace RemoteConnectionManager.TraceConsole
{
    public class TraceConsole : Panel
    {
        #region Data Members

        private CheckBox traceOnOff;
        private System.ComponentModel.IContainer components;
        private TraceBrowser traceBrowser;
        private Panel browserPanel;
        private MenuStrip mainMenuStrip;
        private ToolStripMenuItem mnuTemplate;
        private ToolStripMenuItem mnuLoadTemplate;
        private ToolStripMenuItem mnuSetDefaultTemplate;
        private GroupBox traceLevelGroupBox;
        private RadioButton traceCritical;
        private RadioButton traceAll;
        private RadioButton traceWarning;
        private RadioButton traceVerbose;
        private RadioButton traceInfo;
        private RadioButton traceError;
        private GroupBox traceOptionsGroupbox;
        private CheckBox threadIDChkbox;
        private CheckBox callStackChkbox;
        private CheckBox dateTimeChkbox;
        private CheckBox logicalChkbox;
        private CheckBox processIDChkbox;
        private CheckBox timeStampChkbox;
        private bool _isDisposed;

        #endregion // Data Members



        #region Constructors

        public TraceConsole()
        {
            // Must run first, because it creates every control that the following lines attach
            // handlers to.
            InitializeComponent();

            traceBrowser.DocumentCompleted += OnDocumentCompleted;
            mnuLoadTemplate.Click += OnLoadTemplateClick;
            mnuSetDefaultTemplate.Click += OnSetDefaultTemplateClick;
            traceAll.Checked = true;
            // These checked boxes are Date Time, Thread ID and CallStack, the same flags that
            // OnCreateControl sets on the listener.
            dateTimeChkbox.Checked = true;
            threadIDChkbox.Checked = true;
            callStackChkbox.Checked = true;
        }

        private void OnLoadTemplateClick(object sender, System.EventArgs e)
        {
            // Declared outside the try so that finally can dispose the dialog even if showing it
            // or reading the file throws.
            OpenFileDialog ofd = null;
            try
            {
                // For an executable in C:\App, the dialog opens in C:\App\HTML.
                ofd = new OpenFileDialog
                {
                    Filter = "HTML files|*.htm;*.html|All Files|**",
                    InitialDirectory = Path.GetDirectoryName(Application.ExecutablePath) + @"\HTML"
                };

                if (ofd.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                // Any read error goes to the catch and is shown as a message box, leaving the
                // current template in place.
                string html = File.ReadAllText(ofd.FileName);
                traceBrowser.EmptyDocument = html;
                // The new HTML is only used once the browser is initialized again.
                traceBrowser.BeginInitialize();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (ofd != null)
                {
                    ofd.Dispose();
                }
            }
        }

        private void OnSetDefaultTemplateClick(object sender, System.EventArgs e)
        {
            // Null replaces any template loaded through the Load item before the browser is
            // initialized again.
            traceBrowser.EmptyDocument = null;
            traceBrowser.BeginInitialize();
        }

        private void OnDocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            var readyState = traceBrowser.ReadyState;
        }

        #endregion //Constructors



        #region Public Methods

        /// <summary>
        /// This is a new public method, not an override of Control.OnCreateControl, so WinForms
        /// control creation does not call it and owning code must.
        /// </summary>
        public void OnCreateControl()
        {
            traceBrowser.BeginInitialize();

            using (HtmlTraceListener listener = new HtmlTraceListener("HtmlTraceListener", traceBrowser))
            {
                listener.TraceOutputOptions = TraceOptions.ThreadId | TraceOptions.DateTime | TraceOptions.Callstack;
                Trace.Listeners.Add(listener);
            }
        }

        #endregion //Public Methods



        #region Protected Methods

        /// <summary>
        /// The _isDisposed flag makes repeat calls do nothing, so components and the base are
        /// disposed only once.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!_isDisposed)
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }

                base.Dispose(disposing);

                _isDisposed = true;
            }
        }

        /// <summary>
        /// The browser panel starts at y=119, just below the two group boxes, which end at
        /// 27+88=115. It is anchored on all four sides so it grows with the console.
        /// </summary>
        private void InitializeComponent()
        {
            this.browserPanel = new System.Windows.Forms.Panel();
            this.traceBrowser = new RemoteConnectionManager.TraceConsole.TraceBrowser();
            this.mainMenuStrip = new System.Windows.Forms.MenuStrip();
            this.mnuTemplate = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLoadTemplate = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSetDefaultTemplate = new System.Windows.Forms.ToolStripMenuItem();
            this.traceLevelGroupBox = new System.Windows.Forms.GroupBox();
            this.traceWarning = new System.Windows.Forms.RadioButton();
            this.traceVerbose = new System.Windows.Forms.RadioButton();
            this.traceInfo = new System.Windows.Forms.RadioButton();
            this.traceError = new System.Windows.Forms.RadioButton();
            this.traceCritical = new System.Windows.Forms.RadioButton();
            this.traceAll = new System.Windows.Forms.RadioButton();
            this.traceOptionsGroupbox = new System.Windows.Forms.GroupBox();
            this.processIDChkbox = new System.Windows.Forms.CheckBox();
            this.timeStampChkbox = new System.Windows.Forms.CheckBox();
            this.logicalChkbox = new System.Windows.Forms.CheckBox();
            this.threadIDChkbox = new System.Windows.Forms.CheckBox();
            this.callStackChkbox = new System.Windows.Forms.CheckBox();
            this.dateTimeChkbox = new System.Windows.Forms.CheckBox();
            this.traceOnOff = new System.Windows.Forms.CheckBox();
            this.browserPanel.SuspendLayout();
            this.mainMenuStrip.SuspendLayout();
            this.traceLevelGroupBox.SuspendLayout();
            this.traceOptionsGroupbox.SuspendLayout();
            this.SuspendLayout();
            // 
            // browserPanel
            // 
            this.browserPanel.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.browserPanel.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(192)), ((byte)(192)));
            this.browserPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.browserPanel.Controls.Add(this.traceBrowser);
            this.browserPanel.Location = new System.Drawing.Point(0, 119);
            this.browserPanel.Name = "browserPanel";
            this.browserPanel.Size = new System.Drawing.Size(620, 155);
            this.browserPanel.TabIndex = 1;
            // 
            // traceBrowser
            // 
            this.traceBrowser.AllowNavigation = false;
            this.traceBrowser.AllowWebBrowserDrop = false;
            this.traceBrowser.CallstackText = "Callstack";
            this.traceBrowser.DateTimeFormat = "{0:HH:mm:ss}";
            this.traceBrowser.DingbatText = "+";
            this.traceBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.traceBrowser.EmptyDocument = "";
            this.traceBrowser.IsWebBrowserContextMenuEnabled = false;
            this.traceBrowser.Location = new System.Drawing.Point(0, 0);
            this.traceBrowser.MaxMessages = 100;
            this.traceBrowser.MessageTypeFormat = "";
            this.traceBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.traceBrowser.MinMessages = 60;
            this.traceBrowser.Name = "traceBrowser";
            this.traceBrowser.Size = new System.Drawing.Size(616, 151);
            this.traceBrowser.SourceFormat = "{0}";
            this.traceBrowser.StackContentsFormat = "{0}";
            this.traceBrowser.TabIndex = 0;
            this.traceBrowser.ThreadIdFormat = "{0}";
            this.traceBrowser.WebBrowserShortcutsEnabled = false;
            // 
            // mainMenuStrip
            // 
            this.mainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuTemplate});
            this.mainMenuStrip.Location = new System.Drawing.Point(0, 0);
            this.mainMenuStrip.Name = "mainMenuStrip";
            this.mainMenuStrip.Size = new System.Drawing.Size(620, 24);
            this.mainMenuStrip.TabIndex = 1;
            this.mainMenuStrip.Text = "menuStrip1";
            // 
            // mnuTemplate
            // 
            this.mnuTemplate.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuLoadTemplate,
            this.mnuSetDefaultTemplate});
            this.mnuTemplate.Name = "mnuTemplate";
            this.mnuTemplate.Size = new System.Drawing.Size(63, 20);
            this.mnuTemplate.Text = "T&emplate";
            // 
            // mnuLoadTemplate
            // 
            this.mnuLoadTemplate.Name = "mnuLoadTemplate";
            this.mnuLoadTemplate.Size = new System.Drawing.Size(120, 22);
            this.mnuLoadTemplate.Text = "&Load...";
            // 
            // mnuSetDefaultTemplate
            // 
            this.mnuSetDefaultTemplate.Name = "mnuSetDefaultTemplate";
            this.mnuSetDefaultTemplate.Size = new System.Drawing.Size(120, 22);
            this.mnuSetDefaultTemplate.Text = "Default";
            // 
            // traceLevelGroupBox
            // 
            this.traceLevelGroupBox.Controls.Add(this.traceWarning);
            this.traceLevelGroupBox.Controls.Add(this.traceVerbose);
            this.traceLevelGroupBox.Controls.Add(this.traceInfo);
            this.traceLevelGroupBox.Controls.Add(this.traceError);
            this.traceLevelGroupBox.Controls.Add(this.traceCritical);
            this.traceLevelGroupBox.Controls.Add(this.traceAll);
            this.traceLevelGroupBox.Location = new System.Drawing.Point(107, 27);
            this.traceLevelGroupBox.Name = "traceLevelGroupBox";
            this.traceLevelGroupBox.Size = new System.Drawing.Size(190, 88);
            this.traceLevelGroupBox.TabIndex = 5;
            this.traceLevelGroupBox.TabStop = false;
            this.traceLevelGroupBox.Text = "Source Level";
            // 
            // traceWarning
            // 
            this.traceWarning.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.traceWarning.AutoSize = true;
            this.traceWarning.Location = new System.Drawing.Point(79, 64);
            this.traceWarning.Name = "traceWarning";
            this.traceWarning.Size = new System.Drawing.Size(65, 17);
            this.traceWarning.TabIndex = 5;
            this.traceWarning.TabStop = true;
            this.traceWarning.Text = "Warning";
            this.traceWarning.UseVisualStyleBackColor = true;
            // 
            // traceVerbose
            // 
            this.traceVerbose.AutoSize = true;
            this.traceVerbose.Location = new System.Drawing.Point(79, 43);
            this.traceVerbose.Name = "traceVerbose";
            this.traceVerbose.Size = new System.Drawing.Size(64, 17);
            this.traceVerbose.TabIndex = 4;
            this.traceVerbose.TabStop = true;
            this.traceVerbose.Text = "Verbose";
            this.traceVerbose.UseVisualStyleBackColor = true;
            // 
            // traceInfo
            // 
            this.traceInfo.AutoSize = true;
            this.traceInfo.Location = new System.Drawing.Point(79, 20);
            this.traceInfo.Name = "traceInfo";
            this.traceInfo.Size = new System.Drawing.Size(77, 17);
            this.traceInfo.TabIndex = 3;
            this.traceInfo.TabStop = true;
            this.traceInfo.Text = "Information";
            this.traceInfo.UseVisualStyleBackColor = true;
            // 
            // traceError
            // 
            this.traceError.AutoSize = true;
            this.traceError.Location = new System.Drawing.Point(11, 64);
            this.traceError.Name = "traceError";
            this.traceError.Size = new System.Drawing.Size(47, 17);
            this.traceError.TabIndex = 2;
            this.traceError.TabStop = true;
            this.traceError.Text = "Error";
            this.traceError.UseVisualStyleBackColor = true;
            // 
            // traceCritical
            // 
            this.traceCritical.AutoSize = true;
            this.traceCritical.Location = new System.Drawing.Point(11, 43);
            this.traceCritical.Name = "traceCritical";
            this.traceCritical.Size = new System.Drawing.Size(56, 17);
            this.traceCritical.TabIndex = 1;
            this.traceCritical.TabStop = true;
            this.traceCritical.Text = "Critical";
            this.traceCritical.UseVisualStyleBackColor = true;
            // 
            // traceAll
            // 
            this.traceAll.AutoSize = true;
            this.traceAll.Location = new System.Drawing.Point(11, 20);
            this.traceAll.Name = "traceAll";
            this.traceAll.Size = new System.Drawing.Size(36, 17);
            this.traceAll.TabIndex = 0;
            this.traceAll.TabStop = true;
            this.traceAll.Text = "All";
            this.traceAll.UseVisualStyleBackColor = true;
            // 
            // traceOptionsGroupbox
            // 
            this.traceOptionsGroupbox.Controls.Add(this.processIDChkbox);
            this.traceOptionsGroupbox.Controls.Add(this.timeStampChkbox);
            this.traceOptionsGroupbox.Controls.Add(this.logicalChkbox);
            this.traceOptionsGroupbox.Controls.Add(this.threadIDChkbox);
            this.traceOptionsGroupbox.Controls.Add(this.callStackChkbox);
            this.traceOptionsGroupbox.Controls.Add(this.dateTimeChkbox);
            this.traceOptionsGroupbox.Location = new System.Drawing.Point(322, 27);
            this.traceOptionsGroupbox.Name = "traceOptionsGroupbox";
            this.traceOptionsGroupbox.Size = new System.Drawing.Size(276, 88);
            this.traceOptionsGroupbox.TabIndex = 8;
            this.traceOptionsGroupbox.TabStop = false;
            this.traceOptionsGroupbox.Text = "Trace Options";
            // 
            // processIDChkbox
            // 
            this.processIDChkbox.AutoSize = true;
            this.processIDChkbox.Location = new System.Drawing.Point(162, 19);
            this.processIDChkbox.Name = "processIDChkbox";
            this.processIDChkbox.Size = new System.Drawing.Size(78, 17);
            this.processIDChkbox.TabIndex = 5;
            this.processIDChkbox.Text = "Process ID";
            this.processIDChkbox.UseVisualStyleBackColor = true;
            // 
            // timeStampChkbox
            // 
            this.timeStampChkbox.AutoSize = true;
            this.timeStampChkbox.Location = new System.Drawing.Point(16, 63);
            this.timeStampChkbox.Name = "timeStampChkbox";
            this.timeStampChkbox.Size = new System.Drawing.Size(82, 17);
            this.timeStampChkbox.TabIndex = 4;
            this.timeStampChkbox.Text = "Time Stamp";
            this.timeStampChkbox.UseVisualStyleBackColor = true;
            // 
            // logicalChkbox
            // 
            this.logicalChkbox.AutoSize = true;
            this.logicalChkbox.Location = new System.Drawing.Point(16, 19);
            this.logicalChkbox.Name = "logicalChkbox";
            this.logicalChkbox.Size = new System.Drawing.Size(140, 17);
            this.logicalChkbox.TabIndex = 3;
            this.logicalChkbox.Text = "Logical Operation Stack";
            this.logicalChkbox.UseVisualStyleBackColor = true;
            // 
            // threadIDChkbox
            // 
            this.threadIDChkbox.AutoSize = true;
            this.threadIDChkbox.Location = new System.Drawing.Point(162, 42);
            this.threadIDChkbox.Name = "threadIDChkbox";
            this.threadIDChkbox.Size = new System.Drawing.Size(74, 17);
            this.threadIDChkbox.TabIndex = 2;
            this.threadIDChkbox.Text = "Thread ID";
            this.threadIDChkbox.UseVisualStyleBackColor = true;
            // 
            // callStackChkbox
            // 
            this.callStackChkbox.AutoSize = true;
            this.callStackChkbox.Location = new System.Drawing.Point(162, 65);
            this.callStackChkbox.Name = "callStackChkbox";
            this.callStackChkbox.Size = new System.Drawing.Size(71, 17);
            this.callStackChkbox.TabIndex = 1;
            this.callStackChkbox.Text = "CallStack";
            this.callStackChkbox.UseVisualStyleBackColor = true;
            // 
            // dateTimeChkbox
            // 
            this.dateTimeChkbox.AutoSize = true;
            this.dateTimeChkbox.Location = new System.Drawing.Point(16, 42);
            this.dateTimeChkbox.Name = "dateTimeChkbox";
            this.dateTimeChkbox.Size = new System.Drawing.Size(75, 17);
            this.dateTimeChkbox.TabIndex = 0;
            this.dateTimeChkbox.Text = "Date Time";
            this.dateTimeChkbox.UseVisualStyleBackColor = true;
            // 
            // traceOnOff
            // 
            this.traceOnOff.AutoSize = true;
            this.traceOnOff.Location = new System.Drawing.Point(11, 48);
            this.traceOnOff.Name = "traceOnOff";
            this.traceOnOff.Size = new System.Drawing.Size(90, 17);
            this.traceOnOff.TabIndex = 9;
            this.traceOnOff.Text = "Trace On/Off";
            this.traceOnOff.UseVisualStyleBackColor = true;
            // 
            // TraceConsole
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(620, 274);
            this.Controls.Add(this.traceOnOff);
            this.Controls.Add(this.mainMenuStrip);
            this.Controls.Add(this.traceOptionsGroupbox);
            this.Controls.Add(this.traceLevelGroupBox);
            this.Controls.Add(this.browserPanel);
            this.MinimumSize = new System.Drawing.Size(487, 174);
            this.Name = "TraceConsole";
            this.browserPanel.ResumeLayout(false);
            this.mainMenuStrip.ResumeLayout(false);
            this.mainMenuStrip.PerformLayout();
            this.traceLevelGroupBox.ResumeLayout(false);
            this.traceLevelGroupBox.PerformLayout();
            this.traceOptionsGroupbox.ResumeLayout(false);
            this.traceOptionsGroupbox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion //Protected Methods
    }
}
