/*
 * Turns call, responder, assignment and history updates into outbound CAD packets by way of three
 * producer/consumer queues. Bus callbacks check a call or responder message for its MDB start and
 * end tags and put it on the main queue. Transaction events turn report objects into XML and queue
 * them on the resync or assignment queue. Each queue has its own worker loop that casts what it
 * takes off and passes it to the shared outbound packet manager, which must be set before any
 * handler or worker runs. The initializing callbacks skip the queues and process on the caller's
 * thread, and every failure is only logged to the error trace source.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using QuaveVik.Zalvero.Business.Mps;
using QuaveVik.Zalvero.Cad2Cad.Cad2CadServiceHost;
using QuaveVik.Zalvero.Cad2Cad.Server;
using QuaveVik.Zalvero.Cad2Cad.Server.Common;
using QuaveVik.Zalvero.Cad2Cad.Server.Common.Cad;
using QuaveVik.Zalvero.Cad2Cad.Server.Common.Helpers;
using QuaveVik.Zalvero.Cad2Cad.Server.Common.Helpers.Cad2Cad2;
using QuaveVik.Zalvero.Cad2Cad.Server.Common.Helpers.Conversion;
using QuaveVik.Zalvero.Cad2Cad.Server.Common.Queues;
using QuaveVik.Zalvero.Cad2Cad.Server.Models.Cad2Cad;
using QuaveVik.Zalvero.Common.Constants;


namespace QuaveVik.Zalvero.Cad2Cad.Server.Managers
{
    public partial class MdbServiceManager : IDisposable
    {
        //Trace Log Source
        TraceSource _cadExTraceLogSource = new TraceSource(LogSourceNames.CAD_EX_TC_SOURCE_NAME);
        /// <summary>
        /// Every caught exception in this class is written here as an Error event with id 1, and
        /// only its Message is logged.
        /// </summary>
        TraceSource _cadExErrorLogSource = new TraceSource(LogSourceNames.CAD_EX_EX_SOURCE_NAME);

        //Queue for Packet handling, Thread
        BlockingQueue _cadExQueue = new BlockingQueue();
        /// <summary>
        /// Worker loop for the main queue, run as ThreadProc; it keeps going until _done is set.
        /// </summary>
        Thread _cadExQueueThread;
        /// <summary>
        /// Read only at the top of each pass in ThreadProc, so setting it ends the loop after the
        /// current dequeue returns.
        /// </summary>
        bool _done = false;

        //Disposing flag
        bool _disposed = false;

        //CAD Packet Manager
        CadPacketManagerOutbound _cadPacketManagerOutbound = null;

        //Cached Cad Data
        ZalvaLia.CadXBus _cadXBus = null;
        /// <summary>
        /// A message must contain both its start and end tag to be queued; Contains does not check
        /// their order or whether they nest.
        /// </summary>
        private const string CALL_DATA_START_OF_MSG = "<MDBCall>";
        private const string CALL_DATA_END_OF_MSG = "</MDBCall>";
        private const string RESP_DATA_START_OF_MSG = "<MDBResponder>";
        private const string RESP_DATA_END_OF_MSG = "</MDBResponder>";

        /// <summary>
        /// When true, each accepted live call or responder message is traced in full as an
        /// Information event with id 3.
        /// </summary>
        bool _isDebug;

        #region "Data Parser"

        private Api _modelApi;
        TransactionManager _transactionManager;

        /// <summary>
        /// Carries CALL items built from transaction reports; unlike the main queue, their
        /// SubmissionID is passed on to the packet manager.
        /// </summary>
        BlockingQueue _callResyncQueue = new BlockingQueue();
        Thread _callResyncQueueThread;
        bool _callResyncQueueDone = false;

        AssignTransactionManager _assignTransactionManager;

        /// <summary>
        /// Shared by assignment and history updates; the DataType value picks the branch in
        /// ThreadProcAssignUpdate.
        /// </summary>
        BlockingQueue _assignUpdateQueue = new BlockingQueue();
        Thread _assignUpdateQueueThread;
        bool _assignUpdateQueueDone = false;

        void OnTransactionManagerTransactionUpdate(object source, TransactionEventArgs e)
        {
            // A null report queues nothing, so the event is dropped silently.
            if (e.CallReportDTO != null)
            {
                //Create XMLData 
                XMLData tempXMLData = new XMLData(CallReportHelper.CreateXMLFromCallReport(e.CallReportDTO), "CALL", e.SubmissionID);

                _callResyncQueue.Enqueue(tempXMLData);
            }
        }

        void OnAssignTransactionManagerAssignUpdate(object source, AssignTransactionEventArgs e)
        {
            if (e.AssignReportDTO != null)
            {
                // The shift code is always "" on this path; only history updates carry one.
                AssignXMLData tempXMLData = new AssignXMLData(AssignReportHelper.CreateXMLFromAssignReport(e.AssignReportDTO),
                    "ASSIGNUPDATE", e.AssignUnassign, e.AssignType, e.AssignDate, e.AssignDutyTime, e.AssignRecType, e.SubmissionID, "");
                _assignUpdateQueue.Enqueue(tempXMLData);
            }
        }

        void OnHistoryTransactionManagerAssignUpdate(object source, HistoryTransactionEventArgs e)
        {
            if (e.HistoryReportDTO != null)
            {
                AssignXMLData tempXMLData = new AssignXMLData(HistoryReportHelper.CreateXMLFromHistoryReport(e.HistoryReportDTO),
                    "HISTORYUPDATE", e.AssignUnassign, e.AssignType, e.AssignDate, e.AssignDutyTime, e.AssignRecType, e.SubmissionID, e.ShiftCode);
                _assignUpdateQueue.Enqueue(tempXMLData);
            }
        }


        /// <summary>
        /// Called by background processing thread to process call data
        /// </summary>
        void ThreadProcCallResync()
        {
            while (!_callResyncQueueDone)
            {
                try
                {
                    XMLData tempXMLData = (XMLData)_callResyncQueue.Dequeue();

                    string callAbbrev = "CALL";

                    // Items whose DataType is not "CALL", and null results from Dequeue, are
                    // skipped without a log entry.
                    if (tempXMLData != null && tempXMLData.DataType == callAbbrev)
                    {
                        // The false argument is the same one every call path in this class passes;
                        // the submission id ties the packet to its transaction.
                        _cadPacketManagerOutbound.ProcessCallData(tempXMLData.Data, false, tempXMLData.SubmissionID);
                    }
                }
                catch (Exception tEx)
                {
                    _cadExErrorLogSource.TraceEvent(TraceEventType.Error, 1, "{0}", tEx.Message);
                }
            }
        }

        /// <summary>
        /// Called by background processing thread to process assignment data
        /// </summary>
        void ThreadProcAssignUpdate()
        {
            while (!_assignUpdateQueueDone)
            {
                try
                {
                    AssignXMLData tempXMLData = (AssignXMLData)_assignUpdateQueue.Dequeue();

                    if (tempXMLData != null)
                    {
                        // Both cases make the same call and differ only in the last argument: the
                        // ASSIGNUPDATE branch forces "" and the HISTORYUPDATE branch passes the
                        // item's ShiftCode.
                        switch (tempXMLData.DataType)
                        {
                            case "ASSIGNUPDATE":
                            {
                                _cadPacketManagerOutbound.ProcessAssignUpdate(tempXMLData.Data, tempXMLData.AssignUnassign,
                                    tempXMLData.AssignType, tempXMLData.AssignDate, tempXMLData.AssignDutyTime,
                                    tempXMLData.AssignRecType, tempXMLData.SubmissionID, "");
                                break;
                            }

                            case "HISTORYUPDATE":
                            {
                                _cadPacketManagerOutbound.ProcessAssignUpdate(tempXMLData.Data, tempXMLData.AssignUnassign,
                                    tempXMLData.AssignType, tempXMLData.AssignDate, tempXMLData.AssignDutyTime,
                                    tempXMLData.AssignRecType, tempXMLData.SubmissionID, tempXMLData.ShiftCode);
                                break;
                            }
                            default:
                            {
                                break;
                            }
                        }

                    }
                }
                catch (Exception tEx)
                {
                    _cadExErrorLogSource.TraceEvent(TraceEventType.Error, 1, "{0}", tEx.Message);
                }
            }
        }

        /// <summary>
        /// Queue item for the main and resync queues; DataType is "CALL" or "RESPONDER" and chooses
        /// the packet manager method.
        /// </summary>
        internal class XMLData
        {
            public string Data;
            public string DataType;
            public string SubmissionID;

            public XMLData(string data, string dataType, string submissionID = "")
            {
                Data = data;
                DataType = dataType;
                SubmissionID = submissionID;
            }
        }

        /// <summary>
        /// Queue item for the assignment queue. The constructor takes assignRecType before
        /// submissionID, unlike the field order, so callers must keep to the parameter order.
        /// </summary>
        internal class AssignXMLData
        {
            public string Data;
            public string DataType;
            public string AssignUnassign;
            public string AssignType;
            public string AssignDate;
            public string AssignDutyTime;
            public string SubmissionID;
            public string ShiftCode;
            public string AssignRecType;

            public AssignXMLData(string data, string dataType, string assignUnassign, string assignType,
                string assignDate, string assignDutyTime, string assignRecType, string submissionID = "", string shiftCode = "")
            {
                Data = data;
                DataType = dataType;
                AssignUnassign = assignUnassign;
                AssignType = assignType;
                AssignDate = assignDate;
                AssignDutyTime = assignDutyTime;
                SubmissionID = submissionID;
                ShiftCode = shiftCode;
                AssignRecType = assignRecType;
            }
        }

        /// <summary>
        /// Called by background processing thread to process incoming xml data
        /// </summary>
        void ThreadProc()
        {
            while (!_done)
            {
                try
                {
                    // The cast assumes only XMLData is ever enqueued on _cadExQueue; the two live
                    // bus handlers are the producers here.
                    XMLData tempXMLData = (XMLData)_cadExQueue.Dequeue();

                    if (tempXMLData != null)
                    {
                        switch (tempXMLData.DataType)
                        {
                            case "CALL":
                                // Live bus updates have no submission id, so "" is passed even
                                // though the item has a SubmissionID field.
                                _cadPacketManagerOutbound.ProcessCallData(tempXMLData.Data, false, "");
                                break;
                            case "RESPONDER":
                                _cadPacketManagerOutbound.ProcessResponderData(tempXMLData.Data, false);
                                break;
                            default:
                                break;
                        }
                    }
                }
                catch (Exception tEx)
                {
                    _cadExErrorLogSource.TraceEvent(TraceEventType.Error, 1, "{0}", tEx.Message);
                }
            }
        }

        #endregion


        #region "Triggered Events"

        /// <summary>
        /// Sets the outbound manager's initializing flag for the length of the bus initialization;
        /// it needs _cadPacketManagerOutbound to be set, or the NullReferenceException goes to the
        /// caller because nothing here catches it.
        /// </summary>
        protected void OnCadXBusInitializing(bool isInitializing)
        {
            if (isInitializing) //begin initializing
            {
                _cadPacketManagerOutbound._isInitializing = true;
            }
            else //end initializing
            {
                _cadPacketManagerOutbound._isInitializing = false;
            }
        }

        /// <summary>
        /// this function will parse the XML from MDB and send whatever call information it needs to the client
        /// through the local CadPacketManagerOutbound.
        /// </summary>
        /// <param name="callData"></param>
        protected void OnCadXBusCallUpdated(string callData)
        {
            try
            {
                // A null callData throws here and is logged by the catch below. A message such as
                // "<MDBCall>...</MDBCall>" passes, while one with only the opening tag is dropped
                // with no log entry.
                if (callData.Contains(CALL_DATA_START_OF_MSG) && callData.Contains(CALL_DATA_END_OF_MSG))
                {
                    if (_isDebug)
                    {
                        _cadExTraceLogSource.TraceEvent(TraceEventType.Information, 3, "{0}", callData);
                    }

                    // Queued with the default empty submission id and handled later on the worker
                    // thread, so this callback returns without waiting for packet processing.
                    XMLData tempXMLData = new XMLData(callData, "CALL");
                    _cadExQueue.Enqueue(tempXMLData);
                }
            }
            catch (Exception tEx)
            {
                _cadExErrorLogSource.TraceEvent(TraceEventType.Error, 1, "{0}", tEx.Message);
            }
        }

        protected void OnCadXBusResponderUpdated(string responderData)
        {
            try
            {
                // Same tag check as for calls, using the responder tags; responder text without
                // both tags is ignored.
                if (responderData.Contains(RESP_DATA_START_OF_MSG) && responderData.Contains(RESP_DATA_END_OF_MSG))
                {
                    if (_isDebug)
                    {
                        _cadExTraceLogSource.TraceEvent(TraceEventType.Information, 3, "{0}", responderData);
                    }

                    XMLData tempXMLData = new XMLData(responderData, "RESPONDER");
                    _cadExQueue.Enqueue(tempXMLData);
                }
            }
            catch (Exception tEx)
            {
                _cadExErrorLogSource.TraceEvent(TraceEventType.Error, 1, "{0}", tEx.Message);
            }
        }

        /// <summary>
        /// During initialization the call is processed at once on the calling thread instead of
        /// being queued; callNumber is not used.
        /// </summary>
        protected void OnCadXBusCallUpdatedInitializing(string callData, string callNumber)
        {
            try
            {
                if (callData.Contains(CALL_DATA_START_OF_MSG) && callData.Contains(CALL_DATA_END_OF_MSG))
                {
                    _cadPacketManagerOutbound.ProcessCallData(callData, false, "");
                }
            }
            catch (Exception tEx)
            {
                _cadExErrorLogSource.TraceEvent(TraceEventType.Error, 1, "{0}", tEx.Message);
            }
        }

        /// <summary>
        /// Synchronous counterpart of OnCadXBusResponderUpdated for initialization; responderID is
        /// not used.
        /// </summary>
        protected void OnCadXBusResponderUpdatedInitializing(string responderData, string responderID)
        {
            try
            {
                if (responderData.Contains(RESP_DATA_START_OF_MSG) && responderData.Contains(RESP_DATA_END_OF_MSG))
                {
                    _cadPacketManagerOutbound.ProcessResponderData(responderData, false);
                }
            }
            catch (Exception tEx)
            {
                _cadExErrorLogSource.TraceEvent(TraceEventType.Error, 1, "{0}", tEx.Message);
            }
        }


        #endregion


        #region "Dispose"

        public void Dispose()
        {
            Dispose(true);
            // Tells the runtime that cleanup has been done, so the finalizer for this object does
            // not need to run.
            GC.SuppressFinalize(this);
        }

        #endregion
    }

    /// <summary>
    /// Signature for handlers that are told about a change in the outbound connection.
    /// </summary>
    public delegate void OutboundConnectionStateEventHandler(object sender, OutboundConnectionStateEventArgs e);

    /// <summary>
    /// Carries the new connection state and the remote server it applies to, both as plain strings.
    /// </summary>
    public class OutboundConnectionStateEventArgs
    {
        public string ConnectionState { get; set; }
        public string RemoteServer { get; set; }
    }
}
