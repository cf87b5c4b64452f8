/*
 * Prepares, rewrites and sends query XML for a state criminal-justice web service in two schema
 * versions, and accepts incoming socket data as responses. PrepareRequestV2 and PrepareRequestV3
 * take a raw query and refresh the shared agency and service-address fields. They stamp source and
 * UUID fields, record the UUID's start time in QueryElapsedTimes and, after optional schema
 * validation, put the message on the request queue. SendRequestV2 has updateXMLRequestForSchemaV2
 * store the header's user contexts in a data file and cut them down to a CorrelationID and
 * QueryNum, then calls the service and queues the reply. Errors are logged, counted in StatsErrors
 * and reported through status messages.
 */
using System;
using System.IO;
using System.Xml.Linq;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;

using System.Text;
using System.Windows.Forms;

using System.Reflection;
using System.Security.Principal;

using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.DataAccess;

using OBSANOLib = QuaveVik.Zalvero.Business.Common.OBSANOLib;

using ZalveroSocket = DrabeTec.ZalveroSocket;
// *** For CJIS WS V2 ***
using DrabeTec.OBSANOService1;

// *** For CJIS WS V3 ***
using DrabeTec.CJISService;

namespace DrabeTec
{
    public partial class frmOBSANOInt : Form
    {
        #region WEB SERVICE Event Handlers

        /// <summary>
        /// Passes a block of socket data on as an incoming response. Any exception is written to
        /// the error log and is not rethrown into the code that raised the event.
        /// </summary>
        private void onWebService_ZALVEROSocketDataReceived(object sender, ZalveroSocket.ZALVEROSocketDataReceivedEventArgs e)
        {
            try
            {
                // A socket log entry is written only when three or more clients are open; with one
                // or two clients nothing is logged here.
                if (e.ZALVEROClientNumber > 2)
                {
                    writeLogData("CHSBWSockLog", "onWebService_ZALVEROSocketDataReceived (Open clients=" + e.ZALVEROClientNumber + ")", "Message length=" + e.ZALVEROClientDataReceived.Length);
                }

                
                // The raw block is saved as a "Response" file only when state XML logging is on;
                // it is queued either way.
                if (bLogStateXML) { saveXMLMessage(e.ZALVEROClientDataReceived, "Response"); }

                addIncomingResponseToQueue(e.ZALVEROClientDataReceived);
                
            }
            catch (Exception exc)
            {
                // An error from saving or queuing ends here, so the block is logged as an error
                // and not queued again.
                AddToErrorLog("frmOBSANOInt.onWebService_ZALVEROSocketDataReceived", "Error - " + exc.Message);
            }
        }

        /// <summary>
        /// A connection request needs no work here; the handler is empty.
        /// </summary>
        private void onWebService_ZALVEROSocketConnectionRequested(object sender, DrabeTec.ZalveroSocket.ZALVEROSocketConnectionRequestedEventArgs e)
        {
        }

        /// <summary>
        /// Socket closure is likewise ignored.
        /// </summary>
        private void onWebService_ZALVEROSocketClosed(object sender, DrabeTec.ZalveroSocket.ZALVEROSocketClosedEventArgs e)
        {
        }
        #endregion

        #region V2 WEB SERVICE Functions

        #region preparing messages
        /// <summary>
        /// Turns one raw query into a request on the request queue. A message with an InitPolling
        /// element only replaces the agency and address fields and is never queued. For any other
        /// message, address fields missing from memory are read from the query's user contexts and
        /// the web service URL is checked and applied. TransactionSource, MessageIdentifier and
        /// UUID are then filled in, and the result is queued after optional schema validation.
        /// Failures are logged, counted in StatsErrors and reported as V2 status messages.
        /// </summary>
        private void PrepareRequestV2(string QueryMessage)
        {
            string sErrorMsg = string.Empty;
            string UpdatedQueryMessage = "";

            XMLProcessor xmlHelper = new XMLProcessor();
            // Debug is set whenever the agency and address fields were reloaded in this call, and
            // it gates the URL check below.
            bool Debug = false;
            // Stays empty for polling requests, whose UUID field is set to the literal "Any".
            string UniqueUUID = "";

            // The code treats a one-character NUL string from GetField as a missing field. So a
            // message with an /InitPolling root counts as an address update: its AgencyCode,
            // AgencyORI and WebServiceAddress replace the stored ones, and the query is blanked so
            // the early return below stops it before queuing.
            try
            {

                // Load Query as XMLProcessor object
                xmlHelper.LoadXML(QueryMessage);

                //Check for Polling Message 
                if (xmlHelper.GetField("/InitPolling") != Convert.ToChar(0).ToString())
                {         
                    // Update Address Info
                    AgencyCode = xmlHelper.GetField("AgencyCode");
                    AgencyORI = xmlHelper.GetField("AgencyORI");
                    WebServiceAddress = xmlHelper.GetField("WebServiceAddress");

                    // Clear Query Message
                    QueryMessage = "";

                    // Set Debug = True
                    Debug = true;
                }    
                else if (string.IsNullOrEmpty(AgencyCode) || string.IsNullOrEmpty(AgencyORI) || string.IsNullOrEmpty(WebServiceAddress))
                {
                    // Retrieve CJIS Address and Web Service URL from Query's User Context
                    AgencyCode = xmlHelper.GetField("//cjx:UserContext[@cjx:contextName=\"AgencyCode\"]");
                    // Address fields are reread from the query only while one of the three stored
                    // values is empty; once all are set, later queries reuse them. The ORI comes
                    // from the organization element and the other two from named user contexts.
                    AgencyORI = xmlHelper.GetField("//j:OrganizationORIID/j:ID");
                    WebServiceAddress = xmlHelper.GetField("//cjx:UserContext[@cjx:contextName=\"WebServiceAddress\"]");

                    // Set Debug = True
                    Debug = true;
                }

                // If CJIS Webservice Address available, set Web Service URL
                if (Debug)
                {
                    // A rejected address is kept in BadAddress, and this whole check is skipped
                    // while that same address comes back. The pair of address status messages is
                    // therefore sent once per distinct bad address, not once per query.
                    if (string.IsNullOrEmpty(BadAddress) || (BadAddress != WebServiceAddress))
                    {
                        // No CJIS Webservice Address Specified, set to Default
                        if ((WebServiceAddress + Convert.ToChar(0)) == Convert.ToChar(0).ToString()) WebServiceAddress = OBSANOServiceV2.Url;

                        // By now an empty address has been replaced by the service client's
                        // current Url, because null or "" plus a NUL equals a lone NUL and any
                        // other address does not. Only an address that validURL accepts is applied
                        // to OBSANOServiceV2, which is created on first use.
                        if (validURL(WebServiceAddress))
                        {
                            // Instantiate OBSANOService if Necessary
                            if (OBSANOServiceV2 == null) { OBSANOServiceV2 = new DrabeTec.OBSANOService1.OBSANOService(); }

                            // Update OBSANOService URL
                            OBSANOServiceV2.Url = WebServiceAddress;

                            // Clearing BadAddress lets a previously rejected address be checked
                            // again if it comes back later.
                            BadAddress = "";
                        }
                        else
                        {
                            // Submit Message to Update OBSANO Address
                            EnqueueStatusResultV2("Fix CJIS Address!", "CJIS Web Service Address: " + WebServiceAddress, QueryMessage);

                            // Submit Message to State that it cancels 
                            EnqueueStatusResultV2("Access to CJIS is currently unavailable.", "Invalid CJIS Web Service Address: " + WebServiceAddress, QueryMessage);
                            StatsErrors++;

                            // Remembering the rejected address suppresses repeat reports. Blanking
                            // WebServiceAddress makes the block below clear all three fields, so
                            // the next non-polling query rereads them.
                            BadAddress = WebServiceAddress;
                            WebServiceAddress = "";
                        }
                    }

                    // Clear all address info if any part of it is missing
                    if (string.IsNullOrEmpty(AgencyCode) || string.IsNullOrEmpty(AgencyORI)
                        || string.IsNullOrEmpty(WebServiceAddress))
                    {
                        // The three fields are kept all-or-nothing: if any is empty they are all
                        // emptied, which makes the next non-polling query reload them from its
                        // user contexts.
                        AgencyCode = "";
                        AgencyORI = "";
                        WebServiceAddress = "";
                    }
                }

                // Do not process Blank Query Message
                if (string.IsNullOrEmpty(QueryMessage)) return;

                // Update Transaction Source
                xmlHelper.SetField("//cjx:TransactionSource", GetTransactionSource());

                // Update Message Source
                xmlHelper.SetField("//cjx:MessageIdentifier", GetMessageIdentifier());

                // Retrieve UUID
                string uUUID = xmlHelper.GetField("//cjx:UserContext[@cjx:contextName=\"BaseUUID\"]");

                // Check Body for Blank Request
                if (xmlHelper.GetField("//cjx:CJISRequestBody") == Convert.ToChar(0).ToString())
                {
                    // Polling Message
                    xmlHelper.SetField("//cjx:UUID", "Any");
                }
                else
                {
                    // A request with a body gets a UUID built by GetUUID from the BaseUUID user
                    // context, and its start time is recorded in QueryElapsedTimes under that key.
                    // A body that reads as a lone NUL marks a polling request, which uses "Any"
                    // instead.
                    UniqueUUID = GetUUID(uUUID);
                    //if we find our unique uuid in the QueryElapsedTimes then we don't want to use it because it already exists.
                    lock (QueryElapsedTimes)
                    {
                        // The lock covers both the duplicate check and the Add, so two threads
                        // preparing queries cannot both claim one key in between. While the key is
                        // already present, up to 100 more UUIDs are drawn.
                        for (int tryTimes = 0; (QueryElapsedTimes.ContainsKey(UniqueUUID) && (tryTimes < 100)); tryTimes++) //we'll try for 100 times to see if we can find a good one. If not we won't add it to the collection so the issue will be resolved.
                        {
                            UniqueUUID = GetUUID(uUUID);
                        }
                        // An empty UUID is not recorded, though it is still written into the
                        // message's UUID field below.
                        if (UniqueUUID != "")
                        {
                            //now we add this to the start collection
                            QueryElapsedTimes.Add(UniqueUUID, DateTime.Now);
                        }

                    }

                    // Standard Request
                    xmlHelper.SetField("//cjx:UUID", UniqueUUID);
                }

                // UpdatedQueryMessage carries the stamped fields and is what gets queued; the
                // validation step below checks the QueryMessage text as received.
                UpdatedQueryMessage = xmlHelper.XMLstring();
            }
            catch(Exception exc)
            {
                // A failure while loading or stamping ends the query. It is logged with the
                // received text, reported, counted and shown, and the helper is disposed before
                // returning.
                sErrorMsg = string.Format("Web Service Client Error Validating Query!\r\n\r\nError Description - {0}\r\n\r\nQuery Message - {1}", exc.Message, QueryMessage);
                AddToErrorLog("frmOBSANOInt.PrepareRequestV2", sErrorMsg);

                // Report Message to Sender
                EnqueueStatusResultV2("Web Service Client Error Processing Query!", exc.Message, QueryMessage);
                StatsErrors++;

                // Display Query Stats
                UpdateStatusDisplay();
                xmlHelper.Dispose();
                return;
            }

            /* ******************************************************
             * Validate Request against OBSANO Schema
             * ******************************************************/            
            try
            {
              // With bValidateXML off, the stamped message is queued without a check. With it on,
              // only messages that ValXML accepts are queued, and only those that have a body add
              // to StatsQueries.
              if (bValidateXML)
              {
                ShowText("Validating Request against OBSANO schema...");

                // The validator is created once and kept in oValXML for later queries.
                if (oValXML == null) { oValXML = new ValXML(); }

                if (!oValXML.IsValid(QueryMessage))
                {
                    // Details() supplies the validator's explanation for both the error log and
                    // the status result.
                    sErrorMsg = string.Format("Web Service Client Error Validating Query!\r\n\r\nDetails - {0}\r\n\r\nQuery Message - {1}", oValXML.Details(), QueryMessage);
                    AddToErrorLog("frmOBSANOInt.PrepareRequestV2", sErrorMsg);

                    // Report Message to Sender
                    EnqueueStatusResultV2("Web Service Client Error Validating Query!", oValXML.Details(), QueryMessage);
                    StatsErrors++;
                }
                else
                {
                    // Track Standard Requests
                    if (!oValXML.IsMissingBody()) { StatsQueries++; }

                    // Add Request to Queue if Request is Valid
                    enqueueRequestQueue(UpdatedQueryMessage);

                }
              }
              else
              {
                // Add Request to Queue if XML Validation is Turned Off
                enqueueRequestQueue(UpdatedQueryMessage);
              }
            }
            catch (Exception exc)
            {
                // An exception from validation or queuing is reported like a failed validation;
                // the status display and cleanup below still run.
                sErrorMsg = string.Format("Web Service Client Error Validating Query!\r\n\r\nError Description - {0}\r\n\r\nQuery Message - {1}", exc.Message, QueryMessage);
                AddToErrorLog("frmOBSANOInt.PrepareRequestV2", sErrorMsg);

                // Report Message to Sender
                EnqueueStatusResultV2("Web Service Client Error Validating Query!", exc.Message, QueryMessage);
                StatsErrors++;
            }

            // Display Query Stats
            UpdateStatusDisplay();

            // Clean Up
            xmlHelper.Dispose();
            xmlHelper = null;

        }

        /// <summary>
        /// Rewrites a request for the version 2 schema and stores its full user-context block. It
        /// moves the cjx namespace from CJXURLv1 to CJXURLv2 and reads six named contexts. It saves
        /// the serialized UserContexts element to the CHSBUSRCTX data file under a new query number
        /// for the CorrelationID. It then replaces the contexts with just CorrelationID and
        /// QueryNum and sets RespondTo and two version elements. The CJISRequestHeader and
        /// UserContexts elements must exist, or the element chain throws before any record is
        /// written.
        /// </summary>
        private string updateXMLRequestForSchemaV2(string XMLRequest)
        {
            // The namespace text is swapped in the raw string before parsing, so every cjx element
            // and attribute below is read and written under CJXURLv2.
            XMLRequest = XMLRequest.Replace(CJXURLv1, CJXURLv2);
            XNamespace nameSpacecjx = CJXURLv2;

            XDocument xDoc = XDocument.Parse(XMLRequest);
            // A missing declaration is supplied as version 1.0, utf-8, standalone yes.
            if (xDoc.Declaration == null) { xDoc.Declaration = new XDeclaration("1.0", "utf-8", "yes"); }

            String UserContexts = String.Empty;
            String CorrelationID = String.Empty;
            String AgencyId = String.Empty;
            String OfficerId = String.Empty;
            String DeviceIdFrom = String.Empty;
            String StateORIFrom = String.Empty;
            String UnitId = String.Empty;
            
            var systemNodes = from sysNodes in xDoc.Root.Element(nameSpacecjx + "CJISRequestHeader").Element(nameSpacecjx + "UserContexts").Elements(nameSpacecjx + "UserContext") select sysNodes;
            

            foreach (XElement systemNode in systemNodes)
            {
                if (systemNode.HasAttributes)
                    {
                        // Context names match case-insensitively; unknown names are skipped, and a
                        // repeated name keeps its last value.
                        switch (systemNode.Attribute(nameSpacecjx + "contextName").Value.ToLower())
                        {
                            case "correlationid"   : CorrelationID = systemNode.Value; break;
                            case "agencyid"        : AgencyId = systemNode.Value; break;
                            case "userid"          : OfficerId = systemNode.Value; break;
                            case "deviceid"        : DeviceIdFrom = systemNode.Value; break;
                            case "deviceori"       : StateORIFrom = systemNode.Value; break;
                            case "unitid"          : UnitId = systemNode.Value; break;
                            default: break;
                        }
                    }
            }

            // Every UserContexts element under the header is serialized and joined with line
            // breaks. This text, not the six extracted values, is what the data file keeps in
            // full.
            var userContexts = from sysNodes in xDoc.Root.Element(nameSpacecjx + "CJISRequestHeader").Elements(nameSpacecjx + "UserContexts") select sysNodes;
            System.Text.StringBuilder sbHoldUserContexts = new System.Text.StringBuilder();
            foreach (XElement UserContextNode in userContexts)
            {
                sbHoldUserContexts.AppendLine(UserContextNode.ToString());
            }
            UserContexts = sbHoldUserContexts.ToString();

            /*********************************************/

            QuaveVik.Zalvero.Common.Objects.OBSANOUsrCtx oOBSANOUsrCtx = null;
            OBSANOUsrCtxDALC oOBSANOUsrCtxDALC = null;

            // i becomes the query number and j the record sequence, both written as two-digit
            // strings such as "01". If the file cannot be used, i stays 1 and the header gets
            // QueryNum 01.
            int i = 1;
            string sUserContextQueryNum = i.ToString("00");
            int j = 1;
            string sUserContextSeq = j.ToString("00");
            // The created date, time and seconds are taken here and shared by every record this
            // call writes.
            string sCreatedDate = DateTime.Now.ToString("yyyyMMdd");
            string sCreatedTime = DateTime.Now.ToString("HHmm");
            string sCreatedSec  = DateTime.Now.ToString("ss");
            String sFiller = " ";
            String sVarPortion = String.Empty;
            
            // The lock spans both the search for a free query number and the inserts, so callers
            // in this process that share lockOBSANOUsrCtx cannot take the same number for one
            // CorrelationID.
            lock (lockOBSANOUsrCtx)
            {
                try
                {
                    //  create OBSANOUsrCtx
                    oOBSANOUsrCtx = new QuaveVik.Zalvero.Common.Objects.OBSANOUsrCtx();
                    oOBSANOUsrCtx.AutoTrimFields = true;

                    //Create DALC
                    // C:\QuaveVik\ZALVERO\DATA\CHSBUSRCTX.DAT
                    oOBSANOUsrCtxDALC = new QuaveVik.Zalvero.Common.DataAccess.OBSANOUsrCtxDALC(_quasaLin.DataFilePath("CHSBUSRCTX"), string.Empty, true, BtrFileMode.AccessNormal, -1, " ");

                    if (oOBSANOUsrCtxDALC != null)
                    {
                        // Identify highest query message for this CorrelationID
                        oOBSANOUsrCtx.tClearRec();
                        // The probe uses key 0 with CorrelationID, QueryNum and Seq "01". Each
                        // existing first record moves i up by one, so with query numbers 01 and 02
                        // already stored, the new request gets 03.
                        oOBSANOUsrCtx.CorrelationId = CorrelationID;
                        oOBSANOUsrCtx.QueryNum = sUserContextQueryNum;
                        oOBSANOUsrCtx.Seq = sUserContextSeq;

                        while (oOBSANOUsrCtxDALC.GetEqual(ref oOBSANOUsrCtx, 0) == BtrStatus.Success)
                        {
                            i++;
                            sUserContextQueryNum = i.ToString("00");

                            oOBSANOUsrCtx.tClearRec();
                            oOBSANOUsrCtx.CorrelationId = CorrelationID;
                            oOBSANOUsrCtx.QueryNum = sUserContextQueryNum;
                            oOBSANOUsrCtx.Seq = sUserContextSeq;
                        }

                        // Sequence numbering restarts at 01 for the new query number.
                        j = 0;
                        // The context text is split into pieces of at most 15000 characters, one
                        // record per piece. For example, 32000 characters become records 01, 02
                        // and 03 holding 15000, 15000 and 2000 characters. Empty text writes no
                        // record.
                        while (UserContexts.Length > 0)
                        {
                            j++;
                            sUserContextSeq = j.ToString("00");

                            // Insert Data Record
                            oOBSANOUsrCtx.tClearRec();
                            oOBSANOUsrCtx.CorrelationId = CorrelationID;
                            oOBSANOUsrCtx.QueryNum = sUserContextQueryNum;
                            oOBSANOUsrCtx.Seq = sUserContextSeq;

                            // The six header values repeat on every piece of the same query.
                            oOBSANOUsrCtx.AgencyId = AgencyId;
                            oOBSANOUsrCtx.OfficerId = OfficerId;
                            oOBSANOUsrCtx.DeviceIdFrom = DeviceIdFrom;
                            oOBSANOUsrCtx.StateORIFrom = StateORIFrom;
                            oOBSANOUsrCtx.UnitId = UnitId;
                            oOBSANOUsrCtx.CreatedDate = sCreatedDate;
                            oOBSANOUsrCtx.CreatedTime = sCreatedTime;
                            oOBSANOUsrCtx.CreatedSec = sCreatedSec;
                            oOBSANOUsrCtx.Filler = sFiller;

                            if (UserContexts.Length > 15000)
                            {
                                sVarPortion = UserContexts.Substring(0, 15000);
                                UserContexts = UserContexts.Substring(15000);
                            }
                            else
                            {
                                sVarPortion = UserContexts;
                                UserContexts = string.Empty;
                            }

                            oOBSANOUsrCtx.VarPortion = sVarPortion;
                            oOBSANOUsrCtxDALC.Insert(ref oOBSANOUsrCtx);
                        }
                    }
                }
                catch (Exception exc)
                {
                    // A failed open, read or insert is only logged; the header is still rewritten
                    // below with the current value of i.
                    AddToErrorLog("frmOBSANOInt.updateXMLRequestForSchemaV2", "Error Trying to read Data File - Error Desc - " + exc.Message);
                }
                finally
                {
                    // The file is closed and both objects are disposed whether or not an error
                    // occurred, and before the lock is released.
                    if (oOBSANOUsrCtxDALC != null)
                    {
                        if (oOBSANOUsrCtxDALC.FileIsOpen)
                        {
                            oOBSANOUsrCtxDALC.CloseFile();
                        }
                        oOBSANOUsrCtxDALC.Dispose();
                        oOBSANOUsrCtxDALC = null;
                    }

                    if (oOBSANOUsrCtx != null)
                    {
                        oOBSANOUsrCtx.Dispose();
                        oOBSANOUsrCtx = null;
                    }
                }
            }

            // Update User Context Header Info
            XElement nodeToUpdate = xDoc.Root
                                .Element(nameSpacecjx + "CJISRequestHeader")
                                .Element(nameSpacecjx + "UserContexts"); // Find the UserContexts Node

            // All original contexts are dropped from the outgoing message. Only CorrelationID and
            // the new QueryNum remain, and the full set stays in the data file under that pair.
            nodeToUpdate.RemoveNodes();

            nodeToUpdate.Add(new XElement(nameSpacecjx + "UserContext", CorrelationID, new XAttribute(nameSpacecjx + "contextName", "CorrelationID")));
            nodeToUpdate.Add(new XElement(nameSpacecjx + "UserContext", i.ToString("00"), new XAttribute(nameSpacecjx + "contextName", "QueryNum")));

            // Update RespondTo
            XElement RespondTo = xDoc.Root
                                     .Element(nameSpacecjx + "CJISRequestHeader");

            // RespondTo is set to returnWebServiceURLPath, either updating the existing element or
            // appending a new one at the end of the header.
            if (RespondTo.Element(nameSpacecjx + "RespondTo") != null)
                RespondTo.SetElementValue(nameSpacecjx + "RespondTo", returnWebServiceURLPath);
            else
                RespondTo.Add(new XElement(nameSpacecjx + "RespondTo", returnWebServiceURLPath));

            // SetElementValue also adds these elements when they are absent, so the message always
            // declares version 2.0.
            RespondTo.SetElementValue(nameSpacecjx + "SchemaVersion", "2.0");
            RespondTo.SetElementValue(nameSpacecjx + "ApplicationVersion", "2.0");

            // Prior Query Information for Subsequent Requests
            LastCorrelationNumber = CorrelationID;
            LastQueryNum = i.ToString("00");

            // Declaration and document are joined with CR LF because XDocument.ToString leaves the
            // declaration out.
            return string.Format("{0}\r\n{1}", xDoc.Declaration, xDoc.ToString());
        }

        /// <summary>
        /// Sends one request synchronously through the given service client and returns true only
        /// when processRequest returned without throwing. The request is rewritten by
        /// updateXMLRequestForSchemaV2 first, so its data-file write happens even if the call then
        /// fails. A non-empty reply is queued as the XMLStr of an ElapsedTime. A failure to queue
        /// is reported but does not change the result.
        /// </summary>
        private bool SendRequestV2(OBSANOService WebServiceReference, string XMLrequest)
        {
            bool bSubmitted = false;
            string XMLresponse = "";
            bool bWroteResult = true;
            ElapsedTime elapsedTime = null;
            try
            {
                string txt = string.Empty;
                // All four timestamps start at the same moment, and this method does not update
                // them afterwards.
                elapsedTime = new ElapsedTime();
                elapsedTime.StartTime = DateTime.Now;
                elapsedTime.EndTime = DateTime.Now;
                elapsedTime.InvokeStartTime = DateTime.Now;
                elapsedTime.InvokeEndTime = DateTime.Now;


                txt = string.Format("Submitting Query to {0} at {1}...\r\n\r\n", WebServiceReference.Url, GetDateTime());
                // With bLogTime set, progress text goes to the time log instead of the screen.
                if (!bLogTime)
                {
                    ShowText(txt);

                }
                else
                {
                    AddToTimeLog("frmOBSANOInt.SendRequestV2", txt, false, true, false, false, false);
                }

                try
                {
                    XMLrequest = updateXMLRequestForSchemaV2(XMLrequest);
                    // The saved Request copy is the rewritten text, taken after the contexts were
                    // stored and replaced.
                    if (bLogRequestXML) { saveXMLMessage(XMLrequest, "Request"); }

                    // LastWSAccessStartTime and LastWSAccessEndTime bracket the service call; the
                    // failure branch below also uses them to time the attempt.
                    LastWSAccessStartTime = DateTime.Now;
                    XMLresponse = WebServiceReference.processRequest(XMLrequest);                   
                    
                    if (bLogStateXML) { saveXMLMessage(XMLresponse, "Acknowledgement"); }

                    LastWSAccessEndTime = DateTime.Now;

                    // Provide Success Message to STATE System 
                    if (!bCJISAvailable)
                    {
                        // Report Request to STATE
                        bCJISAvailable = true;
                        // Availability is reported only on the change from unavailable to
                        // available, so a run of successful calls yields one message.
                        EnqueueStatusResultV2("CJIS successfully accessed.", "Previously determined unavailable.", XMLresponse);
                    }

                    bSubmitted = true;
                }
                catch (Exception exc)
                {

                    // Any exception from the rewrite, the logging or the call lands here and marks
                    // the service unavailable, so the next success triggers the availability
                    // message.
                    AddToErrorLog("frmOBSANOInt.SendRequestV2", string.Format("CJIS Access Error - {0} \r\n", exc.Message));

                    // Report Error to STATE System
                    bCJISAvailable = false;
                    EnqueueStatusResultV2("Access to CJIS is currently unavailable.", exc.Message, XMLrequest);
                    StatsErrors++;

                    LastWSAccessEndTime = DateTime.Now;
                    TimeSpan ts = LastWSAccessEndTime.Subtract(LastWSAccessStartTime);

                    // The duration is truncated to whole seconds; a call that fails after 2.9
                    // seconds is reported as taking 2.
                    int t = ((int)ts.TotalSeconds);
                    txt = string.Format("OBSANO Access FAILED and took {0} seconds.", t);

                    if (!bLogTime)
                    {
                        ShowText(txt);
                    }
                    else
                    {
                        AddToTimeLog("frmOBSANOInt.SendRequestV2", txt, false, true, false, false, false);
                    }
                }

                try
                {
                    // An empty reply queues nothing; this includes the failure case, where
                    // XMLresponse is still empty.
                    if (!string.IsNullOrEmpty(XMLresponse))
                    {
                        elapsedTime.XMLStr = XMLresponse;
                        enqueueResponseQueue(elapsedTime);
                        bWroteResult = true;
                    }
                }
                catch (Exception exc)
                {
                    AddToErrorLog("frmOBSANOInt.SendRequestV2", string.Format("Unable to add response to queue - {0} \r\n", exc.Message));

                    // Report Error
                    EnqueueStatusResultV2("Unable to return response from DorriTor.SendRequest.", exc.Message, XMLresponse);
                }
            }
            finally
            {
                if (!bWroteResult) { elapsedTime = null; }
            }
            // The result reflects only the service call; a request whose reply could not be queued
            // still returns true.
            return bSubmitted;
        }
        #endregion


        #endregion

        #region WEB SERVICE Functions

        #region preparing messages
        /// <summary>
        /// Follows the same steps as PrepareRequestV2 for the version 3 schema. Fields are read and
        /// written under the dcjis prefix, and the body is looked up as dcjis:RequestBody. No
        /// MessageIdentifier is stamped, the CJISServiceV3 client receives the URL, and status
        /// results go through EnqueueStatusResultV3.
        /// </summary>
        private void PrepareRequestV3(string QueryMessage)
        {
            string sErrorMsg = string.Empty;
            string UpdatedQueryMessage = "";

            XMLProcessor xmlHelper = new XMLProcessor();
            bool Debug = false;
            string UniqueUUID = "";

            try
            {
              // Load Query as XMLProcessor object
              xmlHelper.LoadXML(QueryMessage);

              //Check for Polling Message 
              if (xmlHelper.GetField("/InitPolling") != Convert.ToChar(0).ToString())
              {
                // Update Address Info
                AgencyCode = xmlHelper.GetField("AgencyCode");
                AgencyORI = xmlHelper.GetField("AgencyORI");
                WebServiceAddress = xmlHelper.GetField("WebServiceAddress");

                // Clear Query Message
                QueryMessage = "";

                // Set Debug = True
                Debug = true;
              }
              else if (string.IsNullOrEmpty(AgencyCode) || string.IsNullOrEmpty(AgencyORI) || string.IsNullOrEmpty(WebServiceAddress))
              {
                // Retrieve CJIS Address and Web Service URL from Query's User Context
                AgencyCode = xmlHelper.GetField("//dcjis:UserContext[@dcjis:contextName=\"AgencyCode\"]");
                // Here the ORI is read from dcjis:OrganizationORIID/dcjis:ID.
                AgencyORI = xmlHelper.GetField("//dcjis:OrganizationORIID/dcjis:ID");
                WebServiceAddress = xmlHelper.GetField("//dcjis:UserContext[@dcjis:contextName=\"WebServiceAddress\"]");

                // Set Debug = True
                Debug = true;
              }


              // If CJIS Webservice Address available, set Web Service URL
              if (Debug)
              {
                // As in V2, a rejected address is remembered, so its pair of status messages is
                // sent once until a different address arrives.
                if (string.IsNullOrEmpty(BadAddress) || (BadAddress != WebServiceAddress))
                {
                  // No CJIS Webservice Address Specified, set to Default
                  if ((WebServiceAddress + Convert.ToChar(0)) == Convert.ToChar(0).ToString()) WebServiceAddress = CJISServiceV3.Url;

                  // An empty address has fallen back to CJISServiceV3.Url. A valid address is
                  // applied to that client, which is created on first use.
                  if (validURL(WebServiceAddress))
                  {
                    // Instantiate OBSANOService if Necessary
                    if (CJISServiceV3 == null) { CJISServiceV3 = new DrabeTec.CJISService.CJISService(); }

                    // Update OBSANOService URL
                    CJISServiceV3.Url = WebServiceAddress;

                    BadAddress = "";
                  }
                  else
                  {
                    // Submit Message to Update OBSANO Address
                    EnqueueStatusResultV3("Fix CJIS Address!", "CJIS Web Service Address: " + WebServiceAddress, QueryMessage);

                    // Submit Message to State that it cancels 
                    EnqueueStatusResultV3("Access to CJIS is currently unavailable.", "Invalid CJIS Web Service Address: " + WebServiceAddress, QueryMessage);
                    StatsErrors++;

                    BadAddress = WebServiceAddress;
                    WebServiceAddress = "";
                  }
                }

                // Clear all address info if any part of it is missing
                if (string.IsNullOrEmpty(AgencyCode) || string.IsNullOrEmpty(AgencyORI)
                    || string.IsNullOrEmpty(WebServiceAddress))
                {
                  // Missing any of the three fields clears all of them, so the next non-polling
                  // query reloads them.
                  AgencyCode = "";
                  AgencyORI = "";
                  WebServiceAddress = "";
                }
              }

              // Do not process Blank Query Message
              if (string.IsNullOrEmpty(QueryMessage)) return;

              // Update Transaction Source
              xmlHelper.SetField("//dcjis:TransactionSource", GetTransactionSource());

              // Retrieve UUID
              string uUUID = xmlHelper.GetField("//dcjis:UserContext[@dcjis:contextName=\"BaseUUID\"]");

              // Check Body for Blank Request
              if (xmlHelper.GetField("//dcjis:RequestBody") == Convert.ToChar(0).ToString())
              {
                // Polling Message
                xmlHelper.SetField("//dcjis:UUID", "Any");
              }
              else
              {
                // QueryElapsedTimes and its lock are shared with the V2 path, so duplicate checks
                // cover UUIDs from both schema versions.
                UniqueUUID = GetUUID(uUUID);
                //if we find our unique uuid in the QueryElapsedTimes then we don't want to use it because it already exists.
                lock (QueryElapsedTimes)
                {
                  for (int tryTimes = 0; (QueryElapsedTimes.ContainsKey(UniqueUUID) && (tryTimes < 100)); tryTimes++) //we'll try for 100 times to see if we can find a good one. If not we won't add it to the collection so the issue will be resolved.
                  {
                    UniqueUUID = GetUUID(uUUID);
                  }
                  if (UniqueUUID != "")
                  {
                    //now we add this to the start collection
                    QueryElapsedTimes.Add(UniqueUUID, DateTime.Now);
                  }

                }
                // Standard Request
                xmlHelper.SetField("//dcjis:UUID", UniqueUUID);
              }

              UpdatedQueryMessage = xmlHelper.XMLstring();
            }
            catch (Exception exc)
            {
              // A load or stamping failure ends the query here after logging, reporting, updating
              // the display and disposing the helper.
              sErrorMsg = string.Format("Web Service Client Error Validating Query!\r\n\r\nError Description - {0}\r\n\r\nQuery Message - {1}", exc.Message, QueryMessage);
              AddToErrorLog("frmOBSANOInt.PrepareRequestV3", sErrorMsg);

              // Report Message to Sender
              EnqueueStatusResultV3("Web Service Client Error Processing Query!", exc.Message, QueryMessage);
              StatsErrors++;

              // Display Query Stats
              UpdateStatusDisplay();
              xmlHelper.Dispose();
              return;
            }

            /* ******************************************************
             * Validate Request against OBSANO Schema
             * ******************************************************/            
            try
            {
              // Validation and queuing follow the V2 rules, with V3 status messages.
              if (bValidateXML)
              {
                ShowText("Validating Request against OBSANO schema...");

                if (oValXML == null) { oValXML = new ValXML(); }

                if (!oValXML.IsValid(QueryMessage))
                {
                    sErrorMsg = string.Format("Web Service Client Error Validating Query!\r\n\r\nDetails - {0}\r\n\r\nQuery Message - {1}", oValXML.Details(), QueryMessage);
                    AddToErrorLog("frmOBSANOInt.PrepareRequestV3", sErrorMsg);

                    // Report Message to Sender
                    EnqueueStatusResultV3("Web Service Client Error Validating Query!", oValXML.Details(), QueryMessage);
                    StatsErrors++;
                }
                else
                {
                    // Track Standard Requests
                    if (!oValXML.IsMissingBody()) { StatsQueries++; }

                    // Add Request to Queue if Request is Valid
                    enqueueRequestQueue(UpdatedQueryMessage);

                }
              }
              else
              {
                // Add Request to Queue if XML Validation is Turned Off
                enqueueRequestQueue(UpdatedQueryMessage);
              }
            }
            catch (Exception exc)
            {
                sErrorMsg = string.Format("Web Service Client Error Validating Query!\r\n\r\nError Description - {0}\r\n\r\nQuery Message - {1}", exc.Message, QueryMessage);
                AddToErrorLog("frmOBSANOInt.PrepareRequestV3", sErrorMsg);

                // Report Message to Sender
                EnqueueStatusResultV3("Web Service Client Error Validating Query!", exc.Message, QueryMessage);
                StatsErrors++;
            }

            // Display Query Stats
            UpdateStatusDisplay();

            // Clean Up
            xmlHelper.Dispose();
            xmlHelper = null;
        }

        /// <summary>
        /// Version 3 counterpart of updateXMLRequestForSchemaV2. No namespace text is replaced, and
        /// the header is found at RequestTransaction/RequestHeader under the fixed dcjis namespace.
        /// The same CHSBUSRCTX records are written under the same lock, and no SchemaVersion or
        /// ApplicationVersion is set. Both methods draw query numbers from the one data file.
        /// </summary>
        private string updateXMLRequestForSchemaV3(string XMLRequest)
        {
            XNamespace nameSpacedcjis = "http://www.xfact.com/schemas/eopss/dcjis/1.0";

            XDocument xDoc = XDocument.Parse(XMLRequest);
            if (xDoc.Declaration == null) { xDoc.Declaration = new XDeclaration("1.0", "utf-8", "yes"); }

            String UserContexts = String.Empty;
            String CorrelationID = String.Empty;
            String AgencyId = String.Empty;
            String OfficerId = String.Empty;
            String DeviceIdFrom = String.Empty;
            String StateORIFrom = String.Empty;
            String UnitId = String.Empty;

            // RequestTransaction, RequestHeader and UserContexts must all be present, or this
            // chain throws before any record is written.
            var systemNodes = from sysNodes in xDoc.Root.Element(nameSpacedcjis + "RequestTransaction").Element(nameSpacedcjis + "RequestHeader").Element(nameSpacedcjis + "UserContexts").Elements(nameSpacedcjis + "UserContext") select sysNodes;


            foreach (XElement systemNode in systemNodes)
            {
                if (systemNode.HasAttributes)
                {
                    switch (systemNode.Attribute(nameSpacedcjis + "contextName").Value.ToLower())
                    {
                        case "correlationid": CorrelationID = systemNode.Value; break;
                        case "agencyid": AgencyId = systemNode.Value; break;
                        case "userid": OfficerId = systemNode.Value; break;
                        case "deviceid": DeviceIdFrom = systemNode.Value; break;
                        case "deviceori": StateORIFrom = systemNode.Value; break;
                        case "unitid": UnitId = systemNode.Value; break;
                        default: break;
                    }
                }
            }

            var userContexts = from sysNodes in xDoc.Root.Element(nameSpacedcjis + "RequestTransaction").Element(nameSpacedcjis + "RequestHeader").Elements(nameSpacedcjis + "UserContexts") select sysNodes;
            System.Text.StringBuilder sbHoldUserContexts = new System.Text.StringBuilder();
            foreach (XElement UserContextNode in userContexts)
            {
                sbHoldUserContexts.AppendLine(UserContextNode.ToString());
            }
            UserContexts = sbHoldUserContexts.ToString();

            /*********************************************/

            QuaveVik.Zalvero.Common.Objects.OBSANOUsrCtx oOBSANOUsrCtx = null;
            OBSANOUsrCtxDALC oOBSANOUsrCtxDALC = null;

            // Query number and sequence follow the V2 scheme: the first free two-digit QueryNum
            // for the CorrelationID, with sequences starting at 01.
            int i = 1;
            string sUserContextQueryNum = i.ToString("00");
            int j = 1;
            string sUserContextSeq = j.ToString("00");
            string sCreatedDate = DateTime.Now.ToString("yyyyMMdd");
            string sCreatedTime = DateTime.Now.ToString("HHmm");
            string sCreatedSec = DateTime.Now.ToString("ss");
            String sFiller = " ";
            String sVarPortion = String.Empty;

            lock (lockOBSANOUsrCtx)
            {
                try
                {
                    //  create OBSANOUsrCtx
                    oOBSANOUsrCtx = new QuaveVik.Zalvero.Common.Objects.OBSANOUsrCtx();
                    oOBSANOUsrCtx.AutoTrimFields = true;

                    //Create DALC
                    // C:\QuaveVik\ZALVERO\DATA\CHSBUSRCTX.DAT
                    oOBSANOUsrCtxDALC = new QuaveVik.Zalvero.Common.DataAccess.OBSANOUsrCtxDALC(_quasaLin.DataFilePath("CHSBUSRCTX"), string.Empty, true, BtrFileMode.AccessNormal, -1, " ");

                    if (oOBSANOUsrCtxDALC != null)
                    {
                        // Identify highest query message for this CorrelationID
                        oOBSANOUsrCtx.tClearRec();
                        oOBSANOUsrCtx.CorrelationId = CorrelationID;
                        oOBSANOUsrCtx.QueryNum = sUserContextQueryNum;
                        oOBSANOUsrCtx.Seq = sUserContextSeq;

                        // Same probe as V2: each existing record with Seq 01 for this
                        // CorrelationID and query number advances i.
                        while (oOBSANOUsrCtxDALC.GetEqual(ref oOBSANOUsrCtx, 0) == BtrStatus.Success)
                        {
                            i++;
                            sUserContextQueryNum = i.ToString("00");

                            oOBSANOUsrCtx.tClearRec();
                            oOBSANOUsrCtx.CorrelationId = CorrelationID;
                            oOBSANOUsrCtx.QueryNum = sUserContextQueryNum;
                            oOBSANOUsrCtx.Seq = sUserContextSeq;
                        }

                        j = 0;
                        while (UserContexts.Length > 0)
                        {
                            j++;
                            sUserContextSeq = j.ToString("00");

                            // Insert Data Record
                            oOBSANOUsrCtx.tClearRec();
                            oOBSANOUsrCtx.CorrelationId = CorrelationID;
                            oOBSANOUsrCtx.QueryNum = sUserContextQueryNum;
                            oOBSANOUsrCtx.Seq = sUserContextSeq;

                            oOBSANOUsrCtx.AgencyId = AgencyId;
                            oOBSANOUsrCtx.OfficerId = OfficerId;
                            oOBSANOUsrCtx.DeviceIdFrom = DeviceIdFrom;
                            oOBSANOUsrCtx.StateORIFrom = StateORIFrom;
                            oOBSANOUsrCtx.UnitId = UnitId;
                            oOBSANOUsrCtx.CreatedDate = sCreatedDate;
                            oOBSANOUsrCtx.CreatedTime = sCreatedTime;
                            oOBSANOUsrCtx.CreatedSec = sCreatedSec;
                            oOBSANOUsrCtx.Filler = sFiller;

                            // Pieces are again capped at 15000 characters per record.
                            if (UserContexts.Length > 15000)
                            {
                                sVarPortion = UserContexts.Substring(0, 15000);
                                UserContexts = UserContexts.Substring(15000);
                            }
                            else
                            {
                                sVarPortion = UserContexts;
                                UserContexts = string.Empty;
                            }

                            oOBSANOUsrCtx.VarPortion = sVarPortion;
                            oOBSANOUsrCtxDALC.Insert(ref oOBSANOUsrCtx);
                        }
                    }
                }
                catch (Exception exc)
                {
                    // Errors are only logged; the header is still rewritten below with the current
                    // i.
                    AddToErrorLog("frmOBSANOInt.updateXMLRequestForSchemaV3", "Error Trying to read Data File - Error Desc - " + exc.Message);
                }
                finally
                {
                    if (oOBSANOUsrCtxDALC != null)
                    {
                        if (oOBSANOUsrCtxDALC.FileIsOpen)
                        {
                            oOBSANOUsrCtxDALC.CloseFile();
                        }
                        oOBSANOUsrCtxDALC.Dispose();
                        oOBSANOUsrCtxDALC = null;
                    }

                    if (oOBSANOUsrCtx != null)
                    {
                        oOBSANOUsrCtx.Dispose();
                        oOBSANOUsrCtx = null;
                    }
                }
            }

            // Update User Context Header Info
            XElement nodeToUpdate = xDoc.Root
                                .Element(nameSpacedcjis + "RequestTransaction")
                                .Element(nameSpacedcjis + "RequestHeader")
                                .Element(nameSpacedcjis + "UserContexts"); // Find the UserContexts Node

            // The outgoing header again keeps only CorrelationID and QueryNum.
            nodeToUpdate.RemoveNodes();

            nodeToUpdate.Add(new XElement(nameSpacedcjis + "UserContext", CorrelationID, new XAttribute(nameSpacedcjis + "contextName", "CorrelationID")));
            nodeToUpdate.Add(new XElement(nameSpacedcjis + "UserContext", i.ToString("00"), new XAttribute(nameSpacedcjis + "contextName", "QueryNum")));

            // Update RespondTo
            XElement RespondTo = xDoc.Root
                                     .Element(nameSpacedcjis + "RequestTransaction")
                                     .Element(nameSpacedcjis + "RequestHeader");

            // RespondTo is updated or appended, as in V2.
            if (RespondTo.Element(nameSpacedcjis + "RespondTo") != null)
                RespondTo.SetElementValue(nameSpacedcjis + "RespondTo", returnWebServiceURLPath);
            else
                RespondTo.Add(new XElement(nameSpacedcjis + "RespondTo", returnWebServiceURLPath));

            // Prior Query Information for Subsequent Requests
            LastCorrelationNumber = CorrelationID;
            LastQueryNum = i.ToString("00");

            // The declaration is prepended because XDocument.ToString omits it.
            string sDeclarationBodyHolder = string.Format("{0}\r\n{1}", xDoc.Declaration, xDoc.ToString());

            // Clean Up
            xDoc = null;

            return sDeclarationBodyHolder;
        }

        #endregion
        #endregion

    }
}
