/*
 * Hosts the settings screen for this state definition as a user control that builds its own
 * presenter, model and service, then lets the presenter fill and read the widgets through the
 * string properties below. Text fields are trimmed on write, check boxes are exchanged as "Y"/"N",
 * and writes from other threads are marshalled to the UI thread. A shared _suppressEvents flag
 * mutes the change handlers while the presenter loads values, so only user edits set _isDirty,
 * which in turn enables Save and Cancel. The same event board delivers trace toggles to the view
 * and carries its status-check requests, and a debug list keeps a capped log of transaction text.
 */
#region Usings

using System.Windows.Forms;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.DMPP2020.Mvp.Models;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.DMPP2020.Mvp.Presenters;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.DMPP2020.Mvp.Services;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.DMPP2020.Mvp.Views.Interfaces;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Events;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using EventArgs = System.EventArgs;
#endregion

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.DMPP2020.Mvp.Views
{
    public partial class DMPP2020View : UserControl, IDMPP2020View, IEventBoardSubscriber
    {
        #region fields

        /// <summary>
        /// Shared board passed in by the caller; the view subscribes to it in the constructor,
        /// posts to it, and hands it to the presenter and service.
        /// </summary>
        private EventBoard _eventBoard;
        private bool _traceOn;

        private DMPP2020Presenter _presenter;
        /// <summary>
        /// True once the user has edited any bound widget since the last load, successful save or
        /// cancel; drives the enabled state of Save and Cancel.
        /// </summary>
        private bool _isDirty;
        /// <summary>
        /// While true, every change handler returns at once, so values written by the presenter
        /// during load or cancel do not count as edits.
        /// </summary>
        private bool _suppressEvents;

        private Utils _utils;

        #endregion

        /// <summary>
        /// Order matters: the controls must exist before the presenter touches them, and
        /// suppression must be on before the presenter populates the widgets.
        /// </summary>
        public DMPP2020View(Utils utils, EventBoard eventBoard)
        {
            InitializeComponent();
            _suppressEvents = true;
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
            _utils = utils;
            
            try
            {
                if(!InitializeView())
                {
                    // When presenter setup fails the whole control has already been disabled, so
                    // the initial button update below is skipped.
                    return;
                }
            }
            finally
            {
                // Reset in finally so that user edits are tracked even after the early return
                // above.
                _suppressEvents = false;
            }
            //
            //Disable the Save/Cancel buttons during the Initial Load of the States Config Form
            //
            EnableDisableSaveCancelButton(_isDirty);
        }

        private bool InitializeView()
        {
            if(!SetupDMPP2020Presenter())
            {
                return false;
            }


            return true;
        }

        private bool SetupDMPP2020Presenter()
        {
            var retCode = true;
            try
            {
                // The presenter gets this view plus a fresh model and a service built from the
                // same utils and event board; Initialize runs while _suppressEvents is still true.
                _presenter = new DMPP2020Presenter(this, new DMPP2020Model(), new DMPP2020Service(_utils, _eventBoard), _eventBoard);
                //Populate the Widgets
                _presenter.Initialize();
            }
            catch (System.Exception ex)
            {
                // Any exception from constructing the presenter or from its first Initialize is
                // traced, the view is disabled and false is returned.
                System.Diagnostics.Trace.TraceError(ex.ToString());
                this.Enabled = false;
                retCode = false;
            }
            return retCode;
        }


        /// <summary>
        /// Called by the event board for each posted event; only TraceOnEventArgs is acted on,
        /// anything else is ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, e as TraceOnEventArgs);
            }

        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        #region WIDGETS

        /// <summary>
        /// Text setters ignore null, leaving the current text, and trim surrounding whitespace;
        /// getters return the control text as it is, untrimmed.
        /// </summary>
        public string NextCorrelationID
        {
            get { return textBoxNextCorrelationID.Text; }
            set
            {
                if (value == null) return;
                ExecuteSecure(() => textBoxNextCorrelationID.Text = value.Trim());
            }
        }

        public string RemoteIP
        {
            get { return textBoxRemoteIP.Text; }
            set
            {
                if (value == null) return;
                ExecuteSecure(() => textBoxRemoteIP.Text = value.Trim());
            }
        }

        public string RemotePort
        {
            get { return textBoxRemotePort.Text; }
            set
            {
                if (value == null) return;
                ExecuteSecure(() => textBoxRemotePort.Text = value.Trim());
            }
        }

        /// <summary>
        /// Held only in memory with no widget behind them, so whatever the presenter writes is
        /// returned unchanged and no edit of them marks the view dirty.
        /// </summary>
        public string YearsQueryStored { get; set; }

        public string LocalPort { get; set; }

        public string DeviceID { get; set; }

        public string DelayTime
        {
            get { return comboBoxDelayTime.Text; }
            set
            {
                if (value == null) return;
                ExecuteSecure(() => comboBoxDelayTime.Text = value.Trim());
            }
        }

        public string RequestAck { get; set; }

        public string ActivateQueue { get; set; }

        public string ProtocolType { get; set; }
        /// <summary>
        /// Reported as "Y" when checked and "N" otherwise.
        /// </summary>
        public string AutoDriverLookup
        {
            get
            {
                return checkBoxAutoDriverLookup.Checked ? "Y" : "N";
            }
            set
            {
                if (value == null) return;
                // Only the exact string "Y" checks the box; "y", " Y" or any other non-null value
                // unchecks it, since no trim or case folding is applied.
                ExecuteSecure(() => checkBoxAutoDriverLookup.Checked = value == "Y");
            }
        }
        public string TDAC
        {
            get { return textBoxAgencyORI.Text; }
            set
            {
                if (value == null) return;
                ExecuteSecure(() => textBoxAgencyORI.Text = value.Trim());
            }
        }
        public string AutoImageLookup
        {
            get
            {
                return checkBoxAutoImageLookup.Checked ? "Y" : "N";
            }
            set
            {
                if (value == null) return;
                ExecuteSecure(() => checkBoxAutoImageLookup.Checked = value == "Y");
            }
        }

        public string RelatedSearchHit
        {
            get
            {
                return checkBoxRelatedSearchHit.Checked ? "Y" : "N";
            }
            set
            {
                if (value == null) return;
                ExecuteSecure(() => checkBoxRelatedSearchHit.Checked = value == "Y");
            }
        }

        public string ExtendedDoBSearch
        {
            get { return comboBoxExtendedDoBSearch.Text; }
            set
            {
                if (value == null) return;
                ExecuteSecure(() => comboBoxExtendedDoBSearch.Text = value.Trim());
            }
        }

        //
        // Display Transaction Detail
        //
        public string TransactionDetail
        {
            // Write-only; text is logged only while Enable Debug is checked, otherwise it is
            // dropped.
            set
            {
                if (value == null) return;
                if (checkBoxEnableDebug.Checked)
                    AddListViewTransaction(value, listViewDetails);
            }
        }
        #endregion

        #region PROPERTIES

        public bool IsDirty
        {
            get
            {
                return _isDirty;
            }
        }
        #endregion

        #region METHODS
        private void ExecuteSecure(System.Action a)
        {
            // If you are on the non-UI thread, the control will throw an "Invalid Cross-Thread Call" Error...
            // In .NET, you have to create a delegate to have the UI thread modify the UI.
            // Get through the following (boilerplate) code to access the UI thread and modify the UI.
            // Make sure you are using the Windows.Forms namespace.
            if (InvokeRequired)
            {
                // BeginInvoke queues the action and returns at once, so the control may not show
                // the new value yet when the setter returns.
                BeginInvoke(a);
                return;
            }
            a();
        }

        private delegate void AddListViewTransactionDelegate(string message, ListView lv);
        /// <summary>
        /// Unlike ExecuteSecure this marshals with Invoke, which waits for the UI thread; any
        /// exception from that call is swallowed and the entry is lost.
        /// </summary>
        private void AddListViewTransaction(string transaction, ListView lv)
        {
            if (lv.InvokeRequired)
            {
                try
                {
                    object[] objArr = { transaction, lv };
                    AddListViewTransactionDelegate a = DoAddListViewTransaction;
                    lv.Invoke(a, objArr);
                }
                catch { }
                return;
            }
            DoAddListViewTransaction(transaction, lv);
        }
        private void DoAddListViewTransaction(string transaction, ListView lv)
        {
            // Once the list holds more than 100 items it is emptied rather than trimmed: with 101
            // items the loop removes all 101, then the add leaves one. At exactly 100 nothing is
            // removed and the add makes 101.
            if (lv.Items.Count > 100)
            {
                for (int i = 0; i < 101 && lv.Items.Count > 0; i++)
                    lv.Items.RemoveAt(0);
            }
            // Each row is the local time with four fractional-second digits plus the message,
            // matching the two columns set up in the designer.
            string[] strArr =
            {
                System.DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss.ffff"),
                transaction
            };
            ListViewItem lvi = new ListViewItem(strArr);
            lv.Items.Add(lvi);
            // Scrolls the list so the newest entry is visible.
            lv.EnsureVisible(lv.Items.Count - 1);
        }

        private delegate void RemoveListViewTransactionDelegate(ListView lv);
        /// <summary>
        /// Same marshalling and exception swallowing as AddListViewTransaction, but empties the
        /// list instead of adding.
        /// </summary>
        private void RemoveListViewTransaction(ListView lv)
        {
            if (lv.InvokeRequired)
            {
                try
                {
                    object[] objArr = { lv };
                    RemoveListViewTransactionDelegate a = DoRemoveListViewTransaction;
                    lv.Invoke(a, objArr);
                }
                catch { }
                return;
            }
            DoRemoveListViewTransaction(lv);
        }
        private void DoRemoveListViewTransaction(ListView lv)
        {
            lv.Items.Clear();
        }
        #endregion

        #region EVENTS
        /// <summary>
        /// Every edit handler below follows the same pattern: ignore changes while suppressed,
        /// otherwise mark dirty and enable Save and Cancel.
        /// </summary>
        private void textBoxNextCorrelationID_TextChanged(object sender, EventArgs e)
        {
            if (_suppressEvents) return;
            _isDirty = true;
            EnableDisableSaveCancelButton(_isDirty);
        }

        private void textBoxRemoteIP_TextChanged(object sender, EventArgs e)
        {
            if (_suppressEvents) return;
            _isDirty = true;
            EnableDisableSaveCancelButton(_isDirty);
        }

        private void textBoxRemotePort_TextChanged(object sender, EventArgs e)
        {
            if (_suppressEvents) return;
            _isDirty = true;
            EnableDisableSaveCancelButton(_isDirty);
        }

        private void comboBoxDelayTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_suppressEvents) return;
            _isDirty = true;
            EnableDisableSaveCancelButton(_isDirty);
        }

        private void checkBoxAutoDriverLookup_CheckedChanged(object sender, EventArgs e)
        {
            if (_suppressEvents) return;
            _isDirty = true;
            EnableDisableSaveCancelButton(_isDirty);
        }

        private void textBoxTDAC_TextChanged(object sender, EventArgs e)
        {
            if (_suppressEvents) return;
            _isDirty = true;
            EnableDisableSaveCancelButton(_isDirty);
        }

        private void checkBoxAutoImageLookup_CheckedChanged(object sender, EventArgs e)
        {
            if (_suppressEvents) return;
            _isDirty = true;
            EnableDisableSaveCancelButton(_isDirty);
        }

        private void checkBoxRelatedSearchHit_CheckedChanged(object sender, EventArgs e)
        {
            if (_suppressEvents) return;
            _isDirty = true;
            EnableDisableSaveCancelButton(_isDirty);
        }

        private void comboBoxExtendedDoBSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_suppressEvents) return;
            _isDirty = true;
            EnableDisableSaveCancelButton(_isDirty);
        }


        private void buttonStatusCheck_Click(object sender, EventArgs e)
        {
            // Posts the request with a null sender; the view does no checking of its own.
            _eventBoard.PostEvent(null, new StateStatusCheckEventArgs());
        }

        private void buttonFooterClearList_Click(object sender, EventArgs e)
        {   
            RemoveListViewTransaction(listViewDetails);
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // The dirty state is cleared only when the presenter reports success; on false the
            // edits stay and both buttons remain enabled.
            if (_presenter.Save())
            {
                _isDirty = false;
                EnableDisableSaveCancelButton(_isDirty);
            }
        }

        /// <summary>
        /// Discards edits by clearing the dirty flag and having the presenter reload the widgets
        /// under suppression, so the reload itself does not mark the view dirty again.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            _isDirty = false;
            EnableDisableSaveCancelButton(_isDirty);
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
        /// Both buttons share one state: enabled only while there are unsaved edits.
        /// </summary>
        private void EnableDisableSaveCancelButton(bool isDirty)
        {
            //If Dirty Enable both the save and cancel buttons
            buttonSave.Enabled = isDirty;
            buttonCancel.Enabled = isDirty;
        }

        #endregion


        #region Initialization

        #region Disposal

        /// <summary>
        /// Disposes the designer container only when it was assigned and disposal is explicit, then
        /// lets the base control release its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion


        #endregion
    }
}
