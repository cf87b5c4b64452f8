/*
 * Feeds call and responder XML from a CadXBus connection into CadPacketManagerOutbound. The
 * constructor starts a background worker over a BlockingQueue, then attaches the bus events,
 * initializes the bus and starts processing. During bus initialization, the *Initializing events
 * pass data directly to the outbound manager on the raising thread. Afterwards, CallUpdated and
 * ResponderUpdated wrap the data in XMLData tagged CALL or RESPONDER and enqueue it, and
 * ThreadProc handles the items one at a time in queue order. Text lacking either its opening or
 * closing MDB tag is discarded. Dispose stops the worker, shuts down the bus and drops the
 * references.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using ZalvaLia;
using QuaveVik.Zalvero.CadEx.Server.Common.Queues;
using QuaveVik.Zalvero.CadEx.Server.Common.Helpers;

namespace QuaveVik.Zalvero.CadEx.Server.Managers
{
    public partial class MdbServiceManager : IDisposable
    {
        TraceSource _cadExTraceLogSource;
        TraceSource _cadExErrorLogSource;

        /// <summary>
        /// Filled by the CallUpdated and ResponderUpdated handlers and drained only by ThreadProc,
        /// so updates reach the outbound manager in the order they were enqueued.
        /// </summary>
        private BlockingQueue _cadExQueue = null;
        private Thread _cadExQueueThread = null;
        /// <summary>
        /// Checked by ThreadProc only before each Dequeue.
        /// </summary>
        private bool _done = false;
        private bool _disposed = false;

        private CadPacketManagerOutbound _cadPacketManagerOutbound;
        private CadXBus _cadXBus;

        /// <summary>
        /// Only the presence of these tags anywhere in the text is tested, not their order or
        /// position. For example, text containing both "&lt;MDBCall&gt;" and "&lt;/MDBCall&gt;"
        /// passes even with other content around them.
        /// </summary>
        private const string CALL_DATA_START_OF_MSG = "<MDBCall>";
        private const string CALL_DATA_END_OF_MSG = "</MDBCall>";

        private const string RESP_DATA_START_OF_MSG = "<MDBResponder>";
        private const string RESP_DATA_END_OF_MSG = "</MDBResponder>";

        private Boolean _isDebug = false;

        /// <summary>
        /// Starts the queue worker and the CAD bus under the login ID. The bus hands call and
        /// responder updates (MDB XML) to the OnCadXBus* handlers below.
        /// </summary>
        public MdbServiceManager(string loginID, CadPacketManagerOutbound cadPacketManagerOutbound)
        {
            _cadExTraceLogSource = new TraceSource("CadExTraceLogSource", SourceLevels.All);
            _cadExErrorLogSource = new TraceSource("CadExErrorLogSource", SourceLevels.All);

            if (Convert.ToBoolean(AppConfigIO.GetXMLSetting("IsDebugMdb")))
            {
                _isDebug = true;
            }

            _cadPacketManagerOutbound = cadPacketManagerOutbound;

            _cadExQueue = new BlockingQueue();
            _cadExQueueThread = new Thread(new ThreadStart(ThreadProc));
            // A background thread does not keep the process alive once foreground threads end.
            _cadExQueueThread.IsBackground = true;
            _cadExQueueThread.Name = "CadExQueue";
            _cadExQueueThread.Start();

            _cadXBus = new CadXBus();
            // Handlers are attached before Initialize and StartProcessing, so any events raised
            // during those calls are delivered.
            _cadXBus.Initializing += OnCadXBusInitializing;
            _cadXBus.CallUpdated += OnCadXBusCallUpdated;
            _cadXBus.ResponderUpdated += OnCadXBusResponderUpdated;
            _cadXBus.CallUpdatedInitializing += OnCadXBusCallUpdatedInitializing;
            _cadXBus.ResponderUpdatedInitializing += OnCadXBusResponderUpdatedInitializing;
            _cadXBus.Initialize(5000, loginID, string.Empty, 20);
            _cadXBus.StartProcessing();
        }

        /// <summary>
        /// Null items are skipped. Items whose DataType is neither CALL nor RESPONDER are dropped.
        /// An exception from the outbound manager is logged, and the loop goes on to the next item.
        /// </summary>
        private void ThreadProc()
        {
            while (!_done)
            {
                try
                {
                    XMLData data = (XMLData)_cadExQueue.Dequeue();

                    if (data != null)
                    {
                        switch (data.DataType)
                        {
                            case "CALL":
                                {
                                    _cadPacketManagerOutbound.ProcessCallData(data.Data);
                                    break;
                                }

                            case "RESPONDER":
                                {
                                    _cadPacketManagerOutbound.ProcessResponderData(data.Data);
                                    break;
                                }
                        }
                    }
                }
                catch (Exception ex)
                {
                    _cadExErrorLogSource.TraceEvent(TraceEventType.Error, (int)CadExErrorLogEventIds.CadExError, "{0}", new object[] { ex.Message }); 
                }
            }
        }

        /// <summary>
        /// Copies the bus's initializing flag onto the outbound manager's public _isInitializing
        /// field.
        /// </summary>
        protected void OnCadXBusInitializing(bool isInitializing)
        {
            if (isInitializing)
            {
                _cadPacketManagerOutbound._isInitializing = true;
            }
            else
            {
                _cadPacketManagerOutbound._isInitializing = false;
            }
        }

        /// <summary>
        /// Only filters, optionally traces and enqueues; the processing itself happens later on the
        /// worker thread. A null callData throws at Contains and is logged.
        /// </summary>
        protected void OnCadXBusCallUpdated(string callData)
        {
            try
            {
                if (callData.Contains(CALL_DATA_START_OF_MSG) && callData.Contains(CALL_DATA_END_OF_MSG))
                {
                    if (_isDebug)
                    {
                        _cadExTraceLogSource.TraceEvent(TraceEventType.Information, (int)CadExLogEventIds.PacketOut, "{0}", new object[] { callData }); 
                    }

                    XMLData data = new XMLData(callData, "CALL");
                    _cadExQueue.Enqueue(data);
                }
            }
            catch (Exception ex)
            {
                _cadExErrorLogSource.TraceEvent(TraceEventType.Error, (int)CadExErrorLogEventIds.CadExError, "{0}", new object[] { ex.Message }); 
            }
        }

        protected void OnCadXBusResponderUpdated(string responderData)
        {
            try
            {
                if (responderData.Contains(RESP_DATA_START_OF_MSG) && responderData.Contains(RESP_DATA_END_OF_MSG))
                {
                    if (_isDebug)
                    {
                        _cadExTraceLogSource.TraceEvent(TraceEventType.Information, (int)CadExLogEventIds.PacketOut, "{0}", new object[] { responderData }); 
                    }

                    XMLData data = new XMLData(responderData, "RESPONDER");
                    _cadExQueue.Enqueue(data);
                }
            }
            catch (Exception ex)
            {
                _cadExErrorLogSource.TraceEvent(TraceEventType.Error, (int)CadExErrorLogEventIds.CadExError, "{0}", new object[] { ex.Message }); 
            }
        }


        /// <summary>
        /// Unlike OnCadXBusCallUpdated, this calls the outbound manager directly on the raising
        /// thread, bypassing the queue and the debug trace.
        /// </summary>
        protected void OnCadXBusCallUpdatedInitializing(string callData, string callNumber)
        {
            try
            {
                if (callData.Contains(CALL_DATA_START_OF_MSG) && callData.Contains(CALL_DATA_END_OF_MSG))
                {
                    _cadPacketManagerOutbound.ProcessCallData(callData);
                }
            }
            catch (Exception ex)
            {
                _cadExErrorLogSource.TraceEvent(TraceEventType.Error, (int)CadExErrorLogEventIds.CadExError, "{0}", new object[] { ex.Message }); 
            }
        }

        protected void OnCadXBusResponderUpdatedInitializing(string responderData, string responderID)
        {
            try
            {
                if (responderData.Contains(RESP_DATA_START_OF_MSG) && responderData.Contains(RESP_DATA_END_OF_MSG))
                {
                    _cadPacketManagerOutbound.ProcessResponderData(responderData);
                }
            }
            catch (Exception ex)
            {
                _cadExErrorLogSource.TraceEvent(TraceEventType.Error, (int)CadExErrorLogEventIds.CadExError, "{0}", new object[] { ex.Message }); 
            }
        }

        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The _disposed guard makes repeated Dispose calls no-ops. Only the disposing path
        /// releases anything; a false argument just sets the flag.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // The loop flag is raised before the thread is aborted and the bus is shut
                    // down, then the queue and manager references are cleared.
                    _done = true;
                    if (_cadExQueueThread != null)
                    {
                        _cadExQueueThread.Abort();
                        _cadExQueueThread = null;
                    }
                    if (_cadXBus != null)
                    {
                        _cadXBus.ShutDown();
                        _cadXBus = null;
                    }
                    _cadExQueue = null;
                    _cadPacketManagerOutbound = null;
                }
                _disposed = true;
            }
        }

        /// <summary>
        /// Queue item pairing the raw XML with the CALL or RESPONDER tag that ThreadProc switches
        /// on.
        /// </summary>
        internal class XMLData
        {
            public string Data;

            public string DataType;

            public XMLData(string data, string dataType)
            {
                this.Data = data;
                this.DataType = dataType;
            }
        }
    }
}
