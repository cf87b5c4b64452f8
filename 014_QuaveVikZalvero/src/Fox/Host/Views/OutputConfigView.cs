/*
 * A WinForms user control for editing TCP output settings: remote address and port, retry interval
 * and attempts, exchange ID, client ORI, DST, the FoxTalk version and encryption. The constructor
 * builds an OutputConfigPresenter over a new model and an OutputConfigService, then lets the
 * presenter fill the controls through the IOutputConfigView properties. Each change handler marks
 * the view dirty, tells the presenter which field changed, and calls Save; a successful Save
 * clears the dirty flag. Numeric fields are checked with regexes first, and failed checks only
 * write a trace line. Hovering over an input shows its Tag text as a tooltip.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using QuaveVik.Zalvero.Fox.Host.Views.Interfaces;
using QuaveVik.Zalvero.Fox.Host.Models;
using QuaveVik.Zalvero.Fox.Host.Services;
using QuaveVik.Zalvero.Fox.Host.Presenters;
using QuaveVik.Zalvero.TraceListener;


namespace QuaveVik.Zalvero.Fox.Host.Views
{
    public partial class OutputConfigView : UserControl, IOutputConfigView
    {
        /// <summary>
        /// Needs at least one digit and nothing else, so an empty string fails; "6200" passes and
        /// "62a" fails.
        /// </summary>
        private Regex _isNumber = new Regex(@"^\d+$");
        /// <summary>
        /// One or two digits with no leading zero: "1" and "99" pass, "0" and "100" fail. The whole
        /// group is optional, so an empty string would also pass, but every caller checks IsInteger
        /// first.
        /// </summary>
        private Regex _isValidMajorVersion = new Regex(@"^([1-9]\d?)?$");
        /// <summary>
        /// One or two digits where zero is allowed, so "0", "05" and "99" pass and "100" fails.
        /// </summary>
        private Regex _isValidMinorVersion = new Regex(@"^([0-9]\d?)?$");
 
        OutputConfigPresenter _presenter;
        /// <summary>
        /// While true, the change handlers return before reaching the presenter, so text the
        /// presenter writes into the controls is not treated as a user edit.
        /// </summary>
        private bool _suppressEvents;
        /// <summary>
        /// True from a change until the following Save succeeds; exposed through IsDirty.
        /// </summary>
        private bool _isDirty;
        private TextWriterTraceListenerWithTime _tracelistener;
        private bool _traceOn;
        private ConfigSettings _config;
        private bool _isDisposed;

        public OutputConfigView(TextWriterTraceListenerWithTime tracelistener, bool traceOn, ConfigSettings config)
        {
            InitializeComponent();
            _tracelistener = tracelistener;
            _traceOn = traceOn;
            _config = config;
            // The service receives the config and trace settings, and the presenter receives this
            // view, so the presenter can read and write the properties below.
            _presenter = new OutputConfigPresenter(this, new OutputConfigModel(), new OutputConfigService(_config, _tracelistener, _traceOn));
            try
            {
                // Initialize sets the control values, which raises TextChanged and
                // SelectedIndexChanged; suppression keeps those events from calling Save while the
                // form is being filled.
                _suppressEvents = true;
                _presenter.Initialize(_tracelistener, _traceOn);
                _isDirty = false;
            }
            finally
            {
                // This runs in finally so that suppression is lifted even if Initialize throws,
                // leaving the handlers working afterward.
                _suppressEvents = false;
            }
         }

        private bool IsInteger(string theValue)
        {
            return _isNumber.Match(theValue).Success;
        }

        private bool IsMajor(string theValue)
        {
            return _isValidMajorVersion.Match(theValue).Success;
        }
        private bool IsMinor(string theValue)
        {
            return _isValidMinorVersion.Match(theValue).Success;
        }

        public string ClientORI
        {
            get { return textBoxClientORI.Text; }
            set { textBoxClientORI.Text = value; }
        }

        public string IPAddress
        {
            get { return textBoxIPAddress.Text; }
            set { textBoxIPAddress.Text = value; }
        }

        public string Port
        {
            get { return textBoxPort.Text; }
            set { textBoxPort.Text = value; }
        }

        public string DST
        {
            get { return textBoxDST.Text; }
            set { textBoxDST.Text = value; }
        }

        public string RetryInterval
        {
            get { return comboBoxRetryInterval.Text.ToString(); }
            set { SetText(value); }
        }

        /// <summary>
        /// When called off the UI thread, it re-invokes itself on the control's thread through the
        /// SetTextCallback delegate, because WinForms controls may only be changed on the thread
        /// that created them.
        /// </summary>
        private void SetText(string text)
        {
            if (comboBoxRetryInterval.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetText);
                this.Invoke(d, new object[] { text });
            }
            else
                comboBoxRetryInterval.Text = text;
        }

        /// <summary>
        /// The combo is a DropDownList, so setting Text to a string that is not one of its items,
        /// such as "1" to "6" or "Infinite", does not select anything.
        /// </summary>
        public string RetryAttempts
        {
            get { return comboBoxRetryAttempts.Text.ToString(); }
            set { comboBoxRetryAttempts.Text = value; }
        }

        public string NextExchangeID
        {
            get { return textBoxExchangeID.Text; }
            set { textBoxExchangeID.Text = value; }
        }

        public bool UseEncryption
        {
            get { return checkBoxUseEncryption.Checked; }
            set { checkBoxUseEncryption.Checked = value; }
        }

        public string MajorVersion
        {
            get { return textBoxMajorVersion.Text; }
            set { textBoxMajorVersion.Text = value; }
        }

        public string MinorVersion
        {
            get { return textBoxMinorVersion.Text; }
            set { textBoxMinorVersion.Text = value; }
        }

        public bool IsDirty
        {
            get { return _isDirty; }
        }
   
        /// <summary>
        /// All handlers that do not validate follow the same order: return while suppressed, mark
        /// dirty, notify the presenter, then Save and clear the flag only if Save returns true.
        /// </summary>
        private void textBoxIPAddress_TextChanged(object sender, EventArgs e)
        {
            if (_suppressEvents)
                return;
            _isDirty = true;
            _presenter.OnIPAddressChanged();
            

            if (_presenter.Save())
                _isDirty = false;
        }

        private void textBoxClientORI_TextChanged(object sender, EventArgs e)
        {
            if (_suppressEvents)
                return;
            _isDirty = true;
            _presenter.OnClientORIChanged();

            if (_presenter.Save())
                _isDirty = false;
        }

        private void textBoxDST_TextChanged(object sender, EventArgs e)
        {
            if (_suppressEvents)
                return;
            _isDirty = true;
            _presenter.OnDSTChanged();

            if (_presenter.Save())
                _isDirty = false;
        }

        /// <summary>
        /// The numeric check runs before the suppression check, so during initialization a
        /// non-numeric port still writes a trace line and continues to Save.
        /// </summary>
        private void textBoxPort_TextChanged(object sender, EventArgs e)
        {
            _isDirty = true;
            if (IsInteger(textBoxPort.Text))
            {
                if (_suppressEvents)
                    return;
                _presenter.OnPortChanged();
            }
            else
                WriteTrace("MainWindowView", "textBoxPort_TextChanged", "Value must be numeric", "Info");


            if (_presenter.Save())
                _isDirty = false;
        }
 
        private void comboBoxRetryInterval_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_suppressEvents)
                return;
            _isDirty = true;
            _presenter.OnRetryIntervalChanged();
            if (_presenter.Save())
                _isDirty = false;
        }

        private void comboBoxRetryAttempts_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_suppressEvents)
                return;
            _isDirty = true;
            _presenter.OnRetryAttemptsChanged();
            if (_presenter.Save())
                _isDirty = false;
        }

        private void textBoxExchangeID_TextChanged(object sender, EventArgs e)
        {
            _isDirty = true;
            if (IsInteger(textBoxExchangeID.Text))
            {
                if (_suppressEvents)
                    return;
                _presenter.OnNextExchangeIDChanged();
            }
            else
                WriteTrace("MainWindowView", "textBoxPort_TextChanged", "Value must be numeric", "Info");
            
            if (_presenter.Save())
                _isDirty = false;
        }

        private void checkBoxUseEncryption_CheckedChanged(object sender, EventArgs e)
        {
            if (_suppressEvents)
                return;
            _isDirty = true;
            _presenter.OnUseEncryptionChanged();
            if (_presenter.Save())
                _isDirty = false;
        }

        #region FoxTalk version as 1.99
        /// <summary>
        /// The check runs in two steps. First IsInteger rejects non-digits, for example "a1". Then
        /// IsMajor rejects values outside 1 to 99, for example "0" or "150". Only text that passes
        /// both checks reaches the presenter.
        /// </summary>
        private void textBoxMajorVersion_TextChanged(object sender, EventArgs e)
        {
            _isDirty = true;
            if (IsInteger(textBoxMajorVersion.Text))
            {
                if (IsMajor(textBoxMajorVersion.Text))
                {
                    
                    if (_suppressEvents)
                        return;
                    _presenter.OnMajorVersionChanged();
                }
                else
                    WriteTrace("MainWindowView", "textBoxPort_TextChanged", "Value must be between 1 and 99", "Info");
            }
            else
                WriteTrace("MainWindowView", "textBoxPort_TextChanged", "Value must be numeric", "Info");

            if (_presenter.Save())
                _isDirty = false;
        }

        private void textBoxMinorVersion_TextChanged(object sender, EventArgs e)
        {
            _isDirty = true;
            if (IsInteger(textBoxMinorVersion.Text))
            {
                if (IsMinor(textBoxMinorVersion.Text))
                {
                    if (_suppressEvents)
                        return;
                    _presenter.OnMinorVersionChanged();
                }
                else
                    WriteTrace("MainWindowView", "textBoxPort_TextChanged", "Value must be between 0 and 99", "Info");

            }
            else
                WriteTrace("MainWindowView", "textBoxPort_TextChanged", "Value must be numeric", "Info");

            if (_presenter.Save())
                _isDirty = false;
        }
        #endregion

        /// <summary>
        /// Writes through the static Trace class, not directly to the stored listener, so the
        /// listener field only serves as an on/off switch. For example, the output is
        /// "MainWindowView : textBoxPort_TextChanged:Value must be numeric" under the given
        /// category.
        /// </summary>
        private void WriteTrace(string className, string methodName, string traceMessage, string category)
        {
            if (_tracelistener != null)
                System.Diagnostics.Trace.WriteLine(string.Format("{0} : {1}:{2}", className, methodName, traceMessage), category);
        }

        private delegate void SetTextCallback(string text);

        /// <summary>
        /// Calls ToString on Tag without a null check, so each control wired to a hover handler
        /// needs a Tag; all of them get one in InitializeComponent.
        /// </summary>
        private void SetTooltip(object sender)
        {
            Control control = (Control)sender;
            if (!String.IsNullOrEmpty(control.Tag.ToString()))
            {
                tooltip.SetToolTip(control, control.Tag.ToString());
            }
        }

        private void textBoxIPAddress_MouseHover(object sender, EventArgs e)
        {
            SetTooltip(sender);
        }

        private void textBoxPort_MouseHover(object sender, EventArgs e)
        {
            SetTooltip(sender);

        }

        private void comboBoxRetryInterval_MouseHover(object sender, EventArgs e)
        {
            SetTooltip(sender);
        }

        private void comboBoxRetryAttempts_MouseHover(object sender, EventArgs e)
        {
            SetTooltip(sender);
        }

        private void textBoxExchangeID_MouseHover(object sender, EventArgs e)
        {
            SetTooltip(sender);
        }

        private void textBoxClientORI_MouseHover(object sender, EventArgs e)
        {
            SetTooltip(sender);
        }

        private void textBoxDST_MouseHover(object sender, EventArgs e)
        {
            SetTooltip(sender);
        }

        private void textBoxMajorVersion_MouseHover(object sender, EventArgs e)
        {
            SetTooltip(sender);
        }

        private void textBoxMinorVersion_MouseHover(object sender, EventArgs e)
        {
            SetTooltip(sender);
        }

        private void checkBoxUseEncryption_MouseHover(object sender, EventArgs e)
        {
            SetTooltip(sender);
        }


 
        /// <summary>
        /// The _isDisposed guard makes repeated calls do nothing. Disposing the components
        /// container also disposes the tooltip, which was created with that container.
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
    }

}
