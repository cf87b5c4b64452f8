/*
 * Watches a data folder for shutdown flag files and runs a warning form that counts down to a
 * forced exit. Each constructor adds a trailing backslash to the two folder paths and calls
 * StartWatchers, which exits at once if a flag file already exists and otherwise points three
 * FileSystemWatchers at the data folder. When IMCSHUT.FLG is created, or a rename leaves it
 * present, a one-second timer is enabled; its ticks run ZalveroShutdownProcess, which records the
 * start time once and then recomputes the remaining time, updates the label and title, and raises
 * the window. IMCDOWN.FLG, or the countdown reaching zero, calls TerminateIfZalveroShutdown, which
 * closes files through the native call, launches ZalveroDown.exe when it exists and ends the
 * process. The timer and watchers all use the form as SynchronizingObject, so their handlers run
 * on the form's thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.IO;
using Microsoft.VisualBasic;
using System.Timers;

namespace SelsaNia
{
    /// <summary>
    /// Warning window that counts down once IMCSHUT.FLG appears in the data folder. When the count
    /// reaches zero, or at once for IMCDOWN.FLG, it closes files, starts ZalveroDown.exe if that
    /// file is present, and exits.
    /// </summary>
    public class SelsaNia : System.Windows.Forms.Form
    {
        /// <summary>
        /// Only CloseBtrvFiles calls this native entry here. It passes a blank 28-character string
        /// as PB and empty or zero values for the rest, and it does not look at the returned int.
        /// </summary>
        [DllImport("wbtrv32.dll")]
        public static extern int BTRCALL(int OP, string PB, string DB, int dl, string Kb, int Kl, int Kn); 
        /// <summary>
        /// This is the threshold, in seconds remaining, at which the message switches from minutes
        /// to seconds. It is not the tick rate, which is the timer's 1000 ms interval.
        /// </summary>
        private const int DEFAULT_SECONDS_BETWEEN_SHUTDOWN_CHECKS = 60; 
        /// <summary>
        /// Total warning length. With 5 minutes the countdown starts at 5 * 60 = 300 seconds.
        /// </summary>
        private const int DEFAULT_MINUTES_OF_WARNING = 5; 
        private int SecondsBetweenShutdownWarnings;
        private long MinutesOfWarning;
        /// <summary>
        /// Once this is true, later ticks do not reset the start time. The countdown keeps running
        /// even if IMCSHUT.FLG is removed afterwards.
        /// </summary>
        private bool CountDownStarted;
        private long CountDownSeconds;
        /// <summary>
        /// Makes the window restore and pop up only on the first tick of the seconds phase. It
        /// stays true once that phase begins.
        /// </summary>
        private bool SecondsCountdownStarted;
        /// <summary>
        /// MinValue until the first tick after IMCSHUT.FLG appears, when ZalveroShutdownProcess
        /// replaces it with the current time.
        /// </summary>
        private System.DateTime CountDownStartTime = System.DateTime.MinValue;
        private string cmnPath;
        private string cmndataPath;
        /// <summary>
        /// Static so the reason text set on the first tick survives later ticks, which pass an
        /// empty string.
        /// </summary>
        private static string reason;
        private string m_localLogFilePath = string.Empty;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Label frmText;
        private System.Timers.Timer timer1;
        private System.IO.FileSystemWatcher watcher_ZalveroDown;
        private System.IO.FileSystemWatcher watcher_ZalveroShut;
        private System.IO.FileSystemWatcher watcher_renamed;
        public SelsaNia()
        {
            InitializeComponent();
            try
            {
                // Default paths are relative, so they resolve against the process's current
                // directory. Appending a backslash lets the flag names be added directly, so
                // "..\\CMNDATA" becomes "..\\CMNDATA\\".
                this.cmnPath = Properties.Settings.Default.CMNPath;
                if (!this.cmnPath.EndsWith("\\")) this.cmnPath = this.cmnPath + "\\";

                this.cmndataPath = Properties.Settings.Default.CMNDataPath;
                if (!this.cmndataPath.EndsWith("\\")) this.cmndataPath = this.cmndataPath + "\\";
                this.StartWatchers();
            }
            catch (System.Exception exception)
            {
                System.Diagnostics.Debug.WriteLine(exception.StackTrace);
                System.Windows.Forms.MessageBox.Show(exception.Message, System.Windows.Forms.Application.ProductName + " Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Same as the parameterless constructor, but the caller supplies the paths instead of
        /// Settings.
        /// </summary>
        public SelsaNia(string CMNPath, string CMNDataPath)
        {
            InitializeComponent();
            try
            {
                this.cmnPath = CMNPath;
                if (!this.cmnPath.EndsWith("\\")) this.cmnPath = this.cmnPath + "\\";

                this.cmndataPath = CMNDataPath;
                if (!this.cmndataPath.EndsWith("\\")) this.cmndataPath = this.cmndataPath + "\\";
                this.StartWatchers();
            }
            catch (System.Exception exception)
            {
                System.Diagnostics.Debug.WriteLine(exception.StackTrace);
                System.Windows.Forms.MessageBox.Show(exception.Message, System.Windows.Forms.Application.ProductName + " Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }
        private void StartWatchers()
        {
            try {
                // A flag that already exists at startup, even IMCSHUT.FLG, skips the countdown and
                // goes straight to the shutdown path.
                if (System.IO.File.Exists(this.cmndataPath + "IMCSHUT.FLG") || System.IO.File.Exists(this.cmndataPath + "IMCDOWN.FLG"))
                {
                    this.TerminateIfZalveroShutdown();
                }
                else
                {
                    this.InitializeTimer();
                }
                // The designer enabled the watchers before any Path was known; the real data
                // folder is assigned here before they are re-enabled.
                this.watcher_ZalveroDown.Path = this.cmndataPath;
                this.watcher_ZalveroDown.EnableRaisingEvents = true;
                this.watcher_ZalveroShut.Path = this.cmndataPath;
                this.watcher_ZalveroShut.EnableRaisingEvents = true;
                this.watcher_renamed.Path = this.cmndataPath;
                this.watcher_renamed.EnableRaisingEvents = true;
            }
            catch (Exception exception)
            {
                System.Diagnostics.Debug.WriteLine(exception.StackTrace);
                System.Windows.Forms.MessageBox.Show(exception.Message, System.Windows.Forms.Application.ProductName + " Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }

        }

        private void InitializeTimer()
        {
            try {
                // Only sets the two countdown settings; it does not start timer1. The timer is
                // enabled only by the IMCSHUT.FLG watcher or by the rename handler.
                this.SecondsBetweenShutdownWarnings = DEFAULT_SECONDS_BETWEEN_SHUTDOWN_CHECKS;
                this.MinutesOfWarning = DEFAULT_MINUTES_OF_WARNING;
            }
            catch (Exception exception)
            {
                System.Diagnostics.Debug.WriteLine(exception.StackTrace);
                System.Windows.Forms.MessageBox.Show(exception.Message, System.Windows.Forms.Application.ProductName + " Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }
        private void ZalveroShutdownProcess()
        {
            string reasonText = "";
            try
            {
                // The start time is taken from the first tick that sees the flag, not from when
                // the file was created. IMCUPDAT.FLG is checked only at this moment, so a later
                // update flag adds no reason text.
                if (System.IO.File.Exists(this.cmndataPath + "IMCSHUT.FLG") && this.CountDownStarted == false)
                {
                    this.CountDownStartTime = System.DateTime.Now;
                    this.CountDownStarted = true;
                    if (System.IO.File.Exists(this.cmndataPath + "IMCUPDAT.FLG"))
                    {
                        reasonText = "(The software is being updated)";
                    }
                }

                // Termination happens on the tick where the remaining seconds reach 0 or go below
                // it.
                if (this.CountDownStarted == true && this.UpdateCountDownSeconds(true, reasonText) <= 0)
                {
                    this.TerminateIfZalveroShutdown();
                }
            }
            catch (System.Exception exception)
            {
                System.Diagnostics.Debug.WriteLine(exception.StackTrace);
                System.Windows.Forms.MessageBox.Show(exception.Message, System.Windows.Forms.Application.ProductName + " Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }
        private long UpdateCountDownSeconds(bool PopUpThisWarningWindow, string ReasonText)
        {
            try
            {
                if (ReasonText != "")
                {
                    SelsaNia.reason = ReasonText;
                }
                // Remaining = 300 minus the seconds since the start. For example, 70 seconds
                // elapsed gives 230 and 245 seconds elapsed gives 55.
                this.CountDownSeconds = (this.MinutesOfWarning * 60) - DateAndTime.DateDiff("s", this.CountDownStartTime, DateAndTime.Now, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1);
                // With the default threshold, 55 remaining takes the seconds branch and 230 takes
                // the minutes branch.
                if (this.CountDownSeconds <= this.SecondsBetweenShutdownWarnings)
                {
                    if (this.WindowState == FormWindowState.Minimized)
                    {
                        this.Text = this.CountDownSeconds + " sec to save";
                    }
                    this.frmText.Text = "ALL ZALVERO SOFTWARE WILL BE SHUTDOWN." + "\n" + SelsaNia.reason + "\n\nYOU HAVE " + this.CountDownSeconds + " SECONDS TO SAVE ALL YOUR WORK, OR IT WILL BE LOST.";
                    this.frmText.Refresh();
                    if (this.SecondsCountdownStarted == false)
                    {
                        if (PopUpThisWarningWindow == true)
                        {
                            if (this.WindowState == FormWindowState.Minimized)
                            {
                                this.WindowState = FormWindowState.Normal;
                            }
                            this.ShowWarningWindow();
                        }
                    }
                    this.SecondsCountdownStarted = true;
                }
                else
                {
                    // Rounds up to whole minutes: 230 / 60 = 3, plus 1 gives 4. At 300 the sum is
                    // 6, which the cap below turns into 5.
                    long num = (this.CountDownSeconds / 60) + 1;
                    if (num > 5)
                    {
                        num = 5;
                    }
                    if (this.WindowState == FormWindowState.Minimized)
                    {
                        this.Text = num + " min to save";
                    }
                    this.frmText.Text = "ALL ZALVERO SOFTWARE WILL BE SHUTDOWN." + "\n" + SelsaNia.reason + "\n\nYOU HAVE " + num + " MINUTES TO SAVE ALL YOUR WORK, OR IT WILL BE LOST.";
                    this.frmText.Refresh();
                    // Unlike the seconds branch, this pops the window up on every tick.
                    // ShowWarningWindow skips ShowDialog when the window is already visible.
                    if (PopUpThisWarningWindow == true)
                    {
                        this.ShowWarningWindow();
                    }
                }
                // The countdown goes into the title only while minimized; otherwise the title is
                // fixed. The comparison avoids a repaint when the title is already set.
                if (this.WindowState != FormWindowState.Minimized && this.Text != "Shutdown in progress")
                {
                    this.Text = "Shutdown in progress";
                    this.Refresh();
                }
            }
            catch (System.Exception exception)
            {
                System.Diagnostics.Debug.WriteLine(exception.StackTrace);
                System.Windows.Forms.MessageBox.Show(exception.Message, System.Windows.Forms.Application.ProductName + " Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
            return this.CountDownSeconds;
        }

        private void ShowWarningWindow()
        {
            try
            {
                base.TopLevel = true;
                if (!base.Visible)
                {
                    // ShowDialog runs a modal loop and does not return until the form closes.
                    // Timer ticks still arrive during it because they are marshaled to this form,
                    // and re-entering here sees Visible true and skips the call.
                    base.ShowDialog();
                }
                this.Refresh();
            }
            catch (System.Exception exception)
            {
                System.Diagnostics.Debug.WriteLine(exception.StackTrace);
                System.Windows.Forms.MessageBox.Show(exception.Message, System.Windows.Forms.Application.ProductName + " Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        private void cmdOK_Click(object sender, System.EventArgs e)
        {
            // The OK button only minimizes the window and never closes it. While minimized, the
            // title carries the remaining time.
            WindowState = System.Windows.Forms.FormWindowState.Minimized;
        }

        public void TerminateIfZalveroShutdown()
        {
            try {
                //Make sure we first close the BtrvFiles if they're opened
                CloseBtrvFiles();

                // The launcher is optional. If it is absent, the process still exits.
                if (System.IO.File.Exists(this.cmnPath + "ZalveroDown.exe"))
                {
                    ProcessStartInfo pInfo = new ProcessStartInfo();
                    pInfo.FileName = this.cmnPath + "ZalveroDown.exe";
                    Process p1 = new Process();
                    p1.StartInfo = pInfo;
                    // Start does not wait for the launched program, which keeps running after this
                    // process ends.
                    p1.Start();
                }
                // Ends the whole process with code 0 and does not close the form normally. Nothing
                // after this call in the shutdown path runs.
                Environment.Exit(0);
            }catch (Exception exception)
            {
                System.Diagnostics.Debug.WriteLine(exception.StackTrace);
                System.Windows.Forms.MessageBox.Show(exception.Message, System.Windows.Forms.Application.ProductName + " Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }
        public void CloseBtrvFiles()
        {
            try
            {
                string PB = new string(' ', 28);
                // The result is kept in Temp but not checked, so a failed close does not stop the
                // exit that follows.
                int Temp = BTRCALL(28, PB, "", 0, "", 0, 0);
            }
            catch (System.Exception exception)
            {
                System.Diagnostics.Debug.WriteLine(exception.StackTrace);
                System.Windows.Forms.MessageBox.Show(exception.Message, System.Windows.Forms.Application.ProductName + " Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }
        private void timer1_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                this.ZalveroShutdownProcess();
            }
            catch (System.Exception exception)
            {
                System.Diagnostics.Debug.WriteLine(exception.StackTrace);
                System.Windows.Forms.MessageBox.Show(exception.Message, System.Windows.Forms.Application.ProductName + " Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }
        private void watcher_ZalveroDown_Created(object sender, FileSystemEventArgs e)
        {
            this.TerminateIfZalveroShutdown();
        }

        private void watcher_ZalveroShut_Created(object sender, FileSystemEventArgs e)
        {
            // Only enables the timer. Because the countdown starts on the next tick, the warning
            // first shows about one second after the file appears.
            this.timer1.Enabled = true;
        }

        /// <summary>
        /// This watcher has no filter, so any rename in the data folder triggers a recheck.
        /// IMCDOWN.FLG is checked first, so it wins when both flag files exist.
        /// </summary>
        private void watcher_renamed_Renamed(object sender, RenamedEventArgs e)
        {
            if (System.IO.File.Exists(this.cmndataPath + "IMCDOWN.FLG"))
            {
                TerminateIfZalveroShutdown();
            }
            else
            {
                if(System.IO.File.Exists(this.cmndataPath + "IMCSHUT.FLG"))
                this.timer1.Enabled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only when one was created; base disposal still runs either
            // way.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cmdOK = new System.Windows.Forms.Button();
            this.frmText = new System.Windows.Forms.Label();
            this.timer1 = new System.Timers.Timer();
            this.watcher_ZalveroDown = new System.IO.FileSystemWatcher();
            this.watcher_ZalveroShut = new System.IO.FileSystemWatcher();
            this.watcher_renamed = new System.IO.FileSystemWatcher();
            ((System.ComponentModel.ISupportInitialize)(this.timer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.watcher_ZalveroDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.watcher_ZalveroShut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.watcher_renamed)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(245, 96);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 3;
            this.cmdOK.Text = "OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // frmText
            // 
            this.frmText.Location = new System.Drawing.Point(12, 9);
            this.frmText.Name = "frmText";
            this.frmText.Size = new System.Drawing.Size(540, 84);
            this.frmText.TabIndex = 4;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000D;
            this.timer1.SynchronizingObject = this;
            this.timer1.Elapsed += new System.Timers.ElapsedEventHandler(this.timer1_Elapsed);
            // 
            // watcher_ZalveroDown
            // 
            this.watcher_ZalveroDown.EnableRaisingEvents = true;
            this.watcher_ZalveroDown.Filter = "IMCDOWN.FLG";
            this.watcher_ZalveroDown.NotifyFilter = System.IO.NotifyFilters.FileName;
            this.watcher_ZalveroDown.SynchronizingObject = this;
            this.watcher_ZalveroDown.Created += new System.IO.FileSystemEventHandler(this.watcher_ZalveroDown_Created);
            // 
            // watcher_ZalveroShut
            // 
            this.watcher_ZalveroShut.EnableRaisingEvents = true;
            this.watcher_ZalveroShut.Filter = "IMCSHUT.FLG";
            this.watcher_ZalveroShut.SynchronizingObject = this;
            this.watcher_ZalveroShut.Created += new System.IO.FileSystemEventHandler(this.watcher_ZalveroShut_Created);
            // 
            // watcher_renamed
            // 
            this.watcher_renamed.EnableRaisingEvents = true;
            this.watcher_renamed.SynchronizingObject = this;
            this.watcher_renamed.Renamed += new System.IO.RenamedEventHandler(this.watcher_renamed_Renamed);
            // 
            // SelsaNia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(564, 131);
            this.ControlBox = false;
            this.Controls.Add(this.frmText);
            this.Controls.Add(this.cmdOK);
            this.MaximizeBox = false;
            this.Name = "SelsaNia";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.timer1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.watcher_ZalveroDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.watcher_ZalveroShut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.watcher_renamed)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

namespace SelsaNia.Properties
{
    /// <summary>
    /// Typed, read-only access to the two application-scoped folder paths. The default values are
    /// relative paths.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {

        /// <summary>
        /// A single shared instance wrapped by Synchronized, so reads from any thread go through
        /// one synchronized object.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("..\\..\\")]
        public string CMNPath
        {
            get
            {
                // The value comes from configuration, or from the DefaultSettingValue above when
                // configuration has no entry. There is no setter because the setting is
                // application-scoped.
                return ((string)(this["CMNPath"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("..\\..\\CMNDATA\\")]
        public string CMNDataPath
        {
            get
            {
                // The default already ends in a backslash, so the constructor's EndsWith check
                // leaves it unchanged.
                return ((string)(this["CMNDataPath"]));
            }
        }
    }
}
