/*
 * Keeps a TCP client connection to a configured endpoint alive and turns its traffic into
 * event-board events. The manager subscribes itself to the shared EventBoard in its constructor.
 * It receives client events (connected, data received, data sent, error), outbound CAD updates and
 * trace toggles through EventBoard_EventPosted. Configuration arrives as string properties that
 * are set before InitializeTcpManager builds the retry and heartbeat timers and before StartClient
 * opens the connection. A successful connect starts the heartbeat timer; enough silent heartbeat
 * intervals close the client and hand control to the retry timer, which calls StartClient again
 * until the retry limit is reached.
 */
using System;
using System.Timers;
using Quavevik.Zalvero.Mps.Interface.APCO.ClientSocket;
using Quavevik.Zalvero.Mps.Interface.APCO.ClientSocket.EventArgs;
using Quavevik.Zalvero.Mps.Interface.APCO.ClientSocket.Enums;
using Quavevik.Zalvero.Mps.Interface.APCO.Models;
using Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents;
using Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents.EventArgs;
using Quavevik.Zalvero.Mps.Interface.APCO.InterfaceEventArgs;
using QuaveVik.Zalvero.Common;
using Quavevik.Zalvero.Mps.Interface.APCO.Helpers;

namespace Quavevik.Zalvero.Mps.Interface.APCO.Managers
{
    /// <summary>
    /// Owns the TCP client and the two timers that supervise it, and talks to the rest of the
    /// program only by posting and receiving EventBoard events.
    /// </summary>
    public class TcpManager : IEventBoardSubscriber, IDisposable
    {
        /// <summary>
        /// Connection and timing settings are kept as strings and parsed only when used;
        /// StartClient substitutes a loopback default when the address or port is empty.
        /// </summary>
        public string InterfaceIPAddress { get; set; }
        public string InterfacePort { get; set; }
        /// <summary>
        /// HeartbeatInterval and RetryInterval are seconds parsed as Int16 in InitializeTcpManager;
        /// MissedHeartBeats and NumberRetries are counts compared with the matching counters in the
        /// timer handlers.
        /// </summary>
        public string HeartbeatInterval { get; set; }
        /// <summary>
        /// Set from SetupClient's result in the constructor; the retry handler reconnects only
        /// while it is true.
        /// </summary>
        public bool CanStartClient { get; set; }
        public string MissedHeartBeats { get; set; }
        public string NumberRetries { get; set; }
        public string RetryInterval { get; set; }

        private bool _done;
        private bool _disposed;
        /// <summary>
        /// Can be switched at runtime by a TraceOnEventArgs posted on the board; every Info trace
        /// and most Error traces depend on it.
        /// </summary>
        private bool _traceOn;

        /// <summary>
        /// These initial timers have no Elapsed handler; InitializeTcpManager replaces them with
        /// wired instances only when the interval strings parse, otherwise enabling them raises
        /// nothing here.
        /// </summary>
        private Timer _tcpRetryTimer = new System.Timers.Timer();
        private Timer _heeartBeatIntervalTimer = new System.Timers.Timer();

        private EventBoard _eventBoard;
        private QuasaLin _quasaLin;
        private TcpClient _tcpClient;
        private CaseConverter _caseConverter;

        /// <summary>
        /// Counts heartbeat intervals since the last non-empty received data.
        /// </summary>
        private int _missedHeartbeats;
        /// <summary>
        /// Counts retry-timer firings since the last successful connect.
        /// </summary>
        private int _numberOfRetries;

        public TcpManager(EventBoard eventBoard, QuasaLin quasaLin, bool traceOn, 
            CaseConverter caseConverter)
        {
            _traceOn = traceOn;
            try
            {
                _eventBoard = eventBoard;
                // Registering here means EventBoard_EventPosted receives the client's events from
                // the moment the client is created.
                _eventBoard.AddSubscriber(this);
                _quasaLin = quasaLin;
                _caseConverter = caseConverter;
                // A failure inside SetupClient is traced there and yields false, so the
                // constructor still completes when the client cannot be created.
                CanStartClient = SetupClient();
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(TcpManager), "Constructor - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        private bool SetupClient() 
        {
            bool canStart = false;

            try
            {
                // The client receives the same event board; the TcpClient event args handled below
                // arrive through that board rather than through direct callbacks.
                _tcpClient = new TcpClient(DataFormatType.BYTE, _eventBoard, _traceOn);
                // The start and end markers are assigned before any connect, and this one client
                // instance is reused by StartClient, SendMessage and Close for the manager's
                // lifetime.
                _tcpClient.StartOfText = "\x02ZALVERO";
                _tcpClient.EndOfText = "CMI\x03";
                
                canStart = true;
            }
            catch (Exception ex)
            {
                canStart = false;
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(TcpManager), "SetupClient - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            return canStart;
        }

        private void OnHeartbeatIntervalTimerElapsed(object sender, ElapsedEventArgs e)
        {
            // Incremented on every interval and reset by OnTcpClientDataReceived, so it only grows
            // while the peer sends nothing. Example: interval "10" and MissedHeartBeats "3" close
            // the client on the third firing, about 30 seconds after the last received data.
            _missedHeartbeats++;

            if (_traceOn)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(TcpManager), nameof(OnHeartbeatIntervalTimerElapsed), "Missed heartbeats = " + _missedHeartbeats.ToString() + " of " + MissedHeartBeats, System.Diagnostics.TraceLevel.Info));
            }

            if (!String.IsNullOrEmpty(MissedHeartBeats))
            {
                bool canParse = Int32.TryParse(MissedHeartBeats, out int heartbeatTimes);

                // The test is equality with the parsed limit; an empty or unparseable limit skips
                // the block, so the counter keeps rising and the client is not closed here.
                if (canParse && heartbeatTimes == _missedHeartbeats)
                {
                    if (_traceOn)
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(TcpManager), nameof(OnHeartbeatIntervalTimerElapsed), "Missed heartbeats was reached. Shutting down TCP CLient", System.Diagnostics.TraceLevel.Info));
                    }
                    if (_traceOn)
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(TcpManager), nameof(OnHeartbeatIntervalTimerElapsed), "Heartbeat interval timer stopped", System.Diagnostics.TraceLevel.Info));
                    }
                    // The counter is reset and the heartbeat timer disabled before closing, so the
                    // next connection starts counting from zero; OnClientConnected enables the
                    // timer again.
                    _missedHeartbeats = 0;
                    _heeartBeatIntervalTimer.Enabled = false;

                    if (_tcpClient != null)
                    {
                        _tcpClient.Close();
                    }

                    // The retry timer drives the reconnect.
                    if (_tcpRetryTimer != null && !_tcpRetryTimer.Enabled)
                    {
                        _tcpRetryTimer.Enabled = true;
                    }
                    
                }
            }
        }

        private void OnTcpRetryTimerElapsed(object sender, ElapsedEventArgs e) 
        {
            // Disabling on entry makes each firing a single attempt; the timer runs again only
            // when OnClientConnected sees a failed connect or a heartbeat timeout enables it.
            if (_tcpRetryTimer != null && _tcpRetryTimer.Enabled)
            {
                _tcpRetryTimer.Enabled = false;
            }

            // Example with NumberRetries "3": the first and second firings call StartClient, the
            // third matches the limit, only traces, and leaves the timer disabled, so no further
            // attempt is scheduled from here.
            _numberOfRetries++;

            if (_traceOn)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(TcpManager), nameof(OnTcpRetryTimerElapsed), "Total Retries = " + _numberOfRetries.ToString() + " of " + NumberRetries, System.Diagnostics.TraceLevel.Info));
            }

            if (!String.IsNullOrEmpty(NumberRetries))
            {
                bool canParse = Int32.TryParse(NumberRetries, out int totalRetries);

                if (canParse)
                {
                    if (totalRetries == _numberOfRetries)
                    {
                        if (_traceOn)
                        {
                            _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(TcpManager), nameof(OnTcpRetryTimerElapsed), "Number Of Retries was reached. Shutting down TCP CLient", System.Diagnostics.TraceLevel.Info));
                        }
                    }
                    else if(_tcpClient != null && !_tcpClient.IsConnected && CanStartClient)
                    {
                        this.StartClient();
                    }
                }
            }
        }

        public void InitializeTcpManager() 
        {
            try
            {
                // An empty or unparseable string leaves the handler-less field timer in place and
                // only posts an error trace.
                if (!String.IsNullOrEmpty(RetryInterval))
                {
                    bool canParse = Int16.TryParse(RetryInterval, out Int16 timeout);

                    if (canParse)
                    {
                        _tcpRetryTimer = new System.Timers.Timer();
                        _tcpRetryTimer.Elapsed += OnTcpRetryTimerElapsed;
                        // Seconds to milliseconds: "5" gives 5000 ms. Int16 parsing limits the
                        // setting to 32767 seconds, and larger text fails TryParse.
                        _tcpRetryTimer.Interval = timeout * 1000;
                    }
                    else 
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(TcpManager), nameof(InitializeTcpManager), "Int16.TryParse(RetryInterval) Failed", System.Diagnostics.TraceLevel.Error));
                    }
                }
                else
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(TcpManager), nameof(InitializeTcpManager), "Retry timer interval is null or empoty", System.Diagnostics.TraceLevel.Error));
                }

                if (!String.IsNullOrEmpty(HeartbeatInterval))
                {
                    bool canParse = Int16.TryParse(HeartbeatInterval, out Int16 heartbeatInterval);

                    if (canParse)
                    {
                        // Built the same way as the retry timer but left disabled;
                        // OnClientConnected starts it after a successful connect.
                        _heeartBeatIntervalTimer = new System.Timers.Timer();
                        _heeartBeatIntervalTimer.Elapsed += OnHeartbeatIntervalTimerElapsed;
                        _heeartBeatIntervalTimer.Interval = heartbeatInterval * 1000;
                    }
                    else
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(TcpManager), nameof(InitializeTcpManager), "Int16.TryParse(HeartbeatInterva) Failed", System.Diagnostics.TraceLevel.Error));
                    }
                }
                else
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(TcpManager), nameof(InitializeTcpManager), "Heartbeat timer interval is null or empoty", System.Diagnostics.TraceLevel.Error));
                }

                if (_traceOn)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(TcpManager), nameof(InitializeTcpManager), "Complete", System.Diagnostics.TraceLevel.Info));
                }

            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(TcpManager), nameof(InitializeTcpManager) + " - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
         
        }

        public void StartClient() 
        {
            try
            {
                // Both values must be non-empty; Convert.ToInt32 throws on a non-numeric port,
                // which lands in the catch and is traced as an error.
                if (!String.IsNullOrEmpty(InterfaceIPAddress) && !String.IsNullOrEmpty(InterfacePort))
                {
                    if (_traceOn)
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(TcpManager), "StartClient", "InterfaceIPAddress = " +  InterfaceIPAddress + " InterfacePort = " + InterfacePort, System.Diagnostics.TraceLevel.Info));
                    }

                    // This call does not report the outcome to the manager; OnClientConnected
                    // reacts to the connected event instead.
                    _tcpClient.ConnectByIPAddress(InterfaceIPAddress, Convert.ToInt32(InterfacePort));
                }
                else
                {
                    InterfaceIPAddress = "127.0.0.1";
                    InterfacePort = "9050";
                    _tcpClient.ConnectByIPAddress(InterfaceIPAddress, Convert.ToInt32(InterfacePort));
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(TcpManager), nameof(StartClient) + " - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        /// <summary>
        /// Dispatches on the runtime type of the event args; the first matching type wins and every
        /// other event posted on the board, including this class's own trace and APCO events, is
        /// ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            if ((e as TcpClientConnectedEventArgs) != null) OnClientConnected(sender, e as TcpClientConnectedEventArgs);
            else if ((e as TcpClientDataReceivedEventArgs) != null) OnTcpClientDataReceived(sender, e as TcpClientDataReceivedEventArgs);
            else if ((e as TcpClientDataSentEventArgs) != null) OnTcpClientDataSent(sender, e as TcpClientDataSentEventArgs);
            else if ((e as TcpClientErrorEventArgs) != null) OnTcpClientError(sender, e as TcpClientErrorEventArgs);
            else if ((e as SendApcoCaseUpdateToCad) != null) OnSendApcoCaseUpdateToCad(sender, e as SendApcoCaseUpdateToCad);
            else if ((e as TraceOnEventArgs) != null) OnTraceOn(sender, e as TraceOnEventArgs);
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        protected void OnSendApcoCaseUpdateToCad(object sender, SendApcoCaseUpdateToCad e)
        {
            // Empty updates are dropped; non-empty ones go out through the current client without
            // a connection check in this method.
            if (!String.IsNullOrEmpty(e.CadUpdate))
            {
                _tcpClient.SendMessage(e.CadUpdate);
            }
        }

        protected void OnClientConnected(object sender, TcpClientConnectedEventArgs e)
        {
            
            // On success the retry timer is stopped and the retry count reset, so a later failure
            // gets the full number of attempts again; the heartbeat timer is started only if not
            // already running.
            if (e.IsConnected)
            {
                if (e.IsConnected == true)
                {
                    if (_traceOn)
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(TcpManager), nameof(OnClientConnected), e.IsConnected.ToString(), System.Diagnostics.TraceLevel.Info));
                    }
                    if (_tcpRetryTimer != null && _tcpRetryTimer.Enabled)
                    {
                        _tcpRetryTimer.Enabled = false;

                        if (_traceOn)
                        {
                            _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(TcpManager), nameof(OnClientConnected), "Retry timer stopped", System.Diagnostics.TraceLevel.Info));
                        }
                    }
                    _numberOfRetries = 0;
                    //////////////////////////////////////////////////
                    //
                    //  Start the heartbeat timer
                    //
                    if (_heeartBeatIntervalTimer != null && !_heeartBeatIntervalTimer.Enabled)
                    {
                        _heeartBeatIntervalTimer.Enabled = true;

                        if (_traceOn)
                        {
                            _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(TcpManager), nameof(OnClientConnected), "Heartbeat interval timer started", System.Diagnostics.TraceLevel.Info));
                        }
                    }
                }
            }
            else 
            {
                // On failure the error text is traced when present, and the retry timer is enabled
                // so OnTcpRetryTimerElapsed makes the next attempt after RetryInterval.
                if (_traceOn)
                {
                    if (!String.IsNullOrEmpty(e.Error))
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(TcpManager), nameof(OnClientConnected), e.IsConnected.ToString() + " - Error - " + e.Error, System.Diagnostics.TraceLevel.Error));
                    }
                    else
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(TcpManager), nameof(OnClientConnected), e.IsConnected.ToString(), System.Diagnostics.TraceLevel.Error));
                    }
                }

                if (_tcpRetryTimer != null && !_tcpRetryTimer.Enabled)
                {
                    _tcpRetryTimer.Enabled = true;

                    if (_traceOn)
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(TcpManager), nameof(OnClientConnected), "Retry timer started", System.Diagnostics.TraceLevel.Info));
                    }
                }
            }
        }

        protected void OnTcpClientDataReceived(object sender, TcpClientDataReceivedEventArgs e) 
        {
            if (!String.IsNullOrEmpty(e.DataReceived)) 
            {
                // Any non-empty message, heartbeat or case data, counts as proof of life and
                // restarts the missed-heartbeat count.
                _missedHeartbeats = 0;

                // A heartbeat is matched case-insensitively and answered with "HB"; it is never
                // passed to the converter.
                if (e.DataReceived.ToUpper() == "HB")
                {
                    _tcpClient.SendMessage("HB");
                }
                else 
                {
                    if (_caseConverter != null)
                    {
                        var response = _caseConverter.ConvertCaseForCreate(e.DataReceived);

                        // The incident id, field set and create/update code must all be present;
                        // otherwise the message is only traced.
                        if (!string.IsNullOrEmpty(response.incidentId)
                            && response.apcoFields != null
                            && !string.IsNullOrEmpty(response.createOrUpdate))
                        {
                            switch (response.createOrUpdate.ToUpper())
                            {
                                // "N" posts a create event keyed by the trimmed incident id with
                                // the full APCO field set.
                                case "N":
                                    _eventBoard.PostEvent(this, new ApcoCreateEventArgs(response.incidentId.Trim(), response.apcoFields));
                                    break;
                                // "U" requires the service boundary address, and only the
                                // cadFields part of apcoFields is forwarded in a new
                                // CaseUpdateRequest; any other code posts nothing.
                                case "U":
                                    // update need to pass back address of sb for update after create
                                    if (!string.IsNullOrEmpty(response.serviceBoundaryAddress))
                                    {
                                        CaseUpdateRequest caseUpdateRequest = new CaseUpdateRequest()
                                        {
                                            cadFields = response.apcoFields.cadFields
                                        };
                                        _eventBoard.PostEvent(this, new ApcoCreateUpdateEventArgs(response.serviceBoundaryAddress.Trim(), caseUpdateRequest));
                                    }
                                    break;
                            }
                        }
                    }
                }

                // The raw message is traced after handling, heartbeats included.
                if (_traceOn)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(TcpManager), nameof(OnTcpClientDataReceived), e.DataReceived, System.Diagnostics.TraceLevel.Info));
                }
            }
        }

        protected void OnTcpClientDataSent(object sender, TcpClientDataSentEventArgs e)
        {
            if (!String.IsNullOrEmpty(e.DataSent) && _traceOn)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(TcpManager), nameof(OnTcpClientDataSent), e.DataSent, System.Diagnostics.TraceLevel.Info));
            }
        }
        /// <summary>
        /// Client errors are only traced; reconnecting is left to the connect-failure and heartbeat
        /// paths.
        /// </summary>
        protected void OnTcpClientError(object sender, TcpClientErrorEventArgs e)
        {
            if (_traceOn)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(TcpManager), nameof(OnTcpClientError), e.Error, System.Diagnostics.TraceLevel.Error));
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The _disposed flag makes repeated calls a no-op. With disposing true the client is
        /// closed before it is disposed and the retry timer is torn down; with disposing false only
        /// the flag is set.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    _done = true;

                    if (_tcpClient != null)
                    {
                        _tcpClient.Close();
                    }

                    if (_tcpClient != null)
                    {
                        _tcpClient.Dispose();
                    }

                    if (_tcpRetryTimer != null)
                    {
                        // The timer is stopped and disposed before the reference is dropped.
                        _tcpRetryTimer.Stop();
                        // Detaching the handler keeps the disposed timer from holding a reference
                        // back to this manager.
                        _tcpRetryTimer.Elapsed -= OnTcpRetryTimerElapsed;
                        _tcpRetryTimer.Dispose();
                        _tcpRetryTimer = null;
                    }
                }

                _disposed = true;
            }
        }
    }
}
