/*
 * Implements the tunnel contract by delivering one ServiceMessage page to its recipients over
 * plain SMTP, SMTP with SSL through SendMail, or SMPP, and returns a list of status entries
 * describing the outcomes. The plain SMTP path drives one connection through connect and HELO,
 * then MAIL, RCPT and DATA once per Scheduled recipient, then QUIT, writing each result both into
 * the list and back onto the recipient's Status. The SMPP path connects a TcpClient, binds,
 * submits and queries each recipient's message in turn, then unbinds. Before every decode,
 * IsMessageDataReady polls the shared stream and fills the protocol object's input queue. Every
 * SMPP failure jumps to one cleanup label that closes the stream and socket, while logStatus
 * echoes SMTP progress to the console and errors go to a TraceSource.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Zalvero.RemoteMessage.Client.Service;
using QuaveVik.Zalvero.SendMail;
using System.Net.Sockets;
using System.Diagnostics;  

namespace Zalvero.RemoteMessage.Client.Service
{
    public class RemoteMessageTunnelService : IRemoteMessageTunnelService
    {
        /// <summary>
        /// Set only by Connect; SendMessagePageSMTP declares its own local connection with the same
        /// name and never reads this field.
        /// </summary>
        private SmtpRfc821 conn = null;
        // Create a trace source for the application.  
        //
        TraceSource TS = new TraceSource("myTraceSrc", SourceLevels.All);
        /// <summary>
        /// Written as Source on every SMPP status entry, whereas SMTP entries use the page's
        /// ServiceID.
        /// </summary>
        private const string cSmppPager = "SmppPager";
        /// <summary>
        /// The socket, stream and protocol object are fields because IsMessageDataReady reads from
        /// the stream and feeds the protocol's IncomingData queue without parameters;
        /// SendMessagePageSMPP assigns fresh ones on each call.
        /// </summary>
        TcpClient m_SmppSocket = null;
        NetworkStream m_SmppSocketStream = null;
        private SmppProtocolV5 m_SmppProtocol = null;

        // SMTP BEGIN ***
        //

        public SmtpReplyCode Connect(string server, int port)
        {
            // The connection stays in the field after this call, and only the reply code reaches
            // the caller; the reply text is dropped.
            conn = new SmtpRfc821(server, port);
            SmtpReply reply = conn.Connect();

            return reply.ReplyCode;
        }

        /// <summary>
        /// Returns at most one entry per recipient that is Scheduled on entry, plus one page-level
        /// entry with no ContactID when QUIT is refused. Recipients whose Status is anything but
        /// Scheduled are skipped, so calling again with the same page only touches those still
        /// Scheduled. The method also changes thisPage.Port and each handled recipient's Status in
        /// place.
        /// </summary>
        public List<SmtpMessageStatus> SendMessagePageSMTP(ServiceMessage thisPage)
        {
            // Detect rather this should be an SSL connection
            //
            if (thisPage.IsSSLRequired)
                return SendPageWithSslSMTP(thisPage);

            // messageStatus is only a working variable; a new object is built for each entry added
            // to the list.
            SmtpReply reply;
            SmtpMessageStatus messageStatus = null;
            List<SmtpMessageStatus> thisPageMessageResults = new List<SmtpMessageStatus>();

            // When not using SSL use port, if provided
            //
            if (thisPage.Port == 0)
                thisPage.Port = 25;

            // Initialize
            //
            SmtpRfc821 conn = new SmtpRfc821(thisPage.Address, thisPage.Port);

            // Start connection to the pager SMTP service and send default EHLO/HELO response
            //
            reply = conn.Connect();
            this.logStatus("Connect status", reply.ReplyCode.ToString(), String.Empty);
            // Only ServiceReady counts as a good greeting; any other code fails every Scheduled
            // recipient with ErrorSmtpServiceNotAvailable, whatever the actual reply was.
            if (reply.ReplyCode != SmtpReplyCode.ServiceReady)
            {
                // Build list of message sent (skipped) because connection could not be made
                //
                foreach (ServiceMessageRecipient recipient in thisPage.Recipient)
                {
                    if (recipient.Status == SmtpMessageStatusType.Scheduled)
                    {
                        messageStatus = new SmtpMessageStatus();
                        messageStatus.MessageID = thisPage.MessageID;
                        messageStatus.DateTime = DateTime.Now;
                        messageStatus.Source = thisPage.ServiceID;
                        messageStatus.Status = SmtpMessageStatusType.ErrorSmtpServiceNotAvailable;
                        messageStatus.Description = string.Format("Connect error ({0}) {1}", thisPage.ServiceID, reply.Text);
                        messageStatus.ContactID = recipient.ContactID;

                        thisPageMessageResults.Add(messageStatus);
                        // Writing the failure back onto the recipient means a later call on the
                        // same page will skip it.
                        recipient.Status = messageStatus.Status;

                        // Each error also goes to the TraceSource as event id 1, formatted as four
                        // label:value pairs.
                        TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5} {6}:{7}", "Pager service SMTP CONNECT ERROR", thisPage.ServiceID, "Contact ID", recipient.ContactID, "Reply code", reply.ReplyCode, "Reply text", reply.Text);
                    }
                }

                // Any exception from Quit on a connection that never greeted is discarded, so the
                // failure list built above is still returned.
                try
                {
                    conn.Quit();
                }
                catch (Exception excep) { }

                return thisPageMessageResults;;
            }

            // Send HELO and update status
            //
            if (String.IsNullOrEmpty(thisPage.SenderDomain))
                reply = conn.Helo("#" + conn.LocalEndpoint.Address.ToString() + "#");
            else
                reply = conn.Helo(thisPage.SenderDomain);

            this.logStatus("Helo status", reply.ReplyCode.ToString(), String.Empty);
            // HELO is accepted only on RequestedActionComplete. When SenderDomain is empty, the
            // greeting argument was the local endpoint's IP address with a '#' on each side.
            if (reply.ReplyCode != SmtpReplyCode.RequestedActionComplete)
            {
                // Build list of message sent (skipped) because HELO was rejected
                //
                foreach (ServiceMessageRecipient recipient in thisPage.Recipient)
                {
                    if (recipient.Status == SmtpMessageStatusType.Scheduled)
                    {
                        messageStatus = new SmtpMessageStatus();
                        messageStatus.MessageID = thisPage.MessageID;
                        messageStatus.DateTime = DateTime.Now;
                        messageStatus.Source = thisPage.ServiceID;
                        // ServiceNotAvailable maps to ErrorSmtpServiceNotAvailable; every other
                        // refusal of HELO maps to ErrorSmtpSyntaxError.
                        if ((reply.ReplyCode == SmtpReplyCode.ServiceNotAvailable))
                            messageStatus.Status = SmtpMessageStatusType.ErrorSmtpServiceNotAvailable;
                        else
                            messageStatus.Status = SmtpMessageStatusType.ErrorSmtpSyntaxError;
                        messageStatus.Description = string.Format("Helo error ({0}) {1}", thisPage.ServiceID, reply.Text);
                        messageStatus.ContactID = recipient.ContactID;

                        thisPageMessageResults.Add(messageStatus);
                        recipient.Status = messageStatus.Status;

                        TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5} {6}:{7}", "Pager service SMTP HELO ERROR", thisPage.ServiceID, "Contact ID", recipient.ContactID, "Reply code", reply.ReplyCode, "Reply text", reply.Text);
                    }
                }

                // This Quit is outside any try block, so an exception from it reaches the caller
                // in place of the result list.
                conn.Quit();

                return thisPageMessageResults;;
            }

            // Send Clients and Recipients
            //
            foreach (var recipient in thisPage.Recipient)
            {
                // Each remaining recipient gets its own MAIL/RCPT/DATA transaction on the one
                // shared connection, in list order.
                if (recipient.Status != SmtpMessageStatusType.Scheduled)
                    continue;

                // Send Sender and update status
                //
                reply = conn.Mail(thisPage.SenderReturnAddress);
                this.logStatus("Mail status", reply.ReplyCode.ToString(), thisPage.SenderReturnAddress);
                // A rejected MAIL ends the whole page, not only this recipient. One entry is
                // recorded for the current recipient, the session is closed, and the Scheduled
                // recipients after it get no entry and keep their Status.
                if (reply.ReplyCode != SmtpReplyCode.RequestedActionComplete)
                {
                    // Build list of message sent because this recipient was rejected
                    //
                    if (recipient.Status == SmtpMessageStatusType.Scheduled)
                    {
                        messageStatus = new SmtpMessageStatus();
                        messageStatus.MessageID = thisPage.MessageID;
                        messageStatus.DateTime = DateTime.Now;
                        messageStatus.Source = thisPage.ServiceID;
                        // ServiceNotAvailable or ErrorActionAborted count as a remote service
                        // error; any other MAIL refusal counts as a syntax error.
                        if ((reply.ReplyCode == SmtpReplyCode.ServiceNotAvailable || reply.ReplyCode == SmtpReplyCode.ErrorActionAborted))
                            messageStatus.Status = SmtpMessageStatusType.ErrorSmtpRemoteServiceError;
                        else
                            messageStatus.Status = SmtpMessageStatusType.ErrorSmtpSyntaxError;
                        messageStatus.Description = string.Format("Mail error ({0}) {1}", thisPage.ServiceID, reply.Text);
                        messageStatus.ContactID = recipient.ContactID;

                        thisPageMessageResults.Add(messageStatus);
                        recipient.Status = messageStatus.Status;

                        TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5} {6}:{7}", "Pager service SMTP MAIL ERROR", thisPage.ServiceID, "Contact ID", recipient.ContactID, "Reply code", reply.ReplyCode, "Reply text", reply.Text);
                    }

                    // As after HELO, this Quit has no try block around it.
                    conn.Quit();
                    return thisPageMessageResults;
                }

                // Send single recipient and update status
                //
                reply = conn.Rcpt(recipient.UserID);
                this.logStatus("Rcpt status", reply.ReplyCode.ToString(), recipient.UserID);
                // The RCPT reply records only failures. RequestedActionComplete leaves Status at
                // Scheduled, and that is what later lets the DATA result be recorded for this
                // recipient.
                switch (reply.ReplyCode)
                {
                    // A will-forward reply is treated as a failure here rather than as acceptance.
                    case SmtpReplyCode.UserNotLocalWillForward:
                        messageStatus = new SmtpMessageStatus();
                        messageStatus.MessageID = thisPage.MessageID;
                        messageStatus.DateTime = DateTime.Now;
                        messageStatus.Source = thisPage.ServiceID;
                        messageStatus.Status = SmtpMessageStatusType.ErrorSmtpUnexpectedMsgRelay;
                        messageStatus.Description = string.Format("RCPT error ({0}) {1}", thisPage.ServiceID, reply.Text);
                        messageStatus.ContactID = recipient.ContactID;

                        thisPageMessageResults.Add(messageStatus);
                        recipient.Status = messageStatus.Status;

                        TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5} {6}:{7}", "Pager service SMTP RCPT ERROR", thisPage.ServiceID, "Contact ID", recipient.ContactID, "Reply code", reply.ReplyCode, "Reply text", reply.Text);
                        break;

                    // A missing mailbox gets its own status, ErrorSmtpNoUserMailbox, which is kept
                    // apart from other remote errors.
                    case SmtpReplyCode.MailBoxNotAvailable:
                        messageStatus = new SmtpMessageStatus();
                        messageStatus.MessageID = thisPage.MessageID;
                        messageStatus.DateTime = DateTime.Now;
                        messageStatus.Source = thisPage.ServiceID;
                        messageStatus.Status = SmtpMessageStatusType.ErrorSmtpNoUserMailbox;
                        messageStatus.Description = string.Format("RCPT error ({0}) {1}", thisPage.ServiceID, reply.Text);
                        messageStatus.ContactID = recipient.ContactID;

                        thisPageMessageResults.Add(messageStatus);
                        recipient.Status = messageStatus.Status;

                        TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5} {6}:{7}", "Pager service SMTP RCPT ERROR", thisPage.ServiceID, "Contact ID", recipient.ContactID, "Reply code", reply.ReplyCode, "Reply text", reply.Text);
                        break;

                    // These three codes share ErrorSmtpRemoteServiceError.
                    case SmtpReplyCode.ServiceNotAvailable:
                    case SmtpReplyCode.ErrorActionAborted:
                    case SmtpReplyCode.ErrorActionNotTaken:
                        messageStatus = new SmtpMessageStatus();
                        messageStatus.MessageID = thisPage.MessageID;
                        messageStatus.DateTime = DateTime.Now;
                        messageStatus.Source = thisPage.ServiceID;
                        messageStatus.Status = SmtpMessageStatusType.ErrorSmtpRemoteServiceError;
                        messageStatus.Description = string.Format("RCPT error ({0}) {1}", thisPage.ServiceID, reply.Text);
                        messageStatus.ContactID = recipient.ContactID;

                        thisPageMessageResults.Add(messageStatus);
                        recipient.Status = messageStatus.Status;

                        TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5} {6}:{7}", "Pager service SMTP RCPT ERROR", thisPage.ServiceID, "Contact ID", recipient.ContactID, "Reply code", reply.ReplyCode, "Reply text", reply.Text);
                        break;

                    // Accepted: no entry yet, because the DATA step below records the outcome.
                    case SmtpReplyCode.RequestedActionComplete:
                        break;

                    // Any code not listed above, including unexpected success codes, is recorded
                    // as ErrorSmtpSyntaxError.
                    default:
                        messageStatus = new SmtpMessageStatus();
                        messageStatus.MessageID = thisPage.MessageID;
                        messageStatus.DateTime = DateTime.Now;
                        messageStatus.Source = thisPage.ServiceID;
                        messageStatus.Status = SmtpMessageStatusType.ErrorSmtpSyntaxError;
                        messageStatus.Description = string.Format("RCPT error ({0}) {1}", thisPage.ServiceID, reply.Text);
                        messageStatus.ContactID = recipient.ContactID;

                        thisPageMessageResults.Add(messageStatus);
                        recipient.Status = messageStatus.Status;

                        TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5} {6}:{7}", "Pager service SMTP RCPT ERROR", thisPage.ServiceID, "Contact ID", recipient.ContactID, "Reply code", reply.ReplyCode, "Reply text", reply.Text);
                        break;
                }

                // Send data concerning this message
                //
                var stripMessageClean = StuffLeadingDots(thisPage.MessageText.Replace("~~", ""));
                // DATA is sent after every RCPT reply, including rejected ones. The text first
                // loses every "~~" pair, and then StuffLeadingDots doubles any leading dot, e.g.
                // "Alert~~\n.end" becomes "Alert\n.end" and then "Alert\n..end".
                reply = conn.Data(stripMessageClean);
                this.logStatus("Data status", reply.ReplyCode.ToString(), String.Empty);
                // Only recipients still Scheduled after RCPT get a DATA entry, so each recipient
                // that reaches this point ends with exactly one entry, from either RCPT or DATA.
                if (recipient.Status == SmtpMessageStatusType.Scheduled)
                {
                    switch (reply.ReplyCode)
                    {
                        // Success is the only DATA outcome that is not traced as an error, and it
                        // moves the recipient to MessageSent.
                        case SmtpReplyCode.RequestedActionComplete:
                            messageStatus = new SmtpMessageStatus();
                            messageStatus.MessageID = thisPage.MessageID;
                            messageStatus.DateTime = DateTime.Now;
                            messageStatus.Source = thisPage.ServiceID;
                            messageStatus.Status = SmtpMessageStatusType.MessageSent;
                            messageStatus.Description = string.Format("DATA command ({0}) {1}", thisPage.ServiceID, reply.Text);
                            messageStatus.ContactID = recipient.ContactID;

                            thisPageMessageResults.Add(messageStatus);
                            recipient.Status = messageStatus.Status;
                            break;

                        // These three DATA refusals map to ErrorSmtpRemoteServiceError.
                        case SmtpReplyCode.ServiceNotAvailable:
                        case SmtpReplyCode.RequestActionNotTaken:
                        case SmtpReplyCode.RequestedActionAborted:
                            messageStatus = new SmtpMessageStatus();
                            messageStatus.MessageID = thisPage.MessageID;
                            messageStatus.DateTime = DateTime.Now;
                            messageStatus.Source = thisPage.ServiceID;
                            messageStatus.Status = SmtpMessageStatusType.ErrorSmtpRemoteServiceError;
                            messageStatus.Description = string.Format("DATA error ({0}) {1}", thisPage.ServiceID, reply.Text);
                            messageStatus.ContactID = recipient.ContactID;

                            thisPageMessageResults.Add(messageStatus);
                            recipient.Status = messageStatus.Status;

                            TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5} {6}:{7}", "Pager service SMTP DATA ERROR", thisPage.ServiceID, "Contact ID", recipient.ContactID, "Reply code", reply.ReplyCode, "Reply text", reply.Text);
                            break;

                        // Any other DATA reply maps to ErrorSmtpSyntaxError.
                        default:
                            messageStatus = new SmtpMessageStatus();
                            messageStatus.MessageID = thisPage.MessageID;
                            messageStatus.DateTime = DateTime.Now;
                            messageStatus.Source = thisPage.ServiceID;
                            messageStatus.Status = SmtpMessageStatusType.ErrorSmtpSyntaxError;
                            messageStatus.Description = string.Format("DATA error ({0}) {1}", thisPage.ServiceID, reply.Text);
                            messageStatus.ContactID = recipient.ContactID;

                            thisPageMessageResults.Add(messageStatus);
                            recipient.Status = messageStatus.Status;

                            TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5} {6}:{7}", "Pager service SMTP DATA ERROR", thisPage.ServiceID, "Contact ID", recipient.ContactID, "Reply code", reply.ReplyCode, "Reply text", reply.Text);
                            break;
                    }
                }
                // A 100 ms pause follows each recipient, including skipped-by-RCPT ones; a page
                // with 20 Scheduled recipients spends at least 2 seconds in these pauses.
                System.Threading.Thread.Sleep(100);
            }

            // Quit from service
            //
            reply = conn.Quit();
            this.logStatus("Quit status", reply.ReplyCode.ToString(), String.Empty);
            // QUIT must answer ServiceClosing. Otherwise one page-level entry is appended with no
            // ContactID and ErrorSmtpSyntaxError, and the recipients' statuses are left as they
            // are.
            if (reply.ReplyCode != SmtpReplyCode.ServiceClosing)
            {
                messageStatus = new SmtpMessageStatus();
                messageStatus.MessageID = thisPage.MessageID;
                messageStatus.DateTime = DateTime.Now;
                messageStatus.Source = thisPage.ServiceID;
                messageStatus.Status = SmtpMessageStatusType.ErrorSmtpSyntaxError;
                messageStatus.Description = string.Format("QUIT error ({0}) {1}", thisPage.ServiceID, reply.Text);

                thisPageMessageResults.Add(messageStatus);

                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Pager service SMTP QUIT ERROR", thisPage.ServiceID, "Reply code", reply.ReplyCode, "Reply text", reply.Text);
            }

            return thisPageMessageResults;
        }


        // SMTP END


        // SMPP BEGIN ***

        public List<SmppMessageStatus> SendMessagePageSMPP(ServiceMessage thisPage)
        {
            // Holds error entries and, for each message queried without error, one state entry.
            // Unlike the SMTP path, recipient.Status is neither read nor written here; only
            // SmppMessageState and SmppMessageId change.
            List<SmppMessageStatus> thisPageMessageResults = new List<SmppMessageStatus>();

            SmppMessageStatus messageStatus;
            MsgBindParametersType bindParameters;

            // Mark every recipient for submission
            //
            foreach (var recipient in thisPage.Recipient)
                recipient.SmppMessageState = StateON.ToSubmit;

            // set default port, when needed
            //
            if (thisPage.Port == 0)
                thisPage.Port = 2775;

            // Connect to the service
            //
            m_SmppSocket = new TcpClient();
            try
            {
                // Only SocketException is caught here. When it occurs, every recipient gets a
                // NetowrkConnectError entry and the method jumps to Cleanup before any stream
                // exists for this call.
                m_SmppSocket.Connect(thisPage.Address, thisPage.Port);
            }
            catch (System.Net.Sockets.SocketException)
            {
                foreach (ServiceMessageRecipient recipient in thisPage.Recipient)
                {
                    messageStatus = new SmppMessageStatus();
                    messageStatus.DateTime = DateTime.Now;
                    messageStatus.ContactID = recipient.ContactID;
                    // Local error codes from CommandStatus go in the same field that holds server
                    // command status values, so callers read both from CommandStatusCode.
                    messageStatus.CommandStatusCode = (int)CommandStatus.NetowrkConnectError;
                    messageStatus.SmppMessaegIdentifier = string.Empty;
                    messageStatus.SmppMessageStatusCode = SmppMessageStatusType.ProtocolError;
                    messageStatus.Description = String.Format("Unable to connect to SMPP server {0} port {1}.", thisPage.Address, thisPage.Port);
                    messageStatus.Source = cSmppPager;
                    thisPageMessageResults.Add(messageStatus);
                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "SMPP unable to connect to SMPP server at address", thisPage.Address, "On port", thisPage.Port, "Contact ID", recipient.ContactID);
                }
                goto Cleanup;
            }
            // The stream is stored in a field so IsMessageDataReady can read from it.
            m_SmppSocketStream = m_SmppSocket.GetStream();

            // Get message to send to server - send protocol BIND message
            //
            m_SmppProtocol = new SmppProtocolV5();

            m_SmppProtocol.ProtocolState = ProtocolState.Open;

            bindParameters = new MsgBindParametersType();
            bindParameters.MessageType = 2;
            bindParameters.SystemId = thisPage.AccountName;
            bindParameters.Password = thisPage.AccountPassword;
            // FormatMessage builds the outgoing bytes inside the protocol object. MessageOutgoing
            // is then called twice by the Write below, once for the buffer and once for its
            // length.
            m_SmppProtocol.FormatMessage(bindParameters);
            // Send command
            //
            m_SmppSocketStream.Write(m_SmppProtocol.MessageOutgoing(), 0, m_SmppProtocol.MessageOutgoing().Length);

            // Check response health
            //
            if (IsMessageDataReady() == false)
            {
                // If no complete bind response arrives within IsMessageDataReady's 10-second
                // window, every recipient fails with TimeoutBindCommand, because nothing has been
                // submitted yet.
                foreach (ServiceMessageRecipient recipient in thisPage.Recipient)
                {
                    messageStatus = new SmppMessageStatus();
                    messageStatus.DateTime = DateTime.Now;
                    messageStatus.ContactID = recipient.ContactID;
                    messageStatus.CommandStatusCode = (int)CommandStatus.TimeoutBindCommand;
                    messageStatus.SmppMessaegIdentifier = string.Empty;
                    messageStatus.SmppMessageStatusCode = SmppMessageStatusType.ProtocolError;
                    messageStatus.Description = "Communcations timeout getting Bind response.";
                    messageStatus.Source = cSmppPager;
                    thisPageMessageResults.Add(messageStatus);
                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}", "SMPP communcations timeout getting Bind response", thisPage.Address, "Contact ID", recipient.ContactID);
                }

                goto Cleanup;
            }

            // Decode response
            //
            m_SmppProtocol.DecodeIncomingMessage();

            // Check for proper response/command status
            //
            if (m_SmppProtocol.CurrentMessageStatus != (int)CommandStatus.OK)
            {
                // Any non-OK bind status is copied into each recipient's entry. The session ends
                // without Unbind, as it does on every jump to Cleanup.
                foreach (ServiceMessageRecipient recipient in thisPage.Recipient)
                {
                    messageStatus = new SmppMessageStatus();
                    messageStatus.DateTime = DateTime.Now;
                    messageStatus.ContactID = recipient.ContactID;
                    messageStatus.CommandStatusCode = m_SmppProtocol.CurrentMessageStatus;
                    messageStatus.SmppMessaegIdentifier = string.Empty;
                    messageStatus.SmppMessageStatusCode = SmppMessageStatusType.ProtocolError;
                    messageStatus.Description = "Bind response indicates error.";
                    messageStatus.Source = cSmppPager;
                    thisPageMessageResults.Add(messageStatus);
                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "SMPP bind response indicates error", thisPage.Address, "Contact ID", recipient.ContactID, "Current message status", m_SmppProtocol.CurrentMessageStatus);
                }

                goto Cleanup;
            }

            // All bind along open communication, so now, send and query each message.
            //
            for (int i = 0; i < thisPage.Recipient.Count; i++)
            {
                // Send message
                //
                if (thisPage.Recipient[i].SmppMessageState == StateON.ToSubmit)
                {
                    // Every recipient was set to ToSubmit at the top, so each one gets a SubmitSm
                    // with the page text, the Default priority, RegisteredDelivery 0 and
                    // TimeToLiveMilliseconds 0.
                    MsgSubmitSmParametersType msgSmSend = new MsgSubmitSmParametersType();
                    msgSmSend.DestinationAddress = thisPage.Recipient[i].UserID;
                    msgSmSend.MessageText = thisPage.MessageText;
                    msgSmSend.PriorityFlag = (byte)AlertDeliveryNotificationPriority.Default;
                    msgSmSend.RegisteredDelivery = 0x00;
                    msgSmSend.TimeToLiveMilliseconds = 0;
                    // Each FormatMessage call replaces the previous outgoing message, so the Write
                    // must follow it directly.
                    m_SmppProtocol.FormatMessage(msgSmSend);
                    // Send command
                    //
                    m_SmppSocketStream.Write(m_SmppProtocol.MessageOutgoing(), 0, m_SmppProtocol.MessageOutgoing().Length);

                    // Check response health
                    //
                    if (IsMessageDataReady() == false)
                    {
                        // A submit timeout records only this recipient and jumps to Cleanup. The
                        // recipients after it get no entry, and no Unbind is sent.
                        messageStatus = new SmppMessageStatus();
                        messageStatus.DateTime = DateTime.Now;
                        messageStatus.ContactID = thisPage.Recipient[i].ContactID;
                        messageStatus.CommandStatusCode = (int)CommandStatus.TimeoutSubmitSmCommand;
                        messageStatus.SmppMessaegIdentifier = string.Empty;
                        messageStatus.SmppMessageStatusCode = SmppMessageStatusType.ProtocolError;
                        messageStatus.Description = "Communcations timeout getting SubmitSm response";
                        messageStatus.Source = cSmppPager;
                        thisPageMessageResults.Add(messageStatus);
                        TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}", "SMPP communcations timeout getting SubmitSm response", thisPage.Address, "Recipient ID", thisPage.Recipient[i].ContactID); goto Cleanup;
                    }

                    // Decode response
                    //
                    m_SmppProtocol.DecodeIncomingMessage();

                    // Check for proper response/command status
                    //
                    if (m_SmppProtocol.CurrentMessageStatus != (int)CommandStatus.OK)
                    {
                        // A rejected submit is reported with SmppMessageStatusCode Scheduled
                        // rather than ProtocolError, and it stops the page the same way a timeout
                        // does.
                        messageStatus = new SmppMessageStatus();
                        messageStatus.DateTime = DateTime.Now;
                        messageStatus.ContactID = thisPage.Recipient[i].ContactID;
                        messageStatus.CommandStatusCode = m_SmppProtocol.CurrentMessageStatus;
                        messageStatus.SmppMessaegIdentifier = string.Empty;
                        messageStatus.SmppMessageStatusCode = SmppMessageStatusType.Scheduled;
                        messageStatus.Description = "SubmitSm response indicates error.";
                        messageStatus.Source = cSmppPager;
                        thisPageMessageResults.Add(messageStatus);
                        TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "SMPP submitSm response indicates error", thisPage.Address, "Recipient ID", thisPage.Recipient[i].ContactID, "Current message status", m_SmppProtocol.CurrentMessageStatus);
                        goto Cleanup;
                    }

                    // Save this message's id
                    //
                    thisPage.Recipient[i].SmppMessageId = m_SmppProtocol.CurrentMessageId;
                }

                // Query message
                //
                if (thisPage.Recipient[i].SmppMessageId.Length > 0 && thisPage.Recipient[i].SmppMessageState == StateON.QueueScheduled | thisPage.Recipient[i].SmppMessageState == StateON.Transmitting | thisPage.Recipient[i].SmppMessageState == StateON.ToSubmit)
                {
                    // Query remote server about message state
                    //
                    MsgQuerySmParametersType msgSmQuery = new MsgQuerySmParametersType();
                    // The query reuses the id saved from the SubmitSm response, so within the same
                    // loop pass each successful submit is followed straight away by its QuerySm.
                    msgSmQuery.MessageId = thisPage.Recipient[i].SmppMessageId;

                    m_SmppProtocol.FormatMessage(msgSmQuery);

                    m_SmppSocketStream.Write(m_SmppProtocol.MessageOutgoing(), 0, m_SmppProtocol.MessageOutgoing().Length);

                    // Check response health
                    //
                    if (IsMessageDataReady() == false)
                    {
                        // A query timeout is reported as Scheduled with TimeoutQuerySmCommand and
                        // ends the page, leaving the recipients after it unsent.
                        messageStatus = new SmppMessageStatus();
                        messageStatus.DateTime = DateTime.Now;
                        messageStatus.ContactID = thisPage.Recipient[i].ContactID;
                        messageStatus.CommandStatusCode = (int)CommandStatus.TimeoutQuerySmCommand;
                        messageStatus.SmppMessaegIdentifier = string.Empty;
                        messageStatus.SmppMessageStatusCode = SmppMessageStatusType.Scheduled;
                        messageStatus.Description = "Communcations timeout getting QuerySm response";
                        messageStatus.Source = cSmppPager;
                        thisPageMessageResults.Add(messageStatus);
                        TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}", "SMPP communcations timeout getting QuerySm response", thisPage.Address, "Recipient ID", thisPage.Recipient[i].ContactID);
                        goto Cleanup;
                    }

                    // Decode response
                    //
                    m_SmppProtocol.DecodeIncomingMessage();

                    // Check for proper response/command status
                    //
                    if (m_SmppProtocol.CurrentMessageStatus != (int)CommandStatus.OK)
                    {
                        // A non-OK query status also ends the page, although the message itself
                        // was already accepted by the submit above.
                        messageStatus = new SmppMessageStatus();
                        messageStatus.DateTime = DateTime.Now;
                        messageStatus.ContactID = thisPage.Recipient[i].ContactID;
                        messageStatus.CommandStatusCode = m_SmppProtocol.CurrentMessageStatus;
                        messageStatus.SmppMessaegIdentifier = string.Empty;
                        messageStatus.SmppMessageStatusCode = SmppMessageStatusType.Scheduled;
                        messageStatus.Description = "QuerySm response indicates error.";
                        messageStatus.Source = cSmppPager;
                        thisPageMessageResults.Add(messageStatus);
                        TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "SMPP querySm response indicates error", thisPage.Address, "Recipient ID", thisPage.Recipient[i].ContactID, "Current message status", m_SmppProtocol.CurrentMessageStatus);
                        goto Cleanup;
                    }
                    else
                    {
                        // Save this message's new state
                        //
                        messageStatus = new SmppMessageStatus();
                        // This is the only entry type that carries the server message id, and its
                        // SmppMessageStatusCode is the delivery state decoded from the query
                        // response.
                        messageStatus.DateTime = System.DateTime.Now;
                        messageStatus.ContactID = thisPage.Recipient[i].ContactID;
                        messageStatus.CommandStatusCode = m_SmppProtocol.CurrentMessageStatus;
                        messageStatus.SmppMessaegIdentifier = thisPage.Recipient[i].SmppMessageId;
                        messageStatus.SmppMessageStatusCode = m_SmppProtocol.CurrentMessageDeliveryStatus;
                        messageStatus.Description = "New message state";
                        messageStatus.Source = cSmppPager;
                        thisPageMessageResults.Add(messageStatus);
                    }
                }
            }

            // Unbind command
            //
            m_SmppProtocol.FormatMessage(new MsgUnbindParameterType());

            // Unbind is reached only when every recipient was submitted and queried without error.
            m_SmppSocketStream.Write(m_SmppProtocol.MessageOutgoing(), 0, m_SmppProtocol.MessageOutgoing().Length);

            // Check protocol data
            //
            if (IsMessageDataReady() == false)
            {
                // Unbind results are page-level, so ContactID is empty. A timeout here records an
                // entry and then falls through to Cleanup.
                messageStatus = new SmppMessageStatus();
                messageStatus.DateTime = DateTime.Now;
                messageStatus.ContactID = string.Empty;
                messageStatus.CommandStatusCode = (int)CommandStatus.TimeoutUnbindCommand;
                messageStatus.SmppMessaegIdentifier = string.Empty;
                messageStatus.SmppMessageStatusCode = SmppMessageStatusType.Scheduled;
                messageStatus.Description = "Communcations timeout getting Unbind response";
                messageStatus.Source = cSmppPager;
                thisPageMessageResults.Add(messageStatus);
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", "SMPP communcations timeout getting Unbind response", thisPage.Address);
            }
            else
            {
                m_SmppProtocol.DecodeIncomingMessage();

                // Check for proper response/command status
                //
                if (m_SmppProtocol.CurrentMessageStatus != (int)CommandStatus.OK)
                {
                    // A non-OK unbind status is recorded the same way, with the decoded status in
                    // place of the local timeout code.
                    messageStatus = new SmppMessageStatus();
                    messageStatus.DateTime = DateTime.Now;
                    messageStatus.ContactID = string.Empty;
                    messageStatus.CommandStatusCode = m_SmppProtocol.CurrentMessageStatus;
                    messageStatus.SmppMessaegIdentifier = string.Empty;
                    messageStatus.SmppMessageStatusCode = SmppMessageStatusType.Scheduled;
                    messageStatus.Description = "Unbind response indicates error.";
                    messageStatus.Source = cSmppPager;
                    thisPageMessageResults.Add(messageStatus);
                    TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}", "SMPP unbind response indicates error", thisPage.Address, "Current message status", m_SmppProtocol.CurrentMessageStatus);
                    goto Cleanup;
                }
            }
            // Every exit after the connect attempt lands here. The stream is closed if the field
            // is set, and the socket only while it still reports Connected.
            Cleanup:

            // Always close socket, if open
            //
            if (m_SmppSocketStream != null)
                m_SmppSocketStream.Close();
            if (m_SmppSocket.Connected == true)
                m_SmppSocket.Close();

            // The list reaches the caller even when a step failed; failures show up as entries,
            // not as exceptions.
            return thisPageMessageResults;
        }

        // Support function and overrides

        const string cSTripToken = "\r\n.\r\n";
        /// <summary>
        /// The token is a dot alone on a CRLF-delimited line, and the replacement is the same line
        /// with the dot doubled; both are used only by StripMessageClean.
        /// </summary>
        const string cSTripReplace = "\r\n..\r\n";

        /// <summary>
        /// Splits on '\n' only, so a '\r' stays at the end of the earlier line and a dot after CRLF
        /// is still found: "a\r\n.b\r\n." becomes "a\r\n..b\r\n..". A null text throws on Split.
        /// </summary>
        private static string StuffLeadingDots(string text)
        {
            // Double any dot that begins a line so the DATA section cannot be ended early
            //
            string[] lines = text.Split('\n');
            for (int i = 0; i < lines.Length; i++)
            {
                if (lines[i].StartsWith("."))
                    lines[i] = "." + lines[i];
            }
            return string.Join("\n", lines);
        }

        /// <summary>
        /// Traced example: "Head\r\n\r\n~~Body\r\n.\r\nEnd" becomes "Head\n\n~~Body\n..\nEnd", the
        /// marker is found at index 4, and the text from index 8 gives "Body\n..\nEnd". Without the
        /// marker the whole normalized text is returned. Only a dot that sits alone between two
        /// CRLFs is doubled. string.Format with no arguments returns the constants unchanged, since
        /// they contain no braces.
        /// </summary>
        private string StripMessageClean(string message)
        {
            // Escape lone dots, drop carriage returns and keep only the text after the last "~~" token
            //

            string stripMessageToken = string.Format(cSTripToken);
            string stripMessageReplace = string.Format(cSTripReplace);

            var messageNorm = message.Replace(stripMessageToken, stripMessageReplace).Replace("\r", "");
            int messageClean = messageNorm.LastIndexOf("\n\n~~");
            messageClean = messageClean < 0 ? 0 : messageClean + 4;
            int messageSize = messageNorm.Length - messageClean;
            var messageEcho = messageNorm.Substring(messageClean, messageSize);
            return messageEcho;
        }

        /// <summary>
        /// Hands each Scheduled recipient to SendMail with UseSsl set, with the account name
        /// serving as both display name and login. Unlike the plain path, one recipient's failure
        /// does not stop the rest, and the text is cleaned by StripMessageClean rather than
        /// StuffLeadingDots.
        /// </summary>
        private List<SmtpMessageStatus> SendPageWithSslSMTP(ServiceMessage thisPage)
        {
            List<SmtpMessageStatus> thisPageMessageResults = new List<SmtpMessageStatus>();
            SmtpMessageStatus messageStatus;

            // Strip the message text
            // ## note the smtp stream is highly sensistive to what gets sent, so make sure you strip
            // out all of the leading/end of data destined by smtp transport.
            //
            var clean = StripMessageClean(thisPage.MessageText);

            // set default port, when needed
            //
            if (thisPage.Port == 0)
                thisPage.Port = 25;

            // Port 0 was turned into 25 just above, so the SSL path uses the same default as plain
            // SMTP unless the page gives a port.
            SendMail sendMessage = new SendMail();
            sendMessage.SmtpHost = thisPage.Address;
            sendMessage.SmtpPort = thisPage.Port;
            sendMessage.UseSsl = true;
            sendMessage.DisplayName = thisPage.AccountName;
            sendMessage.SmtpUser = thisPage.AccountName;
            sendMessage.SmtpPassword = thisPage.AccountPassword;

            // Send to each recipient and mark status
            //

            foreach (var recipient in thisPage.Recipient)
            {
                // The same Scheduled-only rule as the plain path, so a repeat call retries only
                // recipients not yet marked.
                if (recipient.Status != SmtpMessageStatusType.Scheduled)
                    continue;

                try
                {
                    // Each recipient gets a separate SendMessage call with the page's subject and
                    // the cleaned text.
                    sendMessage.SendMessage(recipient.UserID, thisPage.SenderReturnAddress, thisPage.Subject, clean);
                }
                catch (Exception ex)
                {
                    // Any exception becomes an ErrorSmtpRemoteServiceError entry carrying the
                    // exception message, and the loop moves on to the next recipient.
                    messageStatus = new SmtpMessageStatus();
                    messageStatus.MessageID = thisPage.MessageID;
                    messageStatus.DateTime = DateTime.Now;
                    messageStatus.Source = thisPage.ServiceID;
                    messageStatus.Status = SmtpMessageStatusType.ErrorSmtpRemoteServiceError;
                    messageStatus.Description = string.Format("DATA error ({0}) {1}", thisPage.ServiceID, ex.Message);
                    messageStatus.ContactID = recipient.ContactID;

                    thisPageMessageResults.Add(messageStatus);
                    recipient.Status = messageStatus.Status;
                    continue;
                }

                // Reaching this point means only that SendMessage returned without throwing, and
                // that alone is recorded as MessageSent with a fixed description.
                messageStatus = new SmtpMessageStatus();
                messageStatus.MessageID = thisPage.MessageID;
                messageStatus.DateTime = DateTime.Now;
                messageStatus.Source = thisPage.ServiceID;
                messageStatus.Status = SmtpMessageStatusType.MessageSent;
                messageStatus.Description = string.Format("DATA command ({0}) {1}", thisPage.ServiceID, "Sent Successfully");
                messageStatus.ContactID = recipient.ContactID;
                thisPageMessageResults.Add(messageStatus);
                recipient.Status = messageStatus.Status;
            }


            return thisPageMessageResults;
        }

        /// <summary>
        /// Returns true once HasEnoughDataForIncomingMessage reports a whole message buffered, and
        /// false when the deadline passes first. While DataAvailable is true, bytes are read one at
        /// a time and queued without any other check, so a burst is drained completely before the
        /// protocol is asked.
        /// </summary>
        private bool IsMessageDataReady()
        {
            // The 10-second deadline counts from entry, not from the last byte received.
            DateTime waitTime = DateTime.Now;
            while (true)
            {
                if (m_SmppSocketStream.DataAvailable)
                {
                    int incomingByte = m_SmppSocketStream.ReadByte();
                    m_SmppProtocol.IncomingData.Enqueue((byte)incomingByte);
                    continue;
                }
                else if (m_SmppProtocol.HasEnoughDataForIncomingMessage())
                {
                    break;
                }
                else if (DateTime.Now > waitTime.AddSeconds(10))
                {
                    // Connection flaw reading from data stream
                    return false;
                }
                // An idle pass sleeps 500 ms, so the deadline is checked about 20 times and can be
                // overshot by up to half a second.
                System.Threading.Thread.Sleep(500);
            }

            return true;
        }

        /// <summary>
        /// Prints the time of day, the step name, the reply code and an optional detail. With an
        /// empty param2 the line simply ends in a space.
        /// </summary>
        private void logStatus(string msgType, string param1, string param2)
        {
            Console.WriteLine(string.Format("{0} -- {1} = {2} {3}", DateTime.Now.TimeOfDay, msgType, param1, param2));
        }
    }

    // Enums
    //

    public enum CommandStatus : int
    {
        /// <summary>
        /// The listed values are compared with CurrentMessageStatus after each decode, and OK is
        /// the only value accepted. Codes 10001 to 10005 sit far above the highest protocol value
        /// here, 0x112 (274); this class writes them itself when no server response was decoded,
        /// for a failed connect and for bind, submit, query or unbind timeouts.
        /// </summary>
        OK = 0x00,
        InvalidMessageLength = 0x01,
        CommandLengthError = 0x02,
        InvalidCommandID = 0x03,
        IncorrectBindStatus = 0x04,
        AlreayInBoundState = 0x05,
        InvalidPriorirtFlag = 0x06,
        InvalidRegisteredDeliveryFlag = 0x07,
        SystemError = 0x08,
        InvalidSourceAddress = 0x0A,
        InvalidDestinationAddress = 0x0B,
        InvalidMessageID = 0x0C,
        BindFailed = 0x0D,
        InvalidPassword = 0x0E,
        InvalidSystemID = 0x0F,
        CancelSmFailed = 0x11,
        ReplaceSmFailed = 0x13,
        MessageQueueFull = 0x14,
        InvalidServiceType = 0x15,
        InvalidNumberOfDestinations = 0x33,
        InvalidDistributionListName = 0x34,
        InvalidDestinationFlag = 0x40,
        InvalidSubmitReplace = 0x42,
        InvalidEsmClaaField = 0x43,
        CannotSubmitToDistList = 0x44,
        SubmitFailed = 0x45,
        InvalidSourceTon = 0x48,
        InvalidSourceNpi = 0x49,
        InvalidDestTon = 0x50,
        InvalidDestNpi = 0x51,
        InvalidSystemType = 0x53,
        InvalidReplaceFlag = 0x54,
        InvalidNumberMessages = 0x55,
        ThrottlingError = 0x58,
        InvalidSchedDeliveryTime = 0x61,
        InvalidValidityPeriod = 0x62,
        InvalidDefinedMessageID = 0x63,
        ReceiverTemporaryError = 0x64,
        ReceiverPermanentError = 0x65,
        ReceiverRejectMessage = 0x66,
        QuerySmFailed = 0x67,
        TlvStreamInvalid = 0xC0,
        TlvNotAllowed = 0xC1,
        TlvInvalidLength = 0xC2,
        TlvMissing = 0xC3,
        TlvInvalidValue = 0xC4,
        DeliveryFailure = 0xFE,
        UnknownError = 0xFF,
        ServiceTypeUnauthorized = 0x100,
        OperationProhibited = 0x101,
        ServiceTypeUnavailable = 0x102,
        ServiceTypeDenied = 0x103,
        InvalidDataCoding = 0x104,
        InvalidSourceAddressSubunit = 0x105,
        InvalidDestAddressSubunit = 0x106,
        InvalidBroadcastFrequency = 0x107,
        InvalidBroadcastAliasName = 0x108,
        InvalidBroadcastAreaFormat = 0x109,
        InvalidNumberBroadcastAreas = 0x10A,
        InvalidBroadcastContentType = 0x10B,
        InvalidBroadcastMsgClass = 0x10C,
        BroadcastSmFailed = 0x10D,
        QueryBroadcastSmFailed = 0x10E,
        CancelBroadcastSmFailed = 0x10F,
        InvalidNumberRepeatedBroadcast = 0x111,
        InvalidBroadcastChannelIndicator = 0x112,

        // Local error codes
        NetowrkConnectError = 10001,
        TimeoutBindCommand = 10002,
        TimeoutSubmitSmCommand = 10003,
        TimeoutQuerySmCommand = 10004,
        TimeoutUnbindCommand = 10005
    }

    /// <summary>
    /// Default (0) is cast to byte for PriorityFlag in SubmitSm, and all four values fit in one
    /// byte.
    /// </summary>
    public enum AlertDeliveryNotificationPriority : int
    {
        Default = 0,
        Low = 1,
        Medium = 2,
        High = 3
    }

    /// <summary>
    /// Values have gaps between 0x04 and 0x09, so casting 5 to 8 to this type yields a value with
    /// no name.
    /// </summary>
    public enum DataCoding : int
    {
        McSpecific = 0x00,
        Ascii = 0x01,
        Binary = 0x02,
        Latin = 0x03,
        GsmBinary = 0x04,
        Pictogram = 0x09,
        Music = 0x0A
    }

    /// <summary>
    /// Numbered 0x00 to 0x03 in order; an int outside that range cast to this type has no name.
    /// </summary>
    public enum DeliveryFailureReason : int
    {
        DestinationUnavailable = 0x00,
        DestinationAddressInvalid = 0x01,
        PermanentNetworkError = 0x02,
        TemporaryNetworkError = 0x03
    }
}
