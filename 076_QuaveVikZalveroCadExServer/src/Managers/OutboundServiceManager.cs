/*
 * Carries packets produced by CadPacketManagerOutbound to the Melmedor service over a client
 * channel. The constructor subscribes to the manager's PropertyChanged and starts a background
 * worker over a BlockingQueue. When the manager raises SendPacket, the handler reads the packet's
 * message type from its header. For the seven known types, the packet is enqueued tagged with that
 * type; other types are dropped. The worker dequeues in order and calls the channel method for the
 * tag: RMSResponse for the four query responses, then UnitStatusUpdate, CFSClose or SendMessage.
 * CreateMelmedorClientHost and OpenMelmedorClientHost must have run before items are dequeued, or
 * those sends fail and are logged.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.ComponentModel;
using System.Threading;
using QuaveVik.Zalvero.CadEx.Server.Common.Queues;
using QuaveVik.Zalvero.CadEx.Server.Common.Helpers;
using QuaveVik.Zalvero.CadEx.MelmedorClientHost;

namespace QuaveVik.Zalvero.CadEx.Server.Managers
{
    using MelmedorClientHost = QuaveVik.Zalvero.CadEx.MelmedorClientHost.MelmedorClientHost;

    /// <summary>
    /// Queues packets raised by the outbound packet manager and sends them to the Melmedor service
    /// from one background thread, so sends go out in the order they were queued.
    /// </summary>
    public class OutboundServiceManager : IDisposable
    {
        /// <summary>
        /// Written only when _isDebug is set, with the full text of each packet the manager raises.
        /// </summary>
        private TraceSource _outboundTraceLogSource;
        private TraceSource _outboundErrorLogSource;

        /// <summary>
        /// Filled by OnCadPacketManagerOutboundPropertyChanged on the thread that raises the event,
        /// and drained by ThreadProc.
        /// </summary>
        private BlockingQueue _outboundQueue = null;
        private Thread _outboundQueueThread = null;
        /// <summary>
        /// Checked by ThreadProc only before each Dequeue.
        /// </summary>
        private bool _done = false;

        private bool _disposed = false;

        private CadPacketManagerOutbound _cadPacketManagerOutbound;
        private XMLHelper _xmlHelper;

        /// <summary>
        /// Public so the owner can reach the client. Create and CleanUp replace and clear it, and
        /// the worker reads its Channel for every send.
        /// </summary>
        public MelmedorClientHost _melmedorClientHost;

        private Boolean _isDebug = false;

        public OutboundServiceManager(CadPacketManagerOutbound cadPacketManagerOutbound)
        {
            _outboundTraceLogSource = new TraceSource("OutboundTraceLogSource", SourceLevels.All);
            _outboundErrorLogSource = new TraceSource("OutboundErrorLogSource", SourceLevels.All);

            if (Convert.ToBoolean(AppConfigIO.GetXMLSetting("IsDebugOutbound")))
            {
                _isDebug = true;
            }

            _cadPacketManagerOutbound = cadPacketManagerOutbound;
            // From here on, every SendPacket change on the manager leads to an enqueue on this
            // instance.
            _cadPacketManagerOutbound.PropertyChanged += new PropertyChangedEventHandler(OnCadPacketManagerOutboundPropertyChanged);
            
            _xmlHelper = new XMLHelper();

            //Start OutboundQueue Thread -  Queue for packets going to the Melmedor service
            _outboundQueue = new BlockingQueue();
            _outboundQueueThread = new Thread(new ThreadStart(ThreadProc));
            _outboundQueueThread.IsBackground = true;
            _outboundQueueThread.Name = "OutboundQueue";
            _outboundQueueThread.Start();

        }

        /// <summary>
        /// Worker loop. Every send goes through _melmedorClientHost.Channel, so the client host must
        /// be created and opened first. If it is null or the call fails, the exception is logged,
        /// that item is lost, and the loop continues.
        /// </summary>
        private void ThreadProc()
        {
            while (!_done)
            {
                try
                {
                    XMLData data = (XMLData)_outboundQueue.Dequeue();

                    if (data != null)
                    {
                        switch (data.DataType)
                        {
                            case "PremiseInvolvementQueryResponse":
                            case "PersonInvolvementQueryResponse":
                            case "VehicleInvolvementQueryResponse":
                            case "CallForServiceQueryResponse":
                                {
                                    // All four query responses go through RMSResponse. The tag
                                    // only selects this branch and is not passed on.
                                    _melmedorClientHost.Channel.RMSResponse(data.Data);
                                    
                                    break;
                                }
                            case "UnitStatusUpdate":
                                {
                                    _melmedorClientHost.Channel.UnitStatusUpdate(data.Data);

                                    break;
                                }
                            case "ClosedCallForService":
                                {
                                    _melmedorClientHost.Channel.CFSClose(data.Data);

                                    break;
                                }

                            case "Message":
                                {
                                    _melmedorClientHost.Channel.SendMessage(data.Data);

                                    break;
                                }

                        }
                    }
                }
                catch (Exception ex)
                {
                    _outboundErrorLogSource.TraceEvent(TraceEventType.Error, (int)OutboundErrorLogEventIds.OutBoundError, "{0}", new object[] { ex.Message }); 
                }
            }
        }

        /// <summary>
        /// Replaces any existing client host. OpenMelmedorClientHost must be called afterwards before
        /// the worker can send.
        /// </summary>
        public void CreateMelmedorClientHost()
        {
            try
            {
                if (_melmedorClientHost != null)
                {
                    CleanUpMelmedorClientHost(_melmedorClientHost);
                }

                // Built with the name BasicHttpBinding_ICadExchange. The channel is opened
                // separately by OpenMelmedorClientHost.
                _melmedorClientHost = new MelmedorClientHost("BasicHttpBinding_ICadExchange", 1000);
            }
            catch (Exception ex)
            {
                _outboundErrorLogSource.TraceEvent(TraceEventType.Error, (int)OutboundErrorLogEventIds.OutBoundError, "{0}", new object[] { ex.Message }); 
            }
        }


        /// <summary>
        /// No effect when the client host is null. A failure in OpenChannel is logged, and the
        /// worker's later sends then fail and are logged too.
        /// </summary>
        public void OpenMelmedorClientHost()
        {
            try
            {
                if (_melmedorClientHost != null)
                {
                    _melmedorClientHost.OpenChannel();
                }
            }
            catch (Exception ex)
            {
                _outboundErrorLogSource.TraceEvent(TraceEventType.Error, (int)OutboundErrorLogEventIds.OutBoundError, "{0}", new object[] { ex.Message }); 
            }
        }

        /// <summary>
        /// Acts only when the argument is an MelmedorClientHost. It closes the stored
        /// _melmedorClientHost, not the argument, then clears the field.
        /// </summary>
        public void CleanUpMelmedorClientHost(Object clientHost)
        {
            try
            {
                // As with the service host, the argument only gates the work. The stored client's
                // channel is closed and the field cleared, whatever instance was passed.
                if (clientHost is MelmedorClientHost && _melmedorClientHost != null)
                {
                    _melmedorClientHost.CloseChannel();
                    if (_melmedorClientHost != null)
                    {
                        _melmedorClientHost = null;
                    }
                }        
            }
            catch (Exception ex)
            {
                _outboundErrorLogSource.TraceEvent(TraceEventType.Error, (int)OutboundErrorLogEventIds.OutBoundError, "{0}", new object[] { ex.Message }); 
            }
        }

        /// <summary>
        /// Reads SendPacket from the stored manager rather than from sender. Queuing here, instead
        /// of calling the channel, lets the raiser return without waiting for the send.
        /// </summary>
        private void OnCadPacketManagerOutboundPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                XMLData data = null;

                switch (e.PropertyName)
                {
                    case "Error":
                        {
                            // Reads Error from the client host, not from the manager that raised
                            // the event. A null client host throws here, and the catch below logs
                            // it.
                            _outboundErrorLogSource.TraceEvent(TraceEventType.Error, (int)OutboundErrorLogEventIds.OutBoundError, "{0}", new object[] { _melmedorClientHost.Error }); 
                            break;
                        }

                    case "SendPacket":
                        {
                            if (_isDebug)
                            {
                                _outboundTraceLogSource.TraceEvent(TraceEventType.Information, (int)OutboundLogEventIds.PacketSent, "{0}", new object[] { _cadPacketManagerOutbound.SendPacket }); 
                            }

                            // The type only picks the tag; the packet text is queued unchanged.
                            string msgType = _xmlHelper.GetMessageTypeFromHeader(_cadPacketManagerOutbound.SendPacket);
 
                            // A type outside the seven cases matches nothing, and the packet is
                            // dropped without a log entry.
                            switch (msgType)
                            {
                                case "PremiseInvolvementQueryResponse":
                                    {
                                        data = new XMLData(_cadPacketManagerOutbound.SendPacket, "PremiseInvolvementQueryResponse");
                                        _outboundQueue.Enqueue(data);
                                        break;
                                    }
                                case "PersonInvolvementQueryResponse":
                                    {
                                        data = new XMLData(_cadPacketManagerOutbound.SendPacket, "PersonInvolvementQueryResponse");
                                        _outboundQueue.Enqueue(data);
                                        break;
                                    }
                                case "VehicleInvolvementQueryResponse":
                                    {
                                        data = new XMLData(_cadPacketManagerOutbound.SendPacket, "VehicleInvolvementQueryResponse");
                                        _outboundQueue.Enqueue(data);
                                        break;
                                    }
                                case "CallForServiceQueryResponse":
                                    {
                                        data = new XMLData(_cadPacketManagerOutbound.SendPacket, "CallForServiceQueryResponse");
                                        _outboundQueue.Enqueue(data);
                                        break;
                                    }
                                case "UnitStatusUpdate":
                                    {
                                        data = new XMLData(_cadPacketManagerOutbound.SendPacket, "UnitStatusUpdate");
                                        _outboundQueue.Enqueue(data);
                                        break;
                                    }
                                case "ClosedCallForService":
                                    {
                                        data = new XMLData(_cadPacketManagerOutbound.SendPacket, "ClosedCallForService");
                                        _outboundQueue.Enqueue(data);
                                        break;
                                    }
                                case "Message":
                                    {
                                        data = new XMLData(_cadPacketManagerOutbound.SendPacket, "Message");
                                        _outboundQueue.Enqueue(data);
                                        break;
                                    }
                            }
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                _outboundErrorLogSource.TraceEvent(TraceEventType.Error, (int)OutboundErrorLogEventIds.OutBoundError, "{0}", new object[] { ex.Message }); 
            }
        }

        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// After the worker is aborted, any items still queued are discarded along with the queue
        /// reference. The client host is left as it is.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    _done = true;

                    if (_outboundQueueThread != null)
                    {
                        _outboundQueueThread.Abort();
                        _outboundQueueThread = null;
                    }

                    if (_outboundQueue != null)
                    {
                        _outboundQueue = null;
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

                _disposed = true;
            }
        }

        /// <summary>
        /// Queue item holding the packet text and one of the seven message-type names that
        /// ThreadProc switches on.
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
