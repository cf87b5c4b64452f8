/*
 * Shows active call numbers in a list box and lets the user switch that display on or off. The
 * constructor joins the shared EventBoard and builds a DisplayCallListPresenter, which sets the
 * check box from the application settings while change events are suppressed. Toggling the check
 * box marks the view dirty, lets the presenter react and saves the settings through the
 * ConfigurationManager. UpdateList and ClearList may be called from any thread; they hop to the UI
 * thread with Invoke before touching the list box.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using System.Xml.Linq;

using QuaveVik.Zalvero.State.Generic.TraceListener;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.CadExchange.Host.Common;
using QuaveVik.Zalvero.CadExchange.Host.Common.EventArgs;


using QuaveVik.Zalvero.CadExchange.Host.Views.Interfaces;
using QuaveVik.Zalvero.CadExchange.Host.Presenters;
using QuaveVik.Zalvero.CadExchange.Host.Models;
using QuaveVik.Zalvero.CadExchange.Host.Services;
using QuaveVik.Zalvero.CadExchange.Host.Managers;

namespace QuaveVik.Zalvero.CadExchange.Host.Views
{
    /// <summary>
    /// DisplayCallListView class
    /// </summary>
    public class DisplayCallListView : UserControl, IDisplayCallListView, IEventBoardSubscriber
    {
        #region Fields
        
        /// <summary>
        /// Assigned in the constructor's try block; if loading the settings throws before this, it
        /// stays null and the check box handler does nothing.
        /// </summary>
        private DisplayCallListPresenter _presenter;
        /// <summary>
        /// True only while the presenter initializes, so setting DisplayCallList from stored
        /// settings is not treated as a user edit and does not trigger a save.
        /// </summary>
        private bool _suppressEvents;
        private bool _isDirty;
        private bool _traceOn;
        private List<XElement> _xDoc;
        private List<XElement> _interfaceSettings;
        private ConfigurationManager _configManager;
        private System.ComponentModel.IContainer components;
        private bool _isDisposed;
        private GroupBox groupBoxDisplayCallList;
        private Button buttonClear;
        private CheckBox checkBoxDisplayCallList;
        private ListBox listBoxDisplayCallList;
        /// <summary>
        /// The constructor replaces this instance with the board passed in, so posts reach the same
        /// board the other subscribers use.
        /// </summary>
        private EventBoard _eventBoard = new EventBoard();
        
        #endregion

        private delegate void ClearListDelegate();
        private delegate void UpdateListDelegate(ConcurrentDictionary<string, string> callList);

        /// <summary>
        /// Constructor
        /// </summary>
        public DisplayCallListView(ConfigurationManager configManager, EventBoard eventBoard)
        {
            _configManager = configManager;
            InitializeComponent();
            _eventBoard = eventBoard;
            // Subscribing before the try means trace switches still reach this view even if
            // loading the settings below fails.
            _eventBoard.AddSubscriber(this);
            
            //
            // try to populate the form
            //
            try
            {
                _xDoc = configManager.GetXDocument();
                _interfaceSettings = _configManager.GetApplicationSettings();

                _presenter = new DisplayCallListPresenter(this, new DisplayCallListModel(), new DisplayCallListService(_eventBoard));
                
                // Raised before Initialize because the presenter may set DisplayCallList, which
                // fires CheckedChanged; the finally block lowers it on success and failure alike.
                _suppressEvents = true;
                _presenter.Initialize(_interfaceSettings);

                _isDirty = false;

            }
            catch (Exception ex)
            {
                // The failure is traced on the event board and shown to the user, and construction
                // still completes.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("DisplayCallListView", "Constructor - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                MessageBox.Show(ex.ToString(), "Cad Exchange Interface",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                _suppressEvents = false;
            }
        }

        #region IEventBoardSubscriber Members
        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            // Only TraceOnEventArgs are handled; every other posted event is ignored here.
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
                return;
            }
            
        }
        #endregion 
        #region Event Handlers
        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }
        #endregion 
        #region IDisplayCallListView Members

        // Properties
        public bool DisplayCallList
        {
            get { return checkBoxDisplayCallList.Checked; }
            set { checkBoxDisplayCallList.Checked = value; }
        }
        public bool IsDirty
        {
            get { return _isDirty; }
        }

        // Methods
        public void ShowValidationErrors(ErrorMessageCollection errorMessages)
        {
            foreach (ErrorMessage item in errorMessages)
            {
                // Each error is posted separately; a message "Bad port" becomes
                // "DisplayCallListView:ShowValidationErrors  Errors:Bad port".
                this._eventBoard.PostEvent(this, new DisplayInformationEventArgs(string.Format("{0}:{1}  {2}:{3}", new object[] { "DisplayCallListView", "ShowValidationErrors", "Errors", item.Message })));
            }
        }
        #endregion

        private void checkBoxDisplayCallList_CheckedChanged(object sender, EventArgs e)
        {
            if (_suppressEvents == true || _presenter == null)
                return;

            // Field Changed !
            _isDirty = true;

            _presenter.OnDisplayCallListChanged();

            // The dirty flag is cleared only when Save returns true, so after a failed save
            // IsDirty keeps reporting the change.
            if(_presenter.Save(_configManager, _interfaceSettings) == true)
                _isDirty = false;
        }

        private void buttonClear_Click(object sender, EventArgs e)
        {
            ClearList();
        }

        private void listBoxDisplayCallList_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        #region List Box Invokes
        private void SetUpdateList(ConcurrentDictionary<string, string> callList)
        {
            // Only the keys are shown and the values are ignored. Items are appended, not
            // replaced, so repeated calls pile up unless ClearList runs between them; a key "1042"
            // appears as "Call Number : 1042 : Active".
            callList.Select(calls => { return calls.Key; }).ToList().ForEach(c =>
            {
                this.listBoxDisplayCallList.Items.Add(string.Format("{0} : {1} : {2}", "Call Number", c, "Active"));
            });
        }
        /// <summary>
        /// Clear the List
        /// </summary>
        private void SetCLearList()
        {
            this.listBoxDisplayCallList.Items.Clear();
        }
        #endregion
        /// <summary>
        /// Update the List Box with ListBox Invoke
        /// </summary>
        /// <param name="callList"></param>
        public void UpdateList(ConcurrentDictionary<string, string> callList)
        {
            // While the check box is cleared, incoming lists are dropped rather than queued.
            if (checkBoxDisplayCallList.Checked == true)
            {
                if (this.listBoxDisplayCallList.InvokeRequired == true)
                {
                    try
                    {
                        UpdateListDelegate updateList = new UpdateListDelegate(SetUpdateList);
                        // Invoke blocks the caller until the UI thread has added the items; any
                        // exception from it is swallowed and that update is lost.
                        this.Invoke(updateList, new object[] { callList });
                    }
                    catch
                    { }

                }
                else
                {
                    SetUpdateList(callList);
                }
            }
        }
        /// <summary>
        /// Clear out the List Box
        /// </summary>
        public void ClearList()
        {
            // Not gated by the check box, so clearing works whether the display is on or off.
            if (this.listBoxDisplayCallList.InvokeRequired == true)
            {
                try
                {
                    ClearListDelegate clearList = new ClearListDelegate(SetCLearList);
                    this.Invoke(clearList);
                }
                catch
                { }

            }
            else
            {
                SetCLearList();
            }
        }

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

        #region Component Designer generated code
        /// <summary>
        /// Designer layout; it also wires the check box, button and list box handlers, so renaming
        /// those methods means changing the wiring here.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxDisplayCallList = new System.Windows.Forms.GroupBox();
            this.listBoxDisplayCallList = new System.Windows.Forms.ListBox();
            this.buttonClear = new System.Windows.Forms.Button();
            this.checkBoxDisplayCallList = new System.Windows.Forms.CheckBox();
            this.groupBoxDisplayCallList.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxDisplayCallList
            // 
            this.groupBoxDisplayCallList.BackColor = System.Drawing.Color.White;
            this.groupBoxDisplayCallList.Controls.Add(this.listBoxDisplayCallList);
            this.groupBoxDisplayCallList.Controls.Add(this.buttonClear);
            this.groupBoxDisplayCallList.Controls.Add(this.checkBoxDisplayCallList);
            this.groupBoxDisplayCallList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxDisplayCallList.Location = new System.Drawing.Point(0, 0);
            this.groupBoxDisplayCallList.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBoxDisplayCallList.Name = "groupBoxDisplayCallList";
            this.groupBoxDisplayCallList.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBoxDisplayCallList.Size = new System.Drawing.Size(676, 318);
            this.groupBoxDisplayCallList.TabIndex = 0;
            this.groupBoxDisplayCallList.TabStop = false;
            this.groupBoxDisplayCallList.Text = "Set Display Call List Options";
            // 
            // listBoxDisplayCallList
            // 
            this.listBoxDisplayCallList.BackColor = System.Drawing.Color.White;
            this.listBoxDisplayCallList.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.listBoxDisplayCallList.ForeColor = System.Drawing.Color.Black;
            this.listBoxDisplayCallList.FormattingEnabled = true;
            this.listBoxDisplayCallList.ItemHeight = 17;
            this.listBoxDisplayCallList.Location = new System.Drawing.Point(8, 71);
            this.listBoxDisplayCallList.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.listBoxDisplayCallList.Name = "listBoxDisplayCallList";
            this.listBoxDisplayCallList.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.listBoxDisplayCallList.Size = new System.Drawing.Size(600, 191);
            this.listBoxDisplayCallList.TabIndex = 2;
            this.listBoxDisplayCallList.SelectedIndexChanged += new System.EventHandler(this.listBoxDisplayCallList_SelectedIndexChanged);
            // 
            // buttonClear
            // 
            this.buttonClear.Location = new System.Drawing.Point(349, 281);
            this.buttonClear.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(113, 30);
            this.buttonClear.TabIndex = 3;
            this.buttonClear.Text = "Clear Display";
            this.buttonClear.UseVisualStyleBackColor = true;
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // checkBoxDisplayCallList
            // 
            this.checkBoxDisplayCallList.AutoSize = true;
            this.checkBoxDisplayCallList.Location = new System.Drawing.Point(8, 43);
            this.checkBoxDisplayCallList.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkBoxDisplayCallList.Name = "checkBoxDisplayCallList";
            this.checkBoxDisplayCallList.Size = new System.Drawing.Size(129, 21);
            this.checkBoxDisplayCallList.TabIndex = 1;
            this.checkBoxDisplayCallList.Text = "Display Call List";
            this.checkBoxDisplayCallList.UseVisualStyleBackColor = true;
            this.checkBoxDisplayCallList.CheckedChanged += new System.EventHandler(this.checkBoxDisplayCallList_CheckedChanged);
            // 
            // DisplayCallListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.groupBoxDisplayCallList);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "DisplayCallListView";
            this.Size = new System.Drawing.Size(676, 318);
            this.groupBoxDisplayCallList.ResumeLayout(false);
            this.groupBoxDisplayCallList.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

    }

}
