/*
 * Takes outbound packets announced by the outbound packet manager, sorts each one by the message
 * type in its XML header, and puts it on a queue. A background thread drains that queue into the
 * matching client host call, but only while the endpoint is marked connected. A second queue and
 * thread carry service resync requests in the same way. The client host's communication state
 * events keep the connected flag up to date. A new connection raises OBConnectionStateChanged,
 * requests unit, call and service resyncs, and starts submission processing; a closed or faulted
 * channel stops it. Closed-call and assign packets that carry a submission ID are marked succeeded
 * after sending, or rescheduled two minutes later if sending fails.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Xml.Linq;
using QuaveVik.Zalvero.Business.Mps;
using QuaveVik.Zalvero.Cad2Cad.Server.Common.Queues;
using QuaveVik.Zalvero.Cad2Cad.ClientHost;
using QuaveVik.Zalvero.Cad2Cad.Server.Common.Helpers;
using QuaveVik.Zalvero.Cad2Cad.Server.Models.Cad2Cad;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.Mps.ReportObjects.Enumerations;


namespace QuaveVik.Zalvero.Cad2Cad.Server.Managers
{
  /// <summary>
  /// Manage all methods and communication interactions with the CAD.
  /// </summary>
  public class OutboundServiceManager : IDisposable
  {
    #region Fields (21) 

    /// <summary>
    /// Receives packet text when the IsDebugOutbound setting is true; _outboundErrorLogSource below
    /// receives every caught exception message.
    /// </summary>
    TraceSource _outboundTraceLogSource;
    TraceSource _outboundErrorLogSource;

    /// <summary>
    /// Filled by OnCadPacketManagerOutboundPropertyChanged on the packet manager's notifying thread
    /// and drained by ThreadProc on _outboundQueueThread.
    /// </summary>
    BlockingQueue _outboundQueue;
    Thread _outboundQueueThread;
    /// <summary>
    /// Ends the ThreadProc loop; set only by Dispose.
    /// </summary>
    bool _done = false;
    bool _disposed = false;
    CadPacketManagerOutbound _cadPacketManagerOutbound = null;
    XMLHelper _xmlHelper = null;
    /// <summary>
    /// Replaced by CreateCad2CadClientHost and nulled by CleanUpCad2CadClientHost; both worker
    /// threads call it whenever _isEndPointConnected is true.
    /// </summary>
    public ClientHost.ClientHost _cad2CadClientHost;
    /// <summary>
    /// Gates the Information traces of packet contents in the property changed handler.
    /// </summary>
    bool _isDebug = false;
    
    Api _modelApi;

    TransactionManager _transactionManager;
    SubmissionMPSManager _submissionMPSManager;
    AssignTransactionManager _assignTransactionManager;

    BlockingQueue _serviceResyncQueue;
    Thread _serviceResyncQueueThread;
    bool _serviceResyncDone = false;
    /// <summary>
    /// Written only by OnClientCommunicationStateChanged and read by both worker threads to decide
    /// whether to take work from their queues.
    /// </summary>
    bool _isEndPointConnected = false;
    /// <summary>
    /// Captured from the host's RemoteIP on CONNECTED so the later DISCONNECTED event can report
    /// the same server.
    /// </summary>
    string _remoteWorkstationName = string.Empty;

    #endregion Fields 

    #region Events (1) 

    /// <summary>
    /// Raised only when the connected flag actually changes, not on every state notification.
    /// </summary>
    public event OutboundConnectionStateEventHandler OBConnectionStateChanged;

    #endregion Events 

    #region Constructors (1) 

    /// <summary>
    /// The constructor for the outbound service manager 
    /// </summary>
    public OutboundServiceManager(CadPacketManagerOutbound cadPacketManagerOutbound,
                                  Api modelApi,
                                  TransactionManager transactionManager,
                                  SubmissionMPSManager submissionMPSManager,
                                  AssignTransactionManager assignTransactionManager)
    {
      // Setup trace listener
      _outboundTraceLogSource = new TraceSource("OutboundTraceLogSource", SourceLevels.All);
      // Setup error listener
      _outboundErrorLogSource = new TraceSource("OutboundErrorLogSource", SourceLevels.All);
      
      _modelApi = modelApi;
      _transactionManager = transactionManager;
      _submissionMPSManager = submissionMPSManager;
      _assignTransactionManager = assignTransactionManager;
      // Get system settings
      if (String.IsNullOrEmpty(_modelApi.SystemSettings.IsDebugOutbound.Value))
      {
        _isDebug = false;
      }
      else
      {
        _isDebug = Convert.ToBoolean(_modelApi.SystemSettings.IsDebugOutbound.Value);
      }

      // create packet manager
      _cadPacketManagerOutbound = cadPacketManagerOutbound;
      _cadPacketManagerOutbound.PropertyChanged += OnCadPacketManagerOutboundPropertyChanged;

      // create xml helper
      _xmlHelper = new XMLHelper();

      // start thread queue for the outbound service
      _outboundQueue = new BlockingQueue();
      // initialize queue thread
      _outboundQueueThread = new Thread(new ThreadStart(ThreadProc));
      // Background threads do not keep the process alive on shutdown.
      _outboundQueueThread.IsBackground = true;
      _outboundQueueThread.Name = "OutboundQueue";
      // Both threads start immediately but take nothing from their queues until the first
      // CONNECTED notification.
      _outboundQueueThread.Start();

      // start thread queue for the service resync requests
      _serviceResyncQueue = new BlockingQueue();
      _serviceResyncQueueThread = new Thread(new ThreadStart(ServiceResyncThreadProc));
      _serviceResyncQueueThread.IsBackground = true;
      _serviceResyncQueueThread.Name = "ServiceResyncQueue";
      _serviceResyncQueueThread.Start();
    }

    #endregion Constructors 


    #region Methods (13) 

    // Public Methods (4)  

    /// <summary>
    /// This is the client service host event handler
    /// </summary>
    public void CreateCad2CadClientHost()
    {
      try
      {
        // The previous host's channel is closed first; CleanUpCad2CadClientHost also clears the
        // field before the new host is assigned.
        if (_cad2CadClientHost != null)
        {
          CleanUpCad2CadClientHost(_cad2CadClientHost);
        }
        // The client name comes from the endpoint model, and every state change of the new host is
        // routed to OnClientCommunicationStateChanged, which drives the connected flag.
        _cad2CadClientHost = new ClientHost.ClientHost(_modelApi.EndPoint.ClientName, 1000, 45000);
        _cad2CadClientHost.CommunicationStateChanged += OnClientCommunicationStateChanged;
      }
      catch (Exception ex)
      {
        // Errors are logged and not rethrown, so after a failure the field may be null and
        // OpenCad2CadClientHost then does nothing.
        _outboundErrorLogSource.TraceEvent(TraceEventType.Error, (int)Codes.Error, "{0}", ex.Message);        
      }
    }

    /// <summary>
    /// This cleans up the client service host event handler
    /// </summary>
    /// <param name="clientHost"></param>
    public void CleanUpCad2CadClientHost(object clientHost)
    {
      try
      {
        // The argument is only type-checked; the channel closed is always the one held in
        // _cad2CadClientHost.
        if (clientHost is ClientHost.ClientHost && _cad2CadClientHost != null)
        {
          _cad2CadClientHost.CloseChannel();
          if (_cad2CadClientHost != null)
          {
            _cad2CadClientHost = null;
          }
        }        
      }
      catch (Exception ex)
      {
        _outboundErrorLogSource.TraceEvent(TraceEventType.Error, (int)Codes.Error, "{0}", ex.Message);        
      }
    }

    /// <summary>
    /// This opens the client service host event handler
    /// </summary>
    public void OpenCad2CadClientHost()
    {
      try
      {
        if (_cad2CadClientHost != null)
        {                    
          // Does nothing if no host has been created, so CreateCad2CadClientHost must be called
          // first.
          _cad2CadClientHost.OpenChannel();
        }        
      }
      catch (Exception ex)
      {
        _outboundErrorLogSource.TraceEvent(TraceEventType.Error, (int)Codes.Error, "{0}", ex.Message);        
      }
    }

    /// <summary>
    /// Dispose object and suppress finalize.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    // Internal Methods (5) 

    /// <summary>
    /// This is the outbound queue for packets between the receiving thread and the connection to the CAD service
    /// </summary>
    private void ThreadProc()
    {
      // A packet taken from the queue while the endpoint was disconnected is held here until the
      // next connection.
      XMLData pending = null;
      while (!_done)
      {
        try
        {
          // While disconnected, no packet is taken and the loop returns at once to check _done and
          // the flag again.
          if (_isEndPointConnected)
          {
            // Dispose nulls the queue, so this break ends the thread for good.
            if (_outboundQueue == null)
            {
              _outboundErrorLogSource.TraceEvent(TraceEventType.Error, (int)Codes.Error, "{0}", "OutboundQueue is null when calling Dequeue");
              break;
            }
              
            // A packet held back from an earlier pass is sent before anything new is taken,
            // keeping queue order across a reconnect.
            XMLData o = pending ?? (XMLData)_outboundQueue.Dequeue();
            pending = null;
            // The connection may drop while Dequeue is waiting, so the flag is checked again
            // before sending.
            if (!_isEndPointConnected)
            {
              pending = o;
              continue;
            }

            // Data types not listed below match no case and are dropped without a log entry.
            if (o != null)
            {
              switch (o.DataType)
              {
                case "PremiseInvolvementQueryResponse":
                case "PersonInvolvementQueryResponse":
                case "VehicleInvolvementQueryResponse":
                case "CallForServiceQueryResponse":
                  // All four query response types share the single RMSResponse call.
                  _cad2CadClientHost.RMSResponse(o.Data);
                  break;
                case "UnitStatusUpdate":
                  _cad2CadClientHost.UnitStatusUpdate(o.Data);
                  break;
                case "ClosedCallForService":
                  // The inner try records the submission outcome for a failed close; without it
                  // the failure would only reach the outer catch and be logged.
                  try
                  {
                    _cad2CadClientHost.CFSClose(o.Data);
                    // Packets from SendClosedCallSubmissionPacket carry a submission ID; packets
                    // from SendPacket carry the default empty string and use the call-number path
                    // instead.
                    if (!string.IsNullOrEmpty(o.SubmissionID))
                    {
                      _submissionMPSManager.SucceedSubmission(o.SubmissionID);
                    }
                    else if (!string.IsNullOrEmpty(o.Data))
                    {
                      // Both helpers parse the XML, so malformed data throws here; the exception
                      // goes to the catch below, which parses the same data again.
                      string callNumber = GetCallNumber(o.Data);
                      if (IsCallClosed(o.Data) && !string.IsNullOrEmpty(callNumber))
                      {
                        // Success is recorded by call number only when the header QueryType is
                        // CLOSE and FromID is non-empty.
                        _submissionMPSManager.SetSubmissionStatusByCallNumber(callNumber, CaseTypeMPS.Call, SubmissionStatus.Success, SubmissionMPSType.Cad2Cad, _modelApi.Name, TransactionType.Insert);
                      }
                    }
                  }
                  catch (Exception closeEx)
                  {
                    _outboundErrorLogSource.TraceEvent(TraceEventType.Error, (int)Codes.Error, "{0}", closeEx.Message);
                    if (!string.IsNullOrEmpty(o.SubmissionID))
                    {
                      // retry the submission in two minutes
                      string retryError = string.Empty;
                      // The two-minute offset is added to a DateTime before formatting, so day and
                      // month rollover is handled. Date becomes yyyyMMdd and clock becomes HHmm in
                      // 24-hour local time; a failure at 14:59 gives clock "1501".
                      DateTime retryTime = DateTime.Now.AddMinutes(2);
                      string retryDate = string.Format("{0}{1}{2}", retryTime.Year.ToString(), retryTime.Month.ToString("00"), retryTime.Day.ToString("00"));
                      string retryClock = string.Format("{0}{1}", retryTime.Hour.ToString("00"), retryTime.Minute.ToString("00"));
                      _submissionMPSManager.SetRetrySubmission(o.SubmissionID, retryClock, retryDate, ref retryError);
                    }
                    else if (!string.IsNullOrEmpty(o.Data))
                    {
                      string callNumber = GetCallNumber(o.Data);
                      if (IsCallClosed(o.Data) && !string.IsNullOrEmpty(callNumber))
                      {
                        _submissionMPSManager.SetSubmissionStatusByCallNumber(callNumber, CaseTypeMPS.Call, SubmissionStatus.Failed, SubmissionMPSType.Cad2Cad, _modelApi.Name, TransactionType.Insert);
                      }
                    }
                  }
                  break;
                case "Message":
                  _cad2CadClientHost.SendMessage(o.Data);
                  break;
                case "AssignUpdate":
                case "HistoryUpdate":
                  // Sends both assign and history updates through one call; success marks a
                  // submission with an ID as succeeded, and failure reschedules it two minutes
                  // later as in the close path.
                  try
                  {
                    _cad2CadClientHost.SubmitAssignUpdate(o.Data);
                    if (!string.IsNullOrEmpty(o.SubmissionID))
                    {
                      _submissionMPSManager.SucceedSubmission(o.SubmissionID);
                    }
                  }
                  catch (Exception assignEx)
                  {
                    _outboundErrorLogSource.TraceEvent(TraceEventType.Error, (int)Codes.Error, "{0}", assignEx.Message);
                    // retry the submission in two minutes
                    string retryError = string.Empty;
                    DateTime retryTime = DateTime.Now.AddMinutes(2);
                    string retryDate = string.Format("{0}{1}{2}", retryTime.Year.ToString(), retryTime.Month.ToString("00"), retryTime.Day.ToString("00"));
                    string retryClock = string.Format("{0}{1}", retryTime.Hour.ToString("00"), retryTime.Minute.ToString("00"));
                    _submissionMPSManager.SetRetrySubmission(o.SubmissionID, retryClock, retryDate, ref retryError);
                  }
                  break;
                case "ResponderReSyncUpdate":
                  // Both resync packet types go out through their own host calls with no
                  // submission tracking.
                  _cad2CadClientHost.ResponderReSync(o.Data);
                  break;
                case "CallReSyncUpdate":
                  _cad2CadClientHost.CallReSync(o.Data);
                  break;
              }
            }
          }
        }
        catch (Exception ex)
        {
          // Any other exception, including a null host, is logged and the loop continues; the
          // packet being handled is not put back on the queue.
          _outboundErrorLogSource.TraceEvent(TraceEventType.Error, (int)Codes.Error, "{0}", ex.Message);                    
        }
      }
    }

    /// <summary>
    /// This is the queue for service resync requests sent to the CAD service
    /// </summary>
    private void ServiceResyncThreadProc()
    {
      // Uses the same connected gating as ThreadProc, but it has no held-back packet and no null
      // check on the queue.
      while (!_serviceResyncDone)
      {
        if (_isEndPointConnected)
        {
          try
          {
            // An item that is not a ServiceResyncFlag fails the cast and is logged by the catch
            // below; a null item is skipped.
            ServiceResyncFlag flag = (ServiceResyncFlag)_serviceResyncQueue.Dequeue();
            if (flag != null)
            {
              // The flag's value is passed straight through to ServiceReSync.
              if (flag.DoResync)
              {
                _cad2CadClientHost.ServiceReSync(true);
              }
              else
              {
                _cad2CadClientHost.ServiceReSync(false);
              }
            }
          }
          catch (Exception ex)
          {
            _outboundErrorLogSource.TraceEvent(TraceEventType.Error, (int)Codes.Error, "{0}", ex.Message);
          }
        }
      }
    }

    /// <summary>
    /// Gets the call number from the FromID of the packet header
    /// </summary>
    /// <param name="xml"></param>
    /// <returns></returns>
    private string GetCallNumber(string xml)
    {
      // Returns an empty string when Header or FromID is missing; XDocument.Parse throws
      // XmlException on malformed XML, which reaches the caller.
      string callNumber = string.Empty;
      XDocument document = XDocument.Parse(xml);
      if (document != null && document.Root.Element("Header") != null && document.Root.Element("Header").Element("FromID") != null)
      {
        callNumber = document.Root.Element("Header").Element("FromID").Value;
      }
      return callNumber;
    }

    /// <summary>
    /// Checks if the query type of the packet header is a close
    /// </summary>
    /// <param name="xml"></param>
    /// <returns></returns>
    private bool IsCallClosed(string xml)
    {
      // Compares the upper-cased value, so "Close" and "close" also count as closed; a missing
      // Header or QueryType gives false.
      bool isClosed = false;
      XDocument document = XDocument.Parse(xml);
      if (document != null && document.Root.Element("Header") != null && document.Root.Element("Header").Element("QueryType") != null &&
          document.Root.Element("Header").Element("QueryType").Value.ToUpper() == "CLOSE")
      {
        isClosed = true;
      }
      return isClosed;
    }

    /// <summary>
    /// Method to cleanup unmanaged resources.
    /// </summary>
    /// <param name="disposing"></param>
    protected virtual void Dispose(bool disposing)
    {
      // A second call does nothing because _disposed is already true.
      if (!_disposed)
      {
        if (disposing)
        {
          // The loop flags are set before the threads are aborted so that each loop exits even if
          // it is between iterations.
          _done = true;

          if (_outboundQueueThread != null)
          {
            _outboundQueueThread.Abort();
            _outboundQueueThread = null;
          }          
          
          // Dropping the queue references makes a ThreadProc that is still running hit its null
          // check and stop.
          if (_outboundQueue != null)
          {
            _outboundQueue = null;
          }

          _serviceResyncDone = true;

          if (_serviceResyncQueueThread != null)
          {
            _serviceResyncQueueThread.Abort();
            _serviceResyncQueueThread = null;
          }

          if (_serviceResyncQueue != null)
          {
            _serviceResyncQueue = null;
          }

          if (_cadPacketManagerOutbound != null)
          {
            _cadPacketManagerOutbound = null;
          }

          if (_xmlHelper != null)
          {
            _xmlHelper = null;
          }
        }
        // _disposed is set even when disposing is false, so a later Dispose(true) releases
        // nothing.
        _disposed = true;
      }
    }

    // Protected Methods (1) 

    /// <summary>
    /// This is the communication state changed event handler of the client service host
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void OnClientCommunicationStateChanged(object sender, ClientCommunicationStateEventArgs e)
    {
      try
      {
        // States are matched as exact upper-case strings; any other state is ignored.
        switch (e.CommunicationState)
        {
          case "DISCONNECTED":
            // The event is raised only when leaving the connected state, so repeated DISCONNECTED
            // notifications raise nothing.
            if (_isEndPointConnected)
            {
              _isEndPointConnected = false;
              if (OBConnectionStateChanged != null)
              {
                OutboundConnectionStateEventArgs disconnectedArgs = new OutboundConnectionStateEventArgs();
                disconnectedArgs.ConnectionState = "DISCONNECTED";
                disconnectedArgs.RemoteServer = _remoteWorkstationName;
                OBConnectionStateChanged(this, disconnectedArgs);
              }
            }
            _isEndPointConnected = false;
            break;
          case "CONNECTED":
            // The remote IP is refreshed on every CONNECTED notification, including repeats that
            // raise no event.
            _remoteWorkstationName = _cad2CadClientHost.RemoteIP;
            if (!_isEndPointConnected)
            {
              // The flag is set before the resync requests so the worker threads can send the
              // packets those requests produce.
              _isEndPointConnected = true;
              if (OBConnectionStateChanged != null)
              {
                OutboundConnectionStateEventArgs connectedArgs = new OutboundConnectionStateEventArgs();
                connectedArgs.ConnectionState = "CONNECTED";
                connectedArgs.RemoteServer = _remoteWorkstationName;
                OBConnectionStateChanged(this, connectedArgs);
              }
              // Unit, call and service resyncs and the submission requests below run only on the
              // transition into the connected state.
              _cadPacketManagerOutbound.DoUnitResync();
              _cadPacketManagerOutbound.DoCallResync();
              _cadPacketManagerOutbound.DoServiceResync(true);
              _transactionManager.GetSubmissions(5000, SubmissionMPSType.Cad2Cad, _modelApi.Name, CaseTypeMPS.Call, 300000);
              _assignTransactionManager.GetAssignSubmissions(5000, _modelApi.Name, 30000);
            }
            _isEndPointConnected = true;
            break;
          // CLOSED and FAULTED stop both submission managers but leave _isEndPointConnected
          // unchanged; only DISCONNECTED clears it.
          case "CLOSED":
          case "FAULTED":
            _transactionManager.StopSubmissions();
            _assignTransactionManager.StopSubmissions();
            break;
        }
      }
      catch (Exception ex)
      {
        _outboundErrorLogSource.TraceEvent(TraceEventType.Error, (int)Codes.Error, "{0}", ex.Message);
      }
    }

    // Private Methods (1) 

    /// <summary>
    /// This is the property changed event handler for the cad packet xml response from Cad2Cad
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnCadPacketManagerOutboundPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
      try
      {
        // Notifications are told apart by their property name string; unlisted names are ignored.
        switch (e.PropertyName)
        {
          case "Error":
            // Logs the client host's Error property, not the packet manager's.
            _outboundErrorLogSource.TraceEvent(TraceEventType.Error, (int)Codes.Error, "{0}", _cad2CadClientHost.Error);
            break;
          case "SendPacket":
            if ( _isDebug)
            {
              _outboundTraceLogSource.TraceEvent(TraceEventType.Information, (int)Codes.XmlDeSerialized, "{0}", _cadPacketManagerOutbound.SendPacket);
            }

            if (_outboundQueue == null)
            {
            _outboundErrorLogSource.TraceEvent(TraceEventType.Error, (int)Codes.Error, "{0}", "OutBoundQueue is null");
            }

            // The header message type becomes the XMLData DataType that ThreadProc switches on;
            // AssignUpdate and HistoryUpdate are not queued from this property.
            switch (_xmlHelper.GetMessageTypeFromHeader(_cadPacketManagerOutbound.SendPacket))
            {
              case "PremiseInvolvementQueryResponse":
                // No submission ID is given, so ThreadProc sends these packets without submission
                // status tracking.
                XMLData premiseInvolvementResponsePacket = new XMLData(_cadPacketManagerOutbound.SendPacket, "PremiseInvolvementQueryResponse");
                _outboundQueue.Enqueue(premiseInvolvementResponsePacket);
                
                break;
              case "PersonInvolvementQueryResponse":
                XMLData personInvolvementResponsePacket = new XMLData(_cadPacketManagerOutbound.SendPacket, "PersonInvolvementQueryResponse");
                _outboundQueue.Enqueue(personInvolvementResponsePacket);
                
                break;
              case "VehicleInvolvementQueryResponse":
                XMLData vehicleInvolvementResponsePacket = new XMLData(_cadPacketManagerOutbound.SendPacket, "VehicleInvolvementQueryResponse");
                _outboundQueue.Enqueue(vehicleInvolvementResponsePacket);

                break;
              case "CallForServiceQueryResponse":
                XMLData callForServiceResponsePacket = new XMLData(_cadPacketManagerOutbound.SendPacket, "CallForServiceQueryResponse");
                _outboundQueue.Enqueue(callForServiceResponsePacket);

                break;
              case "UnitStatusUpdate":
                XMLData unitStatusUpdatePacket = new XMLData(_cadPacketManagerOutbound.SendPacket, "UnitStatusUpdate");
                _outboundQueue.Enqueue(unitStatusUpdatePacket);

                break;
              case "ClosedCallForService":
                XMLData closedCallForServicePacket = new XMLData(_cadPacketManagerOutbound.SendPacket, "ClosedCallForService");
                _outboundQueue.Enqueue(closedCallForServicePacket);

                break;
              case "Message":
                XMLData messagePacket = new XMLData(_cadPacketManagerOutbound.SendPacket, "Message");
                _outboundQueue.Enqueue(messagePacket);

                break;
              case "ResponderReSyncUpdate":
                XMLData responderReSyncPacket = new XMLData(_cadPacketManagerOutbound.SendPacket, "ResponderReSyncUpdate");
                _outboundQueue.Enqueue(responderReSyncPacket);
                      
                break;
              case "CallReSyncUpdate":
                XMLData callResyncPacket = new XMLData(_cadPacketManagerOutbound.SendPacket, "CallReSyncUpdate");
                _outboundQueue.Enqueue(callResyncPacket);

                break;
            }
            break;
          // This property holds two strings: index 0 is the submission ID and index 1 is the
          // packet XML.
          case "SendClosedCallSubmissionPacket":
            // send closed call job
            if (_isDebug)
            {
              _outboundTraceLogSource.TraceEvent(TraceEventType.Information, (int)Codes.XmlDeSerialized, "{0}", _cadPacketManagerOutbound.SendClosedCallSubmissionPacket[1]);
            }

            // Only a ClosedCallForService header is queued from this property; other types are
            // dropped.
            switch (_xmlHelper.GetMessageTypeFromHeader(_cadPacketManagerOutbound.SendClosedCallSubmissionPacket[1]))
            {
            case "ClosedCallForService":
              XMLData closedCallForServicePacket = new XMLData(_cadPacketManagerOutbound.SendClosedCallSubmissionPacket[1], "ClosedCallForService", _cadPacketManagerOutbound.SendClosedCallSubmissionPacket[0]);
              _outboundQueue.Enqueue(closedCallForServicePacket);
              break;
            }
            break;
          case "SendAssignUpdatePacket":
            // send assign update
            if (_isDebug)
            {
              _outboundTraceLogSource.TraceEvent(TraceEventType.Information, (int)Codes.XmlDeSerialized, "{0}", _cadPacketManagerOutbound.SendAssignUpdatePacket[1]);
            }

            // Assign packets use a separate header reader, and only AssignUpdate and HistoryUpdate
            // are queued.
            switch (_xmlHelper.GetAssignMessageTypeFromHeader(_cadPacketManagerOutbound.SendAssignUpdatePacket[1]))
            {
            case "AssignUpdate":
              XMLData assignUpdatePacket = new XMLData(_cadPacketManagerOutbound.SendAssignUpdatePacket[1], "AssignUpdate", _cadPacketManagerOutbound.SendAssignUpdatePacket[0]);
              _outboundQueue.Enqueue(assignUpdatePacket);
              break;
            case "HistoryUpdate":
              XMLData historyUpdatcePacket = new XMLData(_cadPacketManagerOutbound.SendAssignUpdatePacket[1], "HistoryUpdate", _cadPacketManagerOutbound.SendAssignUpdatePacket[0]);
              _outboundQueue.Enqueue(historyUpdatcePacket);
              break;

            }
            break;
          case "ServiceResync":
            // send service resync
            if (_isDebug)
            {
              _outboundTraceLogSource.TraceEvent(TraceEventType.Information, (int)Codes.XmlDeSerialized, "{0}", "ServiceResync = " + _cadPacketManagerOutbound.ServiceResync.ToString());
            }

            // Only true values are queued, so the resync thread receives only true requests from
            // this handler.
            if ((_cadPacketManagerOutbound.ServiceResync))
            {
              ServiceResyncFlag serviceResyncFlag = new ServiceResyncFlag(_cadPacketManagerOutbound.ServiceResync);
              _serviceResyncQueue.Enqueue(serviceResyncFlag);
            }

            break;
        }
      }
      catch (Exception ex)
      {
        _outboundErrorLogSource.TraceEvent(TraceEventType.Error, (int)Codes.Error, "{0}", ex.Message);
      }
    }

    #endregion Methods 


    #region Nested Classes (2)

    /// <summary>
    /// Contains the data and type within this object 
    /// </summary>
    internal class XMLData
    {
      #region Constructors (1) 

      /// <summary>
      /// Create the object to be sent to the outbound queue
      /// </summary>
      /// <param name="data"></param>
      /// <param name="dataType"></param>
      /// <param name="submissionID"></param>
      public XMLData(string data, string dataType, string submissionID = "")
      {
        // Defaults to an empty string, which ThreadProc's IsNullOrEmpty checks treat as having no
        // submission.
        Data = data;
        DataType = dataType;
        SubmissionID = submissionID;
      }

      #endregion Constructors 


      #region Fields (3) 

      /// <summary>
      /// Data is the raw packet XML, DataType is the switch key used in ThreadProc, and
      /// SubmissionID is empty when nothing is tracked.
      /// </summary>
      public string Data;
      public string DataType;
      public string SubmissionID;

      #endregion Fields 
    }

    /// <summary>
    /// Contains the service resync request within this object
    /// </summary>
    internal class ServiceResyncFlag
    {
      #region Constructors (1) 

      /// <summary>
      /// Create the object to be sent to the service resync queue
      /// </summary>
      /// <param name="doResync"></param>
      public ServiceResyncFlag(bool doResync)
      {
        // Carries a single boolean through the untyped resync queue to ServiceResyncThreadProc.
        DoResync = doResync;
      }

      #endregion Constructors 


      #region Fields (1) 

      public bool DoResync;

      #endregion Fields 
    }

    #endregion 

  }
}
