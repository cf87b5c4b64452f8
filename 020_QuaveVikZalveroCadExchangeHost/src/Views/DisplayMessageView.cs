/*
 * Logs messages in a single-column list view of limited length and lets the user switch the
 * message display on or off. The constructor joins the shared EventBoard and builds a
 * DisplayMessagePresenter, which sets the check box from the application settings while change
 * events are suppressed. Toggling the check box marks the view dirty, notifies the presenter and
 * saves the settings through the ConfigurationManager. AddListViewTransaction and
 * RemoveListViewTransaction may be called from any thread and pass through Invoke to private Do
 * methods that change the list view on the UI thread.
 */
using System;
using System.Collections.Generic;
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
    /// DisplayMessageView class
    /// </summary>
    public class DisplayMessageView : UserControl, IDisplayMessageView, IEventBoardSubscriber
    {
        #region Fields
        /// <summary>
        /// Assigned in the constructor's try block; if something throws before this, it stays null
        /// and the check box handler does nothing.
        /// </summary>
        private DisplayMessagePresenter _presenter;
        /// <summary>
        /// True only while the presenter initializes, so loading DisplayMessage from settings is
        /// not saved back as a user edit.
        /// </summary>
        private bool _suppressEvents;
        private bool _isDirty;
        private bool _traceOn;
        private List<XElement> _interfaceSettings;
        private ConfigurationManager _configManager;
        private System.ComponentModel.IContainer components;
        private bool _isDisposed;
        private GroupBox groupBoxDisplayMessage;
        private CheckBox checkBoxDisplayMessage;
        private TextBox textBoxDisplayMessage;
        private Button buttonClear;
        private ListView listViewMessages;
        private ColumnHeader columnHeaderMessage;
        /// <summary>
        /// Replaced in the constructor by the shared board passed in, so posts reach the board the
        /// other subscribers use.
        /// </summary>
        private EventBoard _eventBoard = new EventBoard();
        #endregion 

        /// <summary>
        /// Delegate types matching the private Do methods, so those methods can be marshalled
        /// through Control.Invoke.
        /// </summary>
        private delegate void AddListViewTransactionDelegate(string message);
        private delegate void RemoveListViewTransactionDelegate();

        /// <summary>
        /// Constructor
        /// </summary>
        public DisplayMessageView(ConfigurationManager configManager, EventBoard eventBoard)
        {
            _configManager = configManager;
            InitializeComponent();
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
            
            //
            // try to populate the form
            //
            try
            {
             
                // Fits the single Message column to the list view: with the designer width of 600
                // it becomes 590, overriding the designer's 490.
                listViewMessages.Columns[0].Width = listViewMessages.Width - 10;

                _interfaceSettings = _configManager.GetApplicationSettings();

                _presenter = new DisplayMessagePresenter(this, new DisplayMessageModel(), new DisplayMessageService(_eventBoard));
                
                // Raised before Initialize because setting DisplayMessage fires CheckedChanged;
                // the finally block lowers it whether or not initialization succeeds.
                _suppressEvents = true;
                _presenter.Initialize(_interfaceSettings);

                _isDirty = false;

            }
            catch (Exception ex)
            {
                // The failure is traced on the event board and shown in a message box; the control
                // is still created.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("DisplayMessageView", "Constructor - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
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
            // Only TraceOnEventArgs are acted on; all other posted events are ignored.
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
        #region IDisplayMessageView Members

        // Properties
        public bool DisplayMessage
        {
            get { return checkBoxDisplayMessage.Checked; }
            set { checkBoxDisplayMessage.Checked = value; }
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
                // One post per error; a message "Bad port" becomes
                // "DisplayMessageView:ShowValidationErrors  Errors:Bad port".
                this._eventBoard.PostEvent(this, new DisplayInformationEventArgs(string.Format("{0}:{1}  {2}:{3}", new object[] { "DisplayMessageView", "ShowValidationErrors", "Errors", item.Message })));
            }
        }
        #endregion

        private void checkBoxDisplayMessage_CheckedChanged(object sender, EventArgs e)
        {
            if (_suppressEvents == true || _presenter == null)
                return;

            // Field Changed !
            _isDirty = true;

            _presenter.OnDisplayMessageChanged();

            // If Save returns false the view stays dirty, so IsDirty keeps reporting the unsaved
            // change.
            if (_presenter.Save(_configManager, _interfaceSettings) == true)
                _isDirty = false;
        }

        private void textBoxDisplayMessage_TextChanged(object sender, EventArgs e)
        {
            
        }

        private void buttonClear_Click(object sender, EventArgs e)
        {
            RemoveListViewTransaction();
        }
/// <summary>
/// Set List View Messages
/// </summary>
/// <param name="message"></param>
        public void AddListViewTransaction(string message)
        {

            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (this.listViewMessages.InvokeRequired == true)
            {
                try
                {
                    AddListViewTransactionDelegate listViewInvoke = new AddListViewTransactionDelegate(DoAddListViewTransaction);
                    // Invoke is called on the list view and waits for the UI thread; exceptions
                    // from it are swallowed, so the message can be lost without notice. The check
                    // box is not consulted before adding.
                    this.listViewMessages.Invoke(listViewInvoke, new object[] { message });
                }
                catch
                { }

            }
            else
            {
                DoAddListViewTransaction(message);
            }
        }
        
        private void DoAddListViewTransaction(string message)
        {
            // The check runs before each add. The list grows to 1001 items; on the next add the
            // count exceeds 1000, the loop removes 1001 items from the front, leaving 0, and the
            // new message makes 1.
            if (listViewMessages.Items.Count > 1000)
            {
                for (int i = 0; i < 1001 && listViewMessages.Items.Count > 0; i++)
                {
                    listViewMessages.Items.RemoveAt(0);
                }
            }

            ListViewItem item = new ListViewItem(new string[] { message });
            listViewMessages.Items.Add(item);
            // Scrolls so the newest message, always the last item, stays in view.
            listViewMessages.EnsureVisible(listViewMessages.Items.Count - 1);
        }

        public void RemoveListViewTransaction()
        {

            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (this.listViewMessages.InvokeRequired == true)
            {
                try
                {
                    RemoveListViewTransactionDelegate listViewInvoke = new RemoveListViewTransactionDelegate(DoRemoveListViewTransaction);
                    // Passes an empty argument array because the target takes no parameters.
                    this.listViewMessages.Invoke(listViewInvoke, new object[] {});
                }
                catch
                { }

            }
            else
            {
                DoRemoveListViewTransaction();
            }
        }

        private void DoRemoveListViewTransaction()
        {
            this.listViewMessages.Items.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            // After the first call the flag turns later Dispose calls into no-ops.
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
        /// Designer layout. The text box and the list view are both placed at (8, 71) inside the
        /// group box, and the check box, button and text box handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxDisplayMessage = new System.Windows.Forms.GroupBox();
            this.listViewMessages = new System.Windows.Forms.ListView();
            this.columnHeaderMessage = new System.Windows.Forms.ColumnHeader();
            this.buttonClear = new System.Windows.Forms.Button();
            this.textBoxDisplayMessage = new System.Windows.Forms.TextBox();
            this.checkBoxDisplayMessage = new System.Windows.Forms.CheckBox();
            this.groupBoxDisplayMessage.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxDisplayMessage
            // 
            this.groupBoxDisplayMessage.Controls.Add(this.listViewMessages);
            this.groupBoxDisplayMessage.Controls.Add(this.buttonClear);
            this.groupBoxDisplayMessage.Controls.Add(this.textBoxDisplayMessage);
            this.groupBoxDisplayMessage.Controls.Add(this.checkBoxDisplayMessage);
            this.groupBoxDisplayMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxDisplayMessage.Location = new System.Drawing.Point(0, 0);
            this.groupBoxDisplayMessage.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBoxDisplayMessage.Name = "groupBoxDisplayMessage";
            this.groupBoxDisplayMessage.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBoxDisplayMessage.Size = new System.Drawing.Size(676, 318);
            this.groupBoxDisplayMessage.TabIndex = 0;
            this.groupBoxDisplayMessage.TabStop = false;
            this.groupBoxDisplayMessage.Text = "Set Display Message Options";
            // 
            // listViewMessages
            // 
            this.listViewMessages.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderMessage});
            this.listViewMessages.FullRowSelect = true;
            this.listViewMessages.GridLines = true;
            this.listViewMessages.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewMessages.LabelWrap = false;
            this.listViewMessages.Location = new System.Drawing.Point(8, 71);
            this.listViewMessages.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.listViewMessages.MultiSelect = false;
            this.listViewMessages.Name = "listViewMessages";
            this.listViewMessages.Size = new System.Drawing.Size(600, 194);
            this.listViewMessages.TabIndex = 5;
            this.listViewMessages.UseCompatibleStateImageBehavior = false;
            this.listViewMessages.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderMessage
            // 
            this.columnHeaderMessage.Text = "Message";
            this.columnHeaderMessage.Width = 490;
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
            // textBoxDisplayMessage
            // 
            this.textBoxDisplayMessage.BackColor = System.Drawing.Color.White;
            this.textBoxDisplayMessage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxDisplayMessage.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textBoxDisplayMessage.ForeColor = System.Drawing.Color.Black;
            this.textBoxDisplayMessage.Location = new System.Drawing.Point(8, 71);
            this.textBoxDisplayMessage.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.textBoxDisplayMessage.Multiline = true;
            this.textBoxDisplayMessage.Name = "textBoxDisplayMessage";
            this.textBoxDisplayMessage.ReadOnly = true;
            this.textBoxDisplayMessage.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxDisplayMessage.Size = new System.Drawing.Size(600, 173);
            this.textBoxDisplayMessage.TabIndex = 2;
            this.textBoxDisplayMessage.WordWrap = false;
            this.textBoxDisplayMessage.TextChanged += new System.EventHandler(this.textBoxDisplayMessage_TextChanged);
            // 
            // checkBoxDisplayMessage
            // 
            this.checkBoxDisplayMessage.AutoSize = true;
            this.checkBoxDisplayMessage.Location = new System.Drawing.Point(8, 43);
            this.checkBoxDisplayMessage.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkBoxDisplayMessage.Name = "checkBoxDisplayMessage";
            this.checkBoxDisplayMessage.Size = new System.Drawing.Size(137, 21);
            this.checkBoxDisplayMessage.TabIndex = 1;
            this.checkBoxDisplayMessage.Text = "Display Message";
            this.checkBoxDisplayMessage.UseVisualStyleBackColor = true;
            this.checkBoxDisplayMessage.CheckedChanged += new System.EventHandler(this.checkBoxDisplayMessage_CheckedChanged);
            // 
            // DisplayMessageView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.groupBoxDisplayMessage);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "DisplayMessageView";
            this.Size = new System.Drawing.Size(676, 318);
            this.groupBoxDisplayMessage.ResumeLayout(false);
            this.groupBoxDisplayMessage.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

    }
}
