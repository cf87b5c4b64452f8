using System;
using System.Collections.Generic;
using System.Windows.Forms;
using QuaveVik.Zalvero.EventTools.EventBoard;
using QuaveVik.Zalvero.Mail.MailBLClient.BoardEvents.MessageEditor;
using QuaveVik.Zalvero.Mail.MailBLClient.MobileBusiness.Interfaces;
using QuaveVik.Zalvero.Mail.MailBLClient.UIAddressBook;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail.Enums;
using QuaveVik.Zalvero.Dto.Mail;
using QuaveVik.Zalvero.WinF;
using QuaveVik.Zalvero.WinF.Controls;
using Keyoti.RapidSpell;

namespace QuaveVik.Zalvero.Mail.MobileUI.Views
{
    /// <summary>
    /// User control which displays a message editor to the user
    /// </summary>
    internal partial class MessageEditorView : ViewControl, IEventBoardSubscriber
    {
        #region Constants

        /// <summary>
        /// Constant defining the main text of the window, to which the subject will be appended
        /// </summary>
        private const string TextPrefixConstant = "Message";

        #endregion

        #region Variables

        /// <summary>
        /// Service reference to the mail services
        /// </summary>
        private IMobileMailBusiness _mailBusiness;

        /// <summary>
        /// Message being displayed
        /// </summary>
        private MailMessageUIModel _message;

        /// <summary>
        /// Collection of contacts to auto complete
        /// </summary>
        private AutoCompleteEntryCollection localAddressCollection;

        /// <summary>
        /// Secondary flag so as to prevent AlignControls from being called recursively
        /// </summary>
        private bool _inAlignControls;

        /// <summary>
        /// Reference to the event board
        /// </summary>
        private EventBoard _eventBoard;

        /// <summary>
        /// Path to the common data folder, which holds the user dictionary
        /// </summary>
        private string _cmnDataPath = string.Empty;

        #endregion

        #region Construction and Destruction

        /// <summary>
        /// Constructor
        /// </summary>
        public MessageEditorView()
        {
            //Initialize the UI
            InitializeComponent();

            //Set inhereted text to prefix text constant
            Text = TextPrefixConstant; 

            //Hide Bcc :( WinForms doesnt have Visible = False )
            autoCompleteAddressBarBcc.Height = 0;
            // alignControls stacks each row at the previous control's Bottom whether or not it is
            // visible, so the zero height set above is what closes the Bcc gap; Hide only stops it
            // drawing. With Cc bottom at 98, Bcc sits at 103 with bottom 103, and Subject lands at
            // 108.
            autoCompleteAddressBarBcc.Hide();
            // butBcc still has its Top set in alignControls, so it is collapsed the same way as
            // the Bcc bar.
            butBcc.Height = 0;
            butBcc.Hide();
        }

        #endregion



        #region Infrastructure Methods

        /// <summary>
        /// Injection method used to feed all requried resources into this view
        /// </summary>
        public void Inject(EventBoard eventBoard, IMobileMailBusiness mailBusiness, List<IContact> contacts, MailMessageUIModel message, string cmnDataPath)
        {
            _eventBoard = eventBoard;
            _mailBusiness = mailBusiness;
            _message = message;

            if (!string.IsNullOrEmpty(cmnDataPath))
            {
                // A trailing backslash is kept on the path so the spell checker can append the
                // dictionary file name directly. A null or empty path leaves the field empty, and
                // no user dictionary is set.
                if (cmnDataPath.EndsWith("\\"))
                {
                    _cmnDataPath = cmnDataPath;//no need to append backslash
                }
                else
                {
                    _cmnDataPath = cmnDataPath + "\\";//append a backslash
                }
            }

            // A fresh collection is built on each Inject, and Load shares this one instance among
            // all three address bars.
            localAddressCollection = new AutoCompleteEntryCollection();

            foreach (IContact c in contacts)
            {
                // Description and URL are trimmed and both serve as match keys for auto-complete.
                // SelectedAddress must not be null on any contact.
                localAddressCollection.Add(new AutoCompleteEntry(c.SelectedAddress.Description.Trim(), c.SelectedAddress.Url.Trim(), c, new string[] { c.SelectedAddress.Description.Trim(), c.SelectedAddress.Url.Trim() }));
            }

            //Hook up to the event board.
            eventBoard.AddSubscriber(this);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Method called when the screen loads. Used to populate any initial data.
        /// </summary>
        private void MessageEditorView_Load(object sender, EventArgs e)
        {

            autoCompleteAddressBarTo.Text   = "";
            autoCompleteAddressBarCc.Text   = "";
            autoCompleteAddressBarBcc.Text  = "";

            // Addresses are filled in only after Inject has built the collection. The subject and
            // body below read _message without a null check, so Inject must run before Load.
            if (localAddressCollection != null)
            {

                //Add info for autocomplete
                autoCompleteAddressBarTo.Items  = localAddressCollection;
                autoCompleteAddressBarCc.Items  = localAddressCollection;
                autoCompleteAddressBarBcc.Items = localAddressCollection;

                //Display the text of any addresses in the message
                if (_message != null && _message.Recipients.Count > 0)
                {
                    // "Description <Url>; " is the same form ContactChosen appends, and Send finds
                    // recipients by the URL inside it.
                    foreach (RecipientUIModel r in _message.Recipients)
                    {
                        switch (r.RecipientType)
                        {
                            case RecipientTypeUIModel.To:   autoCompleteAddressBarTo.Text   += r.Description + " <" + r.Url + ">; ";  break;
                            case RecipientTypeUIModel.Bcc:  autoCompleteAddressBarBcc.Text  += r.Description + " <" + r.Url + ">; ";  break;
                            case RecipientTypeUIModel.Cc:   autoCompleteAddressBarCc.Text   += r.Description + " <" + r.Url + ">; ";  break;
                        }
                    }
                }
            }

            //Display the message body and subject
            txtSubject.Text = _message.SubjectText;
            string str = string.Empty;

            switch (_message.BodyFormatCode)
            {
                case BodyFormatTypeUIModel.PlainText:
                    str = _message.Body;
                    break;
                case BodyFormatTypeUIModel.HTML:
                    str = _message.Body;
                    break;
                // Only RTF is converted: a throwaway RichTextBox parses it and yields plain text.
                // HTML and every other format go into the TextBox unchanged, markup included.
                case BodyFormatTypeUIModel.Rtf:
                    var rtb = new RichTextBox();
                    rtb.Rtf = _message.Body;
                    str = rtb.Text;
                    break;
                case BodyFormatTypeUIModel.Unknown:
                    str = _message.Body;
                    break;
                default:
                    str =  _message.Body;
                    break;
            }

            txtBody.Text = str;

        }



        /// <summary>
        /// Displays the contact list
        /// The contact list is just another screen call Address Book.
        /// </summary>
        private void showContactList(TargetContactType defaultContactType)
        {
            //The address book Model view has a control called contact list, and we want
            //it to start with the right tab selected
            _eventBoard.PostEvent(this, new ShowContactListEventArgs(defaultContactType, PointToScreen(txtSubject.Location)));
        }


        /// <summary>
        /// Hotkey for displaying the To contact list
        /// </summary>
        private void butTo_Click(object sender, EventArgs e)
        {
            showContactList(TargetContactType.To);
        }


        /// <summary>
        /// Hotkey for displaying the CC contact list
        /// </summary>
        private void butCc_Click(object sender, EventArgs e)
        {
            showContactList(TargetContactType.Cc);
        }


        /// <summary>
        /// Hotkey for displaying the BCC contact list
        /// </summary>
        private void butBcc_Click(object sender, EventArgs e)
        {
            showContactList(TargetContactType.Bcc);
        }


        /// <summary>
        /// Move and resize the controls to fit the width of the container.
        /// </summary>
        private void MessageEditorView_Resize(object sender, EventArgs e)
        {
            alignControls();
        }


        /// <summary>
        /// Move and resize the controls to fit the width of the container.
        /// Also resize the subject line.
        /// </summary>
        private void alignControls()
        {
            // Setting an address bar's Width raises its SizeChanged, which calls back into this
            // method; the flag stops that re-entry, and the finally clause clears it even if a
            // layout step throws.
            if (_inAlignControls)
            {
                return;
            }

            _inAlignControls = true;

            try
            {
                // The address bars fill the width to a 13 px right margin. For example, 572 - 63 -
                // 13 = 496.
                autoCompleteAddressBarTo.Width     = (ClientSize.Width - autoCompleteAddressBarTo.Left - 13);

                // Order matters: each row is placed 5 px below the Bottom of the row before. With
                // the designer values, To at 42 with height 25 gives Cc a Top of 72.
                autoCompleteAddressBarCc.Top       = autoCompleteAddressBarTo.Bottom + 5;
                autoCompleteAddressBarCc.Width     = autoCompleteAddressBarTo.Width;
                butCc.Top                          = autoCompleteAddressBarCc.Top;

                autoCompleteAddressBarBcc.Top      = autoCompleteAddressBarCc.Bottom + 5;
                autoCompleteAddressBarBcc.Width    = autoCompleteAddressBarTo.Width;
                butBcc.Top                         = autoCompleteAddressBarBcc.Top;

                txtSubject.Top                     = autoCompleteAddressBarBcc.Bottom + 5;
                txtSubject.Width                   = autoCompleteAddressBarTo.Width;
                // The label is offset 3 px so its text lines up with the subject box.
                lblSubject.Top                = txtSubject.Top + 3;

                txtBody.Top                     = txtSubject.Bottom + 5;
                // The body takes the remaining height less 3 px. For example, with a client height
                // of 592 and a Top of 161, it gets 428.
                txtBody.Height                  = ClientSize.Height - txtBody.Top - 3;
                txtBody.Width                   = ClientSize.Width - 7;
            }
            finally
            {
                _inAlignControls = false;
            }
        }

        /// <summary>
        /// True when one of the ';'-separated addresses in the text is the URL itself or ends with it in angle brackets
        /// </summary>
        private static bool containsAddress(string text, string url)
        {
            foreach (string address in text.Split(';'))
            {
                if (address.Trim() == url || address.Trim().EndsWith("<" + url + ">"))
                {
                    return true;
                }
            }

            return false;
        }

        #endregion

        #region Event Handling

        /// <summary>
        /// Saves the message off and sends it.
        /// </summary>
        private void stbutSend_Click(object sender, EventArgs e)
        {
            // Only the To and Cc text is tested, and only for being non-empty. Bcc alone never
            // allows sending.
            if (autoCompleteAddressBarTo.Text != string.Empty || autoCompleteAddressBarCc.Text != string.Empty)
            {
                //Disable editing while it is sent off
                Enabled = false;

                //Build up the list of recipients.
                //Make a note of which addresses are To, Cc etc by matching them against the 3rd control on the screen
                var previousRecipients = new List<RecipientUIModel>();
                foreach (RecipientUIModel r in _message.Recipients)
                {
                    previousRecipients.Add(r);
                }
                _message.Recipients.Clear();
                // The recipients were cleared just above and are rebuilt from address-book
                // entries and from the earlier recipients still shown in the fields. Each field
                // whose text holds an entry's URL as a whole address adds one recipient, so one
                // entry can become To, Cc and Bcc, and typed text matching no entry adds nothing.
                foreach (AutoCompleteEntry c in localAddressCollection)
                {
                    if (containsAddress(autoCompleteAddressBarTo.Text, c.Url))
                    {
                           var ui = new RecipientUIModel(new Recipient());
                           ui.RecipientType = RecipientTypeUIModel.To;
                           // ContactObj is cast to Contact, so every contact given to Inject must
                           // be a Contact or sending throws. Url and Description come untrimmed
                           // from SelectedAddress, not from the trimmed entry.
                           ui.Url           = ((Contact) c.ContactObj).SelectedAddress.Url;
                           ui.Description   = ((Contact) c.ContactObj).SelectedAddress.Description;

                           _message.Recipients.Add(ui);
                    }

                    if (containsAddress(autoCompleteAddressBarCc.Text, c.Url))
                    {
                           var ui = new RecipientUIModel(new Recipient());
                           ui.RecipientType = RecipientTypeUIModel.Cc;
                           ui.Url           = ((Contact) c.ContactObj).SelectedAddress.Url;
                           ui.Description   = ((Contact) c.ContactObj).SelectedAddress.Description;
                           
                           _message.Recipients.Add(ui);
                    }

                    if (containsAddress(autoCompleteAddressBarBcc.Text, c.Url))
                    {
                        var ui = new RecipientUIModel(new Recipient());
                        ui.RecipientType = RecipientTypeUIModel.Bcc;
                        ui.Url           = ((Contact) c.ContactObj).SelectedAddress.Url;
                        ui.Description   = ((Contact) c.ContactObj).SelectedAddress.Description;

                        _message.Recipients.Add(ui);
                    }
                }

                foreach (RecipientUIModel r in previousRecipients)
                {
                    string fieldText = r.RecipientType == RecipientTypeUIModel.To ? autoCompleteAddressBarTo.Text
                        : r.RecipientType == RecipientTypeUIModel.Cc ? autoCompleteAddressBarCc.Text
                        : r.RecipientType == RecipientTypeUIModel.Bcc ? autoCompleteAddressBarBcc.Text
                        : string.Empty;

                    if (!containsAddress(fieldText, r.Url))
                    {
                        continue;
                    }

                    bool present = false;
                    foreach (RecipientUIModel m in _message.Recipients)
                    {
                        if (m.RecipientType == r.RecipientType && m.Url == r.Url)
                        {
                            present = true;
                        }
                    }

                    if (!present)
                    {
                        _message.Recipients.Add(r);
                    }
                }

                //Copy the relevent data over
                _message.SubjectText =  txtSubject.Text;
                // This is the TextBox's plain text, yet it is flagged as HTML below, so an RTF
                // body loaded earlier goes out as its extracted text.
                _message.Body        =  txtBody.Text;

                //At the moment, send all messages as HTML
                _message.BodyFormatCode = BodyFormatTypeUIModel.HTML;

                //Send
                _mailBusiness.SendMessage(_message);

                //Close the editor.
                ((Form)Parent).Close();
            }
            else
            {
                // This is shown when To and Cc are both empty, even if Bcc holds text.
                MessageBox.Show("You must enter at least one mail recipient", "Send Mail", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }


        /// <summary>
        /// Event handler delegate method fired when an event is posted to the event board 
        /// </summary>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            //Process events that are supported by this view.
            if (e is ContactChosenEventArgs)
            {
                // Only ContactChosenEventArgs is acted on; all other board events are ignored.
                ContactChosen((ContactChosenEventArgs)e);
            }
        }


        /// <summary>
        /// Received when the user has selected some contacts to put into the
        /// To, Cc or Bcc fields
        /// </summary>
        private void ContactChosen(ContactChosenEventArgs e)
        {
            // The default branch handles To as well as any other target type.
            switch (e.ContactType)
            {
                case TargetContactType.Cc:
                    foreach (IContact c in e.Contacts)
                    {
                        // A contact is skipped only when both its description and URL already
                        // occur somewhere in the text. The test uses the raw values while the
                        // appended text is trimmed.
                        if (!autoCompleteAddressBarCc.Text.Contains(c.SelectedAddress.Description) ||
                            !autoCompleteAddressBarCc.Text.Contains(c.SelectedAddress.Url))
                        {
                            autoCompleteAddressBarCc.Text += c.SelectedAddress.Description.Trim() + " <" + c.SelectedAddress.Url.Trim() + ">; ";
                        }
                    }
                    break;

                case TargetContactType.Bcc:
                    foreach (IContact c in e.Contacts)
                    {
                        if (!autoCompleteAddressBarBcc.Text.Contains(c.SelectedAddress.Description) ||
                            !autoCompleteAddressBarBcc.Text.Contains(c.SelectedAddress.Url))
                        {
                            autoCompleteAddressBarBcc.Text += c.SelectedAddress.Description.Trim() + " <" + c.SelectedAddress.Url.Trim() + ">; ";
                        }
                    }
                    break;

                default:
                    foreach (IContact c in e.Contacts)
                    {
                        if (!autoCompleteAddressBarTo.Text.Contains(c.SelectedAddress.Description) ||
                            !autoCompleteAddressBarTo.Text.Contains(c.SelectedAddress.Url))
                        {
                            autoCompleteAddressBarTo.Text += c.SelectedAddress.Description.Trim() + " <" + c.SelectedAddress.Url.Trim() + ">; ";
                        }
                    }
                    break;
            }
        }


        /// <summary>
        /// Adds the subject text to the title of the screen
        /// </summary>
        private void txtSubject_TextChanged(object sender, EventArgs e)
        {
            if (txtSubject.Text == "")
            {
                Text = TextPrefixConstant;
            }
            else
            {
                // The literal repeats TextPrefixConstant with a separator. An empty subject
                // restores the bare constant.
                Text = "Message: " + txtSubject.Text;
            }
        }


        /// <summary>
        /// Validating handler for the BCC field; performs no validation
        /// </summary>
        private void autoCompleteAddressBarBcc_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }


        /// <summary>
        /// Validating handler for the CC field; performs no validation
        /// </summary>
        private void autoCompleteAddressBarCc_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }


        /// <summary>
        /// Validating handler for the To field; performs no validation
        /// </summary>
        private void autoCompleteAddressBarTo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// Autocomplete address bar has changed size. Align the other controls.
        /// </summary>
        private void autoCompleteAddressBar_SizeChanged(object sender, EventArgs e)
        {
            alignControls();
        }


        /// <summary>
        /// Invoke the RapidSpell control
        /// </summary>
        private void stbutSpellCheck_Click(object sender, EventArgs e)
        {
            RapidSpellDialog d;

            d = new RapidSpellDialog();
            // Both the body and the subject are checked in one dialog.
            d.TextBoxBasesToCheck = new TextBoxBase[] { this.txtBody, this.txtSubject };

            // Without a data path, RapidSpell runs with no user dictionary file assigned.
            if (!string.IsNullOrEmpty(_cmnDataPath))
            {
                d.UserDictionaryFile = _cmnDataPath + "MailDict.txt";
            }

            d.Check();
        }


        #endregion
    }
}
