/*
 * Moves CJIS web-service traffic through a set of queues on this form. PrepareRequest takes a
 * query from the ZALVERO connection and stamps it, then puts it on RequestQueue; an initial
 * polling message instead only sets the agency settings and the poll interval. ProcessRequestQueue
 * sends one queued request per call through SendRequest, and ProcessRetrieveRequest periodically
 * sends a fixed "Any" retrieve message the same way. SendRequest puts each non-empty reply, with
 * its timings, on ResponseQueue as an ElapsedTime, and ProcessResponseQueue hands it to
 * ParseResponse. ProcessReplyQueue returns ResultsQueue items over the winsock link through
 * SendToZALVERO, and every dequeue happens under a Monitor lock taken with an 8 ms timeout.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using System.Xml.XPath;
namespace DorriTor
{
    public partial class frmOBSANOInt
    {

        /// <summary>
        /// Processes the Query String returned from ZALVERO
        /// </summary>
        /// <param name="QueryMessage"></param>
        private void PrepareRequest(string QueryMessage)
        {
            // Set by either settings path below; it decides whether the web service address is
            // checked and the agency settings are cleared out.
            bool bInitInfo = false;
            string tmpUUID;
            string hold;
            string sNullDefault;
            XMLProcessor oXMLProc = new XMLProcessor();

            // Stays empty if building the message throws, and an empty string put on RequestQueue
            // is later skipped by ProcessRequestQueue.
            string NewMessage = "";
            h = "";
            hold = "";
            try
            {
                //load the query message into the xmlprocessor
                oXMLProc.LoadXML(QueryMessage);
                //check for initial polling message
                sNullDefault = "\0";
                // GetField is passed "\0" as its default, so any other result means the element
                // exists. A message with an InitPolling element supplies the settings directly and
                // carries no request.
                if (Operators.CompareString(oXMLProc.GetField("/InitPolling", ref sNullDefault), "\0", false) != 0)
                {
                    //Get the agency codes, ip and poll interval from the initial message
                    sNullDefault = "\0";
                    // These three lookups use bare names, unlike the namespace-qualified paths
                    // used for queries further down.
                    AgencyCode = Conversions.ToString(oXMLProc.GetField("AgencyCode", ref sNullDefault));
                    sNullDefault = "\0";
                    AgencyORI = Conversions.ToString(oXMLProc.GetField("AgencyORI", ref sNullDefault));
                    sNullDefault = "\0";
                    WebServiceAddress = Conversions.ToString(oXMLProc.GetField("WebServiceAddress", ref sNullDefault));
                    sNullDefault = "\0";
                    // When there is no WebServicePollInterval, the poll interval falls back to 2.
                    // A value that is not a number makes ToInteger throw, and the outer catch then
                    // reports the query error.
                    if (Operators.CompareString(oXMLProc.GetField("/WebServicePollInterval", ref sNullDefault), "\0", false) != 0)
                    {
                        sNullDefault = "\0";
                        PollInterval = Conversions.ToInteger(oXMLProc.GetField("WebServicePollInterval", ref sNullDefault));
                    }
                    else
                        PollInterval = 2;
                    //if there's no request in the initial polling, clear the query message
                    QueryMessage = "";
                    // Emptying QueryMessage sends control to the early return below, so nothing is
                    // put on the queue for an init message.
                    bInitInfo = true;
                }
                //if either is empty use the historical values
                else if (string.IsNullOrEmpty(AgencyCode) | string.IsNullOrEmpty(AgencyORI) | string.IsNullOrEmpty(WebServiceAddress))
                {
                    // When a setting is missing and this is a normal query, the settings are read
                    // from the query's own UserContext and OrganizationORIID elements. All three
                    // are overwritten, including any that were already set.
                    sNullDefault = "\0";
                    AgencyCode = Conversions.ToString(oXMLProc.GetField("//cjx:UserContext[@cjx:contextName=\"AgencyCode\"]", ref sNullDefault));
                    sNullDefault = "\0";
                    AgencyORI = Conversions.ToString(oXMLProc.GetField("//j:OrganizationORIID/j:ID", ref sNullDefault));
                    sNullDefault = "\0";
                    WebServiceAddress = Conversions.ToString(oXMLProc.GetField("//cjx:UserContext[@cjx:contextName=\"WebServiceAddress\"]", ref sNullDefault));
                    bInitInfo = true;
                }
                if (bInitInfo)
                {
                    //if webserviceaddress is same as before, don't bother checking it
                    if (!string.IsNullOrEmpty(h) & Operators.CompareString(h, WebServiceAddress, false) == 0)
                    {
                    }
                    else
                    {
                        //If no URL is provided, use web ref library as-is
                        if (Strings.Asc(WebServiceAddress + "\0") == 0)
                            WebServiceAddress = MyOBSANOServiceLive.Url;

                        // The Uri constructor throws on a malformed or relative address. The catch
                        // then reports it twice, counts one error and blanks WebServiceAddress.
                        try
                        {
                            //Check new url
                            Uri oURL = new Uri(WebServiceAddress);
                            //Connect it if the Webservice Object is empty
                            if (MyOBSANOServiceLive == null)
                                MyOBSANOServiceLive = new DorriTor.OBSANOService.OBSANOService();
                            // The proxy is created lazily and then repointed at the checked
                            // address on every settings change.
                            MyOBSANOServiceLive.Url = WebServiceAddress;
                            //Clear the OLD web service URL
                            h = "";
                        }
                        catch (Exception ex)
                        {
                            //If the webservice URL is malformed, notify
                            EnqueueStatusResult("Fix CJIS Address!", ex.Message + ": " + WebServiceAddress, QueryMessage);

                            EnqueueStatusResult("Access to CJIS is currently unavailable.", ex.Message, QueryMessage);
                            StatsErrors = StatsErrors + 1;
                            // The rejected address is kept in h before WebServiceAddress is
                            // emptied, and the emptied address triggers the clear-out that
                            // follows.
                            h = WebServiceAddress;
                            WebServiceAddress = "";
                        }
                    }

                    //Clear everything out if it doesn't work
                    if (string.IsNullOrEmpty(AgencyCode) | string.IsNullOrEmpty(AgencyORI) | string.IsNullOrEmpty(WebServiceAddress))
                    {
                        // All three settings are blanked together, so a later query repeats the
                        // whole settings lookup.
                        AgencyCode = "";
                        AgencyORI = "";
                        WebServiceAddress = "";
                    }
                }
                //if there was no query message, set the timer if everything is good and return
                if (string.IsNullOrEmpty(QueryMessage))
                {
                    // Only AgencyCode and AgencyORI are tested here. The timer is not enabled
                    // after the early return unless both are non-empty.
                    if (!(Operators.CompareString(AgencyCode, "", false) == 0) & !(Operators.CompareString(AgencyORI, "", false) == 0))
                    {
                        WebRequestTimer.Enabled = true;
                    }
                    return;
                }

                // Each outgoing query gets a fresh transaction source and message identifier,
                // which overwrite whatever the client sent.
                oXMLProc.SetField("//cjx:TransactionSource", GetTransactionSource());
                oXMLProc.SetField("//cjx:MessageIdentifier", GetMessageIdentifier());
                sNullDefault = "\0";
                // BaseUUID from the query's UserContext is the seed that GetUUID builds the
                // request UUID from.
                tmpUUID = Conversions.ToString(oXMLProc.GetField("//cjx:UserContext[@cjx:contextName=\"BaseUUID\"]", ref sNullDefault));
                sNullDefault = "\0";
                // A message with no CJISRequestBody is treated as keep-alive or init and gets UUID
                // "Any". In that case hold stays "" and no send time is recorded.
                if (Operators.CompareString(Conversions.ToString(oXMLProc.GetField("//cjx:CJISRequestBody", ref sNullDefault)), "\0", false) == 0)
                    //keep alive message or init
                    oXMLProc.SetField("//cjx:UUID", "Any");
                else
                {
                    hold = GetUUID(tmpUUID, "");
                    oXMLProc.SetField("//cjx:UUID", hold);
                }

                // The message is serialized after stamping, so the queued text carries the new
                // UUID and identifiers.
                NewMessage = oXMLProc.XMLstring();
                //If its a query then save the query and add it to the log
                if (Operators.CompareString(hold, "", false) != 0)
                {
                    // The send time is keyed by the query UUID. ProcessResponseQueue later drops
                    // any entry older than 60 seconds.
                    QueryElapsedTimes.Add(hold, DateAndTime.Now);
                }

            }
            catch (Exception ex)
            {
                //If Error processing the message (probably malformed), notify
                EnqueueStatusResult("Web Service Client Error Processing Query!", ex.Message, QueryMessage);

                StatsErrors = StatsErrors + 1;

                // MaskPassword is applied before logging so that the CJIS password never reaches
                // the error log.
                AddToErrorLog("frmOBSANOInt.PrepareRequest", "Web Service Client Error Processing Query! Desc- " + ex.Message + "Query Message- " + MaskPassword(QueryMessage));
            }

            // This block runs even when the block above failed, and in that case an empty
            // NewMessage is what gets queued.
            try
            {
                //Validate against schema, though if this fails we'll pick it up in the DLL later
                if (bValidateXML)
                {

                    ShowText("Validating Request against OBSANO schema...");

                    //validate it before sending to the DLL
                    if (oValXML == null)
                        oValXML = new ValXML();

                    // A message that fails validation is logged and counted as an error, and is
                    // not queued.
                    if (!oValXML.IsValid(QueryMessage))
                    {
                        //if not valid, notify and throw away
                        AddToErrorLog("frmOBSANOInt.PrepareRequest", "Web Service Client Error Validating Query!" + oValXML.Details() + "\r\n" + MaskPassword(QueryMessage));

                        EnqueueStatusResult("Web Service Client Error Validating Query!", oValXML.Details(), QueryMessage);
                        StatsErrors = StatsErrors + 1;
                    }
                    else
                    {
                        // Only messages that have a request body count toward StatsQueries, so
                        // keep-alives are queued without being counted.
                        if (!Conversions.ToBoolean(oValXML.IsMissingBody()))
                            StatsQueries = StatsQueries + 1;

                        RequestQueue.Enqueue(NewMessage);
                    }

                }
                //else it goes straight to the queue
                else
                {

                    RequestQueue.Enqueue(NewMessage);

                }

            }
            catch (Exception ex)
            {
                EnqueueStatusResult("Web Service Client Error Validating Query!", ex.Message, QueryMessage);

                StatsErrors = StatsErrors + 1;

                AddToErrorLog("frmOBSANOInt.PrepareRequest", "Web Service Client Error Validating Query! Error Desc-" + ex.Message + "Message-" + MaskPassword(QueryMessage));
            }

            // Unlike the early return, this test needs all three settings, including the web
            // service address, before it starts polling.
            if (!string.IsNullOrEmpty(AgencyCode) & !string.IsNullOrEmpty(AgencyORI) & !string.IsNullOrEmpty(WebServiceAddress))
            {
                WebRequestTimer.Enabled = true;
            }
            UpdateStatusDisplay();
        }

        /// <summary>
        /// Hides the CJIS user password of a message before it is written to a log.
        /// </summary>
        /// <param name="XMLMessage"></param>
        private static string MaskPassword(string XMLMessage)
        {
            // Null or empty input is returned unchanged, because Regex.Replace does not accept a
            // null input.
            if (string.IsNullOrEmpty(XMLMessage))
                return XMLMessage;

            // The lazy .*? masks each password element on its own instead of everything from the
            // first opening tag to the last closing tag. Singleline lets the match span line
            // breaks, so "<cjx:CJISUserPassword>ab\ncd</cjx:CJISUserPassword>" becomes
            // "<cjx:CJISUserPassword>****</cjx:CJISUserPassword>".
            return Regex.Replace(XMLMessage, "(<cjx:CJISUserPassword>).*?(</cjx:CJISUserPassword>)", "$1****$2", RegexOptions.Singleline);
        }

        /// <summary>
        /// Processes the outgoing queue and sends requests out to the live webservice.
        /// </summary>
        private void ProcessRequestQueue()
        {
            string strRequest = "";
            bool bLocked = false;
            // Nothing is sent while the ZALVERO state interface is disconnected, and queued
            // requests wait until it reconnects.
            if (!bZALVEROStateIntConnected)
            {
                return;
            }

            try
            {
                // The lock is waited for 8 ms at most. If it is not acquired, strRequest stays
                // empty and this call sends nothing.
                if (Monitor.TryEnter(RequestQueueLockMon, 8))
                {
                    // The flag lets the finally block release the lock only when it was actually
                    // taken, including on the early return for an empty queue.
                    bLocked = true;
                    //If the queue is empty, retrun
                    if (RequestQueue.Count == 0)
                        return;

                    // One request is taken per call, so a backlog is drained one item per call.
                    strRequest = Conversions.ToString(RequestQueue.Dequeue());
                }

            }
            catch (Exception ex)
            {
                AddToErrorLog("frmOBSANOInt.ProcessRequestQueue", "Threading Monitor Error-" + ex.Message.ToString());
            }
            finally
            {
                if (bLocked)
                    Monitor.Exit(RequestQueueLockMon);
            }

            //If the string is empty due to an error, return
            if (!string.IsNullOrEmpty(strRequest.TrimEnd(' ')))
            {
                try
                {
                    // The send happens outside the lock, so other threads can keep queuing
                    // requests during the web-service call.
                    SendRequest(MyOBSANOServiceLive, strRequest, false);
                }
                catch (Exception ex)
                {

                    EnqueueStatusResult("Access to CJIS is currently unavailable.", ex.Message, strRequest);

                    StatsErrors = StatsErrors + 1;

                    // The failed request goes to the back of the queue and is retried on a later
                    // call, after any requests queued since.
                    RequestQueue.Enqueue(strRequest);

                    AddToErrorLog("frmOBSANOInt.ProcessRequestQueue", "Error Sending Request- " + ex.Message.ToString());

                }
                finally
                {
                    strRequest = "";
                }
            }
        }

        /// <summary>
        /// Sends the given XMLrequest to the webservice provided.  If its a retrieve request, bIsRequest is
        /// true and the web service access times are recorded.  If its a query, they keep their
        /// previous values.
        /// </summary>
        /// <param name="WebServiceReference"></param>
        /// <param name="XMLrequest"></param>
        /// <param name="bIsRequest"></param>
        private void SendRequest(object WebServiceReference, string XMLrequest, bool bIsRequest)
        {
            // These are passed by reference to processRequest, and their returned values become
            // the ElapsedTime invoke times.
            System.DateTime InvokeTimeStampStart = default;
            System.DateTime InvokeTimeStampEnd = default;
            // One ElapsedTime is used per call. It holds local start and end times plus the invoke
            // times from the service, and is queued with the reply.
            ElapsedTime oElapsedTime = new ElapsedTime();

            string ResultMessage = "";

            try
            {
                //If there isnt a webservice reference, return
                if (WebServiceReference == null)
                {
                    // A missing proxy is only logged and is not counted in StatsErrors.
                    AddToErrorLog("frmOBSANOInt.SendRequest", "Send Request Error-WebService Reference is nothing");
                    return;
                }

                //Determine if its a request or keepalive so we can log time accordingly
                if (bIsRequest)
                {
                    // bLogTime sends the progress line to the time log instead of the on-screen
                    // text.
                    if (!bLogTime)
                        ShowText(GetDateTime() + " - Submitting Response request to " + NewLateBinding.LateGet(WebServiceReference, null, "url", new object[0], null, null, null) + "..." + "\r\n");
                    else
                        AddToTimeLog("frmOBSANOInt.SendRequest", " Submitting Response request to " + NewLateBinding.LateGet(WebServiceReference, null, "url", new object[0], null, null, null) + "..." + "\r\n", false, true, false, false, false);
                }

                else
                {
                    if (!bLogTime)
                        ShowText(GetDateTime() + " - Submitting query to " + NewLateBinding.LateGet(WebServiceReference, null, "url", new object[0], null, null, null) + "..." + "\r\n");
                    else
                        AddToTimeLog("frmOBSANOInt.SendRequest", "Submitting query to " + NewLateBinding.LateGet(WebServiceReference, null, "url", new object[0], null, null, null) + "..." + "\r\n", false, true, false, false, false);
                }

                //try to send the request                
                try
                {
                    // Only retrieve requests move LastWSAccessStartTime, and
                    // ProcessRetrieveRequest uses it to time the next retrieve.
                    if (bIsRequest)
                        LastWSAccessStartTime = DateAndTime.Now;

                    oElapsedTime.StartTime = DateAndTime.Now;
                    //send the message to the web service
                    {
                        var withBlock = WebServiceReference;
                        // All three values are passed through a late-bound call to the proxy's
                        // processRequest method.
                        object[] OptionalArgsRef = new object[]{
                        XMLrequest,
                        InvokeTimeStampStart,
                        InvokeTimeStampEnd
                    };
                        // True flags ask the late binder to copy the by-reference arguments back
                        // into OptionalArgsRef after the call. Each flag still set afterwards
                        // marks a slot whose value is read back.
                        bool[] ByRefArray = {
                        true,
                        true,
                        true
                    };
                        // A failed call throws here and skips the timing and availability updates
                        // below.
                        ResultMessage = Conversions.ToString(NewLateBinding.LateGet(withBlock, null, "processRequest", OptionalArgsRef, null, null, ByRefArray));
                        if (ByRefArray[0])
                        {
                            XMLrequest = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(OptionalArgsRef[0]), typeof(string));
                        }
                        if (ByRefArray[1])
                        {
                            InvokeTimeStampStart = (System.DateTime)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(OptionalArgsRef[1]), typeof(System.DateTime));
                        }
                        if (ByRefArray[2])
                        {
                            // If a slot cannot be copied back, its timestamp keeps
                            // default(DateTime).
                            InvokeTimeStampEnd = (System.DateTime)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(OptionalArgsRef[2]), typeof(System.DateTime));
                        }
                    }

                    oElapsedTime.EndTime = DateAndTime.Now;
                    oElapsedTime.InvokeStartTime = InvokeTimeStampStart;
                    oElapsedTime.InvokeEndTime = InvokeTimeStampEnd;

                    // LastWSAccessEndTime is updated only for retrieve requests, so the two access
                    // times bracket the last retrieve.
                    if (bIsRequest)
                        LastWSAccessEndTime = DateAndTime.Now;

                    //Check if we were previously unavailable
                    if (!bCJISAvailable)
                    {
                        // The "successfully accessed" status is sent only when availability
                        // changes from false to true, not on every success.
                        bCJISAvailable = true;
                        EnqueueStatusResult("CJIS successfully accessed.", "Previously determined unavailable.", ResultMessage);
                    }
                }
                catch (Exception ex)
                {
                    // LastWSAccessEndTime is updated here for both kinds of request.
                    LastWSAccessEndTime = DateAndTime.Now;
                    oElapsedTime.EndTime = DateAndTime.Now;
                    //cjis is unavailable

                    bCJISAvailable = false;
                    EnqueueStatusResult("Access to CJIS is currently unavailable.", ex.Message, XMLrequest);
                    StatsErrors = StatsErrors + 1;

                    if (!bLogTime)
                        ShowText("OBSANO Access FAILED and took " + Conversions.ToString(((long)System.Math.Round(LastWSAccessEndTime.Subtract(LastWSAccessStartTime).TotalSeconds)) / 1L) + " seconds.");
                    else
                        AddToTimeLog("frmOBSANOInt.SendRequest", "OBSANO Access FAILED and took " + Conversions.ToString(((long)System.Math.Round(LastWSAccessEndTime.Subtract(LastWSAccessStartTime).TotalSeconds)) / 1L) + " seconds.", false, true, false, false, false);

                    AddToErrorLog("frmOBSANOInt.SendRequest", "CJIS Access Error- " + ex.Message.ToString());
                }

                // A failed call leaves ResultMessage empty, so nothing is queued for it.
                try
                {
                    //Enqueue the response for processing
                    if (!string.IsNullOrEmpty(ResultMessage))
                    {
                        oElapsedTime.XMLStr = ResultMessage;
                        // The reply travels with its ElapsedTime, so ParseResponse receives the
                        // text and its timings together.
                        ResponseQueue.Enqueue(oElapsedTime);

                    }

                }
                catch (Exception ex)
                {
                    EnqueueStatusResult("Unable to return response from DorriTor.SendRequest.", ex.Message.ToString(), ResultMessage);
                    AddToErrorLog("frmOBSANOInt.SendRequest", " Unable to add response to queue- " + ex.Message.ToString());
                }
            }
            catch (Exception ex)
            {
                AddToErrorLog("frmOBSANOInt.SendRequest", " Internal Error in Send Request- " + ex.Message.ToString());
                EnqueueStatusResult("Internal Error in ZALVERO-CJIS Client in SendRequest.", ex.Message.ToString(), ResultMessage);

                StatsErrors = StatsErrors + 1;
            }
            // The ElapsedTime is still held by ResponseQueue if it was queued. Clearing the local
            // only drops this method's reference.
            oElapsedTime = null;
        }

        /// <summary>
        /// Will check for web request response, if data is ready for retrieval.
        /// </summary>
        private void ProcessRetrieveRequest()
        {
            if (!bLogNATime)
                ShowText("Next Web Request Interval-" + Conversions.ToString(NextWebRequestInterval) + " Time Diff- " + Conversions.ToString(DateAndTime.Now.Subtract(LastWSAccessStartTime).Seconds));
            else
                AddToTimeLog("frmOBSANOInt.ProcessRetrieveRequest", "Next Web Request Interval-" + Conversions.ToString(NextWebRequestInterval) + " Time Diff- " + Conversions.ToString(DateAndTime.Now.Subtract(LastWSAccessStartTime).Seconds), false, true, false, false, false);

            //the message shuold be setup once, but it seems to get lost some times, so we'll resend it on some loops
            string RetrieveMsg;
            if (bZALVEROStateIntConnected)
            {
                // A retrieve is sent when the last access times are equal, which includes both
                // still being default, or when NextWebRequestInterval seconds have passed since
                // the last retrieve started.
                if ((DateTime.Compare(LastWSAccessEndTime, LastWSAccessStartTime) == 0) | DateAndTime.Now.Subtract(LastWSAccessStartTime).TotalSeconds >= NextWebRequestInterval)
                {

                    //double our timing for the number of tries
                    if (bFirstConnect)
                        NextWebRequestInterval = PollInterval * 40;
                    else
                        NextWebRequestInterval = PollInterval * 10;

                    // A fixed header-only retrieve message with UUID "Any" and no request body.
                    // Only the date, source, message identifier, machine name and AgencyORI change
                    // between sends.
                    RetrieveMsg = "<?xml version=\"1.0\" ?><cjx:CJISRequestTransaction xmlns:cjx=\"http://www.xfact.com/schemas/obsano/cjis/1.0\" xmlns:j=\"http://www.it.ojp.gov/jxdm/3.0\">  <cjx:CJISRequestHeader>    <cjx:UUID>Any</cjx:UUID>    <cjx:CreateDateTime>" + GetDateTime() + "</cjx:CreateDateTime>    <cjx:TransactionSource>" + GetTransactionSource() + "</cjx:TransactionSource>    <cjx:MessageIdentifier>" + GetMessageIdentifier() + "</cjx:MessageIdentifier>    <cjx:UserID>" + System.Environment.MachineName + "</cjx:UserID>    <j:OrganizationORIID>      <j:ID>" + AgencyORI + "</j:ID>    </j:OrganizationORIID>    <cjx:TimeToLive>unlimited</cjx:TimeToLive>    <cjx:SchemaVersion>1.0</cjx:SchemaVersion>    <cjx:ApplicationVersion>1.0</cjx:ApplicationVersion>    <cjx:ResponseMechanism>Wait</cjx:ResponseMechanism>    <cjx:CJISUserID>      <j:ID>Request</j:ID>    </cjx:CJISUserID>    <cjx:CJISUserPassword>Request</cjx:CJISUserPassword>    <cjx:CJISQueryAuthorizer>      <j:PersonFullName>Request</j:PersonFullName>    </cjx:CJISQueryAuthorizer>    <cjx:CJISQueryOperator>      <j:PersonFullName>Request</j:PersonFullName>    </cjx:CJISQueryOperator>    <cjx:CJISQueryRequester>      <j:PersonFullName>Request</j:PersonFullName>    </cjx:CJISQueryRequester>    <cjx:CJISQueryPurposeCode>Request Any</cjx:CJISQueryPurposeCode>  </cjx:CJISRequestHeader></cjx:CJISRequestTransaction>";

                    try
                    {
                        // PollInterval is in seconds and Timer.Interval is in milliseconds, so
                        // PollInterval 2 gives a 2000 ms tick.
                        WebRequestTimer.Interval = PollInterval * 1000;
                        WebRequestTimer.Enabled = true;
                        // bIsRequest true makes SendRequest record the access start and end times
                        // that the interval test above reads.
                        SendRequest(MyOBSANOServiceLive, RetrieveMsg, true);
                    }
                    catch (Exception ex)
                    {
                        EnqueueStatusResult("Access to CJIS is currently unavailable.", ex.Message, "");
                        StatsErrors = StatsErrors + 1;

                        AddToErrorLog("frmOBSANOInt.ProcessRetrieveRequest", "Error-" + ex.Message.ToString());

                    }
                    finally
                    {
                        RetrieveMsg = "";
                    }
                }
            }
        }

        /// <summary>
        /// Parses and updates data received from CJIS.
        /// </summary>
        private void ProcessResponseQueue()
        {
            ElapsedTime oElapsedTime = new ElapsedTime();
            string sResponse = "";
            bool bLocked = false;

            try
            {
                try
                {
                    //Check the queue containing time and xml objects
                    //Double check length etc to avoid raceconditions
                    if (Monitor.TryEnter(ResponseQueueLockMon, 8))
                    {
                        bLocked = true;
                        if (ResponseQueue.Count > 0)
                        {
                            // Only one reply is dequeued per call, and it is parsed after the lock
                            // is released.
                            oElapsedTime = (ElapsedTime)ResponseQueue.Dequeue();

                            sResponse = oElapsedTime.XMLStr;
                        }
                    }

                }
                catch (Exception ex)
                {
                    AddToErrorLog("frmOBSANOInt.ProcessResponseQueue", "Error Caught in threading.tryenter-" + ex.Message);
                }
                finally
                {
                    if (bLocked)
                        Monitor.Exit(ResponseQueueLockMon);
                }

                try
                {
                    // An empty sResponse means no item was dequeued, so ParseResponse is skipped.
                    if (!string.IsNullOrEmpty(sResponse))
                        ParseResponse(oElapsedTime);
                }
                catch (Exception ex)
                {
                    EnqueueStatusResult("Web Service Client Error Parsing Response!", ex.Message, sResponse);
                    StatsErrors = StatsErrors + 1;

                    AddToErrorLog("frmOBSANOInt.ProcessResponseQueue", "Error caught in string.isnullor empty-" + ex.Message.ToString());
                }
                finally
                {
                    sResponse = "";
                }

                //every 20 minutes, reset the dictionary
                if (DateAndTime.Now.Subtract(LastPurgeTime).Minutes > 20)
                {
                    //iterate through the elapsed time objects and clear out any older than 60 seconds,
                    //assuming a timeout/response failed if that make sense

                    var oDictEntry = default(DictionaryEntry);

                    // The loop runs over a Hashtable copy so that entries can be removed from
                    // QueryElapsedTimes while it iterates.
                    foreach (DictionaryEntry oDictEntry_loopVariable in new Hashtable(QueryElapsedTimes))
                    {
                        oDictEntry = oDictEntry_loopVariable;
                        // An entry is dropped when more than 60 seconds have passed since its
                        // query was sent. For example, a query sent 75 s ago is removed and one
                        // sent 30 s ago is kept.
                        if (Operators.ConditionalCompareObjectGreater(DateAndTime.Now.Subtract(Conversions.ToDate(oDictEntry.Value)).TotalSeconds, 60, false))
                            QueryElapsedTimes.Remove(RuntimeHelpers.GetObjectValue(oDictEntry.Key));
                    }

                    LastPurgeTime = DateAndTime.Now;
                }

            }
            catch (Exception ex)
            {
                AddToErrorLog("frmOBSANOInt.ProcessResponseQueue", "Error caught-Not sure how to get here");
            }
            finally
            {
                oElapsedTime = null;
            }
        }

        /// <summary>
        /// This routine simply checks to lock and dequeue items in ResultsQueue,
        /// returning them to the mobile client via SendToZALVERO
        /// </summary>
        private void ProcessReplyQueue()
        {
            bool bThreadLock = false;
            try
            {
                //If the state interface is not conencted, return the queue is not processed to avoid corrruption
                if (!bZALVEROStateIntConnected)
                    return;

                try
                {
                    // The lock is waited for 8 ms at most. If it is not acquired, this call sends
                    // nothing and the queue is left unchanged.
                    if (Monitor.TryEnter(ResultsQueueLockMon, 8))
                    {
                        bThreadLock = true;
                    }
                }
                catch (Exception ex)
                {
                    AddToErrorLog("frmOBSANOInt.ProcessReplyQueue", "Error in ProcessReplyQueue threading lock-" + ex.Message.ToString());
                }

                if (bThreadLock == true)
                {
                    try
                    {
                        //If the replyqueue is empty, there is nothing to send
                        if (ResultsQueue.Count != 0)
                        {
                            //Peek at item next in the queue without popping it off
                            string sMessage = Conversions.ToString(ResultsQueue.Peek());

                            try
                            {
                                //Send the message to ZALVERO State Interface
                                if (SendToZALVERO(sMessage))
                                {
                                    //Unqueue the item once it has been sent
                                    ResultsQueue.Dequeue();

                                    AddToXMLLog("frmOBSANOInt.ProcessReplyQueue", "Message returned to mobile switch-" + sMessage);
                                }
                                else
                                {
                                    //Item will stay in queue for subsequent processing
                                    //because the item can not be sent to the mobile client.
                                    AddToErrorLog("frmOBSANOInt.ProcessReplyQueue", "Unable to return results to the officer." + Constants.vbCrLf + "Check the status of the MA State Interface Component.");
                                }
                            }
                            catch (Exception ex)
                            {
                                AddToErrorLog("frmOBSANOInt.ProcessReplyQueue", "Reply Queue Error-" + ex.Message.ToString());
                            }
                            finally
                            {
                                sMessage = "";
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        AddToErrorLog("frmOBSANOInt.ProcessReplyQueue", "Error while processing with thread locked in Process Reply Queue");
                    }
                    // Ensure that the lock is released.
                    finally
                    {
                        // This finally runs only inside the bThreadLock branch, so Monitor.Exit is
                        // called only when TryEnter succeeded.
                        Monitor.Exit(ResultsQueueLockMon);
                    }
                }

            }
            catch (Exception ex)
            {
                AddToErrorLog("frmOBSANOInt.ProcessReplyQueue", "Error in ProcessReplyQueue outside of threading-" + ex.Message.ToString());
            }
            // The status display is refreshed on every call, including calls where the lock was
            // busy.
            UpdateStatusDisplay();
        }

        /// <summary>
        /// Sends data to the mobile client via the winsock connection
        /// </summary>
        /// <param name="MessageToSend"></param>
        private bool SendToZALVERO(string MessageToSend)
        {
            bool SentData = false;
            try
            {
                // The logged count includes the message being sent, because the caller dequeues it
                // only after a send succeeds.
                AddToWSockLog("frmOBSANOInt.SendToZALVERO", "Sending Data to ZALVERO-Count-" + Conversions.ToString(ResultsQueue.Count) + " @ " + GetDateTime());
                if (!bShuttingDown)
                {
                    // Data is written only when the winsock control reports the connected state;
                    // otherwise SentData stays false and the caller keeps the message.
                    if (wskZALVEROConnect.CtlState == System.Convert.ToInt32(MSWinsockLib.StateConstants.sckConnected))
                    {
                        // Each reply is framed by mZalveroStart and mZalveroTrailer. ASCII
                        // encoding turns any non-ASCII character into '?'.
                        byte[] ByteArray = (System.Text.Encoding.ASCII.GetBytes(mZalveroStart + MessageToSend + mZalveroTrailer));
                        wskZALVEROConnect.SendData(ByteArray);
                        SentData = true;
                    }
                    // This log line is written whether or not data was sent.
                    AddToWSockLog("frmOBSANOInt.SendToZALVERO", "Result Queue Data Sent @ " + GetDateTime());
                }
                else
                    SentData = false;

            }
            catch (Exception ex)
            {
                AddToErrorLog("frmOBSANOInt.SendToZALVERO", "Error Desc- " + ex.Message.ToString());
                SentData = false;
            }
            // Returns true only when SendData was reached without throwing. Shutdown, a
            // disconnected socket or an exception all return false.
            return SentData;
        }
    }
}
