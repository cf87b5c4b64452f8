/*
 * Hosts a WCF service in a single instance, where every contract operation returns right after
 * handing its payload to a background thread. An operation wraps its argument in a small holder
 * class and enqueues it on one of six blocking queues. Each queue has its own background thread,
 * which dequeues items one at a time and assigns the payload to a matching property. The property
 * setter writes a trace event and raises PropertyChanged on that worker thread. All failures, in
 * operations and in threads, go into the Error property rather than to the caller. Dispose sets
 * each loop flag, aborts the threads and drops the queue references.
 */
using System;
using System.Diagnostics;
using System.ComponentModel;
using System.ServiceModel;
using System.Collections;
using System.Threading;

namespace QuaveVik.Zalvero.Cad2Cad.ServiceLibrary
{
    /// <summary>
    /// In single instance mode one object serves every call, so the queues, threads and properties
    /// are shared by all clients, and the constructor's threads start only once.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class Cad2CadExchange : ICad2CadExchange, INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// All packet setters write to this source with event id 3. Its listeners come from
        /// application configuration under this source name.
        /// </summary>
        private TraceSource _inboundTraceLogSource = new TraceSource("InboundTraceLogSource", SourceLevels.All);

        /// <summary>
        /// Holds an item for the inbound queue. InboundThreadProc casts every dequeued item to this
        /// type.
        /// </summary>
        internal class XMLData
        {
            public String Data;
            public XMLData(String data)
            {
                Data = data;
            }
        }

        // InboundQueue / InboundQueueThread
        private BlockingQueue _inboundQueue;
        /// <summary>
        /// Loop flags such as _done are read by their worker thread on each pass and set only by
        /// Dispose.
        /// </summary>
        private Thread _inboundQueueThread = null;
        private Boolean _done = false;

        /// <summary>
        /// Guards Dispose so that a second call does nothing.
        /// </summary>
        private Boolean _disposed = false;

        internal class XMLSubmitAssignData
        {
            public String Data;
            public XMLSubmitAssignData(String data)
            {
                Data = data;
            }
        }

        // SubmitQueue / SubmitAssignQueueThread
        private BlockingQueue _submitAssignQueue;
        private Thread _submitAssignQueueThread = null;
        private Boolean _submitAssignDone = false;

        internal class XMLSubmitCallData
        {
            public String Data;
            public XMLSubmitCallData(String data)
            {
                Data = data;
            }
        }

        // SubmitCallQueue / SubmitCallQueueThread
        private BlockingQueue _submitCallQueue;
        private Thread _submitCallQueueThread = null;
        private Boolean _submitCallDone = false;

        /// <summary>
        /// Unlike the other holders it carries a bool, which is why ServiceReSyncPacket is the only
        /// packet property that is not a string.
        /// </summary>
        internal class ServiceReSyncData
        {
            public bool Data;
            public ServiceReSyncData(bool data)
            {
                Data = data;
            }
        }

        // ServiceReSyncQueue / ServiceReSyncQueueThread
        private BlockingQueue _serviceReSyncQueue;
        private Thread _serviceReSyncQueueThread = null;
        private Boolean _serviceReSyncDone = false;

        internal class XMLResponderReSyncData
        {
            public String Data;
            public XMLResponderReSyncData(String data)
            {
                Data = data;
            }
        }

        // ResponderReSyncQueue / ResponderReSyncQueueThread
        private BlockingQueue _responderReSyncQueue;
        private Thread _responderReSyncQueueThread = null;
        private Boolean _responderReSyncDone = false;

        internal class XMLCallReSyncData
        {
            public String Data;
            public XMLCallReSyncData(String data)
            {
                Data = data;
            }
        }

        // CallReSyncQueue / CallReSyncQueueThread
        private BlockingQueue _callReSyncQueue;
        private Thread _callReSyncQueueThread = null;
        private Boolean _callReSyncDone = false;

        /// <summary>
        /// Each queue is created before its thread starts, because the thread procedure dequeues
        /// from it at once. IsBackground keeps these threads from holding the process open at exit.
        /// </summary>
        public Cad2CadExchange()
        {
            // Inbound Receive
            _inboundQueue = new BlockingQueue();
            // The five blocks that follow repeat this pattern, each with its own queue, procedure
            // and thread name.
            _inboundQueueThread = new Thread(new ThreadStart(InboundThreadProc));
            _inboundQueueThread.IsBackground = true;
            _inboundQueueThread.Name = "InboundQueue";
            _inboundQueueThread.Start();

            // Submit Assignment Receive
            _submitAssignQueue = new BlockingQueue();
            _submitAssignQueueThread = new Thread(new ThreadStart(SubmitAssignThreadProc));
            _submitAssignQueueThread.IsBackground = true;
            _submitAssignQueueThread.Name = "SubmitAssignQueue";
            _submitAssignQueueThread.Start();

            // Submit Call Receive
            _submitCallQueue = new BlockingQueue();
            _submitCallQueueThread = new Thread(new ThreadStart(SubmitCallThreadProc));
            _submitCallQueueThread.IsBackground = true;
            _submitCallQueueThread.Name = "SubmitCallQueue";
            _submitCallQueueThread.Start();

            // Service ReSync Receive
            _serviceReSyncQueue = new BlockingQueue();
            _serviceReSyncQueueThread = new Thread(new ThreadStart(ServiceReSyncThreadProc));
            _serviceReSyncQueueThread.IsBackground = true;
            _serviceReSyncQueueThread.Name = "ServiceReSyncQueue";
            _serviceReSyncQueueThread.Start();

            // Responder ReSync Receive
            _responderReSyncQueue = new BlockingQueue();
            _responderReSyncQueueThread = new Thread(new ThreadStart(ResponderReSyncThreadProc));
            _responderReSyncQueueThread.IsBackground = true;
            _responderReSyncQueueThread.Name = "ResponderReSyncQueue";
            _responderReSyncQueueThread.Start();

            // Call ReSync Receive
            _callReSyncQueue = new BlockingQueue();
            _callReSyncQueueThread = new Thread(new ThreadStart(CallReSyncThreadProc));
            _callReSyncQueueThread.IsBackground = true;
            _callReSyncQueueThread.Name = "CallReSyncQueue";
            _callReSyncQueueThread.Start();

        }

 #region Queue Thread Procedure

        // Inbound Receive

        private void InboundThreadProc()
        {
            // Dequeue has no timeout here, so the thread sleeps until a service operation enqueues
            // an item.
            while (_done == false)
            {
                try
                {
                    XMLData data = (XMLData)_inboundQueue.Dequeue();
                    // The setter runs on this worker thread, so PropertyChanged handlers are
                    // called off the WCF request thread.
                    ReceivedPacket = data.Data;
                }
                catch (Exception ex)
                {
                    // Exceptions are reported through Error and the loop goes on. If Dispose
                    // aborts the thread, the ThreadAbortException is caught here and then raised
                    // again at the end of the catch, which ends the thread.
                    Error = ex.Message;
                }
            }
        }

        // SubmitAssign Receive
 
        private void SubmitAssignThreadProc()
        {
            while (_submitAssignDone == false)
            {
                try
                {
                    XMLSubmitAssignData data = (XMLSubmitAssignData)_submitAssignQueue.Dequeue();
                    SubmitAssignPacket = data.Data;
                }
                catch (Exception ex)
                {
                    Error = ex.Message;
                }
            }
        }

        // SubmitCall Receive
        
        private void SubmitCallThreadProc()
        {
            while (_submitCallDone == false)
            {
                try
                {
                    XMLSubmitCallData data = (XMLSubmitCallData)_submitCallQueue.Dequeue();
                    SubmitCallPacket = data.Data;
                }
                catch (Exception ex)
                {
                    Error = ex.Message;
                }
            }
        }

        // Service ReSync Receive

        private void ServiceReSyncThreadProc()
        {
            while (_serviceReSyncDone == false)
            {
                try
                {
                    // The cast leaves a null item as null instead of throwing.
                    ServiceReSyncData data = (ServiceReSyncData)_serviceReSyncQueue.Dequeue();
                    // Skips a null item. In the other procedures a null item would make data.Data
                    // throw, and their catch would report that through Error.
                    if (data != null)
                    {
                        ServiceReSyncPacket = data.Data;
                    }
                }
                catch (Exception ex)
                {
                    Error = ex.Message;
                }
            }
        }
 
        // Responder ReSync Receive
     
        private void ResponderReSyncThreadProc()
        {
            while (_responderReSyncDone == false)
            {
                try
                {
                    XMLResponderReSyncData data = (XMLResponderReSyncData)_responderReSyncQueue.Dequeue();
                    ResponderReSyncPacket = data.Data;
                }
                catch (Exception ex)
                {
                    Error = ex.Message;
                }
            }
        }
        
        // Call ReSync Receive
        
        private void CallReSyncThreadProc()
        {
            while (_callReSyncDone == false)
            {
                try
                {
                    XMLCallReSyncData data = (XMLCallReSyncData)_callReSyncQueue.Dequeue();
                    CallReSyncPacket = data.Data;
                }
                catch (Exception ex)
                {
                    Error = ex.Message;
                }
            }
        }
 #endregion
 #region Service Contract Implementation

        /// <summary>
        /// Returns as soon as the item is queued; InboundThreadProc publishes it later as
        /// ReceivedPacket.
        /// </summary>
        public void RMSQuery(String rmsQuery) // Cad2CadExchange 
        {       
            try 
            {
                XMLData data = new XMLData(rmsQuery);
                _inboundQueue.Enqueue(data);
            } 
            catch (Exception ex) 
            {
                Error = "Cad2CadExchange Service - Exception : " + ex.ToString(); 
            }
        }

        /// <summary>
        /// Only sets Error; the rmsResponse argument is not queued or stored.
        /// </summary>
        public void RMSResponse(String rmsResponse) // Cad2CadExchange 
        {
            try
            {
                Error = "Cad2CadExchange Service - RMSResponse is not implemented";
            }
            catch (Exception ex)
            {
                Error = "Cad2CadExchange Service - Exception : " + ex.ToString();
            }
        }

        /// <summary>
        /// Shares the inbound queue with RMSQuery, CFSClose, UnitStatusUpdate and CFSQueryRequest,
        /// so ReceivedPacket alone does not show which operation sent the data.
        /// </summary>
        public void SendMessage(String cadMessage) // Cad2CadExchange 
        {
            try
            {
                XMLData data = new XMLData(cadMessage);
                _inboundQueue.Enqueue(data);
            }
            catch (Exception ex)
            {
                Error = "Cad2CadExchange Service - Exception : " + ex.ToString();
            }
        }

        /// <summary>
        /// Queued unchanged, like the other inbound operations, with no parsing of the incident
        /// text.
        /// </summary>
        public void CFSClose(String incident) // Cad2CadExchange 
        {       
            try 
            {
                XMLData data = new XMLData(incident);
                _inboundQueue.Enqueue(data);
            } 
            catch (Exception ex) 
            {
                Error = "Cad2CadExchange Service - Exception : " + ex.ToString(); 
            }
        }

        public void UnitStatusUpdate(String unitStatus) // Cad2CadExchange 
        {
            try 
            {
                XMLData data = new XMLData(unitStatus);
                _inboundQueue.Enqueue(data);
            } 
            catch (Exception ex) 
            {
                Error = "Cad2CadExchange Service - Exception : " + ex.ToString(); 
            }
        }

        /// <summary>
        /// After Dispose the queue field is null, so this call throws NullReferenceException, which
        /// the catch turns into Error text.
        /// </summary>
        public void CFSQueryRequest(String cfsQuery) // Cad2CadExchange 
        {
            try 
            {
                XMLData data = new XMLData(cfsQuery);
                _inboundQueue.Enqueue(data);
            } 
            catch (Exception ex) 
            {
                Error = "Cad2CadExchange Service - Exception : " + ex.ToString(); 
            }
        }

        /// <summary>
        /// Like RMSResponse, this only records a message in Error; the argument is dropped.
        /// </summary>
        public void CFSQueryResponse(String cfsResponse) // Cad2CadExchange 
        {
            try 
            {
                Error = "Cad2CadExchange Service - CFSQueryResponse is not implemented"; 
            } 
            catch (Exception ex) 
            {
                Error = "Cad2CadExchange Service - Exception : " + ex.ToString(); 
            }
        }

        /// <summary>
        /// Items go through their own queue and thread, so submit-assign payloads are ordered among
        /// themselves but not against other queues.
        /// </summary>
        public void SubmitAssignUpdate(String assign) // SubmitAssign
        {
            try
            {
                XMLSubmitAssignData data = new XMLSubmitAssignData(assign);
                _submitAssignQueue.Enqueue(data);
            }
            catch (Exception ex)
            {
                Error = "Cad2CadExchange Service - Exception : " + ex.ToString();
            }
        }

        public void SubmitCallUpdate(String call) // SubmitCall
        {
            try
            {
                XMLSubmitCallData data = new XMLSubmitCallData(call);
                _submitCallQueue.Enqueue(data);
            }
            catch (Exception ex)
            {
                Error = "Cad2CadExchange Service - Exception : " + ex.ToString();
            }
        }

        /// <summary>
        /// The bool is boxed into a holder so that it can travel through the object queue.
        /// </summary>
        public void ServiceReSync(bool reSync) // ServiceReSync
        {
            try
            {
                ServiceReSyncData data = new ServiceReSyncData(reSync);
                _serviceReSyncQueue.Enqueue(data);
            }
            catch (Exception ex)
            {
                Error = "Cad2CadExchange Service - Exception : " + ex.ToString();
            }
        }

        public void ResponderReSync(String responderReSync) // ResponderReSync
        {
            try
            {
                XMLResponderReSyncData data = new XMLResponderReSyncData(responderReSync);
                _responderReSyncQueue.Enqueue(data);
            }
            catch (Exception ex)
            {
                Error = "Cad2CadExchange Service - Exception : " + ex.ToString();
            }
        }

        public void CallReSync(String callReSync) // callReSync
        {
            try
            {
                XMLCallReSyncData data = new XMLCallReSyncData(callReSync);
                _callReSyncQueue.Enqueue(data);
            }
            catch (Exception ex)
            {
                Error = "Cad2CadExchange Service - Exception : " + ex.ToString();
            }
        }

        /// <summary>
        /// Returns the host's machine name, and returns an empty string if that lookup throws. The
        /// myIP argument is not read, and HeartbeatPacket is not set here.
        /// </summary>
        public String SubmitHeartbeat(String myIP) // Heartbeat
        {
            String result = string.Empty;

            try
            {
                result = Environment.MachineName;
            }
            catch (Exception ex)
            {
                Error = "Cad2CadExchange Service - SubmitHeartBeat Exception : " + ex.ToString(); 
            }
            
            return result;
        }
 #endregion
 #region Public Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Handlers run on whichever thread set the property, which for packet properties is a
        /// queue worker thread.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The packet setters below store and trace every value, null included, but raise
        /// PropertyChanged only for non-null values.
        /// </summary>
        private String _submitAssignPacket;
        public String SubmitAssignPacket
        {
            get { return _submitAssignPacket; }
            set
            {
                _submitAssignPacket = value;
                _inboundTraceLogSource.TraceEvent(TraceEventType.Information, 3, "{0} : {1}", "SubmitAssignPacket", _submitAssignPacket);
                if (value != null)
                    OnPropertyChanged("SubmitAssignPacket");
            }
        }

        private String _submitCallPacket;
        public String SubmitCallPacket
        {
            get { return _submitCallPacket; }
            set
            {
                _submitCallPacket = value;
                _inboundTraceLogSource.TraceEvent(TraceEventType.Information, 3, "{0} : {1}", "SubmitCallPacket", _submitCallPacket);
                if (value != null)
                    OnPropertyChanged("SubmitCallPacket");
            }
        }

        /// <summary>
        /// A bool cannot be null, so this setter raises PropertyChanged on every assignment.
        /// </summary>
        private bool _serviceReSyncPacket;
        public bool ServiceReSyncPacket
        {
            get { return _serviceReSyncPacket; }
            set
            {
                _serviceReSyncPacket = value;
                _inboundTraceLogSource.TraceEvent(TraceEventType.Information, 3, "{0} : {1}", "ServiceReSyncPacket", _serviceReSyncPacket.ToString());
                OnPropertyChanged("ServiceReSyncPacket");
            }
        }

        private String _responderReSyncPacket;
        public String ResponderReSyncPacket
        {
            get { return _responderReSyncPacket; }
            set
            {
                _responderReSyncPacket = value;
                _inboundTraceLogSource.TraceEvent(TraceEventType.Information, 3, "{0} : {1}", "ResponderReSyncPacket", _responderReSyncPacket);
                if (value != null)
                    OnPropertyChanged("ResponderReSyncPacket");
            }
        }

        private String _callReSyncPacket;
        public String CallReSyncPacket
        {
            get { return _callReSyncPacket; }
            set
            {
                _callReSyncPacket = value;
                _inboundTraceLogSource.TraceEvent(TraceEventType.Information, 3, "{0} : {1}", "CallReSyncPacket", _callReSyncPacket);
                if (value != null)
                    OnPropertyChanged("CallReSyncPacket");
            }
        }

        private String _heartbeatPacket;
        public String HeartbeatPacket
        {
            get { return _heartbeatPacket; }
            set
            {
                _heartbeatPacket = value;
                _inboundTraceLogSource.TraceEvent(TraceEventType.Information, 3, "{0} : {1}", "HeartbeatPacket", _heartbeatPacket);
                if (value != null)
                    OnPropertyChanged("HeartbeatPacket");
            }
        }

        private String _receivedPacket;
        public String ReceivedPacket
        {
            get { return _receivedPacket; }
            set
            {
                _receivedPacket = value;
                _inboundTraceLogSource.TraceEvent(TraceEventType.Information, 3, "{0} : {1}", "ReceivedPacket", _receivedPacket);
                if (value != null)
                    OnPropertyChanged("ReceivedPacket");
            }
        }

        /// <summary>
        /// Unlike the packet properties, InfoForTrace and Error write no trace event.
        /// </summary>
        private String _infoForTrace;
        public String InfoForTrace
        {
            get { return _infoForTrace; }
            set
            {
                _infoForTrace = value;
                if (value != null)
                    OnPropertyChanged("InfoForTrace");
            }
        }

        private String _error;
        /// <summary>
        /// Service operations and all six worker threads write here, so a later message overwrites
        /// an earlier one.
        /// </summary>
        public String Error
        {
            get { return _error; }
            set
            {
                _error = value;
                if (value != null)
                    OnPropertyChanged("Error");
            }
        }
 #endregion
 #region Dispose

        /// <summary>
        /// SuppressFinalize follows the usual dispose pattern, though this class declares no
        /// finalizer of its own.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// With disposing false, only the disposed flag is set.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                if (disposing)
                {
                    // The flag is set before Abort, so the loop would end at its next check even
                    // if the abort did not take effect.
                    _done = true;
                    if (_inboundQueueThread != null)
                    {
                        _inboundQueueThread.Abort();
                        _inboundQueueThread = null;
                    }

                    if (_inboundQueue != null)
                    {
                        // The queue is only dereferenced, not closed. Items still waiting in it
                        // are never processed.
                        _inboundQueue = null;
                    }

                    // closing the submit queue
                    _submitAssignDone = true;
                    if (_submitAssignQueueThread != null)
                    {
                        _submitAssignQueueThread.Abort();
                        _submitAssignQueueThread = null;
                    }

                    if (_submitAssignQueue != null)
                    {
                        _submitAssignQueue = null;
                    } 

                    // closing the submit call queue
                    _submitCallDone = true;
                    if (_submitCallQueueThread != null)
                    {
                        _submitCallQueueThread.Abort();
                        _submitCallQueueThread = null;
                    }

                    if (_submitCallQueue != null)
                    {
                        _submitCallQueue = null;
                    } 

                    // closing the service re-sync queue
                    _serviceReSyncDone = true;
                    if (_serviceReSyncQueueThread != null)
                    {
                        _serviceReSyncQueueThread.Abort();
                        _serviceReSyncQueueThread = null;
                    }

                    if (_serviceReSyncQueue != null)
                    {
                        _serviceReSyncQueue = null;
                    } 

                    // closing the responder resync queue
                    _responderReSyncDone = true;
                    if (_responderReSyncQueueThread != null)
                    {
                        _responderReSyncQueueThread.Abort();
                        _responderReSyncQueueThread = null;
                    }

                    if (_responderReSyncQueue != null)
                    {
                        _responderReSyncQueue = null;
                    }       
                    
                    // closing the call resync queue
                    _callReSyncDone = true;
                    if (_callReSyncQueueThread != null)
                    {
                        _callReSyncQueueThread.Abort();
                        _callReSyncQueueThread = null;
                    }

                    if (_callReSyncQueue != null)
                    {
                        _callReSyncQueue = null;
                    }                   
                }
                // Set even when disposing is false, so no later call repeats the shutdown.
                this._disposed = true;
            }
        }

 #endregion       
    }
}
