using System;
using System.Net.Mail;
using System.Net;
using System.IO;
using System.Net.Mime;

namespace QuaveVik.Zalvero.SendMail
{
    /// <summary>
    /// This class wraps the Smtp .NET stuff
    /// </summary>
    public class SendMail
    {
        // Configuration Values
        private string _smtpHost = string.Empty;
        /// <summary>
        /// Defaults for the parameterless constructor are port 25, delivery method 0
        /// (SmtpDeliveryMethod.Network) and SMTP delivery selected.
        /// </summary>
        private int _smtpPort = 25;
        private string _smtpUser = string.Empty;
        private string _smtpPassword = string.Empty;
        private bool _useSsl = false;
        private int _deliveryMethod = 0;
        /// <summary>
        /// This stays null after the parameterless constructor. Null fails the empty-string check
        /// in SetupMessage and is passed to MailAddress unchanged.
        /// </summary>
        private string _displayName;
        private bool _useSmtp = true;
        private string _fileAttachmentPath;

        /// <summary>
        /// Recipient email address(es)
        /// </summary>
        private string _to = string.Empty;

        /// <summary>
        /// Sender email address
        /// </summary>
        private string _from = string.Empty;

        /// <summary>
        /// Contains the most recent error message.  Empty if no errors have occurred
        /// </summary>
        private string _errorMessage = string.Empty;
        /// <summary>
        /// Smtp Server to send mail thru (hostname or ipaddress)
        /// </summary>
        public string SmtpHost
        {
            get { return _smtpHost; }
            set { _smtpHost = value; }
        }
        /// <summary>
        /// Optional TCP/IP Port for SMTP.  Default is 25
        /// </summary>
        public int SmtpPort
        {
            get { return _smtpPort; }
            set { _smtpPort = value; }
        }
        /// <summary>
        /// SMTP Authentication User name
        /// </summary>
        public string SmtpUser
        {
            get { return _smtpUser; }
            set { _smtpUser = value; }
        }
        /// <summary>
        /// SMTP Authentication User Password
        /// </summary>
        public string SmtpPassword
        {
            // Write-only: the password can be set but not read back from this object.
            set { _smtpPassword = value; }
        }
        /// <summary>
        /// If True, SSL will be used to secure the SMTP session
        /// </summary>
        public bool UseSsl
        {
            get { return _useSsl; }
            set { _useSsl = value; }
        }

        public int DeliveryMethod
        {
            get { return _deliveryMethod; }
            set { _deliveryMethod = value; }
        }

        public string DisplayName
        {
            get { return _displayName; }
            set { _displayName = value; }
        }

        public bool UseSmtp
        {
            get { return _useSmtp; }
            set { _useSmtp = value; }
        }

        public string FileAttachmentPath
        {
            get { return _fileAttachmentPath; }
            set { _fileAttachmentPath = value; }
        }

        /// <summary>
        /// The default recipient address(es) to send mail to
        /// </summary>
        public string To
        {
            get { return _to; }
            set { _to = value; }
        }
        /// <summary>
        /// The default sender address
        /// </summary>
        public string From
        {
            get { return _from; }
            set { _from = value; }
        }
        /// <summary>
        /// The most recent error message
        /// </summary>
        public string ErrorMessage
        {
            get { return _errorMessage; }
            set { _errorMessage = value; }
        }

        /// <summary>
        /// Constructs a SendMail object with no configuration data
        /// </summary>
        public SendMail() { }

        /// <summary>
        /// Constructs a SendMail object with the provided email settings
        /// </summary>
        /// <param name="settings">Settings used to setup SMTP delivery</param>
        public SendMail(EmailSettings settings)
        {
            // Values are copied once, so later changes to the settings object do not reach this
            // instance.
            _smtpHost = settings.SmtpServer;
            _smtpPort = settings.SmtpPort;
            _smtpUser = settings.SmtpUser;
            _smtpPassword = settings.SmtpPassword;
            _useSsl = settings.UseSsl;
            _displayName = settings.Display;
            _useSmtp = settings.SelectSMTP;
            _to = settings.ToAddress;
            _from = settings.FromAddress;
        }

        /// <summary>
        /// Sends mail with only a subject and body.  Requies THat SMTP delivery  is being used.
        /// Also requires the To and From addresses to be pre-configured.
        /// </summary>
        /// <param name="Subject">The messags subject line</param>
        /// <param name="Body">The message body</param>
        /// <returns>True for success</returns>
        public bool SendMessage(string Subject, string Body)
        {
            // Empty To and From make SetupMessage fall back to the stored To and From values.
            return this.SendMessage(string.Empty, string.Empty, Subject, Body);
        }

        public bool SendMessage(string Subject, string Body, string attachmentPath)
        {
            return this.SendMessage(string.Empty, string.Empty, Subject, Body, attachmentPath);
        }

        public bool SendMessage(string Subject, string Body, System.IO.Stream attachmentPath
                                    , string attachmentContentType, string attachmentFileName)
        {
            return this.SendMessage(string.Empty, string.Empty, Subject, Body, attachmentPath, attachmentContentType, attachmentFileName);
        }

        public bool SendMessage(string To, string From, string Subject, string Body
                            , System.IO.Stream attachmentPath, string attachmentContentType, string attachmentFileName)
        {
            return this.SendMessage(To, From, Subject, Body, string.Empty, string.Empty, attachmentPath, attachmentContentType, attachmentFileName);
        }

        public bool SendMessage(string To, string From, string Subject, string Body, string attachmentPath)
        {

            return this.SendMessage(To, From, Subject, Body, string.Empty, string.Empty, attachmentPath);
        }

        public bool SendMessage(string To, string From, string Subject, string Body)
        {
            return this.SendMessage(To, From, Subject, Body, string.Empty, string.Empty, string.Empty);
        }

        public bool SendMessage(string To, string From, string Subject, string Body, string Cc, string Bcc, string attachmentPath)
        {

            // Every failure inside is caught, including the non-SMTP path, so callers get false
            // and text in ErrorMessage instead of an exception.
            try
            {
                using (MailMessage m = new MailMessage())
                {
               this.SetupMessage(m, To, From, Cc, Bcc, Subject, Body);

                // Setup any attachments
                if (attachmentPath != string.Empty)
                {
                    // The Attachment constructor opens the file, so a missing or locked path
                    // throws here and is recorded before any timestamps are read.
                    Attachment att = new Attachment(attachmentPath);
                    ContentDisposition cd = att.ContentDisposition;
                    // Copies the file system times into the creation-date, modification-date and
                    // read-date parameters of Content-Disposition.
                    cd.CreationDate = File.GetCreationTime(attachmentPath);
                    cd.ModificationDate = File.GetLastWriteTime(attachmentPath);
                    cd.ReadDate = File.GetLastAccessTime(attachmentPath);

                    m.Attachments.Add(att);
                }

                if (_useSmtp)
                {
                    return this.SendSmtpMessage(m);
                }
                else
                {
                    throw new NotImplementedException("Only SMTP Mail is currently implemented");
                }
                }
            }
            catch (Exception deepDive)
            {
                // Walks the inner-exception chain and appends each message followed by ";". For
                // example, an SmtpException wrapping an IOException adds two entries. Messages
                // pile up across calls and nothing here clears them, so reset ErrorMessage before
                // a send to see only that send's errors.
                for (Exception e = deepDive; e != null; e = e.InnerException)
                {
                    _errorMessage += e.Message + ";";
                }
                return false;
            }

           
        }

        /// <summary>
        /// Send an email message with attachment
        /// </summary>
        /// <param name="To">Reciever</param>
        /// <param name="From">Sender</param>
        /// <param name="Subject">Subject line</param>
        /// <param name="Body">Message body</param>
        /// <param name="Cc">Carbon copy recipient(s)</param>
        /// <param name="Bcc">Blind carbon copy recipient(s)</param>
        /// <param name="attachmentPath">Path to file attachment</param>
        /// <param name="contentType">attachment content type. E.g. "application/pdf" or "audio/mpeg"</param>
        /// <param name="attachmentFileName">attachment file name. E.g. hello.mp3 or report.pdf</param>
        /// <returns>True if message sent</returns>
        public bool SendMessage(string To, string From, string Subject, string Body, string Cc, string Bcc, Stream attachmentPath, string contentType, string attachmentFileName)
        {
            try
            {
                MailMessage msg = new MailMessage();
                this.SetupMessage(msg, To, From, Cc, Bcc, Subject, Body);
                // A null stream sends the message without an attachment. The stream is read during
                // Send, so the caller must keep it open and positioned at the start of the content
                // until this method returns.
                if (attachmentPath != null)
                {
                    Attachment att = new Attachment(attachmentPath, new ContentType(contentType));
                    // Sets the filename parameter of Content-Disposition, which mail clients show
                    // as the attachment name.
                    att.ContentDisposition.FileName = attachmentFileName;
                    msg.Attachments.Add(att);
                }
                if (_useSmtp)
                {
                    return this.SendSmtpMessage(msg);
                }
                else
                {
                    throw new NotImplementedException("Only SMTP Mail is currently implemented");
                }
            }
            catch (Exception deepDive)
            {
                for (Exception e = deepDive; e != null; e = e.InnerException)
                {
                    _errorMessage += e.Message + ";";
                }
                return false;
            }
        }

        /// <summary>
        /// Performs the basic MailMessage setup
        /// </summary>
        private bool SetupMessage(MailMessage message, string To, string From, string Cc, string Bcc, string Subject, string Body)
        {
            try
            {
                // Setup Recipient(s)
                if (To != string.Empty)
                {
                    // A non-empty argument replaces the stored default, so later calls that pass
                    // an empty To are sent to this address.
                    _to = To;
                }
                if (_to != string.Empty)
                {
                    // Addresses are separated by ';'. Each piece goes to
                    // MailAddressCollection.Add, which throws on an empty string, so "a@x;b@x;"
                    // fails on its third, empty piece.
                    string[] recipients = _to.Split(';');
                    for (int i = 0; i < recipients.Length; i++)
                    {
                        message.To.Add(recipients[i]);
                    }
                }
                else
                {
                    throw new Exception("No Recipients specified!");
                }

                // Setup Cc
                if (Cc != string.Empty)
                {
                    string[] ccRecipients = Cc.Split(';');
                    for (int i = 0; i < ccRecipients.Length; i++)
                    {
                        message.CC.Add(ccRecipients[i]);
                    }
                }

                // Setup Bcc
                if (Bcc != string.Empty)
                {
                    string[] bccRecipients = Bcc.Split(';');
                    for (int i = 0; i < bccRecipients.Length; i++)
                    {
                        message.Bcc.Add(bccRecipients[i]);
                    }
                }

                // Setup Sender
                if (From != string.Empty)
                {
                    // As with To, a non-empty From becomes the stored default for later calls.
                    _from = From;
                }
                if (_from != string.Empty)
                {
                    // The sender address becomes the display name only while the display name is
                    // empty, and that value is kept for later messages.
                    if (_displayName == string.Empty)
                    {
                        _displayName = _from;
                    }
                    message.From = new MailAddress(_from, _displayName);
                }
                else
                {
                    throw new Exception("No sender specified!");
                }

                // Setup Subject
                message.Subject = Subject;
                message.Body = Body;
                message.IsBodyHtml = false;

                return true;
            }
            catch (Exception deepDive)
            {
            
                for (Exception e = deepDive; e != null; e=e.InnerException)
                {
                    _errorMessage += e.Message + ";";
                }
                return false;
            }
        }

        /// <summary>
        /// Uses the net System.Net.Mail Smtp class to dispatch mail to the SMTP relay server
        /// </summary>
        /// <param name="message">The email message</param>
        private bool SendSmtpMessage(MailMessage message)
        {
         

           try
            {

                if (_smtpHost == string.Empty)
                {
                    throw new Exception("No Smtp Server is configured");
                }

                // A host is required for every delivery method, including pickup-directory
                // delivery.
                SmtpClient smtp = new SmtpClient(_smtpHost, _smtpPort);
                smtp.UseDefaultCredentials = false;
                // The integer is cast without a range check: 0 is Network, 1 is
                // SpecifiedPickupDirectory and 2 is PickupDirectoryFromIis.
                smtp.DeliveryMethod = (SmtpDeliveryMethod)_deliveryMethod;
                smtp.EnableSsl = _useSsl;

                // Setup Authentication if required
                if (_smtpUser != string.Empty)
                {
                    smtp.Credentials = new NetworkCredential(_smtpUser, _smtpPassword);
                }
                else
                {
                    // With no user name, the credentials of the account running the process are
                    // sent instead of a NetworkCredential.
                    smtp.UseDefaultCredentials = true;
                }

                smtp.Send(message);

                return true;
            }
            catch (Exception deepDive)
            {
                for (Exception e = deepDive; e != null; e = e.InnerException)
                {
                    _errorMessage += e.Message + ";";
                }
                return false;
            }
        }
    }
}
