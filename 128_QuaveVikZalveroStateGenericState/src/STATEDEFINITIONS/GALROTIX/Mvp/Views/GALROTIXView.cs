/*
 * Settings panel where the user edits connection and agency values and saves them through a
 * presenter. The constructor builds a GALROTIXPresenter over a new model and service and calls its
 * Initialize. Cancel calls the same Initialize again. During each of those calls `_suppressEvents`
 * is held true, so the change handlers mark the view dirty only for edits made while it is false.
 * The dirty flag enables Save and Cancel, and a successful Save clears it. Text written to
 * TransactionDetail goes into a capped debug list, and the view reacts to trace notices from a
 * shared event board.
 */
using System;
using System.Windows.Forms;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Mvp.Presenters;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Mvp.Models;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Mvp.Services;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Mvp.Views.Interfaces;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Mvp.Views
{
    public partial class GALROTIXView : UserControl, INYSPINView, IEventBoardSubscriber
    {
        /// <summary>
        /// Shared event board: this view subscribes in the constructor and passes the board on to
        /// the service and the presenter.
        /// </summary>
        private EventBoard _eventBoard;
        private bool _traceOn;
        private GALROTIXPresenter _presenter;
        /// <summary>
        /// True after an edit that was not suppressed; cleared by a successful Save or by Cancel.
        /// </summary>
        private bool _isDirty;
        /// <summary>
        /// While true, every change handler returns early, so values written during Initialize
        /// never count as user edits.
        /// </summary>
        private bool _suppressEvents;

        private Utils _utils;

        public GALROTIXView(Utils utils, EventBoard eventBoard)
        {
            InitializeComponent();
      
            // Raised before the presenter is built, so any text its Initialize writes into the
            // controls is not treated as an edit.
            _suppressEvents = true;

            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);

            // Must be set before InitializeView, because SetupGALROTIXPresenter passes `_utils` to
            // the service.
            _utils = utils;

            try
            {
                // On failure the early return skips the button update below;
                // SetupGALROTIXPresenter has already disabled the whole control.
                if (!InitializeView()) return;
            }
            finally
            {
                // Reset in finally so the handlers start working even if InitializeView throws.
                _suppressEvents = false;
            }

            EnableDisableSaveCancelButton(_isDirty);
        }

        private bool InitializeView()
        {
            if (!(SetupGALROTIXPresenter())) return false;
            return true;
        }

        /// <summary>
        /// Any exception from building or initializing the presenter is traced, the view is
        /// disabled and false is returned.
        /// </summary>
        private bool SetupGALROTIXPresenter()
        {
            bool sucess = true;

            try
            {
                // The presenter receives this view, a fresh model, a service built from the shared
                // utils and event board, and the board itself.
                _presenter = new GALROTIXPresenter(this, new GALROTIXModel(), new GALROTIXService(_utils, _eventBoard), _eventBoard);
                _presenter.Initialize();
            }
            catch(Exception ex)
            {
                System.Diagnostics.Trace.TraceError(ex.ToString());
                this.Enabled = false;
                sucess = false;
            }

            return sucess;
        }

        #region Event Management
        /// <summary>
        /// Only TraceOnEventArgs is acted on; any other event posted to the board is ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
            }
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }
        #endregion

        #region GALROTIX View Interface Members

        /// <summary>
        /// Maps the check box to "Y" or "N". Only an exact "Y" checks it, so "y" or "Yes" unchecks
        /// it, and null leaves it as it is. This box has no change handler, so toggling it does not
        /// enable Save.
        /// </summary>
        public string AutoDriverLookup
        {
            get { return checkBoxAutoDriverLookup.Checked ? "Y" : "N"; }
            set
            {
                if (value == null) return;
                ExecuteSecure(() => checkBoxAutoDriverLookup.Checked = value == "Y");
            }
        }

        public string AutoImageLookup
        {
            get { return checkBoxAutoImageLookup.Checked ? "Y" : "N"; }
            set
            {
                if (value == null) return;
                ExecuteSecure(() => checkBoxAutoImageLookup.Checked = value == "Y");
            }
        }

        /// <summary>
        /// Like every string setter below, null is ignored and the old text kept, and any other
        /// value is trimmed, so " 42 " is shown as "42".
        /// </summary>
        public string NextCorrelationID
        {
            get
            {
                return textBoxNextCorrelationID.Text;
            }
            set
            {
                if (value == null) return;
                // Setting Text raises TextChanged, so this marks the view dirty unless
                // `_suppressEvents` is true when the assignment actually runs.
                ExecuteSecure(() => textBoxNextCorrelationID.Text = value.Trim());
            }
        }

        public string NYRegistrationDomainWSServiceURL 
        {
            get
            {
                return textBoxRegDomainWSUrl.Text;
            }
            set
            {
                if (value == null) return;
                ExecuteSecure(() => textBoxRegDomainWSUrl.Text = value.Trim());
            }
        }
        public string NYPersonDomainWSServiceURL
        {
            get
            {
                return textBoxPersonDomainWSUrl.Text;
            }
            set
            {
                if (value == null) return;
                ExecuteSecure(() => textBoxPersonDomainWSUrl.Text = value.Trim());
            }
        }
        public string NYPropertyDomainWSServiceURL
        {
            get
            {
                return textBoxPropertyDomainWSUrl.Text;
            }
            set
            {
                if (value == null) return;
                ExecuteSecure(() => textBoxPropertyDomainWSUrl.Text = value.Trim());
            }
        }
        public string NYMiscellaneousDomainWSServiceURL
        {
            get
            {
                return textBoxMiscDomainWSUrl.Text;
            }
            set
            {
                if (value == null) return;
                ExecuteSecure(() => textBoxMiscDomainWSUrl.Text = value.Trim());
            }
        }
        public string NYResponseWSServiceURL 
        {
            get
            {
                return textBoxResponseWSUrl.Text;
            }
            set
            {
                if (value == null) return;
                ExecuteSecure(() => textBoxResponseWSUrl.Text = value.Trim());
            }
        }

        public string NetworkCredentialName
        {
            get
            {
                return textBoxUsername.Text;
            }
            set
            {
                if (value == null) return;
                ExecuteSecure(() => textBoxUsername.Text = value.Trim());
            }
        }
        public string NetworkCredentialPassword
        {
            get
            {
                return textBoxPassword.Text;
            }
            set
            {
                if (value == null) return;
                ExecuteSecure(() => textBoxPassword.Text = value.Trim());
            }
        }
        public string CertificateID
        {
            get
            {
                return textBoxCertID.Text;
            }
            set
            {
                if (value == null) return;
                ExecuteSecure(() => textBoxCertID.Text = value.Trim());
            }
        }

        /// <summary>
        /// The designer makes this a drop-down list offering 1, 15, 30 and 60, and the getter
        /// returns the text of whatever is selected.
        /// </summary>
        public string DelayTime
        {
            get
            {
                return comboBoxDelayTime.Text;
            }
            set
            {
                if (value == null) return;
                ExecuteSecure(() => comboBoxDelayTime.Text = value.Trim());
            }
        }

        /// <summary>
        /// Write-only. The entry is dropped when the value is null or Enable Debug is unchecked;
        /// that check reads the check box on the calling thread before any marshalling.
        /// </summary>
        public string TransactionDetail
        {
            set
            {
                if (value == null || !checkBoxEnableDebug.Checked) return;
                AddListViewTransaction(value, listViewDetails);
            }
        }

        /// <summary>
        /// Read-only outside the view; only the handlers in this class change it.
        /// </summary>
        public bool IsDirty
        {
            get { return _isDirty; }
        }
        #endregion

        #region Executions
        /// <summary>
        /// On the UI thread the action runs at once. From another thread BeginInvoke queues it and
        /// returns at once, so the setter finishes before the control changes.
        /// </summary>
        private void ExecuteSecure(Action a)
        {
            if (InvokeRequired)
            {
                BeginInvoke(a);
            }
            else
            {
                a();
            }
        }

        /// <summary>
        /// Unlike ExecuteSecure, this uses the blocking Invoke, so the caller waits until the row
        /// is added on the UI thread.
        /// </summary>
        private void AddListViewTransaction(string transaction, ListView lv)
        {
            if (lv.InvokeRequired)
            {
                try
                {
                    object[] args = new object[] { transaction, lv };
                    AddListViewTransactionDelegate d = DoAddListViewTransaction;
                    lv.Invoke(d, args);
                }
                catch { }
            }
            else
            {
                DoAddListViewTransaction(transaction, lv);
            }
        }

        private delegate void AddListViewTransactionDelegate(string message, ListView lv);

        private void DoAddListViewTransaction(string transaction, ListView lv)
        {
            // Because rows are added one at a time, the count only exceeds 100 when it reaches
            // 101. The loop then removes all 101 rows, the new row is added, and the list restarts
            // at 1. The list therefore never holds more than 101 rows.
            if (lv.Items.Count > 100)
            {
                for (int i = 0; i < 101; i++)
                {
                    lv.Items.RemoveAt(0);
                }
            }

            string[] strLVItems = new string[2];
            // Four fractional-second digits keep entries from the same second apart, e.g.
            // 03/14/2024 09:05:07.1234.
            strLVItems[0] = DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss.ffff");
            strLVItems[1] = transaction;
            ListViewItem lvItem = new ListViewItem(strLVItems);
            lv.Items.Add(lvItem);
            // Scrolls to the newest row, which is always the last one.
            lv.EnsureVisible(lv.Items.Count - 1);
        }

        /// <summary>
        /// Clears the debug list with the same marshalling pattern as AddListViewTransaction,
        /// including discarding any exception from Invoke.
        /// </summary>
        private void RemoveListViewTransaction(ListView lv)
        {
            if (lv.InvokeRequired)
            {
                try
                {
                    object[] args = new object[] { lv };
                    RemoveListViewTransactionDelegate d = DoRemoveListViewTransaction;
                    lv.Invoke(d, args);
                }
                catch { }
            }
            else
            {
                DoRemoveListViewTransaction(lv);
            }
        }

        private delegate void RemoveListViewTransactionDelegate(ListView lv);

        private void DoRemoveListViewTransaction(ListView lv)
        {
            lv.Items.Clear();
            return;
        }

        /// <summary>
        /// Each field's handler follows the same pattern: ignore suppressed changes, otherwise mark
        /// dirty and enable Save and Cancel.
        /// </summary>
        private void textBoxRegDomainWSUrl_TextChanged(object sender, EventArgs e)
        {
            if (_suppressEvents) return;

            _isDirty = true;
            EnableDisableSaveCancelButton(_isDirty);
        }
        private void textBoxPersonDomainWSUrl_TextChanged(object sender, EventArgs e)
        {
            if (_suppressEvents) return;

            _isDirty = true;
            EnableDisableSaveCancelButton(_isDirty);
        }

        private void textBoxPropertyDomainWSUrl_TextChanged(object sender, EventArgs e)
        {
            if (_suppressEvents) return;

            _isDirty = true;
            EnableDisableSaveCancelButton(_isDirty);
        }

        private void textBoxMiscDomainWSUrl_TextChanged(object sender, EventArgs e)
        {
            if (_suppressEvents) return;

            _isDirty = true;
            EnableDisableSaveCancelButton(_isDirty);
        }

        private void textBoxResponseWSUrl_TextChanged(object sender, EventArgs e)
        {
            if (_suppressEvents) return;

            _isDirty = true;
            EnableDisableSaveCancelButton(_isDirty);
        }

        private void textBoxUsername_TextChanged(object sender, EventArgs e)
        {
            if (_suppressEvents) return;

            _isDirty = true;
            EnableDisableSaveCancelButton(_isDirty);
        }

        private void textBoxPassword_TextChanged(object sender, EventArgs e)
        {
            if (_suppressEvents) return;

            _isDirty = true;
            EnableDisableSaveCancelButton(_isDirty);
        }

        private void textBoxCertID_TextChanged(object sender, EventArgs e)
        {
            if (_suppressEvents) return;

            _isDirty = true;
            EnableDisableSaveCancelButton(_isDirty);
        }

        private void textBoxNextCorrelationID_TextChanged(object sender, EventArgs e)
        {
            if (_suppressEvents) return;

            _isDirty = true;
            EnableDisableSaveCancelButton(_isDirty);
        }

        /// <summary>
        /// Uses SelectedIndexChanged because the drop-down-list style allows no free typing.
        /// </summary>
        private void comboBoxDelayTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_suppressEvents) return;

            _isDirty = true;
            EnableDisableSaveCancelButton(_isDirty);
        }

        private void buttonFooterClearList_Click(object sender, EventArgs e)
        {
            RemoveListViewTransaction(listViewDetails);
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // The dirty flag is cleared only when Save returns true; on false, Save and Cancel
            // stay enabled so the user can retry or revert.
            if(_presenter.Save())
            {
                _isDirty = false;
                EnableDisableSaveCancelButton(_isDirty);
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // The flag and buttons are reset before Initialize runs, so they stay cleared even if
            // Initialize throws.
            _isDirty = false;
            EnableDisableSaveCancelButton(_isDirty);
            // Suppression keeps any values Initialize writes back into the controls from marking
            // the view dirty again.
            _suppressEvents = true;
            try
            {
                _presenter.Initialize();
            }
            finally
            {
                _suppressEvents = false;
            }
        }

        /// <summary>
        /// Save and Cancel are always enabled or disabled together.
        /// </summary>
        private void EnableDisableSaveCancelButton(bool isDirty)
        {
            buttonSave.Enabled = isDirty;
            buttonCancel.Enabled = isDirty;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            _presenter.SendTestStateTransaction();
        }

        private void buttonTestResponse_Click(object sender, EventArgs e)
        {
            // Sends whatever is currently typed in the Next Correlation ID box, whether or not it
            // has been saved.
            _presenter.SendTestResponse(NextCorrelationID);
        }

        private void buttonBrowseResponseFolder_Click(object sender, EventArgs e)
        {
            var result = folderBrowserDialogResponsePath.ShowDialog();

            // The path is passed only when the user confirms with OK; the designer hides the
            // dialog's New Folder button.
            if(result == DialogResult.OK)
            {
                _presenter.ResponseFolderPath(folderBrowserDialogResponsePath.SelectedPath);
            }
        }
        #endregion
    }
}
