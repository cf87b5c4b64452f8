/*
 * Composes a mail message in a Windows Forms view with To, Cc and Bcc address bars, a subject box
 * and a rich-text body. Inject must run before the view loads: it supplies the business object,
 * the event board, the message model and the contacts that feed the shared autocomplete list, and
 * Load then fills the controls from that model. The address buttons post a contact-list request on
 * the event board, and ContactChosen appends the contacts that come back to the matching bar. Send
 * and Print both rebuild the model's recipients by matching bar text against the address-book
 * entries and copy the subject and RTF body into the model. Send then hands the message to the
 * business layer and closes the host Form, while Print prints a preview. alignControls restacks
 * the rows whenever the view or an address bar changes size.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using QuaveVik.Zalvero.Mail.MailBLClient.Business;
using QuaveVik.Zalvero.Mail.MailBLClient.Business.Interfaces;
using QuaveVik.Zalvero.Mail.MailBLClient.UIAddressBook;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail.Enums;
using QuaveVik.Zalvero.Mail.MailBLClient.BoardEvents.MessageEditor;
using QuaveVik.Zalvero.WinF.Controls;
using QuaveVik.Zalvero.Dto.Mail;
using QuaveVik.Zalvero.Mail.UI.Properties;
using QuaveVik.Zalvero.EventTools.EventBoard;
using QuaveVik.Zalvero.WinF;
using QuaveVik.Zalvero.Mail.MailBLClient.BoardEvents.Requests;
using QuaveVik.Zalvero.Mail.MailBLClient;
using QuaveVik.Zalvero.WinF.Drawing;

namespace QuaveVik.Zalvero.Mail.UI.Views
{
    internal partial class MessageEditorView : ViewControl, IEventBoardSubscriber
    {
        private IMailBusiness _mailBusiness;
        private MailMessageUIModel _message;
        /// <summary>
        /// Overlay switched on and off through SetWaitEnabled, either directly or marshalled to the
        /// UI thread.
        /// </summary>
        private WaitIndicator _wait;
        private BackgroundWorker sendMailMessagesBackgroundWorker = new BackgroundWorker();
        /// <summary>
        /// Delegate type for Control.Invoke, so that SetWaitEnabled runs on the thread that owns
        /// the control.
        /// </summary>
        private delegate void WaitEnabled(bool enabled);
        /// <summary>
        /// Title prefix; txtSubject_TextChanged appends ": subject" to it.
        /// </summary>
        private const string TextPrefixConstant = "Message";

        /// <summary>
        /// Built in Inject from the contacts and shared by all three address bars; the send and
        /// print handlers match bar text against its Url values.
        /// </summary>
        private AutoCompleteEntryCollection localAddressCollection;
        /// <summary>
        /// Kept with a trailing backslash so that a file name can be appended directly.
        /// </summary>
        private string _cmnDataPath = String.Empty;
        /// <summary>
        /// Passed to every RecipientUIModel built while recipients are rebuilt.
        /// </summary>
        private IMailDtoFactory _factory;

        public MessageEditorView()
        {
            InitializeComponent();

            this.Text = MessageEditorView.TextPrefixConstant;

            _wait = new WaitIndicator(this);

            // The Bcc row is collapsed to zero height and hidden. alignControls still stacks it,
            // so the subject row ends up 10 pixels below the Cc bar instead of 5.
            autoCompleteAddressBarBcc.Height = 0;
            autoCompleteAddressBarBcc.Hide();
            butBcc.Height = 0;
            butBcc.Hide();

            // The worker's DoWork calls SendMessage with the message passed as its argument, and
            // RunWorkerCompleted hides the wait overlay and closes the host Form.
            sendMailMessagesBackgroundWorker.DoWork += sendMailMessagesBackgroundWorker_DoWork;
            sendMailMessagesBackgroundWorker.RunWorkerCompleted += sendMailMessagesBackgroundWorker_RunWorkerCompleted;

            // The subject box is spell-checked along with the body.
            wordBody.AddTextBoxToSpellCheck(txtSubject);
        }

        public void Inject(EventBoard eventBoard,
                            IMailBusiness mailBusiness,
                            List<IContact> contacts,
                            MailMessageUIModel message,
                            IMailDtoFactory factory,
                            String cmnDataPath)
        {
            // Must be called before Load, because Load and both button handlers dereference the
            // message and the address collection set here.
            this._factory = factory;

            this._eventBoard = eventBoard;
            eventBoard.AddSubscriber(this);

            _mailBusiness = mailBusiness;
            _message = message;

            if (!string.IsNullOrEmpty(cmnDataPath))
            {
                // Adds a trailing backslash if it is missing: "C:\Data" and "C:\Data\" both become
                // "C:\Data\", so the dictionary is stored at "C:\Data\MailDict_<user>.dict".
                if (cmnDataPath.EndsWith("\\"))
                    this._cmnDataPath = cmnDataPath;
                else
                    this._cmnDataPath = cmnDataPath + "\\";
                
                // The cast requires mailBusiness to be a MailBusiness instance; any other
                // IMailBusiness implementation throws InvalidCastException here. When cmnDataPath
                // is null or empty, no custom dictionary is set.
                string currentUserName = ((MailBusiness)this._mailBusiness).UserName;
                wordBody.SetCustomDictionaryPath(string.Format("{0}MailDict_{1}.dict",this._cmnDataPath,currentUserName));
            }

            this.localAddressCollection = new AutoCompleteEntryCollection();
            foreach (IContact c in contacts)
            {
                // Each entry shows the contact's trimmed description, keeps the trimmed Url for
                // matching and carries the contact itself for later use as a recipient.
                this.localAddressCollection.Add(new AutoCompleteEntry(c.SelectedAddress.Description.Trim(),
                                                                        c.SelectedAddress.Url.Trim(),
                                                                         c, new String[]{ c.SelectedAddress.Description.Trim(),c.SelectedAddress.Url.Trim()}));
            }
        }

        protected void SetWaitEnabled(bool enabled)
        {
            _wait.Enabled = enabled;
        }

        /// <summary>
        /// Runs on the worker thread, so the overlay change is marshalled through Invoke and the
        /// send result becomes e.Result.
        /// </summary>
        protected void sendMailMessagesBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Update the UI
            if (this.InvokeRequired)
            {
                this.Invoke(new WaitEnabled(SetWaitEnabled), true);
            }
            else
            {
                _wait.Enabled = true;
            }

            //Do the work
            e.Result = _mailBusiness.SendMessage((MailMessageUIModel)e.Argument);
        }

        /// <summary>
        /// The view's direct Parent must be a Form; any other container makes the cast throw.
        /// </summary>
        protected void sendMailMessagesBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Update the UI
            if (this.InvokeRequired)
            {
                this.Invoke(new WaitEnabled(SetWaitEnabled), false);
            }
            else
            {
                _wait.Enabled = false;
            }

            // Close the parent frame/window
            ((Form)this.Parent).Close();
        }

        private void MessageEditorView_Load(object sender, EventArgs e)
        {
            // The bars are cleared first, so the loop below only ever appends.
            autoCompleteAddressBarTo.Text = "";
            autoCompleteAddressBarCc.Text = "";
            autoCompleteAddressBarBcc.Text = "";
            if (localAddressCollection != null)
            {
                autoCompleteAddressBarTo.Items = localAddressCollection;
                autoCompleteAddressBarCc.Items = localAddressCollection;
                autoCompleteAddressBarBcc.Items = localAddressCollection;

                // Each recipient is written as "Description <Url>; ", so a TO recipient "D" with
                // Url "u" adds "D <u>; " to the To bar. This is the same pattern the send handler
                // searches for.
                if (_message != null)
                {
                    if (_message.Recipients.Count > 0)
                    {
                        foreach (RecipientUIModel rec in _message.Recipients)
                        {
                            switch (rec.RecipientType)
                            {
                                case RecipientTypeUIModel.TO:
                                    autoCompleteAddressBarTo.Text += rec.Description + " <" + rec.Url + ">; ";
                                    break;
                                case RecipientTypeUIModel.CC:
                                    autoCompleteAddressBarCc.Text += rec.Description + " <" + rec.Url + ">; ";
                                    break;
                                case RecipientTypeUIModel.BCC:
                                    autoCompleteAddressBarBcc.Text += rec.Description + " <" + rec.Url + ">; ";
                                    break;
                            }
                        }
                        wordBody.Select();
                    }

                }


            }

            // These lines run even without contacts, so _message must already be set at this
            // point.
            txtSubject.Text = _message.SubjectText;
            wordBody.Rtf = this._message.Body;
        }

        private void showContactList(TargetContactType defaultContactType)
        {
            // The Point is the subject box's location converted from this view's coordinates to
            // screen coordinates, and the contact-list handler uses it for placement.
            _eventBoard.PostEvent(this, new ShowContactListEventArgs(defaultContactType, this.PointToScreen(txtSubject.Location)));
        }

        private void butTo_Click(object sender, EventArgs e)
        {
            showContactList(TargetContactType.TO);
        }

        private void butCc_Click(object sender, EventArgs e)
        {
            showContactList(TargetContactType.CC);
        }

        private void butBcc_Click(object sender, EventArgs e)
        {
            showContactList(TargetContactType.BCC);
        }

        private void MessageEditorView_Resize(object sender, EventArgs e)
        {
            alignControls();
        }

        /// <summary>
        /// Re-entrancy flag for alignControls. Resizing a bar inside alignControls raises
        /// SizeChanged, which calls alignControls again, and this flag makes that nested call
        /// return at once.
        /// </summary>
        private bool _inAlignControls;
        private EventBoard _eventBoard;

        /// <summary>
        /// Lays the rows out top to bottom, 5 pixels apart. For example, with a client width of 554
        /// and the To bar's Left at 63, every bar and the subject box become 554 - 63 - 13 = 478
        /// wide. The body fills the remaining height minus 3 pixels.
        /// </summary>
        private void alignControls()
        {
            if (_inAlignControls)
            {
                return;
            }

            _inAlignControls = true;

            try
            {
                autoCompleteAddressBarTo.Width = this.ClientSize.Width - autoCompleteAddressBarTo.Left - 13;

                autoCompleteAddressBarCc.Top = autoCompleteAddressBarTo.Bottom + 5;
                autoCompleteAddressBarCc.Width = autoCompleteAddressBarTo.Width;
                butCc.Top = autoCompleteAddressBarCc.Top;

                autoCompleteAddressBarBcc.Top = autoCompleteAddressBarCc.Bottom + 5;
                autoCompleteAddressBarBcc.Width = autoCompleteAddressBarTo.Width;
                butBcc.Top = autoCompleteAddressBarBcc.Top;

                txtSubject.Top = autoCompleteAddressBarBcc.Bottom + 5;
                txtSubject.Width = autoCompleteAddressBarTo.Width;
                // The 3-pixel offset lines up the label's text baseline with the text box.
                lblSubject.Top = txtSubject.Top + 3;
                wordBody.Top = txtSubject.Bottom + 5;
                wordBody.Height = this.ClientSize.Height - wordBody.Top - 3;
                wordBody.Width = this.ClientSize.Width - 7;
            }
            finally
            {
                // Reset in finally, so an exception during layout cannot leave every later resize
                // ignored.
                _inAlignControls = false;
            }
        }

        private void stbutSend_Click(object sender, EventArgs e)
        {
            // Only To and Cc are checked, so a message addressed in Bcc alone is refused with the
            // message below.
            if (autoCompleteAddressBarTo.Text != String.Empty ||
                autoCompleteAddressBarCc.Text != String.Empty)
            {
                _message.Recipients.Clear();

                // Recipients are rebuilt only from address-book entries whose Url, enclosed in
                // angle brackets, occurs in a bar's text. Typed addresses not in the book never become
                // recipients. One contact is added under several types if its Url appears in
                // several bars.
                foreach (AutoCompleteEntry s in localAddressCollection)
                {
                    if (autoCompleteAddressBarTo.Text.Contains("<" + s.Url + ">"))
                    {
                        RecipientUIModel rec = new RecipientUIModel(_factory);
                        rec.RecipientType = RecipientTypeUIModel.TO;
                        rec.Url = ((Contact)s.ContactObj).SelectedAddress.Url;
                        rec.Description = ((Contact)s.ContactObj).SelectedAddress.Description;
                        _message.Recipients.Add(rec);
                    }

                    if (autoCompleteAddressBarCc.Text.Contains("<" + s.Url + ">"))
                    {
                        RecipientUIModel rec = new RecipientUIModel(_factory);
                        rec.RecipientType = RecipientTypeUIModel.CC;
                        rec.Url = ((Contact)s.ContactObj).SelectedAddress.Url;
                        rec.Description = ((Contact)s.ContactObj).SelectedAddress.Description;
                        _message.Recipients.Add(rec);
                    }

                    if (autoCompleteAddressBarBcc.Text.Contains("<" + s.Url + ">"))
                    {
                        RecipientUIModel rec = new RecipientUIModel(_factory);
                        rec.RecipientType = RecipientTypeUIModel.BCC;
                        rec.Url = ((Contact)s.ContactObj).SelectedAddress.Url;
                        rec.Description = ((Contact)s.ContactObj).SelectedAddress.Description;
                        _message.Recipients.Add(rec);
                    }
                }
                
                // Only the To and Cc bars are checked for unmatched entries; Bcc text that matches
                // no contact is dropped without a warning.
                string invalidTo = FindInvalidRecipients(autoCompleteAddressBarTo.Text, _message);
                string invalidCc = FindInvalidRecipients(autoCompleteAddressBarCc.Text, _message);
                // If nothing matched, sending stops. If only some entries are unmatched, the
                // warning below is shown and the message is still sent to the matched recipients.
                if (_message.Recipients.Count == 0)
                {
                    MessageBox.Show(string.Format("Invalid mailbox... \nMail cannot be delivered to the following recipients \nTo: {0} \nCc: {1}",invalidTo,invalidCc), "Send Mail", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (invalidTo != String.Empty || invalidCc != String.Empty)
                {
                    MessageBox.Show(string.Format("Invalid mailbox... \nMail cannot be delivered to the following recipients \nTo: {0} \nCc: {1}",invalidTo,invalidCc), "Send Mail", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                

                _message.SubjectText = txtSubject.Text;
                _message.Body = this.wordBody.Rtf;
                _message.BodyFormatCode = BodyFormatTypeUIModel.rtf;

                // Send the message
                _mailBusiness.SendMessageAsync(_message);

                // Close the parent frame/window
                ((Form)this.Parent).Close();

            }
            else
            {
                MessageBox.Show("You must enter at least one mail recipient","Send Mail", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Builds a printable document: a header line with the current time and the sender, then
        /// the business layer's RTF preview inserted at the end, then four line breaks and a bold
        /// "not sent" notice. Each insertion first moves SelectionStart to TextLength, so every
        /// piece is appended rather than replacing text.
        /// </summary>
        private void PrintMessageBeforeSending(MailMessageUIModel message)
        {
            PrintableRichTextBox richTextToCopy = new PrintableRichTextBox();

            richTextToCopy.Text = string.Format("Printed {0} by \"{1}\" <{2}>\n\n",DateTime.Now.ToString(),this._message.Sender.Description, this._message.Sender.Url.ToString());

            richTextToCopy.SelectionStart = richTextToCopy.TextLength;
            richTextToCopy.SelectedRtf = this._mailBusiness.GetMessagePreviewRtf(message, true, this._message.Sender);
            richTextToCopy.SelectionStart = richTextToCopy.TextLength;

            richTextToCopy.SelectedText = "\n\n\n\n";
            richTextToCopy.SelectionFont = new Font("Arial", 9.75f, FontStyle.Bold);
            richTextToCopy.SelectedText = "This message has not been sent";

            richTextToCopy.Print();

            // The print is reported only when the message already has a MailboxMessageId.
            if (message.MailboxMessageId.HasValue)
                this._mailBusiness.NotifyMessagePrinted(message.MailboxMessageId.Value);
        }

        private void toolStripButtonPrint_Click(object sender, EventArgs e)
        {
            // Unlike sending, empty To and Cc bars do not stop printing; the recipients already on
            // the model are printed unchanged, and unmatched entries are not reported.
            if (autoCompleteAddressBarTo.Text != String.Empty ||
                autoCompleteAddressBarCc.Text != String.Empty)
            {
                _message.Recipients.Clear();

                foreach (AutoCompleteEntry s in localAddressCollection)
                {
                    if (autoCompleteAddressBarTo.Text.Contains("<" + s.Url + ">"))
                    {
                        RecipientUIModel rec = new RecipientUIModel(_factory);
                        rec.RecipientType = RecipientTypeUIModel.TO;
                        rec.Url = ((Contact)s.ContactObj).SelectedAddress.Url;
                        rec.Description = ((Contact)s.ContactObj).SelectedAddress.Description;
                        _message.Recipients.Add(rec);
                    }

                    if (autoCompleteAddressBarCc.Text.Contains("<" + s.Url + ">"))
                    {
                        RecipientUIModel rec = new RecipientUIModel(_factory);
                        rec.RecipientType = RecipientTypeUIModel.CC;
                        rec.Url = ((Contact)s.ContactObj).SelectedAddress.Url;
                        rec.Description = ((Contact)s.ContactObj).SelectedAddress.Description;
                        _message.Recipients.Add(rec);
                    }

                    if (autoCompleteAddressBarBcc.Text.Contains("<" + s.Url + ">"))
                    {
                        RecipientUIModel rec = new RecipientUIModel(_factory);
                        rec.RecipientType = RecipientTypeUIModel.BCC;
                        rec.Url = ((Contact)s.ContactObj).SelectedAddress.Url;
                        rec.Description = ((Contact)s.ContactObj).SelectedAddress.Description;
                        _message.Recipients.Add(rec);
                    }
                }
            }

            _message.SubjectText = txtSubject.Text;
            _message.Body = this.wordBody.Rtf;
            _message.BodyFormatCode = BodyFormatTypeUIModel.rtf;

            this.PrintMessageBeforeSending(_message);
        }

        /// <summary>
        /// Splits the bar text on ';', trims each piece, and returns the pieces that equal no
        /// "Description &lt;Url&gt;" string among all of the message's recipients, of any type.
        /// Except also removes duplicates. The matching is an exact string comparison, so an entry
        /// whose spacing or description differs from the contact's counts as invalid.
        /// </summary>
        private string FindInvalidRecipients(string addressBarText, MailMessageUIModel message)
        {
            //Collect all the recipient in the addressBar
            List<string> addressText = new List<string>(addressBarText.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries)).Select(s => s.Trim()).ToList();
            
            List<string> tmpRecipient = new List<string>();
            message.Recipients.ForEach(rec => tmpRecipient.Add(rec.Description + " <" + rec.Url + ">"));

            List<string> invalidRecipients = addressText.Except(tmpRecipient).ToList();
            
            
            string stringInvalidRecipients = String.Empty;
            // The entries are joined with ", ", and then every comma is removed and the ends are
            // trimmed. So ["Y <y>", "Z <z>"] becomes "Y <y>  Z <z>", and any comma inside an entry
            // is lost as well. A bar with no unmatched entries yields an empty string.
            invalidRecipients.ForEach(rec => stringInvalidRecipients += rec + ", ");

            return stringInvalidRecipients.Replace(",", "").Trim();
        }

        /// <summary>
        /// Board callback; every event type other than ContactChosenEventArgs is ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            if (e is ContactChosenEventArgs)
                ContactChosen((ContactChosenEventArgs)e);
        }

        private void ContactChosen(ContactChosenEventArgs e)
        {
            switch (e.ContactType)
            {
                // The default branch handles TO and any type not listed below, so such contacts go
                // to the To bar.
                default:
                    {
                        foreach (IContact c in e.Contacts)
                        {
                            // A contact is skipped only when the bar already contains both its
                            // description and its Url as substrings, even if they appear in
                            // different entries. Otherwise it is appended as "Description <Url>;
                            // ".
                            if (!autoCompleteAddressBarTo.Text.Contains(c.SelectedAddress.Description) || !autoCompleteAddressBarTo.Text.Contains(c.SelectedAddress.Url))
                            {
                                autoCompleteAddressBarTo.Text = autoCompleteAddressBarTo.Text + c.SelectedAddress.Description.Trim() + " <" + c.SelectedAddress.Url.Trim() + ">; "; ;
                            }
                        }
                        break;
                    }
                case TargetContactType.CC:
                    {
                        foreach (IContact c in e.Contacts)
                        {
                            if (!autoCompleteAddressBarCc.Text.Contains(c.SelectedAddress.Description) || !autoCompleteAddressBarCc.Text.Contains(c.SelectedAddress.Url))
                            {
                                autoCompleteAddressBarCc.Text = autoCompleteAddressBarCc.Text + c.SelectedAddress.Description.Trim() + " <" + c.SelectedAddress.Url.Trim() + ">; "; ;
                            }
                        }
                        break;
                    }
                case TargetContactType.BCC:
                    {
                        foreach (IContact c in e.Contacts)
                        {
                            if (!autoCompleteAddressBarBcc.Text.Contains(c.SelectedAddress.Description) || !autoCompleteAddressBarBcc.Text.Contains(c.SelectedAddress.Url))
                            {
                                autoCompleteAddressBarBcc.Text = autoCompleteAddressBarBcc.Text + c.SelectedAddress.Description.Trim() + " <" + c.SelectedAddress.Url.Trim() + ">; "; ;
                            }
                        }
                        break;
                    }
            }
        }

        private void txtSubject_TextChanged(object sender, EventArgs e)
        {
            // An empty subject gives the title "Message"; the subject "Hi" gives "Message: Hi".
            if (txtSubject.Text == String.Empty)
            {
                this.Text = MessageEditorView.TextPrefixConstant;
            }
            else
            {
                this.Text = MessageEditorView.TextPrefixConstant + ": " + txtSubject.Text;
            }
        }

        /// <summary>
        /// The three Validating handlers never set e.Cancel, so focus can always leave an address
        /// bar.
        /// </summary>
        private void autoCompleteAddressBarBcc_Validating(object sender, CancelEventArgs e)
        {
        }

        private void autoCompleteAddressBarCc_Validating(object sender, CancelEventArgs e)
        {
        }

        private void autoCompleteAddressBarTo_Validating(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Shared by all three address bars; the re-entrancy flag in alignControls stops the
        /// resizes made there from recursing.
        /// </summary>
        private void autoCompleteAddressBar_SizeChanged(object sender, EventArgs e)
        {
            alignControls();
        }
    }
}
