namespace QuaveVik.Zalvero.Fox.Host.Views
{
    using System;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using QuaveVik.Zalvero.Fox.Host.Presenters;
    using QuaveVik.Zalvero.Fox.Host.Services;
    using QuaveVik.Zalvero.Fox.Host.Views.Interfaces;
    using QuaveVik.Zalvero.TraceListener;

    /// <summary>
    /// Configures the outgoing, incoming and trace folders and tracing.
    /// </summary>
    public partial class InputConfigView : UserControl, IInputConfigView
    {
        /// <summary>
        /// Connection Configuration Presenter.
        /// </summary>
        private InputConfigPresenter _presenter;

        /// <summary>
        /// Suppresses 'changed' events.  Used during initialize/load operations.
        /// </summary>
        private bool _suppressEvents;

        /// <summary>
        /// Is the view 'dirty'
        /// </summary>
        private bool _isDirty;

        /// <summary>
        /// Diagnositc trace.
        /// </summary>
        private TextWriterTraceListenerWithTime _tracelistener;

        /// <summary>
        /// Is tracing on?
        /// </summary>
        private bool _traceOn;

        /// <summary>
        /// Connection configuration.
        /// </summary>
        private ConfigSettings _config;

        /// <summary>
        /// Flag used to determine whether Dispose() was explicitly called.
        /// </summary>
        private bool _isDisposed = false;

        /// <summary>
        /// Regular expression used identifying integers.
        /// </summary>
        private Regex _isNumber = new Regex("^\\d+$");

        /// <summary>
        /// Initializes a new instance of the InputConfigView class.
        /// </summary>
        public InputConfigView(TextWriterTraceListenerWithTime tracelistener, bool traceOn, ConfigSettings config)
        {
            // Controls must exist before Initialize below, which runs against this view and its
            // properties.
            this.InitializeComponent();
            this._tracelistener = tracelistener;
            this._traceOn = traceOn;
            this._config = config;
            // The service receives the same ConfigSettings instance this view holds, so browsing
            // starts from the values saves write into.
            this._presenter = new InputConfigPresenter(this, new Models.InputConfigModel(), new InputConfigService(this._config, this._tracelistener, this._traceOn));

            // Suppression covers initialization so that filling the text boxes and check box from
            // settings does not fire the change handlers and trigger saves. The finally block
            // clears the flag even if Initialize throws; otherwise every later edit would be
            // ignored.
            try
            {
                this._suppressEvents = true;
                this._presenter.Initialize(this._tracelistener, this._traceOn);
                // The view starts clean once loading has finished.
                this._isDirty = false;
            }
            finally
            {
                this._suppressEvents = false;
            }
        }

        /// <summary>
        /// Gets the presenter instance.
        /// </summary>
        public InputConfigPresenter Presenter
        {
            get { return this._presenter; }
        }

        /// <summary>
        /// Whether the number is an integer.
        /// </summary>
        /// <param name="theValue">the number in question.</param>
        /// <returns>True if it is an integer, false otherwise.</returns>
        private bool IsInteger(string theValue)
        {
            // The pattern matches only a whole run of digits: "42" matches, while "-1" and "4 2"
            // do not.
            return this._isNumber.Match(theValue).Success;
        }

        /// <summary>
        /// Gets or sets the watcher folder.
        /// </summary>
        public string WatcherFolder
        {
            get
            {
                return this.textBoxWatcher.Text;
            }

            set
            {
                this.textBoxWatcher.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets the file drop.
        /// </summary>
        public string FileDropFolder
        {
            get
            {
                return this.textBoxFileDrop.Text;
            }

            set
            {
                this.textBoxFileDrop.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets the trace log folder.
        /// </summary>
        public string TraceLogFolder
        {
            get
            {
                return this.textBoxTrace.Text;
            }

            set
            {
                this.textBoxTrace.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets whether trace is enabled.
        /// </summary>
        public bool TraceEnabled
        {
            get
            {
                return this.chkTraceEnabled.Checked;
            }

            set
            {
                this.chkTraceEnabled.Checked = value;
            }
        }

        /// <summary>
        /// Gets whether the view is 'dirty'.
        /// </summary>
        public bool IsDirty
        {
            get
            {
                return this._isDirty;
            }
        }

        /// <summary>
        /// Always call the 'Save'
        /// </summary>
        /// <param name="sender">the sender.</param>
        /// <param name="e">event arguments.</param>
        private void textBoxFileDrop_TextChanged(object sender, EventArgs e)
        {
            if (this._suppressEvents)
            {
                return;
            }

            // The order is: mark dirty, let the presenter take the new value, then save. The flag
            // is cleared only when Save reports success, so a failed save leaves IsDirty true.
            this._isDirty = true;
            this._presenter.OnFileDropFolderChanged();
            if (this._presenter.Save())
            {
                this._isDirty = false;
            }
        }

        /// <summary>
        /// Launch the folder browser.
        /// </summary>
        /// <param name="sender">the sender.</param>
        /// <param name="e">event arguments.</param>
        private void buttonFileDrop_Click(object sender, EventArgs e)
        {
            // The dialog opens at the last stored folder rather than the text box contents, with
            // surrounding spaces trimmed.
            this.folderBrowserDialog1.SelectedPath = this._config.FileDropFolder.Trim();

            // User picked something?
            if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                this.textBoxFileDrop.Text = this.folderBrowserDialog1.SelectedPath;
                this._isDirty = true;

                // A text changed event will not get fired if user simply
                // picks the same location already in the text box.
                this._presenter.Save();
            }
        }

        /// <summary>
        /// Always call the 'Save'
        /// </summary>
        /// <param name="sender">the sender.</param>
        /// <param name="e">event arguments.</param>
        private void textBoxWatcher_TextChanged(object sender, EventArgs e)
        {
            if (this._suppressEvents)
            {
                return;
            }

            // Same order as the file drop handler: dirty, notify, save, and clear only on success.
            this._isDirty = true;
            this._presenter.OnWatcherFolderChanged();
            if (this._presenter.Save())
            {
                this._isDirty = false;
            }
        }

        /// <summary>
        /// Launch the folder browser.
        /// </summary>
        /// <param name="sender">the sender.</param>
        /// <param name="e">event arguments.</param>
        private void buttonWatcher_Click(object sender, EventArgs e)
        {
            // Starts browsing from the stored outgoing folder, trimmed.
            this.folderBrowserDialog1.SelectedPath = this._config.WatcherFolder.Trim();

            // User picked something?
            if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                this.textBoxWatcher.Text = this.folderBrowserDialog1.SelectedPath;
                this._isDirty = true;

                // A text changed event will not get fired if user simply
                // picks the same location already in the text box.
                this._presenter.Save();
            }
        }

        /// <summary>
        /// Always call the 'Save'
        /// </summary>
        /// <param name="sender">the sender.</param>
        /// <param name="e">event arguments.</param>
        private void textBoxTrace_TextChanged(object sender, EventArgs e)
        {
            if (this._suppressEvents)
            {
                return;
            }

            // Same order as the other change handlers; a failed save leaves the view dirty.
            this._isDirty = true;
            this._presenter.OnTraceLogFolderChanged();
            if (this._presenter.Save())
            {
                this._isDirty = false;
            }
        }

        /// <summary>
        /// Launch the folder browser.
        /// </summary>
        /// <param name="sender">the sender.</param>
        /// <param name="e">event arguments.</param>
        private void buttonTrace_Click(object sender, EventArgs e)
        {
            // Starts browsing from the stored trace folder, trimmed.
            this.folderBrowserDialog1.SelectedPath = _config.TraceLogFolder.Trim();
            
            // User picked something?
            if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                // Assigning Text raises TextChanged when the path differs, which also runs
                // textBoxTrace_TextChanged and its save.
                this.textBoxTrace.Text = this.folderBrowserDialog1.SelectedPath;
                this._isDirty = true;

                // A text changed event will not get fired if user simply
                // picks the same location already in the text box.
                this._presenter.Save();
            }
        }

        /// <summary>
        /// Always call the 'Save'
        /// </summary>
        /// <param name="sender">the sender.</param>
        /// <param name="e">event arguments.</param>
        private void chkTraceEnabled_CheckedChanged(object sender, EventArgs e)
        {
            // Every toggle saves. During initialization the suppress flag stops the programmatic
            // Checked assignment from saving.
            if (this._suppressEvents)
            {
                return;
            }

            this._isDirty = true;
            this._presenter.OnTraceEnabledChanged();
            if (this._presenter.Save())
            {
                this._isDirty = false;
            }
        }

        /// <summary>
        /// Set watcher button tooltip.
        /// </summary>
        /// <param name="sender">the sender.</param>
        /// <param name="e">event arguments.</param>
        private void buttonWatcher_MouseHover(object sender, EventArgs e)
        {
            this.SetTooltip(sender);
        }

        /// <summary>
        /// Show the control's tag text as its tooltip.
        /// </summary>
        /// <param name="sender">the control.</param>
        private void SetTooltip(object sender)
        {
            // The sender must be a Control whose Tag is set, because Tag.ToString() is called
            // without a null check. The designer gives each hover-wired control a Tag.
            Control control = (Control)sender;
            // An empty Tag leaves any earlier tooltip on the control unchanged.
            if (!string.IsNullOrEmpty(control.Tag.ToString()))
            {
                this.tooltip.SetToolTip(control, control.Tag.ToString());
            }
        }

        /// <summary>
        /// Set watcher text tooltip.
        /// </summary>
        /// <param name="sender">the sender.</param>
        /// <param name="e">event arguments.</param>
        private void textBoxWatcher_MouseHover(object sender, EventArgs e)
        {
            this.SetTooltip(sender);
        }

        /// <summary>
        /// Set file drop folder button tooltip.
        /// </summary>
        /// <param name="sender">the sender.</param>
        /// <param name="e">event arguments.</param>
        private void buttonFileDrop_MouseHover(object sender, EventArgs e)
        {
            this.SetTooltip(sender);
        }

        /// <summary>
        /// Set file drop folder text tooltip.
        /// </summary>
        /// <param name="sender">the sender.</param>
        /// <param name="e">event arguments.</param>
        private void textBoxFileDrop_MouseHover(object sender, EventArgs e)
        {
            this.SetTooltip(sender);
        }

        /// <summary>
        /// Set trace folder button tooltip.
        /// </summary>
        /// <param name="sender">the sender.</param>
        /// <param name="e">event arguments.</param>
        private void buttonTrace_MouseHover(object sender, EventArgs e)
        {
            this.SetTooltip(sender);
        }

        /// <summary>
        /// Set trace folder text tooltip.
        /// </summary>
        /// <param name="sender">the sender.</param>
        /// <param name="e">event arguments.</param>
        private void textBoxTrace_MouseHover(object sender, EventArgs e)
        {
            this.SetTooltip(sender);
        }

        /// <summary>
        /// Set trace tooltip.
        /// </summary>
        /// <param name="sender">the sender.</param>
        /// <param name="e">event arguments.</param>
        private void chkTraceEnabled_MouseHover(object sender, EventArgs e)
        {
            this.SetTooltip(sender);
        }

        /// <summary>
        /// Call base and clean up resources.
        /// </summary>
        /// <param name="disposing">parameter for the framework.</param>
        protected override void Dispose(bool disposing)
        {
            // The guard makes repeated Dispose calls harmless: components and the base control are
            // released only once.
            if (!this._isDisposed)
            {
                // components holds managed objects such as the tooltip, so it is disposed only on
                // an explicit Dispose and not from finalization.
                if (disposing && this.components != null)
                {
                    this.components.Dispose();
                }

                base.Dispose(disposing);

                this._isDisposed = true;
            }
        }
    }
}
