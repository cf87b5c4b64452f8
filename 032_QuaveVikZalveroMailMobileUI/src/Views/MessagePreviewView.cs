using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using QuaveVik.Zalvero.Mail.MailBLClient.BoardEvents.MainWindow;
using QuaveVik.Zalvero.EventTools.EventBoard;
using QuaveVik.Zalvero.WinF;
using System.Net.Mail;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail.Enums;
using QuaveVik.Zalvero.Mail.MailBLClient.MobileBusiness.Interfaces;

namespace QuaveVik.Zalvero.Mail.MobileUI.Views
{
    public class MessagePreviewView : ViewControl, QuaveVik.Zalvero.EventTools.EventBoard.IEventBoardSubscriber
    {
        /// <summary>
        /// Delay in milliseconds (2000, so two seconds) that a message must stay selected before
        /// timer_Tick tries to mark it read.
        /// </summary>
        private const int _markReadAfterIntervalConstant = 2000;

        /// <summary>
        /// These signatures match the Set* methods, so BeginInvoke can run them on the control's
        /// thread.
        /// </summary>
        private delegate void GetRTFDelegate(RichTextBox rtb, string text);
        private delegate void GetComboDelegate(ComboBox cmb, string text);
        private delegate void GetComboItemDelegate(ComboBox cmb);
        private delegate void GetTextDelegate(TextBox txt, string text);

        private IMobileMailBusiness _business;
        private MailMessageUIModel _message;
        private EventBoard _eventBoard;
        private SenderUIModel _sender;

        /// <summary>
        /// Timer here is the Windows Forms timer, so Tick runs on the UI thread. It is used
        /// one-shot: timer_Tick disables it first.
        /// </summary>
        private Timer _timer = new Timer();
        #region Public Methods
        public MessagePreviewView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Call once before any selection is posted; each extra call adds another Tick handler.
        /// </summary>
        public void Inject(EventBoard eventBoard, IMobileMailBusiness business, SenderUIModel sender)
        {
            _sender = sender;
            _business = business;
            _timer.Tick += new EventHandler(timer_Tick);
            _timer.Interval = _markReadAfterIntervalConstant;
            _eventBoard = eventBoard;
            // Subscribing last means any selection event reaches a timer that already has its
            // interval and handler.
            eventBoard.AddSubscriber(this);
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // Disabling first makes the timer fire only once per selection.
            _timer.Enabled = false;
            // NotSet, Unread, Replied and Forwarded are changed to MarkedRead. New, Read,
            // MarkedForDeletion and any other status are left as they are.
            switch (_message.MbMessageStatus)
            {
                case MailboxMessageStatusTypeUIModel.NotSet:
                case MailboxMessageStatusTypeUIModel.Unread:
                case MailboxMessageStatusTypeUIModel.Replied:
                case MailboxMessageStatusTypeUIModel.Forwarded:
                    List<Guid> mbMessageId = new List<Guid>();
                    mbMessageId.Add((Guid)_message.MailboxMessageId);
                    _business.UpdateMbMessageStatus(mbMessageId, QuaveVik.Zalvero.Mail.MailBLClient.Business.Enums.MailboxMessageStatusTypeBLClient.MarkedRead);
                    break;
                case MailboxMessageStatusTypeUIModel.New:
                case MailboxMessageStatusTypeUIModel.Read:
                case MailboxMessageStatusTypeUIModel.MarkedForDeletion:
                default:
                    break;
            }
        }
        #endregion


        #region IEventBoardSubscriber Members

        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            // Any other event type posted on the board is ignored.
            if (e is MessageSelectedEventArgs)
            {
                onMessageSelected(sender, (MessageSelectedEventArgs)e);
            }
        }

        #endregion

        #region Event Handlers
        private void onMessageSelected(object sender, MessageSelectedEventArgs e)
        {
            // Stops a pending tick so the previous message is not marked read after a switch.
            // Re-enabling it below restarts the full two seconds.
            _timer.Enabled = false;
            _message = e.Message;
            if (_message != null)
            {
                Dictionary<string, string> messagePreview = new Dictionary<string, string>();
                // Keys are matched after ToUpper, so their case does not matter, and keys other
                // than the three below are skipped. The SUBJECT entry is written into the From
                // text box.
                messagePreview = _business.GetMessagePreviewRtfAsCollapsed(e.Message, true, _sender);
                try
                {
                    foreach (KeyValuePair<string, string> preview in messagePreview)
                    {
                        switch (preview.Key.ToUpper())
                        {
                            case "SUBJECT":
                                GetText(comboSender, preview.Value);
                                break;
                            case "RECIPIENTS":
                                GetCombo(comboRecipients, preview.Value);
                                // Both calls are queued to the same control in order, so the first
                                // item is selected only after the list has been refilled.
                                GetComboItem(comboRecipients);
                                break;
                            case "BODY":
                                GetRTF(richBody, preview.Value);
                                break;
                        }
                    }
                }
                catch (ArgumentException)
                {
                }

                // Any status other than MarkedRead starts the countdown; timer_Tick then decides
                // by status whether to update.
                if (_message.MbMessageStatus != MailboxMessageStatusTypeUIModel.MarkedRead)
                {
                    _timer.Enabled = true;
                }
            }
            else
            {
                // A null selection clears only the body; the sender and recipients keep their
                // previous text.
                richBody.Clear();
            }
        }
        #endregion

        #region Gui thread access
        /// <summary>
        /// When called off the UI thread, queues SetRTF and returns; otherwise sets the text
        /// directly. Unlike the other Get* methods, it drops the update if the control's handle
        /// does not exist yet.
        /// </summary>
        private void GetRTF(RichTextBox rtb, string text)
        {
            if (rtb.InvokeRequired)
            {
                object[] args = new object[] { rtb, text };

                if (rtb.IsHandleCreated)
                {
                    rtb.BeginInvoke(new GetRTFDelegate(SetRTF), args);
                }

                return;
            }
            SetRTF(rtb, text);
        }

        private void SetRTF(RichTextBox rtb, string text)
        {
            rtb.Rtf = text;
        }

        private void GetCombo(ComboBox cmb, string text)
        {
            if (cmb.InvokeRequired)
            {
                object[] args = new object[] { cmb, text };
                cmb.BeginInvoke(new GetComboDelegate(SetCombo), args);
                return;
            }

            SetCombo(cmb, text);
        }

        private void SetCombo(ComboBox cmb, string text)
        {
            // Example: "To: b@x;\n a@x;" becomes " b@x; a@x;", splits into " b@x" and " a@x", and
            // sorts by the untrimmed text. It ends as the items "a@x;" and "b@x;".
            text = text.Replace("\n", "");
            text = text.Replace("To:", "");
            text = text.Replace("From:", "");

            List<string> strings =
                text
                  .Split(
                        new char[] { ';' }
                      , StringSplitOptions.RemoveEmptyEntries
                  )
                  .OrderBy(expression => expression)
                  .Where(expression => !String.IsNullOrEmpty(expression.Trim()))
                  .ToList<string>();

            // Clearing first keeps the previous message's recipients from staying in the list.
            cmb.Items.Clear();
            strings.ForEach(expression => { cmb.Items.Add(expression.Trim() + ";"); });
        }

        private void GetComboItem(ComboBox cmb)
        {
            if (cmb.InvokeRequired)
            {
                object[] args = new object[] { cmb };
                cmb.BeginInvoke(new GetComboItemDelegate(SetComboItem), args);
                return;
            }

            SetComboItem(cmb);
        }

        private void SetComboItem(ComboBox cmb)
        {
            // Setting SelectedIndex to 0 on an empty list would throw, so an empty recipient list
            // leaves nothing selected.
            if (cmb.Items.Count > 0)
            {
                cmb.SelectedIndex = 0;
            }
        }

        private void GetText(TextBox txt, string text)
        {
            if (txt.InvokeRequired)
            {
                object[] args = new object[] { txt, text };
                txt.BeginInvoke(new GetTextDelegate(SetText), args);
                return;
            }

            SetText(txt, text);
        }

        private void SetText(TextBox txt, string text)
        {
            // Uses the same cleanup as SetCombo, but the text box holds one value. Each assignment
            // overwrites the last, so only the final entry in sorted order is shown: "From: Bo;Al"
            // shows "Bo". An empty list leaves the box empty.
            text = text.Replace("\n", "");
            text = text.Replace("To:", "");
            text = text.Replace("From:", "");

            List<string> strings =
              text.Split(
                    new char[] { ';' }
                  , StringSplitOptions.RemoveEmptyEntries
              )
              .OrderBy(expression => expression)
              .Where(expression => !String.IsNullOrEmpty(expression.Trim()))
              .ToList<string>();
            
            txt.Text = string.Empty;
            strings.ForEach(expression => { txt.Text = expression.Trim(); });
        }

        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.RichTextBox richBody;
        private System.Windows.Forms.SplitContainer splitContainerMain;
        private System.Windows.Forms.SplitContainer splitContainerTop;
        private System.Windows.Forms.SplitContainer splitContainerFrom;
        private System.Windows.Forms.SplitContainer splitContainerTo;
        private System.Windows.Forms.Label labelFrom;
        private System.Windows.Forms.Label labelTo;
        /// <summary>
        /// Despite its name this is a read-only TextBox, filled through GetText.
        /// </summary>
        private System.Windows.Forms.TextBox comboSender;
        /// <summary>
        /// Its DropDownList style lets the user only pick from the recipients added by SetCombo,
        /// not type text.
        /// </summary>
        private System.Windows.Forms.ComboBox comboRecipients;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.richBody = new System.Windows.Forms.RichTextBox();
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.splitContainerTop = new System.Windows.Forms.SplitContainer();
            this.splitContainerFrom = new System.Windows.Forms.SplitContainer();
            this.labelFrom = new System.Windows.Forms.Label();
            this.comboSender = new System.Windows.Forms.TextBox();
            this.splitContainerTo = new System.Windows.Forms.SplitContainer();
            this.labelTo = new System.Windows.Forms.Label();
            this.comboRecipients = new System.Windows.Forms.ComboBox();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.splitContainerTop.Panel1.SuspendLayout();
            this.splitContainerTop.Panel2.SuspendLayout();
            this.splitContainerTop.SuspendLayout();
            this.splitContainerFrom.Panel1.SuspendLayout();
            this.splitContainerFrom.Panel2.SuspendLayout();
            this.splitContainerFrom.SuspendLayout();
            this.splitContainerTo.Panel1.SuspendLayout();
            this.splitContainerTo.Panel2.SuspendLayout();
            this.splitContainerTo.SuspendLayout();
            this.SuspendLayout();
            // 
            // richBody
            // 
            this.richBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richBody.Location = new System.Drawing.Point(3, 0);
            this.richBody.Name = "richBody";
            this.richBody.Size = new System.Drawing.Size(445, 330);
            this.richBody.TabIndex = 0;
            this.richBody.Text = "";
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerMain.IsSplitterFixed = true;
            this.splitContainerMain.Location = new System.Drawing.Point(0, 0);
            this.splitContainerMain.Name = "splitContainerMain";
            this.splitContainerMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.Controls.Add(this.splitContainerTop);
            this.splitContainerMain.Panel1.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.Controls.Add(this.richBody);
            this.splitContainerMain.Panel2.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.splitContainerMain.Size = new System.Drawing.Size(451, 390);
            this.splitContainerMain.SplitterDistance = 59;
            this.splitContainerMain.SplitterWidth = 1;
            this.splitContainerMain.TabIndex = 1;
            // 
            // splitContainerTop
            // 
            this.splitContainerTop.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainerTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerTop.IsSplitterFixed = true;
            this.splitContainerTop.Location = new System.Drawing.Point(0, 0);
            this.splitContainerTop.Name = "splitContainerTop";
            this.splitContainerTop.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerTop.Panel1
            // 
            this.splitContainerTop.Panel1.Controls.Add(this.splitContainerFrom);
            this.splitContainerTop.Panel1.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.splitContainerTop.Panel1MinSize = 20;
            // 
            // splitContainerTop.Panel2
            // 
            this.splitContainerTop.Panel2.Controls.Add(this.splitContainerTo);
            this.splitContainerTop.Panel2.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.splitContainerTop.Panel2MinSize = 20;
            this.splitContainerTop.Size = new System.Drawing.Size(448, 59);
            this.splitContainerTop.SplitterDistance = 29;
            this.splitContainerTop.SplitterWidth = 1;
            this.splitContainerTop.TabIndex = 0;
            // 
            // splitContainerFrom
            // 
            this.splitContainerFrom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerFrom.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.splitContainerFrom.IsSplitterFixed = true;
            this.splitContainerFrom.Location = new System.Drawing.Point(0, 0);
            this.splitContainerFrom.Name = "splitContainerFrom";
            // 
            // splitContainerFrom.Panel1
            // 
            this.splitContainerFrom.Panel1.Controls.Add(this.labelFrom);
            this.splitContainerFrom.Panel1.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            // 
            // splitContainerFrom.Panel2
            // 
            this.splitContainerFrom.Panel2.Controls.Add(this.comboSender);
            this.splitContainerFrom.Panel2.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.splitContainerFrom.Size = new System.Drawing.Size(446, 29);
            this.splitContainerFrom.SplitterDistance = 47;
            this.splitContainerFrom.SplitterWidth = 1;
            this.splitContainerFrom.TabIndex = 0;
            // 
            // labelFrom
            // 
            this.labelFrom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.labelFrom.Location = new System.Drawing.Point(0, 5);
            this.labelFrom.Name = "labelFrom";
            this.labelFrom.Size = new System.Drawing.Size(47, 24);
            this.labelFrom.TabIndex = 0;
            this.labelFrom.Text = "From:";
            this.labelFrom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboSender
            // 
            this.comboSender.BackColor = System.Drawing.Color.White;
            this.comboSender.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboSender.Location = new System.Drawing.Point(0, 3);
            this.comboSender.Name = "comboSender";
            this.comboSender.ReadOnly = true;
            this.comboSender.Size = new System.Drawing.Size(398, 22);
            this.comboSender.TabIndex = 0;
            // 
            // splitContainerTo
            // 
            this.splitContainerTo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerTo.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerTo.IsSplitterFixed = true;
            this.splitContainerTo.Location = new System.Drawing.Point(0, 0);
            this.splitContainerTo.Name = "splitContainerTo";
            // 
            // splitContainerTo.Panel1
            // 
            this.splitContainerTo.Panel1.AccessibleRole = System.Windows.Forms.AccessibleRole.MenuBar;
            this.splitContainerTo.Panel1.Controls.Add(this.labelTo);
            this.splitContainerTo.Panel1.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            // 
            // splitContainerTo.Panel2
            // 
            this.splitContainerTo.Panel2.Controls.Add(this.comboRecipients);
            this.splitContainerTo.Panel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.splitContainerTo.Panel2.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.splitContainerTo.Size = new System.Drawing.Size(446, 29);
            this.splitContainerTo.SplitterDistance = 47;
            this.splitContainerTo.SplitterWidth = 1;
            this.splitContainerTo.TabIndex = 0;
            // 
            // labelTo
            // 
            this.labelTo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.labelTo.Location = new System.Drawing.Point(0, 6);
            this.labelTo.Name = "labelTo";
            this.labelTo.Size = new System.Drawing.Size(47, 23);
            this.labelTo.TabIndex = 0;
            this.labelTo.Text = "To:";
            this.labelTo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboRecipients
            // 
            this.comboRecipients.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboRecipients.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRecipients.FormattingEnabled = true;
            this.comboRecipients.Location = new System.Drawing.Point(0, 3);
            this.comboRecipients.Name = "comboRecipients";
            this.comboRecipients.Size = new System.Drawing.Size(398, 24);
            this.comboRecipients.TabIndex = 0;
            // 
            // MessagePreviewView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.splitContainerMain);
            this.Name = "MessagePreviewView";
            this.Size = new System.Drawing.Size(451, 390);
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            this.splitContainerMain.ResumeLayout(false);
            this.splitContainerTop.Panel1.ResumeLayout(false);
            this.splitContainerTop.Panel2.ResumeLayout(false);
            this.splitContainerTop.ResumeLayout(false);
            this.splitContainerFrom.Panel1.ResumeLayout(false);
            this.splitContainerFrom.Panel2.ResumeLayout(false);
            this.splitContainerFrom.Panel2.PerformLayout();
            this.splitContainerFrom.ResumeLayout(false);
            this.splitContainerTo.Panel1.ResumeLayout(false);
            this.splitContainerTo.Panel2.ResumeLayout(false);
            this.splitContainerTo.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
