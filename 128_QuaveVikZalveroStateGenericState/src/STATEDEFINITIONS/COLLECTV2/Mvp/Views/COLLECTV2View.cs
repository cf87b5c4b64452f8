/*
 * A settings panel that shows and edits state connection and agency settings, with a presenter
 * built from a new model, a service and the shared event board. The presenter writes values in
 * through the string properties, whose setters run on the UI thread through ExecuteSecure, and
 * reads them back through the getters. User edits to the text boxes and delay list set _isDirty,
 * which enables Save and Cancel together. Save and Cancel then call back into the presenter.
 * _suppressEvents must be true whenever values are loaded in code, so that the resulting change
 * events do not count as edits.
 */
namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.COLLECTV2.Mvp.Views
{
    using System;
    using System.Windows.Forms;
    using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.COLLECTV2.Mvp.Views.Interfaces;
    using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.COLLECTV2.Mvp.Models;
    using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.COLLECTV2.Mvp.Presenters;
    using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.COLLECTV2.Mvp.Services;
    using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
    using QuaveVik.Zalvero.State.Generic.WeakEvents;
    using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
    using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;

    public partial class COLLECTV2View : UserControl, ICOLLECTV2View, IEventBoardSubscriber
    {
        /// <summary>
        /// Shared with the service and presenter built below; the view registers itself so it
        /// receives posts such as the trace-on notice.
        /// </summary>
        private QuaveVik.Zalvero.State.Generic.WeakEvents.EventBoard _eventBoard;
        /// <summary>
        /// Holds the last trace flag received from the event board.
        /// </summary>
        private bool _traceOn;
        private COLLECTV2Presenter _presenter;
        /// <summary>
        /// Set by any unsuppressed edit to a tracked field. Cleared only by a successful Save or by
        /// Cancel, and it decides whether Save and Cancel are enabled.
        /// </summary>
        private bool _isDirty;
        /// <summary>
        /// While true, the text box and delay list change handlers return at once. It is set during
        /// construction and during the Cancel reload.
        /// </summary>
        private bool _suppressEvents;
        private QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON.Utils _utils;

        #region Constructor
        /// <summary>
        /// InitializeComponent runs first because the presenter's Initialize writes into the
        /// controls. Suppression covers the whole setup, and the finally clears it even if setup
        /// throws.
        /// </summary>
        public COLLECTV2View(QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON.Utils utils, QuaveVik.Zalvero.State.Generic.WeakEvents.EventBoard eventBoard)
        {
            InitializeComponent();

            _suppressEvents = true;

            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);

            _utils = utils;

            try
            {
                // On failure the control has already been disabled, so the button update below is
                // skipped.
                if (!InitializeView())
                {
                    return;
                }
            }
            finally
            {
                _suppressEvents = false;
            }

            // _isDirty is still false here, so both buttons start disabled.
            EnableDisableSaveCancelButton(_isDirty);
        }

        private Boolean InitializeView()
        {
            if (!SetupCOLLECTV2Presenter())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Any exception from building the presenter or from its Initialize is traced, disables the
        /// whole control and returns false; nothing is rethrown.
        /// </summary>
        private bool SetupCOLLECTV2Presenter()
        {
            bool success = true;

            try
            {
                _presenter = new COLLECTV2Presenter(
                    this,
                    new COLLECTV2Model(),
                    new COLLECTV2Service(_utils, _eventBoard),
                    _eventBoard
                );

                _presenter.Initialize();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.TraceError(ex.ToString());
                this.Enabled = false;
                success = false;
            }

            return success;
        }

        #endregion Constructor

        #region Events
        /// <summary>
        /// Only TraceOnEventArgs is acted on; every other posted event is ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, EventArgs e)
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

        #region Properties

        /// <summary>
        /// The checkbox is mapped to "Y" or "N". The setter ignores null, and any other value that
        /// is not exactly "Y", such as "y", unchecks the box. No change handler is wired to this
        /// box, so toggling it does not touch _isDirty.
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
        /// Each string setter below follows the same rule: null leaves the box unchanged, and other
        /// values are trimmed, so " 42 " becomes "42". The getter returns the raw text without
        /// trimming.
        /// </summary>
        public string NextCorrelationID
        {
            get
            {
                return textBoxNextCorrelationID.Text;
            }
            set
            {
                if (value != null)
                {
                    ExecuteSecure(delegate ()
                    {
                        textBoxNextCorrelationID.Text = value.Trim();
                    });
                }
            }
        }

        public string PersonVehicleBoatQueryServiceURL
        {
            get
            {
                return textBoxPVBServiceURL.Text;
            }
            set
            {
                if (value != null)
                {
                    ExecuteSecure(delegate ()
                    {
                        textBoxPVBServiceURL.Text = value.Trim();
                    });
                }
            }
        }

        public string CorrelatedMessageServiceURL
        {
            get
            {
                return textBoxCMServiceURL.Text;
            }
            set
            {
                if (value != null)
                {
                    ExecuteSecure(delegate ()
                    {
                        textBoxCMServiceURL.Text = value.Trim();
                    });
                }
            }
        }

        public string CaseFileQueryServiceURL
        {
            get
            {
                return textBoxCFQServiceURL.Text;
            }
            set
            {
                if (value != null)
                {
                    ExecuteSecure(delegate ()
                    {
                        textBoxCFQServiceURL.Text = value.Trim();
                    });
                }
            }
        }

        public string NetworkCredentialName
        {
            get
            {
                return textBoxCredentialName.Text;
            }
            set
            {
                if (value != null)
                {
                    ExecuteSecure(delegate ()
                    {
                        textBoxCredentialName.Text = value.Trim();
                    });
                }
            }
        }

        public string NetworkCredentialPassword
        {
            get
            {
                return textBoxCredentialPassword.Text;
            }
            set
            {
                if (value != null)
                {
                    ExecuteSecure(delegate ()
                    {
                        textBoxCredentialPassword.Text = value.Trim();
                    });
                }
            }
        }

        public string ServiceHeaderSourceORI
        {
            get
            {
                return textBoxHeaderORI.Text;
            }
            set
            {
                if (value != null)
                {
                    ExecuteSecure(delegate ()
                    {
                        textBoxHeaderORI.Text = value.Trim();
                    });
                }
            }
        }

        public string ServiceHeaderUserID
        {
            get
            {
                return textBoxHeaderID.Text;
            }
            set
            {
                if (value != null)
                {
                    ExecuteSecure(delegate ()
                    {
                        textBoxHeaderID.Text = value.Trim();
                    });
                }
            }
        }

        /// <summary>
        /// The list is DropDownList, so assigning Text selects the entry with matching text ("1",
        /// "15", "30" or "60") rather than typing free text.
        /// </summary>
        public string DelayTime
        {
            get
            {
                return comboBoxDelayTime.Text;
            }
            set
            {
                if (value != null)
                {
                    ExecuteSecure(delegate ()
                    {
                        comboBoxDelayTime.Text = value.Trim();
                    });
                }
            }
        }

        /// <summary>
        /// Write-only. A message is logged only while Enable Debug is checked; otherwise it is
        /// dropped.
        /// </summary>
        public string TransactionDetail
        {
            set
            {
                if (value != null)
                {
                    if (checkBoxEnableDebug.Checked == true)
                    {
                        AddListViewTransaction(value, listViewDetails);
                    }
                }
            }
        }

        public bool IsDirty
        {
            get { return _isDirty; }
        }

        #endregion

        #region Helper Functions

        /// <summary>
        /// When called off the UI thread, BeginInvoke queues the action and returns without
        /// waiting. A getter read right after a setter from a worker thread can therefore still see
        /// the old text.
        /// </summary>
        private void ExecuteSecure(Action a)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(a);
            }
            else
            {
                a();
            }
        }

        private delegate void AddListViewTransactionDelegate(String message, ListView lv);
        /// <summary>
        /// Unlike ExecuteSecure, this blocks on Invoke until the row is added. Any exception from
        /// the cross-thread call is discarded, and that message is simply not shown.
        /// </summary>
        private void AddListViewTransaction(String transaction, ListView lv)
        {
            if (lv.InvokeRequired == true)
            {
                try
                {
                    Object[] transArray = new Object[] { transaction, lv };
                    AddListViewTransactionDelegate d = new AddListViewTransactionDelegate(DoAddListViewTransaction);
                    lv.Invoke(d, transArray);
                }
                catch
                {
                }
            }
            else
            {
                DoAddListViewTransaction(transaction, lv);
            }
        }
        /// <summary>
        /// The list is trimmed on each add before the new row goes in. With 100 rows nothing is
        /// removed and the list grows to 101. On the next add the count of 101 exceeds 100, all 101
        /// rows are removed, and the list restarts at 1.
        /// </summary>
        private void DoAddListViewTransaction(String transaction, ListView lv)
        {
            //remove the oldest records
            if (lv.Items.Count > 100)
            {
                for (int i = 0; i < 101; i++)
                {
                    lv.Items.RemoveAt(0);
                }
            }

            // The first column is month/day/year and 24-hour time with four fractional-second
            // digits, taken from local time.
            String[] transItems = new String[] { DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss.ffff"), transaction };
            ListViewItem item = new ListViewItem(transItems);
            lv.Items.Add(item);
            // Scrolls so the newest row is visible.
            lv.EnsureVisible(lv.Items.Count - 1);
        }

        private delegate void RemoveListViewTransactionDelegate(ListView lv);
        /// <summary>
        /// Same marshaling pattern as the add path: synchronous Invoke, with exceptions discarded.
        /// </summary>
        private void RemoveListViewTransaction(ListView lv)
        {
            if (lv.InvokeRequired == true)
            {
                try
                {
                    Object[] transArray = new Object[] { lv };
                    RemoveListViewTransactionDelegate d = new RemoveListViewTransactionDelegate(DoRemoveListViewTransaction);
                    lv.Invoke(d, transArray);
                }
                catch
                {
                }
            }
            else
            {
                DoRemoveListViewTransaction(lv);
            }
        }
        private void DoRemoveListViewTransaction(ListView lv)
        {
            lv.Items.Clear();
        }


        #endregion Helper Functions

        #region UI Events
        /// <summary>
        /// Each field handler in this region does the same thing. It returns during programmatic
        /// loads; otherwise it marks the panel dirty and enables Save and Cancel. It never compares
        /// against the loaded value, so typing a change and then undoing it still leaves the panel
        /// dirty.
        /// </summary>
        private void textBoxPVBServiceURL_TextChanged(object sender, EventArgs e)
        {
            if (_suppressEvents)
            {
                return;
            }

            _isDirty = true;
            EnableDisableSaveCancelButton(_isDirty);
        }

        private void textBoxCMServiceURL_TextChanged(object sender, EventArgs e)
        {
            if (_suppressEvents)
            {
                return;
            }

            _isDirty = true;
            EnableDisableSaveCancelButton(_isDirty);
        }

        private void textBoxCFQServiceURL_TextChanged(object sender, EventArgs e)
        {
            if (_suppressEvents)
            {
                return;
            }

            _isDirty = true;
            EnableDisableSaveCancelButton(_isDirty);
        }

        /// <summary>
        /// SelectedIndexChanged also fires when the DelayTime setter selects an entry, which is why
        /// the suppression check matters here too.
        /// </summary>
        private void comboBoxDelayTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_suppressEvents)
            {
                return;
            }
            _isDirty = true;
            EnableDisableSaveCancelButton(_isDirty);
        }

        private void textBoxCredentialName_TextChanged(object sender, EventArgs e)
        {
            if (_suppressEvents)
            {
                return;
            }

            _isDirty = true;
            EnableDisableSaveCancelButton(_isDirty);
        }

        private void textBoxCredentialPassword_TextChanged(object sender, EventArgs e)
        {
            if (_suppressEvents)
            {
                return;
            }

            _isDirty = true;
            EnableDisableSaveCancelButton(_isDirty);
        }

        private void textBoxHeaderORI_TextChanged(object sender, EventArgs e)
        {
            if (_suppressEvents)
            {
                return;
            }

            _isDirty = true;
            EnableDisableSaveCancelButton(_isDirty);
        }

        private void textBoxHeaderID_TextChanged(object sender, EventArgs e)
        {
            if (_suppressEvents)
            {
                return;
            }

            _isDirty = true;
            EnableDisableSaveCancelButton(_isDirty);
        }

        private void textBoxNextCorrelationID_TextChanged(object sender, EventArgs e)
        {
            if (_suppressEvents)
            {
                return;
            }

            _isDirty = true;
            EnableDisableSaveCancelButton(_isDirty);
        }

        /// <summary>
        /// The dirty flag is cleared only when the presenter reports success. On false the buttons
        /// stay enabled, so the user can retry or cancel.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (_presenter.Save())
            {
                _isDirty = false;
                EnableDisableSaveCancelButton(_isDirty);
            }
        }

        /// <summary>
        /// Discards edits by asking the presenter to load the values into the view again.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // The flag is cleared before Initialize runs, and _suppressEvents keeps the
            // TextChanged events raised during the reload from marking the panel dirty again.
            _isDirty = false;
            EnableDisableSaveCancelButton(_isDirty);
            _suppressEvents = true;
            try
            {
                _presenter.Initialize();
            }
            finally
            {
                // Runs even if Initialize throws, so the change handlers are not left silenced.
                _suppressEvents = false;
            }
        }

        /// <summary>
        /// Clears every row, whether or not debug logging is enabled.
        /// </summary>
        private void buttonFooterClearList_Click(object sender, EventArgs e)
        {
            RemoveListViewTransaction(listViewDetails);
        }
        #endregion
       
        /// <summary>
        /// Save and Cancel are always enabled or disabled together.
        /// </summary>
        private void EnableDisableSaveCancelButton(bool isDirty)
        {
            buttonSave.Enabled = isDirty;
            buttonCancel.Enabled = isDirty;
        }

        /// <summary>
        /// Sends the box's current text as typed, untrimmed.
        /// </summary>
        private void buttonTestResponse_Click(object sender, EventArgs e)
        {
            _presenter.SendTestResponse(this.NextCorrelationID);
        }

        /// <summary>
        /// The presenter is told only when the user confirms with OK. Since ShowNewFolderButton is
        /// false, the user can pick only existing folders.
        /// </summary>
        private void buttonBrowseResponseFolder_Click(object sender, EventArgs e)
        {
            DialogResult results = folderBrowserDialogResponsePath.ShowDialog();
            if (results == DialogResult.OK)
            {
                _presenter.ResponseFolderPath(folderBrowserDialogResponsePath.SelectedPath);
            }
        }

        /// <summary>
        /// This handler is not gated by _suppressEvents and does not set _isDirty. It forwards the
        /// selected item's text: "PersonVehicleBoat", "CorrelatedMessage" or "CaseFile".
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            _presenter.ResponseType(comboBox1.SelectedItem.ToString());
        }

        /// <summary>
        /// Like the response list, this forwards the selected text ("DmvDriverDetails" or
        /// "DmvRegDetails") without affecting _isDirty.
        /// </summary>
        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            _presenter.QueryType(comboBox2.SelectedItem.ToString());
        }
    }
}
