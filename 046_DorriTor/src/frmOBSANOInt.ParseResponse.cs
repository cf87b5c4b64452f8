/*
 * Handles one reply from OBSANO at a time. ParseResponse takes the XML carried in an ElapsedTime
 * and has an XMLProcessor reduce it to a status word. From that word it adjusts the shared
 * counters RequestsPending, StatusTally, StatsResults and StatsErrors and picks the next
 * WebRequestTimer interval. For a delivered response it also sorts the message into a DMV, NCIC or
 * Wanted category for turnaround timing and queues the raw XML on ResultsQueue. The timer is
 * restarted in a finally block, and UpdateStatusDisplay then copies counters and queue sizes to
 * labels, marshalling to the UI thread when needed; the two file loggers share one lock-and-append
 * pattern.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using AxMSWinsockLib;
using Microsoft.VisualBasic.CompilerServices;

namespace DorriTor
{
    public partial class frmOBSANOInt : Form
    {
        /// <summary>
        /// Called with one finished poll; oElapsedTime supplies the reply XML plus the start,
        /// invoke and end timestamps that the summary lines report. Nothing is returned: every
        /// effect lands on form fields, queues and the timer. Exceptions from parsing are logged to
        /// the error log rather than thrown, but the display updates at the end run outside the
        /// try.
        /// </summary>
        private void ParseResponse(ElapsedTime oElapsedTime)
        {
            string Source;
            string ProcessedResult;
            string MessageBodyOut;
            string Status;
            string ResponseType = "";
            string CJISMessageKey;
            string UUID;
            string RequestStatusDef;
            string TransactionStatusDef;
            string TransactionDescDef;
            string FieldDef;
            // QuerySeconds stays 0 when a delivered reply has no UUID, so the status handler is
            // then called with 0 seconds.
            DateTime QueryStart = DateTime.MinValue;
            int QuerySeconds = 0;

            try
            {
                bFirstConnect = false;

                XMLProcessor oXmlProcessor;
                CJISMessageKey = "";
                Status = "";
                UUID = "";
                MessageBodyOut = "";
                ProcessedResult = "";
                Source = "";

                // Despite its name, ResponseType holds the whole raw reply XML, and that same
                // string is what gets logged and placed on ResultsQueue.
                ResponseType = oElapsedTime.XMLStr;

                //Process the xml response to find out what OBSANO returned.
                oXmlProcessor = new XMLProcessor();
                // ProcessReturnMessage returns the status word that drives the switch below and
                // fills Source by reference. Source is later read with Conversion.Val as the count
                // of available responses, so text that does not start with a number reads as 0.
                ProcessedResult = oXmlProcessor.ProcessReturnMessage(ResponseType, ref ProcessedResult, ref Source);
                        
                // StatusTally counts how many replies in a row carried the same status. A repeat
                // of the previous StatusReturned adds one, and any change restarts the count at 1.
                // The comparison is binary, so case matters.
                if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(StatusReturned, ProcessedResult, false) == 0)
                {
                    StatusTally = checked(StatusTally + 1L);
                }
                else
                {
                    StatusTally = 1L;
                }

                // Past 8640 the tally wraps back to 1, so it stays bounded during a long run of
                // one status.
                if (StatusTally > 8640)
                {
                    StatusTally = 1L;
                }
                // Stored only after the comparison, so the next call compares against this reply.
                StatusReturned = ProcessedResult;

                //Check to see what status OBSANO reported in the last request posted
                //to its queue.
                switch (ProcessedResult)
                {
                    case "Pending":
                        {
                            // With XML logging off the summary goes only to ShowText. With it on,
                            // AddToXMLLog writes the file and also passes the text to ShowText,
                            // and the entry adds the response queue count and the RequestStatus,
                            // TransactionStatus and TransactionDescription fields.
                            if (bLogXML == false)
                            {
                                ShowText(
                                    GetDateTime() +
                                    "-Parsed-Pending..." +
                                    "Query accepted-Available Responses-" +
                                    Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Conversion.Val(Source)) +
                                    " -Times-Start-" +
                                    Microsoft.VisualBasic.CompilerServices.Conversions.ToString(oElapsedTime.StartTime) +
                                    "-Invoked-" +
                                    Microsoft.VisualBasic.CompilerServices.Conversions.ToString(oElapsedTime.InvokeStartTime) +
                                    "-Invoked End-" +
                                    Microsoft.VisualBasic.CompilerServices.Conversions.ToString(oElapsedTime.InvokeEndTime) +
                                    "-End-" +
                                    Microsoft.VisualBasic.CompilerServices.Conversions.ToString(oElapsedTime.EndTime) +
                                    "\r\n-Total Elapsed Time-" +
                                    Microsoft.VisualBasic.CompilerServices.Conversions.ToString(
                                        checked((long)Math.Round(oElapsedTime.EndTime.Subtract(oElapsedTime.StartTime).TotalSeconds)) / 1L
                                        ) +
                                    "\r\n");
                            }
                            else
                            {
                                // Each GetField call gets its own default variable, set to "\0"
                                // and passed by reference. Elsewhere in this method a returned
                                // "\0" is treated as the field being absent.
                                RequestStatusDef = "\0";
                                TransactionStatusDef = "\0";
                                TransactionDescDef = "\0";
                                AddToXMLLog("frmOBSANOInt.ParseResponse",
                                            "-Parsed-Pending..." +
                                            "Query accepted-Available Responses-" +
                                            Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Conversion.Val(Source)) +
                                            " -Times-Start-" +
                                            Microsoft.VisualBasic.CompilerServices.Conversions.ToString(oElapsedTime.StartTime) +
                                            "-Invoked-" +
                                            Microsoft.VisualBasic.CompilerServices.Conversions.ToString(oElapsedTime.InvokeStartTime) +
                                            "-Invoked End-" +
                                            Microsoft.VisualBasic.CompilerServices.Conversions.ToString(oElapsedTime.InvokeEndTime) +
                                            "-End-" +
                                            Microsoft.VisualBasic.CompilerServices.Conversions.ToString(oElapsedTime.EndTime) +
                                            "\r\n-Total Elapsed Time-" +
                                            Microsoft.VisualBasic.CompilerServices.Conversions.ToString(
                                                checked((long)Math.Round(oElapsedTime.EndTime.Subtract(oElapsedTime.StartTime).TotalSeconds)) / 1L
                                                ) +
                                            "\r\nResponse Queue Count-" + ResponseQueue.Count.ToString() +
                                            " RequestStatus: " + oXmlProcessor.GetField("//cjx:RequestStatus", ref RequestStatusDef) +
                                            "TransactionStatus: " + oXmlProcessor.GetField("//cjx:TransactionStatus", ref TransactionStatusDef) +
                                            " " + oXmlProcessor.GetField("//cjx:TransactionDescription", ref TransactionDescDef));
                            }

                            //This counter is increased to let the processor know that there is work to do. 
                            //When an actual response is processed (data is actually returned, then this counter is decreased.
                            //this allows each request\ response to be paired and assure that there
                            //are not extra request still in the queue.
                            RequestsPending = checked(RequestsPending + 1L);

                            // RequestsPending is capped at 32767, so a long stream of Pending
                            // replies cannot grow it without bound.
                            if (RequestsPending > 32767)
                            {
                                RequestsPending = 32767L;
                            }
                            break;
                        }

                    case "ResponseNotAvailable":
                        {
                            // ProcessNAStatus receives the duration of the last web-service access
                            // in whole seconds, from LastWSAccessStartTime to LastWSAccessEndTime;
                            // for example, a 2.6 s access passes 3. The checked cast to int throws
                            // on overflow, and the outer catch logs that.
                            ProcessNAStatus(
                                checked((int)((long)Math.Round(LastWSAccessEndTime.Subtract(LastWSAccessStartTime).TotalSeconds)
                                      / 1L)));

                            RequestStatusDef = "\0";
                            TransactionStatusDef = "\0";
                            TransactionDescDef = "\0";
                            // This call is made whatever bLogXML is, but AddToXMLLog returns at
                            // once when XML logging is off. The entry is therefore written only
                            // when logging is on, while the ShowText summary below is shown either
                            // way.
                            AddToXMLLog("frmOBSANOInt.ParseResponse",
                                        "Response Queue Count-" + Microsoft.VisualBasic.CompilerServices.Conversions.ToString(ResponseQueue.Count) +
                                        " RequestStatus: " + oXmlProcessor.GetField("//cjx:RequestStatus", ref RequestStatusDef) +
                                        " TransactionStatus: " + oXmlProcessor.GetField("//cjx:TransactionStatus", ref TransactionStatusDef) + " " +
                                        oXmlProcessor.GetField("//cjx:TransactionDescription", ref TransactionDescDef));

                            // Elapsed times use Math.Round's default banker's rounding, so 2.5 s
                            // shows as 2 and 3.5 s as 4.
                            ShowText(GetDateTime() + "-Parsed-ResponseNotAvailable-Responses Available-" +
                                                Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Conversion.Val(Source)) +
                                                " -Times -Start-" + Microsoft.VisualBasic.CompilerServices.Conversions.ToString(oElapsedTime.StartTime) +
                                                "-Invoked-" + Microsoft.VisualBasic.CompilerServices.Conversions.ToString(oElapsedTime.InvokeStartTime) +
                                                "-Invoked End-" + Microsoft.VisualBasic.CompilerServices.Conversions.ToString(oElapsedTime.InvokeEndTime) +
                                                "-End-" + Microsoft.VisualBasic.CompilerServices.Conversions.ToString(oElapsedTime.EndTime) +
                                                "\r\n-Total Elapsed Time-" +
                                                Microsoft.VisualBasic.CompilerServices.Conversions.ToString(
                                                    checked((long)Math.Round(oElapsedTime.EndTime.Subtract(oElapsedTime.StartTime).TotalSeconds)) / 1L
                                                    ) + "\r\n");
                                                // Timer intervals are in milliseconds while
                                                // PollInterval is kept in seconds, as
                                                // NextWebRequestInterval receives the unscaled
                                                // value. With PollInterval 5 the next poll is set
                                                // for 5000 ms.
                                                WebRequestTimer.Interval = checked(PollInterval * 1000);
                                                NextWebRequestInterval = PollInterval;
                            break;
                        }

                    // Both status words are handled the same way. This is the only branch that
                    // counts a result in StatsResults and pairs it off against an earlier Pending.
                    case "ResponseRetrieved":
                    case "ResponseReceived":
                        {
                            if (bLogXML == false)
                            {
                                ShowText(GetDateTime() + "-Parsed-Response Received-responses available-" +
                                                    Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Conversion.Val(Source)) +
                                                    " -Times -Start-" + Microsoft.VisualBasic.CompilerServices.Conversions.ToString(oElapsedTime.StartTime) +
                                                    "-Invoked-" + Microsoft.VisualBasic.CompilerServices.Conversions.ToString(oElapsedTime.InvokeStartTime) +
                                                    "-Invoked End-" + Microsoft.VisualBasic.CompilerServices.Conversions.ToString(oElapsedTime.InvokeEndTime) +
                                                    "-End-" + Microsoft.VisualBasic.CompilerServices.Conversions.ToString(oElapsedTime.EndTime) +
                                                    "\r\n-Total Elapsed Time-" +
                                                    Microsoft.VisualBasic.CompilerServices.Conversions.ToString(
                                                        checked((long)Math.Round(oElapsedTime.EndTime.Subtract(oElapsedTime.StartTime).TotalSeconds)) / 1L
                                                        ) + "\r\n");
                            }
                            else
                            {
                                // With logging on, the entry records the full reply XML.
                                AddToXMLLog("frmOBSANOInt.ParseResponse", "Response Queue Count-" + ResponseQueue.Count.ToString() + " processRequest Output-" + ResponseType);
                            }

                            // One pending request is settled for each delivered response. The
                            // count is floored at 0, so a response with no matching Pending cannot
                            // drive it negative.
                            RequestsPending = checked(RequestsPending - 1L);
                            if (RequestsPending < 0)
                            {
                                RequestsPending = 0;
                            }

                            // A 10 ms interval with NextWebRequestInterval 0 brings the next poll
                            // almost at once, so further waiting responses are fetched without a
                            // full PollInterval delay.
                            WebRequestTimer.Interval = 10;
                            NextWebRequestInterval = 0;

                            FieldDef = "\0";
                            // The message key decides the turnaround category. A "\0" result means
                            // the key was absent, which leaves Status empty.
                            CJISMessageKey = oXmlProcessor.GetField("//cjx:CJISMessageKey", ref FieldDef);
                            if (
                                Microsoft.VisualBasic.CompilerServices.Operators.CompareString(CJISMessageKey, "\0", false) !=
                                0)
                            {
                                // Keys map to DMV, NCIC, Wanted, Admin or CNDA, and any unlisted
                                // key gives an empty Status. Only DMV, NCIC and Wanted reach a
                                // status handler below, so Admin and CNDA responses are queued and
                                // counted but not timed.
                                switch (CJISMessageKey)
                                {
                                    case "QA":
                                    case "QB":
                                    case "QG":
                                    case "QH":
                                    case "QR":
                                    case "QS":
                                        {
                                            Status = "NCIC";
                                            break;
                                        }

                                    case "BQ":
                                    case "FQ":
                                    case "IQ":
                                        {
                                            Status = "NCIC";
                                            break;
                                        }

                                    case "DQ":
                                    case "KQ":
                                    case "RQ":
                                        {
                                            Status = "DMV";
                                            break;
                                        }

                                    case "R1":
                                    case "R5":
                                        {
                                            Status = "DMV";
                                            break;
                                        }

                                    case "BSUM":
                                    case "BOP1":
                                        {
                                            Status = "Wanted";
                                            break;
                                        }

                                    case "BOP2":
                                        {
                                            Status = "Wanted";
                                            break;
                                        }

                                    // For these two keys the category comes from the unstructured
                                    // response text rather than from the key alone.
                                    case "Q2S1":
                                    case "Q2SX":
                                        {
                                            FieldDef = "\0";
                                            MessageBodyOut =
                                                oXmlProcessor.GetField("//cjx:CJISUnstructuredQueryResponse",
                                                                       ref FieldDef);
                                            if (
                                                Microsoft.VisualBasic.CompilerServices.Operators.CompareString(
                                                    MessageBodyOut, "\0", false) != 0)
                                            {
                                                // InStr with CompareMethod.Text ignores case and
                                                // returns a 1-based position, or 0 when the text is
                                                // not found. The registry text is tested first, so a
                                                // body containing both it and " NCIC " counts as
                                                // DMV.
                                                if (
                                                    Microsoft.VisualBasic.Strings.InStr(1,
                                                                                        MessageBodyOut,
                                                                                        "MASSACHUSETTS REGISTRY OF MOTOR VEHICLES",
                                                                                        CompareMethod.Text) > 0)
                                                {
                                                    Status = "DMV";
                                                }
                                                else
                                                {
                                                    // The spaces around NCIC stop it matching inside a
                                                    // longer word. A body with neither marker, or no
                                                    // body at all, falls to Wanted.
                                                    if (
                                                        Microsoft.VisualBasic.Strings.InStr(1, MessageBodyOut, " NCIC ",
                                                                                            CompareMethod.Text) > 0)
                                                    {
                                                        Status = "NCIC";
                                                    }
                                                    else
                                                    {
                                                        Status = "Wanted";
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                Status = "Wanted";
                                            }
                                            break;
                                        }

                                    case "Q2S2":
                                        {
                                            Status = "Wanted";
                                            break;
                                        }

                                    case "WMS1":
                                    case "WMS2":
                                    case "WMS3":
                                    case "WMS4":
                                    case "WMS5":
                                        {
                                            Status = "Wanted";
                                            break;
                                        }

                                    case "Q5":
                                        {
                                            Status = "Wanted";
                                            break;
                                        }

                                    case "Error":
                                        {
                                            Status = "Admin";
                                            break;
                                        }

                                    case "Canadian Resp":
                                        {
                                            Status = "CNDA";
                                            break;
                                        }

                                    case "RI":
                                        {
                                            Status = "DMV";
                                            break;
                                        }

                                    case "R3":
                                    case "R6":
                                    case "R7":
                                    case "R8":
                                        {
                                            Status = "DMV";
                                            break;
                                        }

                                    // An empty Status skips the turnaround step below but still
                                    // lets the response be queued and counted.
                                    default:
                                        {
                                            Status = "";
                                            break;
                                        }
                                }
                            }
                            else
                            {
                                Status = "";
                            }

                            //Uses the UUID to find the date and time of the original request so that
                            //it can calculate the turn around time.
                            try
                            {
                                // Only categorised responses are timed.
                                if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(Status,"",false) !=0)
                                {
                                    FieldDef = "\0";
                                    // The UUID keys QueryElapsedTimes, whose stored value is
                                    // converted with Conversions.ToDate as the request's start
                                    // time.
                                    UUID = oXmlProcessor.GetField("//cjx:UUID", ref FieldDef);
                                    if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(UUID, "\0", false)!= 0)
                                    {
                                        QueryStart = Conversions.ToDate(QueryElapsedTimes[UUID]);
                                        DateTime endDate = DateTime.Now;
                                        // Turnaround is now minus that start, rounded to whole
                                        // seconds; a start 42.4 s ago gives 42.
                                        QuerySeconds =
                                            checked((int)((long)Math.Round(endDate.Subtract(QueryStart).TotalSeconds) / 1L));
                                    }

                                    // A Status outside these three calls no handler.
                                    switch (Status)
                                    {
                                        case "DMV":
                                            ProcessDMVStatus(QuerySeconds);
                                            break;
                                        case "NCIC":
                                            ProcessNCICStatus(QuerySeconds);
                                            break;
                                        case "Wanted":
                                            ProcessWantedStatus(QuerySeconds);
                                            break;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failure in the lookup, date conversion or checked cast is
                                // swallowed here, so the response is still queued and counted.
                                // When the failure comes before the switch, no handler is called
                                // for that response.
                                ProjectData.SetProjectError(ex);
                                Exception err = ex;
                                ProjectData.ClearProjectError();
                            }

                            // The raw XML goes onto ResultsQueue for later processing, and
                            // StatsResults then counts it.
                            ResultsQueue.Enqueue(ResponseType);
                            AddToXMLLog("frmOBSANO.ParseResponse", "Added to ResultQueue-count-" +
                                                             Microsoft.VisualBasic.CompilerServices.Conversions.ToString(
                                                                 ResultsQueue.Count) + " @ " + GetDateTime());
                            StatsResults = checked(StatsResults + 1);
                            break;
                        }

                    // RequestNotFound is timed like ResponseNotAvailable but is reported only
                    // through the XML log. The next poll comes after PollInterval seconds plus 1
                    // ms, for example 5001 ms when PollInterval is 5.
                    case "RequestNotFound":
                        {
                            ProcessNAStatus(checked((int)((long)Math.Round(LastWSAccessEndTime.Subtract(LastWSAccessStartTime).TotalSeconds) / 1L)));
                            WebRequestTimer.Interval = checked(PollInterval * 1000 + 1);
                            NextWebRequestInterval = PollInterval;

                            RequestStatusDef = "\0";
                            TransactionStatusDef = "\0";
                            TransactionDescDef = "\0";
                            AddToXMLLog("frmOBSANOInt.ParseResponse",
                                        ResponseQueue.Count.ToString() +
                                        " RequestStatus: " + oXmlProcessor.GetField("//cjx:RequestStatus", ref RequestStatusDef) +
                                        " TransactionStatus: " + oXmlProcessor.GetField("//cjx:TransactionStatus", ref TransactionStatusDef) +
                                        " " + oXmlProcessor.GetField("//cjx:TransactionDescription", ref TransactionDescDef));
                            break;
                        }

                    case "Error":
                        {
                            // When Val reads Source as 1 or less, including text it reads as 0,
                            // the error is taken to close out one pending request, floored at 0.
                            // With Source "3" the pending count is left alone.
                            if (Conversion.Val(Source) <= 1)
                            {
                                RequestsPending = checked(RequestsPending - 1L);
                                if (RequestsPending < 0L)
                                {
                                    RequestsPending = 0L;
                                }
                            }

                            // Errors fall back to the normal poll interval.
                            WebRequestTimer.Interval = checked(PollInterval * 1000 + 1);
                            NextWebRequestInterval = PollInterval;

                            if (bLogXML == false)
                            {
                                TransactionDescDef = "\0";
                                // TransactionDescription carries the error text that is shown.
                                ShowText(GetDateTime() + "Parsed Response-Error: " + oXmlProcessor.GetField("//cjx:TransactionDescription", ref TransactionDescDef));
                            }
                            else
                            {
                                RequestStatusDef = "\0";
                                TransactionStatusDef = "\0";
                                TransactionDescDef = "\0";
                                AddToXMLLog("frmOBSANOInt.ParseResponse", ResponseQueue.Count.ToString() +
                                            " RequestStatus: " + oXmlProcessor.GetField("//cjx:RequestStatus", ref RequestStatusDef) +
                                            " TransactionStatus: " + oXmlProcessor.GetField("//cjx:TransactionStatus", ref TransactionStatusDef) + " " +
                                            oXmlProcessor.GetField("//cjx:TransactionDescription", ref TransactionDescDef));
                            }

                            // Error replies go onto ResultsQueue just like results, but they are
                            // counted in StatsErrors instead of StatsResults.
                            ResultsQueue.Enqueue(ResponseType);
                            StatsErrors = checked(StatsErrors + 1);
                            break;
                        }

                    // Any other status word is only reported, and the poll returns to the normal
                    // interval. Counters and queues are left untouched.
                    default:
                        {
                            if (bLogXML == false)
                            {
                                ShowText("Parsed Error-Else-Unknown Request Status- " + ProcessedResult);
                            }
                            else
                            {
                                AddToXMLLog("Parsed Error-Else-Unknown Request Status- ", "Request Status-" + ProcessedResult);
                            }

                            WebRequestTimer.Interval = checked(PollInterval * 1000 + 1);
                            NextWebRequestInterval = PollInterval;
                            break;
                        }
                }

            }
            catch (Exception ex)
            {
                // SetProjectError and ClearProjectError set and then clear the Visual Basic Err
                // state around the logging, and the exception is not rethrown.
                ProjectData.SetProjectError(ex);
                Exception err = ex;
                AddToErrorLog("frmOBSANOInt.ParseResponse", "Stack Trace- " + err.StackTrace.ToString());
                ProjectData.ClearProjectError();
            }
            finally
            {
                //Reset the timer
                if (WebRequestTimer.Enabled == true)
                {
                    // Stopping before Start restarts the countdown from now, so the interval
                    // chosen above applies in full. Because this is a finally block, polling
                    // resumes even when parsing failed.
                    WebRequestTimer.Stop();
                }
                WebRequestTimer.Start();
            }

            //Update the screen display
            UpdateStatusDisplay();
            // These run after the timer restart and outside the try, so exceptions from them reach
            // the caller. UpdatePerfCount runs only while the CPU-usage menu item is checked.
            if (mnuViewCPUUsage.Checked)
                UpdatePerfCount();
        }

        /// <summary>
        /// Copies the pending, query, result and error counters and the three queue lengths into
        /// the form's labels. Off the UI thread it hands the work to ThreadSafeStatusDelegate and
        /// returns, so the label writes below only run on the UI thread.
        /// </summary>
        private void UpdateStatusDisplay()
        {
            try
            {
                if (InvokeRequired)
                {
                    // Invoke blocks until the UI thread has run the delegate. If the invoke fails,
                    // the failure is logged and the update is dropped rather than attempted from
                    // the wrong thread.
                    Invoke(ThreadSafeStatusDelegate);
                    return;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception err = ex;
                AddToErrorLog("frmOBSANOInt.UpdateStatusDisplay", "Invoke Error-" + err.Message.ToString());
                ProjectData.ClearProjectError();
                return;
            }

            try
            {
                lblRequestsPending.Text = RequestsPending.ToString();
                lblStatsQueries.Text = StatsQueries.ToString();
                lblStatsResults.Text = StatsResults.ToString();
                lblStatsErrors.Text = StatsErrors.ToString();
                lblResponseQueue.Text = ResponseQueue.Count.ToString();
                lblResultsQueue.Text = ResultsQueue.Count.ToString();
                lblRequestQueue.Text = RequestQueue.Count.ToString();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception err = ex;
                AddToErrorLog("frmOBSANOInt.UpdateStatusDisplay", "Procedure Level Error-" + err.Message.ToString());
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Shows CurrentStatus in lblStateIntStatus. It uses the same UI-thread hand-off as
        /// UpdateStatusDisplay, passing the text as the delegate's single argument.
        /// </summary>
        private void UpdateZALVEROConnectionLabel(string CurrentStatus)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(ThreadSafeZALVEROConnectionDelegate, new object[] { CurrentStatus });
                    return;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception err = ex;
                AddToErrorLog("frmOBSANOInt.UpdateZALVEROConnectionLabel", "Invoke Error-" + err.Message.ToString());
                ProjectData.ClearProjectError();
                return;
            }
            try
            {
                lblStateIntStatus.Text = CurrentStatus;
                // Refresh repaints the label immediately instead of waiting for the next paint
                // message.
                lblStateIntStatus.Refresh();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception err = ex;
                AddToErrorLog("frmOBSANOInt.UpdateZALVEROConnectionLabel", "Main Update Error-" + err.Message.ToString());
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Raised by the Winsock control on a socket error. The socket is closed first, then the
        /// error is logged. Unless bShuttingDown is set, SetUpWinsockToListen puts the socket back
        /// into listening so a client can connect again.
        /// </summary>
        private void wskZALVEROConnect_Error(object sender, DMSWinsockControlEvents_ErrorEvent e)
        {
            try
            {
                //'If the TCP client is connected, then close the connect and 
                //'allow the calling TCP client to call again
                CloseWinsock();

                AddToErrorLog("frmOBSANOInt.wskZALVEROConnect", "Error Desc" + e.description);
                if (bShuttingDown == false)
                {
                    SetUpWinsockToListen("From Error");
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception err = ex;
                // If closing or re-listening throws, only the Winsock error description is logged,
                // not the new exception's details.
                AddToErrorLog("frmOBSANOInt.wskZALVEROConnect", "Main Error Desc" + e.description);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Appends a framed, timestamped entry to CHSBXMLLog.txt in the current working directory
        /// and passes the same text to ShowText. It does nothing when bLogXML is off, which is why
        /// callers can call it unconditionally.
        /// </summary>
        private void AddToXMLLog(string HeadingText, string BodyText)
        {
            FileStream oFileStream = null;
            BinaryWriter writer = null;
            bool bLockTaken = false;

            try
            {
                if (bLogXML == false)
                {
                    return;
                }
                try
                {
                    // Waits at most 25 ms for FileLogXMLLockMon. If another thread holds the lock
                    // longer, this entry is dropped without any record.
                    if (Monitor.TryEnter(FileLogXMLLockMon, 25))
                    {
                        // bLockTaken records that the monitor was entered, so the finally below
                        // exits it only in that case; Monitor.Exit throws when the calling thread
                        // does not own the lock.
                        bLockTaken = true;
                        // FileMode.Append creates the file if it does not exist and positions
                        // writing at its end.
                        oFileStream = new FileStream("CHSBXMLLog.txt", FileMode.Append);
                        writer = new BinaryWriter(oFileStream);
                        try
                        {
                            HeadingText = "<XML Log> " + HeadingText;
                            ShowText(HeadingText + "-" + BodyText);
                            // Strings are written as char arrays because
                            // BinaryWriter.Write(char[]) emits the encoded characters with no
                            // length prefix, keeping the file plain text. Write(string) would put
                            // a length before each string.
                            writer.Write(("\r\n\r\n==== " + GetDateTime() + " ====\r\n").ToCharArray());
                            writer.Write(("============================ " + HeadingText +
                                         " ===========================\r\n").ToCharArray());
                            writer.Write((BodyText + "\r\n").ToCharArray());
                            writer.Write("=============================================================================\r\n".ToCharArray());
                        }
                        catch (Exception ex)
                        {
                            // Write failures are swallowed without logging, and the stream is
                            // still closed in the finally.
                            ProjectData.SetProjectError(ex);
                            ProjectData.ClearProjectError();
                        }
                        finally
                        {
                            oFileStream.Close();
                        }
                    }
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    Exception err = ex;
                    // Failures opening the file or taking the lock are reported to the error log.
                    AddToErrorLog("frmOBSANOInt.AddToXMLLog", "Threading Error-" + err.Message.ToString());
                    ProjectData.ClearProjectError();
                }
                finally
                {
                    if (bLockTaken)
                    {
                        Monitor.Exit(FileLogXMLLockMon);
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception err = ex;
                AddToErrorLog("frmOBSANOInt.AddToXMLLog", "XML Log Error-" + err.Message.ToString());
                ProjectData.ClearProjectError();
            }

        }

        /// <summary>
        /// Works the same way as AddToXMLLog, but it is gated by bLogWinsock, locks
        /// FileLogWSockLockMon and writes to CHSBWSockLog.txt. The two logs therefore never wait on
        /// each other's lock.
        /// </summary>
        private void AddToWSockLog(string HeadingText, string BodyText)
        {
            FileStream oFileStream = null;
            BinaryWriter writer = null;
            bool bLockTaken = false;

            try
            {
                if (bLogWinsock == false)
                {
                    return;
                }
                try
                {
                    // As in the XML log, an entry is silently dropped if the lock cannot be taken
                    // within 25 ms.
                    if (Monitor.TryEnter(FileLogWSockLockMon, 25))
                    {
                        bLockTaken = true;
                        oFileStream = new FileStream("CHSBWSockLog.txt", FileMode.Append);
                        writer = new BinaryWriter(oFileStream);
                        try
                        {
                            HeadingText = "<Winsock Log> " + HeadingText;
                            ShowText(HeadingText + "-" + BodyText);

                            writer.Write(("\r\n\r\n==== " + GetDateTime() + " ====\r\n").ToCharArray());
                            writer.Write(("============================ " + HeadingText +
                                         " ===========================\r\n").ToCharArray());
                            writer.Write((BodyText + "\r\n").ToCharArray());
                            writer.Write("=============================================================================\r\n".ToCharArray());
                        }
                        catch (Exception ex)
                        {
                            ProjectData.SetProjectError(ex);
                            ProjectData.ClearProjectError();
                        }
                        finally
                        {
                            // Closing the stream in the finally releases the file even when a
                            // write failed, so the next entry can open it again.
                            oFileStream.Close();
                        }
                    }
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    Exception err = ex;
                    AddToErrorLog("frmOBSANOInt.AddToWSockLog", "Threading Error-" + err.Message.ToString());
                    ProjectData.ClearProjectError();
                }
                finally
                {
                    if (bLockTaken)
                    {
                        Monitor.Exit(FileLogWSockLockMon);
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception err = ex;
                AddToErrorLog("frmOBSANOInt.AddToWSockLog", "WSock Log Error-" + err.Message.ToString());
                ProjectData.ClearProjectError();
            }
        }
    }
}
