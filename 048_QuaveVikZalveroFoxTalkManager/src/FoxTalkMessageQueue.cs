/*
 * Wraps a delimited-frame TCP client in a message session: outgoing client messages become frames
 * that wait on a send queue and go out one per timer tick, while received data is split,
 * reassembled and queued for dispatch by message type. Connect opens the socket, and the connected
 * event starts a two-second stopwatch whose handler queues the C connect frame. The peer's C reply
 * fixes the frame length, idle time, default timeout and encryption choice for the rest of the
 * session. With encryption, a two-step K exchange supplies the session key and IV that Query and
 * E-payload decoding rely on. Idle and default-timeout stopwatches send heartbeats after silence
 * and disconnect when nothing comes back, and every sent or handled received frame is reported
 * through public events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Timers;
using System.Xml.Linq;
using System.Threading;
using QuaveVik.Zalvero.TraceListener;
using QuaveVik.Zalvero.ConfigProfilerExt;
using QuaveVik.Zalvero.ConfigProfilerExt.Enums;
using QuaveVik.Zalvero.FoxTalkManager.Enums;
using QuaveVik.Zalvero.FoxTalkManager.Events;
using QuaveVik.Zalvero.FoxTalkManager.Helpers;
using QuaveVik.Zalvero.FoxTalkManager.Queues;
using QuaveVik.Zalvero.AsyncTcpClient.Common.Communications;
using QuaveVik.Zalvero.AsyncTcpClient.Common.EventArgs;
using QuaveVik.Zalvero.AsyncTcpClient.Common.Enums;

namespace QuaveVik.Zalvero.FoxTalkManager
{
	/// <summary>
	/// Socket callbacks, System.Timers.Timer Elapsed handlers (which run on thread-pool threads)
	/// and stopwatch handlers all read and write the session flags, queues and buffers declared
	/// below, so state changes depend on the order in which those callbacks arrive.
	/// </summary>
	public class FoxTalkMessageQueue : IDisposable
	{
		private bool _isDisposed;

        /// <summary>
        /// SetupSocket creates this once and it is reused by every Connect and Disconnect; a client
        /// assigned from outside would lack the four handlers that SetupSocket attaches.
        /// </summary>
        public SocketClient _socketClient;
        private FoxTalkMessageBuilder _foxTalkTMessageBuilder;
        private FoxTalkMessageParser _foxTalkMessageParser;
        private ConnectionParamters _connectionParamters;
        /// <summary>
        /// Shared by the builder and the parser built in the constructors; this class never calls
        /// it directly.
        /// </summary>
        private FoxTalkEncryption _foxTalkEncryption;

        private TextWriterTraceListenerWithTime _tracelistener;

        private QuaveVik.Zalvero.ConfigProfilerExt.XmlConfig _xmlConfig;
        private QuaveVik.Zalvero.ConfigProfilerExt.SettingsConfig _settingsConfig;
        private QuaveVik.Zalvero.ConfigProfilerExt.Enums.ConfigFileType _configFileType;
        private string[] _disk;
        private string _cmnDataDirectory;

        /// <summary>
        /// Frame delimiters. They are handed to the socket client on every Connect and to the
        /// builder for every outgoing frame, and _startOfText is also the pattern
        /// OnSocketReceivedMessage splits incoming M data on.
        /// </summary>
        private const string _startOfText = "FF00AA55";
        private const string _endOfText = "55AA00FF";

        /// <summary>
        /// _didSendConnectMessage is set when the socket reports connected, two seconds before the
        /// C frame is actually queued. Together with _didReceiveConnectMessage it makes
        /// ParseFoxTalkMessage accept only the first C reply per connection.
        /// </summary>
        private bool _didSendConnectMessage;
        private bool _didReceiveConnectMessage;
        /// <summary>
        /// These flags route ProcessKMessages: K1 marks the first K received, K2 that the reply was
        /// queued, and K3 the second K received. Only ResetFlags, called from Connect, clears them;
        /// a disconnect does not.
        /// </summary>
        private bool _didReceiveK1Message;
        private bool _didSendK2Message;
        private bool _didReceiveK3Message;

        /// <summary>
        /// Session key and IV used for E payloads, filled by ProcessKMessages (the key after the
        /// first K, the IV after the second). They stay null until the first exchange completes and
        /// are not cleared on reconnect.
        /// </summary>
        private byte[] _thisSessionsKey;
        private byte[] _thisSessionsIV;

        private bool _traceOn;
        private string _deviceID;

        /// <summary>
        /// Version pair placed in the C frame. Only the four-argument Connect sets it, and
        /// OnConnectMessageTimedEvent turns a zero major into 1.
        /// </summary>
        private uint _majorVersion;
        private uint _minorVersion;

        /// <summary>
        /// Frames of an incomplete multi-frame M message, kept across socket reads and cleared
        /// when the end-of-message frame arrives or the socket disconnects.
        /// </summary>
        private List<string> _parsedMessageParts = new List<string>();

        #region Queues

        /// <summary>
        /// Outgoing frames wait here. PushMessageOnSendQueue enables _sendQueueTimer and each
        /// Elapsed tick sends one frame, so with the 1000 ms interval about one frame per second
        /// leaves.
        /// </summary>
        private LockingQueue<ClientMessageWrapper> _sendQueue = new LockingQueue<ClientMessageWrapper>(100);
        private System.Timers.Timer _sendQueueTimer = new System.Timers.Timer();
        private double _sendQueueElapsedTime = 1000.0;

        /// <summary>
        /// Incoming frames, with M data already reassembled, wait here and are dispatched one per
        /// _receiveQueueTimer tick through ParseFoxTalkMessage.
        /// </summary>
        private LockingQueue<string> _receiveQueue = new LockingQueue<string>(100);
        private System.Timers.Timer _receiveQueueTimer = new System.Timers.Timer();
        private double _receiveQueueElapsedTime = 1000.0;

        #endregion

        #region Timeouts

        /// <summary>
        /// The idle stopwatch sends a heartbeat after MaximumIdleTime of silence, the default
        /// stopwatch disconnects when DefaultTimeout passes after that heartbeat, and the connect
        /// stopwatch queues the C frame two seconds after the socket connects.
        /// </summary>
        private StopWatch _idleTimeoutTimer = new StopWatch();
        private StopWatch _defaultTimeoutTimer = new StopWatch();
        private StopWatch _connectMessageTimer = new StopWatch();

        #endregion

		#region Constructor

        /// <summary>
        /// Builds the builder and parser from SettingsConfig and the disk array, then runs the
        /// setup chain. Failures inside the chain are traced and swallowed, so the constructor
        /// returns even when the socket or the timers were not set up.
        /// </summary>
        public FoxTalkMessageQueue(TextWriterTraceListenerWithTime tracelistener, bool traceOn, ConfigProfilerExt.SettingsConfig settingsConfig, QuaveVik.Zalvero.ConfigProfilerExt.Enums.ConfigFileType configFileType, string[] disk, string deviceID)
        {
            _tracelistener = tracelistener;
            _traceOn = traceOn;
            _deviceID = deviceID;
            _settingsConfig = settingsConfig;
            _configFileType = configFileType;
            _disk = disk;
            // Index 15 is read outside the try block, so disk needs at least 16 entries or
            // construction throws to the caller.
            _cmnDataDirectory = _disk[15];

            _connectionParamters = new ConnectionParamters();
            _foxTalkEncryption = new FoxTalkEncryption(_tracelistener, _traceOn);

            _foxTalkTMessageBuilder = new FoxTalkMessageBuilder(_tracelistener, _traceOn, _settingsConfig, _configFileType, _disk, _foxTalkEncryption, _deviceID);
            _foxTalkMessageParser = new FoxTalkMessageParser(_tracelistener, _traceOn, _settingsConfig, _configFileType, _disk, _foxTalkEncryption);

            // The order matters. The socket must exist before Connect, the queue timers need their
            // Elapsed handlers before any push, and the stopwatch handlers must be attached before
            // the socket can report connected. Each step returns false on failure, and the chain
            // throws so the catch below records which step failed.
            try
            {
                if (SetupSocket(_tracelistener, _traceOn))
                {
                    if (SetupQueues())
                    {
                        if (SetupTimeoutTimers(1000))
                        {
                            if (!SetupConnectMessageTimer(5000))
                            {
                                throw new Exception("Error setting up connect message timer");
                            }
                        }
                        else
                        {
                            throw new Exception("Error setting up timeout timers");
                        }
                    }
                    else
                    {
                        throw new Exception("Error setting up queues");
                    }
                }
                else
                {
                    throw new Exception("Error creating client Socket");
                }
            }
            catch (Exception ex)
            {
                WriteTrace("FoxTalkMessageQueue", "Exception - Constructor", ex.ToString(), "Error");
            }

        }

        /// <summary>
        /// Same setup as the other constructor, but using an XmlConfig. No disk array is taken, so
        /// _disk and _cmnDataDirectory stay null in this variant.
        /// </summary>
        public FoxTalkMessageQueue(TextWriterTraceListenerWithTime tracelistener, bool traceOn, XmlConfig xmlConfig, ConfigFileType configFileType, string deviceID)
        {
            _tracelistener = tracelistener;
            _traceOn = traceOn;
            _deviceID = deviceID;
            _xmlConfig = xmlConfig;
            _configFileType = configFileType;

            _connectionParamters = new ConnectionParamters();
            _foxTalkEncryption = new FoxTalkEncryption(_tracelistener, _traceOn);

            _foxTalkTMessageBuilder = new FoxTalkMessageBuilder(_tracelistener, _traceOn, _xmlConfig, _configFileType, _foxTalkEncryption, _deviceID);
            _foxTalkMessageParser = new FoxTalkMessageParser(_tracelistener, _traceOn, _xmlConfig, _configFileType, _foxTalkEncryption);

            try
            {
                if (SetupSocket(_tracelistener, _traceOn))
                {
                    if (SetupQueues())
                    {
                        if (SetupTimeoutTimers(1000))
                        {
                            if (!SetupConnectMessageTimer(5000))
                            {
                                throw new Exception("Error setting up connect message timer");
                            }
                        }
                        else
                        {
                            throw new Exception("Error setting up timeout timers");
                        }
                    }
                    else
                    {
                        throw new Exception("Error setting up queues");
                    }
                }
                else
                {
                    throw new Exception("Error creating client Socket");
                }
            }
            catch (Exception ex)
            {
                WriteTrace("FoxTalkMessageQueue", "Constructor - Exception", ex.ToString(), "Error");
            }
        }

		#endregion
		
		#region Dispose

		/// <summary>
		/// No finalizer is declared, so cleanup happens only when a caller invokes Dispose.
		/// </summary>
		public void Dispose() { Dispose(true); }

		/// <summary>
		/// Guarded by _isDisposed, so repeated calls do nothing. Besides the builder, the parser
		/// and both queue timers, this disposes the trace listener the caller passed in, so this
		/// object takes ownership of that listener.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (!this._isDisposed)
			{
				if (disposing)
				{
                    if (_foxTalkTMessageBuilder != null)
                    {
                        _foxTalkTMessageBuilder.Dispose();
                    }

                    if (_foxTalkMessageParser != null)
                    {
                        _foxTalkMessageParser.Dispose();
                    }

                    if (_tracelistener != null)
                    {
                        _tracelistener.Dispose();
                    }

                    if (_sendQueueTimer != null)
                    {
                        _sendQueueTimer.Dispose();
                    }

                    if (_receiveQueueTimer != null)
                    {
                        _receiveQueueTimer.Dispose();
                    }

				}
				this._isDisposed = true;
			}
		}

		#endregion

        #region Queue and Socket Functions

        /// <summary>
        /// Resets the flags, drops any open connection, sets the frame delimiters and starts
        /// connecting; true only means no call threw. The exchange continues in OnSocketConnected
        /// once the socket reports success. Versions stored by an earlier four-argument Connect
        /// stay in effect.
        /// </summary>
        public bool Connect(string iPAddress, int port)
        {
            bool ret = false;

            if (_traceOn)
            {
                WriteTrace("FoxTalkMessageQueue", "Connect", string.Format("{0}-{1} : {2}-{3}", "IPAddress", iPAddress, "Port", port.ToString()), "Information");
            }

            try
            {
                // ResetFlags runs first so that a reconnect starts the C and K exchange from
                // scratch; the session key and IV are left as they were.
                ResetFlags();

                //Disconnect any existing connection before attempting connecting again..
                if ((_socketClient != null) && (_socketClient.IsConnected))
                {
                    _socketClient.Disconnect(true);
                }

                _socketClient.StartOfText = _startOfText;
                _socketClient.EndOfText = _endOfText;
                _socketClient.Connect(iPAddress, port);
                ret = true;
            }
            catch (Exception ex)
            {
                WriteTrace("FoxTalkMessageQueue", "Exception - Connect", ex.ToString(), "Error");
            }

            return ret;
        }

        /// <summary>
        /// Same as Connect(ip, port), but it first records the version pair used later in the C
        /// frame. Zero values become 1 and 0 when that frame is built.
        /// </summary>
        public bool Connect(string iPAddress, int port, uint majorVersion, uint minorVersion)
        {
            bool ret = false;

            _majorVersion = majorVersion;
            _minorVersion = minorVersion;

            if (_traceOn)
            {
                WriteTrace("FoxTalkMessageQueue", "Connect", string.Format("{0}-{1} : {2}-{3} : {4}-{5} : {6}-{7}", "IPAddress", iPAddress, "Port", port.ToString(), "MajorVersion", _majorVersion.ToString(), "MinorVersion", _minorVersion.ToString()), "Information");
            }

            try
            {
                ResetFlags();

                //Disconnect any existing connection before attempting connecting again..
                if ((_socketClient != null) && (_socketClient.IsConnected))
                {
                    _socketClient.Disconnect(true);
                }

                _socketClient.StartOfText = _startOfText;
                _socketClient.EndOfText = _endOfText;
                _socketClient.Connect(iPAddress, port);
                ret = true;
            }
            catch (Exception ex)
            {
                WriteTrace("FoxTalkMessageQueue", "Exception - Connect", ex.ToString(), "Error");
            }

            return ret;
        }

        /// <summary>
        /// Closes the socket only if it is open, and returns true even when nothing was connected.
        /// When the socket then reports the disconnect, OnSocketConnected clears the connect flags,
        /// stops the stopwatches and drops partial M frames.
        /// </summary>
        public bool Disconnect()
        {
            bool ret = false;

            if (_traceOn)
            {
                WriteTrace("FoxTalkMessageQueue", "Disconnect", "", "Information");
            }

            try
            {
                if ((_socketClient != null) && (_socketClient.IsConnected))
                {
                    _socketClient.Disconnect(false);        
                }
                ret = true;
            }
            catch (Exception ex)
            {
                WriteTrace("FoxTalkMessageQueue", "Exception - Disconnect", ex.ToString(), "Error");
            }

            return ret;
        }

        /// <summary>
        /// Queues a heartbeat under a fresh exchange ID. It is sent on a later send-timer tick, not
        /// immediately.
        /// </summary>
        public void StatusCheck()
        {
            string foxTalkExchangeID = _foxTalkTMessageBuilder.GetFoxTalkExchangeID();

            DoHeartbeat(foxTalkExchangeID);
        }

        /// <summary>
        /// Turns one client message into one or more frames on the send queue. The frames are type
        /// E, built with the session key and IV, when the peer's C reply chose encryption Y, and
        /// type M otherwise. All frames share one exchange ID and only the last carries
        /// FoxTalkEOFType.Y. Returns false if building throws.
        /// </summary>
        public bool Query(string msgType, string messageKey, string correlationID, string clientORI, string clientMnemonic, string message, OFMLType oFMLType)
        {
            bool ret = false;

            if (_traceOn)
            {
                WriteTrace("FoxTalkMessageQueue", "Query", String.Format("Message to convert for foxtalk : {0}", message), "Information");
            }

            try
            {
                string foxTalkPayload = string.Empty;
                FoxTalkMessageType foxTalkMessageType = FoxTalkMessageType.NULL;
                
                //Check if we have a correlation id, generate one if not supplied
                if (string.IsNullOrEmpty(correlationID))
                {
                    correlationID = _foxTalkTMessageBuilder.GetCorrelationID();
                }

                // This reads the value negotiated in the C reply, not the UseEncryption property,
                // which only decides what the C frame requests. The encrypted branch depends on
                // _thisSessionsKey and _thisSessionsIV from the K exchange.
                if (_connectionParamters.FoxTalkUseEncryptionType == FoxTalkUseEncryptionType.Y)
                {
                    foxTalkPayload = _foxTalkTMessageBuilder.SetFTMessagePayloadEncrypted(correlationID, clientORI, msgType, messageKey, message, oFMLType, _thisSessionsKey, _thisSessionsIV);
                    foxTalkMessageType = FoxTalkMessageType.E;
                }
                else
                {
                    foxTalkPayload = _foxTalkTMessageBuilder.SetFTMessagePayload(correlationID, clientORI, msgType, messageKey, message, oFMLType);
                    foxTalkMessageType = FoxTalkMessageType.M;
                }

                string foxTalkExchangeID = _foxTalkTMessageBuilder.GetFoxTalkExchangeID();

                // A zero or negative length (zero before any C reply) falls back to 65000. Each
                // chunk gets 96 characters less than the frame length. With 65000 that is 64904,
                // so a 130000-character payload becomes chunks of 64904, 64904 and 192.
                int maximumFrameLength = _connectionParamters.MaximumFrameLength;

                if (maximumFrameLength <= 0)
                {
                    maximumFrameLength = 65000;
                }

                int apiMaximumFrameLength = maximumFrameLength - 96;

                //Break into chunks based on MaximumFrameLength
                List<string> chunksOfFoxTalkPayload = BreakIntoChunks(foxTalkPayload, apiMaximumFrameLength);

                FoxTalkEOFType foxTalkEOFType;

                if (_traceOn)
                {
                    WriteTrace("FoxTalkMessageQueue", "Query", string.Format("==============================================================================", ""), "Information");
                    WriteTrace("FoxTalkMessageQueue", "Query", string.Format("=================== Exchange ID: {0}     (Max.Frame.Length={1} #.of.Frames={2})", foxTalkExchangeID, maximumFrameLength, chunksOfFoxTalkPayload.Count), "Information");
                    WriteTrace("FoxTalkMessageQueue", "Query", string.Format("==============================================================================", ""), "Information");
                }

                //loop thru list of chunked payloads and create wrapper.
                foreach (string s in chunksOfFoxTalkPayload)
                {
                    if (s == chunksOfFoxTalkPayload.Last())
                    {
                        foxTalkEOFType = FoxTalkEOFType.Y;
                    }
                    else
                    {
                        foxTalkEOFType = FoxTalkEOFType.N;
                    }

                    // Convert.ToInt32 throws on a non-numeric exchange ID, and the catch below
                    // turns that into a false return. Frames pushed by earlier iterations stay
                    // queued.
                    string foxTalkFormattedMessage = _foxTalkTMessageBuilder.SetFTMessage(_startOfText, _endOfText, Convert.ToInt32(foxTalkExchangeID), foxTalkMessageType, foxTalkEOFType, s);

                    ClientMessageWrapper clientMessageWrapper = BuildClientWrapper(msgType, messageKey, correlationID, foxTalkPayload, clientORI, clientMnemonic, foxTalkFormattedMessage, oFMLType);

                    if (_traceOn)
                    {
                        WriteTrace("FoxTalkMessageQueue", "Query", String.Format("Foxtalk message to push on send queue : {0}", foxTalkFormattedMessage), "Information");
                    }

                    PushMessageOnSendQueue(clientMessageWrapper);
                }

                ret = true;
            }
            catch (Exception ex)
            {
                WriteTrace("FoxTalkMessageQueue", "Exception - Query", ex.ToString(), "Error");
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Decides whether the outgoing C frame requests encryption Y (true) or N (false).
        /// </summary>
        public bool UseEncryption { get; set; }

        /// <summary>
        /// When true, ProcessConnectMessage answers the peer's C reply with an A-type frame under
        /// the same exchange ID.
        /// </summary>
        public bool DoACKOnConnect { get; set; }    

        /// <summary>
        /// Splits msg into consecutive pieces of at most chunkLength characters, in order: length
        /// 10 with chunkLength 4 gives 4, 4 and 2. An empty msg still yields one empty piece
        /// because the do-while body runs once, so Query always produces at least one frame.
        /// chunkLength must be positive for msg to shrink.
        /// </summary>
        private List<string> BreakIntoChunks(string msg, int chunkLength)
        {
            List<string> list = new List<string>();

            do
            {
                if (msg.Length > chunkLength)
                {
                    string bit = msg.Substring(0, chunkLength);
                    list.Add(bit);
                    msg = msg.Substring(chunkLength, msg.Length - chunkLength);
                }
                else
                {
                    list.Add(msg);
                    msg = "";
                } 
            } while (msg.Length > 0);

            return list;
        }

        /// <summary>
        /// The timer is started only if it is stopped, so a running timer keeps its schedule. The
        /// first frame after an idle spell waits one full interval before it is sent.
        /// </summary>
        private void PushMessageOnSendQueue(ClientMessageWrapper wrapper)
		{
            _sendQueue.Enqueue(wrapper);

            if (_sendQueueTimer.Enabled == false)
            {
                if (_sendQueue.IsEmpty == false)
                {
                    EnablelockingSendQueueTimer(true);
                }
            }		
		}

        /// <summary>
        /// Runs on a timer thread after OnSendQueueTimedEvent has stopped the timer, and sends at
        /// most one frame. A frame dequeued while the socket is not connected is dropped rather
        /// than requeued, and no SentMessageInfo is raised for it.
        /// </summary>
        private void PopMessageOnSendQueue()
        {
            ClientMessageWrapper wrapper = null;

            if (_sendQueue.TryDequeue(100, out wrapper))
            {
                if (wrapper != null)
                {
                    if (!string.IsNullOrEmpty(wrapper.FoxTalkFormattedMessage))
                    {
                        if ((_socketClient != null) && (_socketClient.IsConnected))
                        {
                            // The switch only sets the type letter passed to SentMessageInfo and
                            // traces it. Types outside these cases leave the letter empty but are
                            // still sent.
                            FoxTalkMessageType foxTalkMessageType = GetFoxTalkMessageType(wrapper.FoxTalkFormattedMessage);
                            string messageType = string.Empty;

                            switch (foxTalkMessageType)
                            {
                                case FoxTalkMessageType.A:
                                    if (_traceOn)
                                    {
                                        WriteTrace("FoxTalkMessageQueue", "PopMessageOnSendQueue", "A Message", "Information");
                                    }
                                    messageType = "A";
                                    break;
                                case FoxTalkMessageType.C:
                                    if (_traceOn)
                                    {
                                        WriteTrace("FoxTalkMessageQueue", "PopMessageOnSendQueue", "C Message", "Information");
                                    }
                                    messageType = "C";
                                    break;
                                case FoxTalkMessageType.E:
                                    if (_traceOn)
                                    {
                                        WriteTrace("FoxTalkMessageQueue", "PopMessageOnSendQueue", "E Message", "Information");
                                    }
                                    messageType = "E";
                                    break;
                                case FoxTalkMessageType.H:
                                    if (_traceOn)
                                    {
                                        WriteTrace("FoxTalkMessageQueue", "PopMessageOnSendQueue", "H Message", "Information");
                                    }
                                    messageType = "H";
                                    break;
                                case FoxTalkMessageType.I:
                                    if (_traceOn)
                                    {
                                        WriteTrace("FoxTalkMessageQueue", "PopMessageOnSendQueue", "I Message", "Information");
                                    }
                                    messageType = "I";
                                    break;
                                case FoxTalkMessageType.K:
                                    if (_traceOn)
                                    {
                                        WriteTrace("FoxTalkMessageQueue", "PopMessageOnSendQueue", "K Message", "Information");
                                    }
                                    messageType = "K";
                                    break;
                                case FoxTalkMessageType.M:
                                    if (_traceOn)
                                    {
                                        WriteTrace("FoxTalkMessageQueue", "PopMessageOnSendQueue", "M Message", "Information");
                                    }
                                    messageType = "M";
                                    break;
                                case FoxTalkMessageType.N:
                                    if (_traceOn)
                                    {
                                        WriteTrace("FoxTalkMessageQueue", "PopMessageOnSendQueue", "N Message", "Information");
                                    }
                                    messageType = "N";
                                    break;
                            }

                            // SentMessageInfo is raised in finally, so subscribers hear about the
                            // frame even when Send threw; the exception is only traced. The
                            // wrapper's CorrelationID is passed on as the exchange ID: for Query
                            // frames that is the correlation ID, and for control frames it is the
                            // exchange ID.
                            try
                            {
                                _socketClient.Send(wrapper.FoxTalkFormattedMessage);
                            }
                            catch (Exception ex)
                            {
                                WriteTrace("FoxTalkMessageQueue", "_socketClient.Send failed in PopMessageOnSendQueue", ex.ToString(), "Error");
                            }
                            finally
                            {
                                OnSentMessageInfo(wrapper.ClientOri, wrapper.ClientMessage, wrapper.FoxTalkFormattedMessage, wrapper.CorrelationID, messageType);
                            }
                        }                               
                    }
                }
            }
           
            wrapper = null;

            //Should we close and restart the queue to pop the next item?
            if (!_sendQueue.IsEmpty)
            {
                if (_sendQueueTimer.Enabled == false)
                {
                    EnablelockingSendQueueTimer(true);
                }
            }
        }

        private void EnablelockingSendQueueTimer(bool timerEnable)
        {
            _sendQueueTimer.Enabled = timerEnable;
        }

        /// <summary>
        /// The timer is stopped before popping so it does not keep firing while this frame is
        /// handled; PopMessageOnSendQueue re-enables it if more frames wait. On an empty queue the
        /// timer is left enabled and just ticks again.
        /// </summary>
        private void OnSendQueueTimedEvent(object source, ElapsedEventArgs e)
        {
            if (!_sendQueue.IsEmpty)
            {
                EnablelockingSendQueueTimer(false);
                PopMessageOnSendQueue();
            }
        }

        /// <summary>
        /// Mirrors PushMessageOnSendQueue for incoming frames: enqueue, then start the receive
        /// timer only if it is stopped.
        /// </summary>
        private void PushMessageOnReceiveQueue(string Message)
        {
            _receiveQueue.Enqueue(Message);

            if (_receiveQueueTimer.Enabled == false)
            {
                if (_receiveQueue.IsEmpty == false)
                {
                    EnablelockingReceiveQueueTimer(true);
                }
            }
        }

        /// <summary>
        /// Dispatches at most one frame per tick. Null, empty and NULL-typed frames are dropped
        /// without notice.
        /// </summary>
        private void PopMessageOnReceiveQueue()
        {
            string foxTalkFormattedMessage = null;

            if (_receiveQueue.TryDequeue(100, out foxTalkFormattedMessage))
            {
                if (foxTalkFormattedMessage != null)
                {
                    if (!string.IsNullOrEmpty(foxTalkFormattedMessage))
                    {
                        if (GetFoxTalkMessageType(foxTalkFormattedMessage) != FoxTalkMessageType.NULL)
                        {
                            ParseFoxTalkMessage(foxTalkFormattedMessage);                         
                        }
                    }
                }
            }

            foxTalkFormattedMessage = null;

            //Should we close and restart the queue to pop the next item?
            if (!_receiveQueue.IsEmpty)
            {
                if (_receiveQueueTimer.Enabled == false)
                {
                    EnablelockingReceiveQueueTimer(true);
                }
            }
        }    

        private void EnablelockingReceiveQueueTimer(bool timerEnable)
        {
            _receiveQueueTimer.Enabled = timerEnable;
        }
  
        private void OnReceiveQueueTimedEvent(object source, ElapsedEventArgs e)
        {
            if (!_receiveQueue.IsEmpty)
            {
                EnablelockingReceiveQueueTimer(false);
                PopMessageOnReceiveQueue();
            }
        }

        /// <summary>
        /// MaximumIdleTime is in seconds. Above 60, the target is set in whole minutes by integer
        /// division, so 150 becomes 2 minutes and the remainder is lost. At 60 or below, the target
        /// is set in seconds.
        /// </summary>
        private void EnableIdleTimeoutTimer(bool timerEnable)
        {
            if (timerEnable)
            {
                _idleTimeoutTimer.Reset();
                
                if (_connectionParamters.MaximumIdleTime > 60)
                {
                    _idleTimeoutTimer.SetTargetTimeInMinutes(_connectionParamters.MaximumIdleTime / 60);
                }
                else
                {
                    _idleTimeoutTimer.SetTargetTimeInSeconds(_connectionParamters.MaximumIdleTime);
                }

                _idleTimeoutTimer.Start();
            }
            else
            {
                _idleTimeoutTimer.Reset();
                _idleTimeoutTimer.Stop();
            }
        }

        /// <summary>
        /// Below 60 seconds the heartbeat fires only on a tick whose elapsed Seconds equals
        /// MaximumIdleTime exactly. From 60 upward it fires once elapsed Minutes reach
        /// MaximumIdleTime/60 (60 gives 1, 150 gives 2). Each heartbeat gets a new exchange ID and
        /// starts the default-timeout countdown.
        /// </summary>
        private void OnIdleTimeoutTimedEvent(object source, StopWatchElapsedEventArgs e)
        {
            if (_connectionParamters.MaximumIdleTime < 60)
            {
                if (_idleTimeoutTimer.ElapsedTime.Seconds == _connectionParamters.MaximumIdleTime)
                {
                    string foxTalkExchangeID = _foxTalkTMessageBuilder.GetFoxTalkExchangeID();
                    DoHeartbeat(foxTalkExchangeID);
                    EnableDefaultTimeoutTimer(true);
                }
            }
            else if (_idleTimeoutTimer.ElapsedTime.Minutes >= _connectionParamters.MaximumIdleTime /60)
            {
                string foxTalkExchangeID = _foxTalkTMessageBuilder.GetFoxTalkExchangeID();
                DoHeartbeat(foxTalkExchangeID);
                EnableDefaultTimeoutTimer(true);
            }            
        }

        /// <summary>
        /// Resets the stopwatch and restarts it with DefaultTimeout seconds as its target, so a
        /// second heartbeat restarts the countdown from zero.
        /// </summary>
        private void EnableDefaultTimeoutTimer(bool timerEnable)
        {
            if (timerEnable)
            {
                _defaultTimeoutTimer.Reset();
                _defaultTimeoutTimer.SetTargetTimeInSeconds(_connectionParamters.DefaultTimeout);
                _defaultTimeoutTimer.Start();
            }
            else
            {
                _defaultTimeoutTimer.Reset();
                _defaultTimeoutTimer.Stop();
            }
        }

        /// <summary>
        /// Converts elapsed minutes and seconds to total seconds (1 minute 5 seconds gives 65, and
        /// hours are not counted) and disconnects once that total reaches DefaultTimeout. Any
        /// received H, A, K, M, E or N frame calls ResetIdleTimers first, which stops this
        /// countdown.
        /// </summary>
        private void OnDefaultTimeoutTimedEvent(object source, StopWatchElapsedEventArgs e)
        {
            if ((_defaultTimeoutTimer.ElapsedTime.Minutes * 60) + _defaultTimeoutTimer.ElapsedTime.Seconds >= _connectionParamters.DefaultTimeout)
            {
                Disconnect();
            }
        }

        /// <summary>
        /// Uses a fixed two-second target; OnConnectMessageTimedEvent queues the C frame when that
        /// target is reached.
        /// </summary>
        private void EnableConnectMessageTimer(bool timerEnable)
        {
            if (timerEnable)
            {
                _connectMessageTimer.Reset();
                _connectMessageTimer.SetTargetTimeInSeconds(2);
                _connectMessageTimer.Start();
            }
            else
            {
                _connectMessageTimer.Reset();
                _connectMessageTimer.Stop();
            }
        }

        //This method will send the connect message on timeout (Used at at TargetTimingInSeconds);
        private void OnConnectMessageTimedEvent(object source, StopWatchElapsedEventArgs e)
        {
            // Builds the C frame only on a tick whose elapsed Seconds is exactly 2. A major
            // version of 0 becomes 1, the minor version stays 0, encoding B64 and line sequence LF
            // are fixed, and encryption is Y or N from UseEncryption.
            uint majorVersion = 0;
            uint minorVersion = 0;

            if (_connectMessageTimer.ElapsedTime.Seconds == 2)
            {
                string foxTalkExchangeID = _foxTalkTMessageBuilder.GetFoxTalkExchangeID();             
                FoxTalkUseEncryptionType foxTalkUseEncryptionType = FoxTalkUseEncryptionType.NULL;

                if (UseEncryption)
                {
                    foxTalkUseEncryptionType = FoxTalkUseEncryptionType.Y;
                }
                else if (!UseEncryption)
                {
                    foxTalkUseEncryptionType = FoxTalkUseEncryptionType.N;
                }

                majorVersion = (_majorVersion > 0 ? _majorVersion : 1);
                minorVersion = (_minorVersion > 0 ? _minorVersion : 0);

                // The int is cast to uint, so the check below only catches zero; before a C reply
                // the value is 0 and becomes 65000.
                uint maximumFrameLength = (uint)_connectionParamters.MaximumFrameLength;

                if (maximumFrameLength <= 0)
                {
                    maximumFrameLength = 65000;
                }

                if (_traceOn)
                {
                    WriteTrace("FoxTalkMessageQueue", "OnConnectMessageTimedEventConnectMessageTimedEvent", "Maximum Frame Length to Use = " + maximumFrameLength.ToString(), "Information");
                }

                string foxTalkPayload = _foxTalkTMessageBuilder.SetFTConnectPayload(majorVersion, minorVersion, maximumFrameLength, 0, 0, foxTalkUseEncryptionType, FoxTalkObjectEncodingType.B64, FoxTalkNewLineSequenceType.LF);

                string foxTalkFormattedMessage = _foxTalkTMessageBuilder.SetFTMessage(_startOfText, _endOfText, Convert.ToInt32(foxTalkExchangeID), FoxTalkMessageType.C, FoxTalkEOFType.Y, foxTalkPayload);

                // The exchange ID doubles as the wrapper's correlation ID, which SentMessageInfo
                // later reports.
                ClientMessageWrapper clientMessageWrapper = BuildClientWrapper("", "", foxTalkExchangeID, "", "", "", foxTalkFormattedMessage, OFMLType.NULL);

                PushMessageOnSendQueue(clientMessageWrapper);
            }
        }

        /// <summary>
        /// Control frames (C, A, H and the K reply) pass empty client fields and OFMLType.NULL;
        /// only Query fills in the client fields.
        /// </summary>
        private ClientMessageWrapper BuildClientWrapper(string messageType, string messageKey, string correlationID, string clientMessage, string clientORI, string clientMnemonic, string foxTalkFormattedMessage, OFMLType oFMLType)
        {
            ClientMessageWrapper clientMessageWrapper = new ClientMessageWrapper()
                {
                    MessageType = messageType,
                    MessageKey = messageKey,
                    CorrelationID = correlationID,
                    ClientMessage = clientMessage,
                    ClientOri = clientORI,
                    ClientMnemonic = clientMnemonic,
                    FoxTalkFormattedMessage = foxTalkFormattedMessage,
                    OFMLType = oFMLType
                };

            return clientMessageWrapper;
        }

        #region Setup Methods

        /// <summary>
        /// Creates the ASCII socket client and subscribes the four handlers that feed this class:
        /// connect and disconnect, errors, sent frames and received data. Any exception during this
        /// yields false.
        /// </summary>
        private bool SetupSocket(TextWriterTraceListenerWithTime tracelistener, bool traceOn)
        {
            bool ret = true;

            try
            {
                _socketClient = new SocketClient(tracelistener, traceOn, DataFormatType.ASCII);
                _socketClient.SocketConnected += new SocketConnectedEventHandler(OnSocketConnected);
                _socketClient.SocketError += new SocketErrorEventHandler(OnSocketError);
                _socketClient.SocketSentMessage += new SocketSentEventHandler(OnSocketSentMessage);
                _socketClient.SocketReceivedMessage += new SocketReceivedEventHandler(OnSocketReceivedMessage);
            }
            catch
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Only sets the 1000 ms intervals and attaches the Elapsed handlers. A new
        /// System.Timers.Timer starts disabled, so nothing runs until the first push.
        /// </summary>
        private bool SetupQueues()
        {
            bool ret = true;

            try
            {
                _sendQueueTimer.Interval = _sendQueueElapsedTime;
                _sendQueueTimer.Elapsed += new ElapsedEventHandler(OnSendQueueTimedEvent);

                _receiveQueueTimer.Interval = _receiveQueueElapsedTime;
                _receiveQueueTimer.Elapsed += new ElapsedEventHandler(OnReceiveQueueTimedEvent);
            }
            catch
            {
                ret = false;
            }

            return ret;
        }

        //Not using interval in setting up the timeout timers as we are simulating timeout timers for the API.
        private bool SetupTimeoutTimers(int interval)
        {
            bool ret = true;

            try
            {
                // Attaches handlers only. The idle stopwatch is started by ProcessConnectMessage
                // (encryption N) or by the second K frame, and the default stopwatch only after a
                // heartbeat.
                _idleTimeoutTimer.Elapsed += new StopWatchElapsedEventHandler(OnIdleTimeoutTimedEvent);
                _defaultTimeoutTimer.Elapsed += new StopWatchElapsedEventHandler(OnDefaultTimeoutTimedEvent);
            }
            catch
            {
                ret = false;
            }

            return ret;
        }

        private bool SetupConnectMessageTimer(int interval)
        {
            bool ret = true;

            try
            {
                // Attaches the handler that queues the C frame; the target time is set when
                // EnableConnectMessageTimer starts the stopwatch.
                _connectMessageTimer.Elapsed += new StopWatchElapsedEventHandler(OnConnectMessageTimedEvent);
            }
            catch
            {
                ret = false;
            }

            return ret;
        }
        #endregion

        #region FoxTalk Functions

        /// <summary>
        /// Called only from Connect. It clears the connect and K flags but not the session key or
        /// IV.
        /// </summary>
        private void ResetFlags()
        {
            _didSendConnectMessage = false;
            _didReceiveConnectMessage = false;
            _didReceiveK1Message = false;
            _didSendK2Message = false;
            _didReceiveK3Message = false;                
        }

        /// <summary>
        /// Stops the idle and default countdowns, then restarts the idle one. Any received frame
        /// therefore cancels a pending disconnect and starts a fresh idle period.
        /// </summary>
        private void ResetIdleTimers()
        {
            EnableIdleTimeoutTimer(false);
            EnableDefaultTimeoutTimer(false);
            EnableIdleTimeoutTimer(true);
        }

        /// <summary>
        /// Receive-side dispatcher, run from the receive timer. C is handled once per connection,
        /// and only after the connected event has set _didSendConnectMessage. Each other handled
        /// type resets the idle timers before its Process method runs.
        /// </summary>
        private void ParseFoxTalkMessage(string foxTalkMessage)
        {
            FoxTalkMessageType foxTalkMessageType = GetFoxTalkMessageType(foxTalkMessage);

            switch (foxTalkMessageType)
            {
                case FoxTalkMessageType.C:  //Connect response  
                    // A C reply that arrives before the connected event, or a second C reply, is
                    // ignored and does not reset the timers.
                    if ((_didSendConnectMessage) && (!_didReceiveConnectMessage))
                    {
                        _didReceiveConnectMessage = true;

                        if (_traceOn)
                        {
                            WriteTrace("FoxTalkMessageQueue", "ParseFoxTalkMessage", "ProcessConnectMessage", "Information");
                        }

                        ProcessConnectMessage(foxTalkMessage);
                    }
                    break;
                case FoxTalkMessageType.H:
                    if (_traceOn)
                    {
                        WriteTrace("FoxTalkMessageQueue", "ParseFoxTalkMessage", "Process H Message", "Information");
                    }
                    ResetIdleTimers();
                    ProcessHeartbeat(foxTalkMessage);
                    break;
                case FoxTalkMessageType.A:
                    if (_traceOn)
                    {
                        WriteTrace("FoxTalkMessageQueue", "ParseFoxTalkMessage", "Process A Message", "Information");
                    }
                    ResetIdleTimers();
                    ProcessACK(foxTalkMessage);
                    break;
                case FoxTalkMessageType.K:
                    if (_traceOn)
                    {
                        WriteTrace("FoxTalkMessageQueue", "ParseFoxTalkMessage", "Process K Message", "Information");
                    }
                    ResetIdleTimers();
                    ProcessKMessages(foxTalkMessage);
                    break;
                case FoxTalkMessageType.M:
                    if (_traceOn)
                    {
                        WriteTrace("FoxTalkMessageQueue", "ParseFoxTalkMessage", "ProcessMMessage", "Information");
                    }
                    ResetIdleTimers();
                    ProcessMMessages(foxTalkMessage);
                    break;
                case FoxTalkMessageType.E:
                    if (_traceOn)
                    {
                        WriteTrace("FoxTalkMessageQueue", "ParseFoxTalkMessage", "Process E Message", "Information");
                    }
                    ResetIdleTimers();
                    ProcessEMessages(foxTalkMessage);
                    break;
                case FoxTalkMessageType.N:
                    if (_traceOn)
                    {
                        WriteTrace("FoxTalkMessageQueue", "ParseFoxTalkMessage", "Process N Message", "Information");
                    }
                    ResetIdleTimers();
                    ProcessNMessages(foxTalkMessage);
                    break;
                default:
                    //Other messages - we don't do anything with for now ie. I
                    break;
            }			
        }

        /// <summary>
        /// PopMessageOnReceiveQueue drops frames for which this returns FoxTalkMessageType.NULL.
        /// </summary>
        private FoxTalkMessageType GetFoxTalkMessageType(string foxTalkMessage)
        {
            return _foxTalkMessageParser.GetFTMessageType(foxTalkMessage);
        }

        #region Process Methods

        /// <summary>
        /// Stores the peer's negotiated limits, which later set the chunk size in Query, the idle
        /// and default timeouts and the encryption choice. With N the idle stopwatch starts now;
        /// with Y it waits for the second K frame. ReceiveMessageInfo is raised after the optional
        /// A frame is queued.
        /// </summary>
        private void ProcessConnectMessage(string foxTalkFormattedMessage)
        {
            _connectionParamters.MaximumFrameLength = _foxTalkMessageParser.GetFTMaximumFrameLength(foxTalkFormattedMessage);
            _connectionParamters.MaximumIdleTime = _foxTalkMessageParser.GetFTMaximumIdleTime(foxTalkFormattedMessage);
            _connectionParamters.DefaultTimeout = _foxTalkMessageParser.GetFTDefaultTimeout(foxTalkFormattedMessage);
            _connectionParamters.FoxTalkUseEncryptionType = _foxTalkMessageParser.GetFTUseEncrytionType(foxTalkFormattedMessage);
            _connectionParamters.FoxTalkObjectEncodingType = _foxTalkMessageParser.GetFTObjectEncodingType(foxTalkFormattedMessage);
            _connectionParamters.FoxTalkNewLineSequenceType = _foxTalkMessageParser.GetFTFoxTalkNewLineSequenceType(foxTalkFormattedMessage);

            if (_traceOn)
            {
                WriteTrace("FoxTalkMessageQueue", "ProcessConnectMessage", String.Format("{0}-{1}:{2}-{3}:{4}-{5}:{6}-{7}:{8}-{9}:{10}-{11}", "MaximumFrameLength", _connectionParamters.MaximumFrameLength.ToString(), "MaximumIdleTime", _connectionParamters.MaximumIdleTime.ToString(), "DefaultTimeout", _connectionParamters.DefaultTimeout.ToString(), "FoxTalkUseEncryptionType", _connectionParamters.FoxTalkUseEncryptionType.ToString(), "FoxTalkObjectEncodingType", _connectionParamters.FoxTalkObjectEncodingType.ToString(), "FoxTalkNewLineSequenceType", _connectionParamters.FoxTalkNewLineSequenceType.ToString()), "Information");
            }

            switch (_connectionParamters.FoxTalkUseEncryptionType)
            {
                case FoxTalkUseEncryptionType.Y:
                    //Wait for K1 response
                    break;
                case FoxTalkUseEncryptionType.N:
                    EnableIdleTimeoutTimer(true);
                    break;
            }

            int foxTalkExchangeID = _foxTalkMessageParser.GetFTExchangeID(foxTalkFormattedMessage);

            if (DoACKOnConnect)
            {
                DoACK(Convert.ToString(foxTalkExchangeID));
            }

            OnReceiveMessageInfo("", foxTalkFormattedMessage, Convert.ToString(foxTalkExchangeID), "C");
        }

        private void ProcessHeartbeat(string foxTalkFormattedMessage)
        {
            int foxTalkExchangeID = _foxTalkMessageParser.GetFTExchangeID(foxTalkFormattedMessage);

            OnReceiveMessageInfo("", foxTalkFormattedMessage, Convert.ToString(foxTalkExchangeID), "H");
        }

        private void ProcessACK(string foxTalkFormattedMessage)
        {
            int foxTalkExchangeID = _foxTalkMessageParser.GetFTExchangeID(foxTalkFormattedMessage);

            OnReceiveMessageInfo("", foxTalkFormattedMessage, Convert.ToString(foxTalkExchangeID), "A");
        }

        /// <summary>
        /// A two-step exchange driven by the flags. On the first K it raises the event, builds the
        /// reply from the K1 payload, takes the builder's Key as the session key and queues the
        /// reply. On the next K after that reply it raises the event, parses the K3 payload, takes
        /// the parser's IV and starts the idle stopwatch. Any later K is ignored apart from the
        /// idle reset done by ParseFoxTalkMessage.
        /// </summary>
        private void ProcessKMessages(string foxTalkFormattedMessage)
        {
            if (!_didReceiveK1Message && !_didReceiveK3Message)
            {
                _didReceiveK1Message = true;

                int foxTalkExchangeID = _foxTalkMessageParser.GetFTExchangeID(foxTalkFormattedMessage);

                OnReceiveMessageInfo("", foxTalkFormattedMessage, Convert.ToString(foxTalkExchangeID), "K");

                string payloadToEncrypt = _foxTalkMessageParser.GetFTK1Payload(foxTalkFormattedMessage);

                string foxTalkFormattedMessageNew = _foxTalkTMessageBuilder.SetFTK2Message(_startOfText, _endOfText, Convert.ToInt32(foxTalkExchangeID), FoxTalkMessageType.K, FoxTalkEOFType.Y, payloadToEncrypt);

                // Key is read after SetFTK2Message has run, so it reflects the builder's state
                // after building this reply.
                _thisSessionsKey = _foxTalkTMessageBuilder.Key;

                ClientMessageWrapper clientMessageWrapper = BuildClientWrapper("", "", Convert.ToString(foxTalkExchangeID), "", "", "", foxTalkFormattedMessageNew, OFMLType.NULL);

                PushMessageOnSendQueue(clientMessageWrapper);

                // Set once the reply is queued, not once it is sent; the K3 branch only requires
                // that the reply was queued.
                _didSendK2Message = true;      
            }
            else if (_didSendK2Message && (!_didReceiveK3Message))
            {
                _didReceiveK3Message = true;

                int foxTalkExchangeID = _foxTalkMessageParser.GetFTExchangeID(foxTalkFormattedMessage);

                OnReceiveMessageInfo("", foxTalkFormattedMessage, Convert.ToString(foxTalkExchangeID), "K");

                // The IV is read from the parser's IV property after this call, so the call must
                // stay before that assignment.
                _foxTalkMessageParser.GetFTK3Payload(foxTalkFormattedMessage);

                _thisSessionsIV = _foxTalkMessageParser.IV;

                EnableIdleTimeoutTimer(true);
            }
        }

        /// <summary>
        /// An M frame reaching this point has already been reassembled by OnSocketReceivedMessage.
        /// It is answered with an A frame under the same exchange ID before subscribers are told.
        /// </summary>
        private void ProcessMMessages(string foxTalkFormattedMessage)
        {
            int foxTalkExchangeID = _foxTalkMessageParser.GetFTExchangeID(foxTalkFormattedMessage);

            DoACK(Convert.ToString(foxTalkExchangeID));

            OnReceiveMessageInfo(_foxTalkMessageParser.GetFTPayloadAsXML(foxTalkFormattedMessage), foxTalkFormattedMessage, Convert.ToString(foxTalkExchangeID), "M");
        }

        private void ProcessEMessages(string foxTalkFormattedMessage)
        {
            int foxTalkExchangeID = _foxTalkMessageParser.GetFTExchangeID(foxTalkFormattedMessage);

            // E messages are acknowledged, then raised; the payload is decrypted in OnReceiveMessageInfo.
            DoACK(Convert.ToString(foxTalkExchangeID));

            OnReceiveMessageInfo("", foxTalkFormattedMessage, Convert.ToString(foxTalkExchangeID), "E");
        }

        /// <summary>
        /// Uses the same order as M frames: queue the A frame, then raise the event.
        /// </summary>
        private void ProcessNMessages(string foxTalkFormattedMessage)
        {
            int foxTalkExchangeID = _foxTalkMessageParser.GetFTExchangeID(foxTalkFormattedMessage);

            DoACK(Convert.ToString(foxTalkExchangeID));

            OnReceiveMessageInfo(_foxTalkMessageParser.GetFTPayloadAsAscii(foxTalkFormattedMessage), foxTalkFormattedMessage, Convert.ToString(foxTalkExchangeID), "N");
        }

        /// <summary>
        /// Builds an A-type frame with an empty payload and EOF Y for the given exchange ID. It
        /// goes through the send queue, so it waits behind any frames already queued.
        /// </summary>
        private void DoACK(string foxTalkExchangeID)
        {
            string foxTalkPayload = string.Empty;

            string foxTalkFormattedMessage = _foxTalkTMessageBuilder.SetFTMessage(_startOfText, _endOfText, Convert.ToInt32(foxTalkExchangeID), FoxTalkMessageType.A, FoxTalkEOFType.Y, foxTalkPayload);

            ClientMessageWrapper clientMessageWrapper = BuildClientWrapper("", "", foxTalkExchangeID, "", "", "", foxTalkFormattedMessage, OFMLType.NULL);

            if (_traceOn)
            {
                WriteTrace("FoxTalkMessageQueue", "DoACK", "ExchangeID:" + foxTalkExchangeID, "Information");
            }

            PushMessageOnSendQueue(clientMessageWrapper);
        }

        /// <summary>
        /// Queues an H-type frame with an empty payload. The exchange ID string must parse as an
        /// Int32 for Convert.ToInt32.
        /// </summary>
        private void DoHeartbeat(string foxTalkExchangeID)
        {
            string foxTalkPayload = string.Empty;

            string foxTalkFormattedMessage = _foxTalkTMessageBuilder.SetFTMessage(_startOfText, _endOfText, Convert.ToInt32(foxTalkExchangeID), FoxTalkMessageType.H, FoxTalkEOFType.Y, foxTalkPayload);

            ClientMessageWrapper clientMessageWrapper = BuildClientWrapper("", "", foxTalkExchangeID, "", "", "", foxTalkFormattedMessage, OFMLType.NULL);

            if (_traceOn)
            {
                WriteTrace("FoxTalkMessageQueue", "DoHeartbeat", "", "Information");
            }

            PushMessageOnSendQueue(clientMessageWrapper);
        }

        /// <summary>
        /// Integer overload; it builds the same frame but writes no trace line.
        /// </summary>
        private void DoHeartbeat(int foxTalkExchangeID)
        {
            string foxTalkPayload = string.Empty;

            string foxTalkFormattedMessage = _foxTalkTMessageBuilder.SetFTMessage(_startOfText, _endOfText, foxTalkExchangeID, FoxTalkMessageType.H, FoxTalkEOFType.Y, foxTalkPayload);

            ClientMessageWrapper clientMessageWrapper = BuildClientWrapper("", "", Convert.ToString(foxTalkExchangeID), "", "", "", foxTalkFormattedMessage, OFMLType.NULL);

            PushMessageOnSendQueue(clientMessageWrapper);
        }

        #endregion

        #endregion

        #region Socket Events

        /// <summary>
        /// The public SocketConnected event is raised before the handshake timer starts. On
        /// disconnect the connect flags, timeout timers and partial M frames are cleared; the K
        /// flags are cleared only by Connect.
        /// </summary>
        private void OnSocketConnected(object sender, SocketConnectedEventArgs e)
        {
            ProcessSocketConnected(e.RemoteAddress, e.IsConnected);

            if (e.IsConnected)
            {
                // This guard keeps a repeated connected report from restarting the two-second
                // countdown.
                if ((!_didSendConnectMessage) && (!_didReceiveConnectMessage))
                {
                    _didSendConnectMessage = true;

                    EnableConnectMessageTimer(true);    
                }
            }
            else
            {
                _didSendConnectMessage = false;
                _didReceiveConnectMessage = false;
                EnableConnectMessageTimer(false);
                EnableIdleTimeoutTimer(false);
                EnableDefaultTimeoutTimer(false);
                _parsedMessageParts.Clear();
            }
        }

        private void OnSocketSentMessage(object sender, SocketSentEventArgs e)
        {
            ProcessSocketSent(e.Message);
        }

        private void OnSocketReceivedMessage(object sender, SocketReceivedEventArgs e)
        {
            //Re-assembling multiple packets received from the same foxtalk message.
            //Remove START/END OF TEXT as the messages are being reassembled for processing 
            //i.e. we're processing the xml payload only at this point.

            if (_foxTalkMessageParser.GetFTMessageType(e.Message) == FoxTalkMessageType.M)
            {
                // Only data the parser types as M takes this path. Any other data goes to the
                // receive queue whole.
                string message = string.Empty;

                // Splitting on the start marker gives one piece per frame, each still ending with
                // the end marker. The empty piece before the first marker is skipped, and the
                // marker is put back on each remaining piece. Non-M frames in the same read are
                // queued on their own.
                string[] split = Regex.Split(e.Message, _startOfText);

                foreach (string msg in split)
                {
                    if (!string.IsNullOrEmpty(msg))
                    {
                        string frame = _startOfText + msg;
                        if (_foxTalkMessageParser.GetFTMessageType(frame) != FoxTalkMessageType.M)
                        {
                            PushMessageOnReceiveQueue(frame);
                            continue;
                        }
                        // Parts persist in _parsedMessageParts across socket reads until a frame
                        // that the parser reports as end-of-message arrives.
                        _parsedMessageParts.Add(frame);
                        if (_foxTalkMessageParser.GetFTIsEOM(frame))
                        {
                            // The XML payloads of all collected parts are joined in arrival order,
                            // ASCII-encoded, hex-encoded and rebuilt as one M frame with EOF Y
                            // under the exchange ID of the final frame. For example, a joined
                            // payload of "<a/>" gives bytes 3C 61 2F 3E and the hex text 3C612F3E.
                            string payload = string.Empty;

                            foreach (string m in _parsedMessageParts)
                            {
                                payload = payload + _foxTalkMessageParser.GetFTPayloadAsXML(m);
                            }

                            int exchangeID = _foxTalkMessageParser.GetFTExchangeID(frame);

                            //Prepare payload to be included when the message is pushed on the queue
                            byte[] b1 = ConvertString2ByteArray(payload);
                            string hex1 = ByteArrayToHex(b1, true);

                            message = _foxTalkTMessageBuilder.SetFTMessage(_startOfText, _endOfText, exchangeID, FoxTalkMessageType.M, FoxTalkEOFType.Y, hex1);

                            _parsedMessageParts.Clear();

                            if (_traceOn)
                            {
                                WriteTrace("FoxTalkMessageQueue", "OnSocketReceivedMessage", String.Format("Foxtalk message to push on receive queue : {0}", message), "Information");
                            }

                            PushMessageOnReceiveQueue(message);
                        }
                    }
                }
            }
            else
            {
                // Non-M data is queued exactly as received, with no splitting.
                PushMessageOnReceiveQueue(e.Message);
            }
        }

        private void OnSocketError(object sender, SocketErrorEventArgs e)
        {
            // Forwards the socket client's error text through the public SocketError event.
            ProcessSocketError(e.Error);
        }
 
        #endregion

        #region Client and Host events

        /// <summary>
        /// Raised by PopMessageOnSendQueue for each frame it tries to send on an open socket, with
        /// sender null.
        /// </summary>
        public event SentMessageInfoEventHandler SentMessageInfo;
        /// <summary>
        /// Does no work when nobody has subscribed. ClientMessage is decoded from the sent frame
        /// itself: plain XML when the negotiated encryption is N, decrypted with the session key
        /// and IV when it is Y, and empty for any other value.
        /// </summary>
        private void OnSentMessageInfo(string clientOri, string clientMessage, string foxTalkFormattedMessage, string foxTalkExchangeID, string foxTalkMessageType)
        {
            if (SentMessageInfo != null)
            {
                string foxTalkPayloadAsXML = string.Empty;

                if (_connectionParamters.FoxTalkUseEncryptionType == FoxTalkUseEncryptionType.N)
                {
                    foxTalkPayloadAsXML = _foxTalkMessageParser.GetFTPayloadAsXML(foxTalkFormattedMessage);
                }
                else if (_connectionParamters.FoxTalkUseEncryptionType == FoxTalkUseEncryptionType.Y)
                {
                    foxTalkPayloadAsXML = _foxTalkMessageParser.GetFTPayloadEncryptedAsXML(foxTalkFormattedMessage, _thisSessionsKey, _thisSessionsIV);
                }

                // The converter only renders the hex frame as ASCII for the trace. It is created
                // and disposed even when tracing is off.
                using (FoxTalkConverter foxTalkConverter = new FoxTalkConverter(null, false))
                {
                    if (_traceOn)
                    {
                        WriteTrace("FoxTalkMessageQueue", "OnSentMessageInfo", ">>>>>>>>", "Information");
                        WriteTrace("FoxTalkMessageQueue", "OnSentMessageInfo", "SENDING:", "Information");
                        WriteTrace("FoxTalkMessageQueue", "OnSentMessageInfo", foxTalkFormattedMessage, "Information");
                        WriteTrace("FoxTalkMessageQueue", "OnSentMessageInfo", foxTalkConverter.ConvertHex2Ascii(foxTalkFormattedMessage), "Information");
                        WriteTrace("FoxTalkMessageQueue", "OnSentMessageInfo", ">>>>>>>>", "Information");

                        WriteTrace("FoxTalkMessageQueue", "OnSentMessageInfo", "MessageType=" + foxTalkMessageType, "Information");
                    }
                }

                SentMessageInfoEventArgs sentMessageInfo = new SentMessageInfoEventArgs();

                sentMessageInfo.FoxTalkFormattedMessage = foxTalkFormattedMessage;
                sentMessageInfo.ClientMessage = foxTalkPayloadAsXML;
                sentMessageInfo.FoxTalkExchangeID = foxTalkExchangeID;
                sentMessageInfo.FoxTalkMessageType = foxTalkMessageType;
                sentMessageInfo.ClientOri = clientOri;

                SentMessageInfo(null, sentMessageInfo);
            }
        }

        /// <summary>
        /// Raised for each handled incoming C, H, A, K, M, E or N frame, with sender null.
        /// </summary>
        public event ReceiveMessageInfoEventHandler ReceiveMessageInfo;
        /// <summary>
        /// Tracing happens even when there are no subscribers. ClientMessage is re-derived from the
        /// frame: decrypted with the session key and IV for type E, and plain XML otherwise.
        /// </summary>
        private void OnReceiveMessageInfo(string clientMessage, string foxTalkFormattedMessage, string foxTalkExchangeID, string foxTalkMessageType)
        {
            using (FoxTalkConverter foxTalkConverter = new FoxTalkConverter(null, false))
            {
                if (_traceOn)
                {
                    WriteTrace("FoxTalkMessageQueue", "OnReceiveMessageInfo", "<<<<<<<<", "Information");
                    WriteTrace("FoxTalkMessageQueue", "OnReceiveMessageInfo", "RECEIVING:", "Information");
                    WriteTrace("FoxTalkMessageQueue", "OnReceiveMessageInfo", foxTalkFormattedMessage, "Information");
                    WriteTrace("FoxTalkMessageQueue", "OnReceiveMessageInfo", foxTalkConverter.ConvertHex2Ascii(foxTalkFormattedMessage), "Information");
                    WriteTrace("FoxTalkMessageQueue", "OnReceiveMessageInfo", "<<<<<<<<", "Information");

                    WriteTrace("FoxTalkMessageQueue", "OnReceiveMessageInfo", "MessageType=" + foxTalkMessageType, "Information");
                }
            }

            if (ReceiveMessageInfo != null)
            {
                string foxTalkPayloadAsXML = string.Empty;

                if (foxTalkMessageType == "E")
                {
                    foxTalkPayloadAsXML = _foxTalkMessageParser.GetFTPayloadEncryptedAsXML(foxTalkFormattedMessage, _thisSessionsKey, _thisSessionsIV);
                }
                else
                {
                    foxTalkPayloadAsXML = _foxTalkMessageParser.GetFTPayloadAsXML(foxTalkFormattedMessage);
                }

                ReceiveMessageInfoEventArgs receiveMessageInfo = new ReceiveMessageInfoEventArgs();

                receiveMessageInfo.FoxTalkFormattedMessage = foxTalkFormattedMessage;
                receiveMessageInfo.ClientMessage = foxTalkPayloadAsXML;
                receiveMessageInfo.FoxTalkExchangeID = foxTalkExchangeID;
                receiveMessageInfo.FoxTalkMessageType = foxTalkMessageType;

                // ClientOri is the text of the first DAC element. A payload that is not XML, or
                // that has no DAC element, throws inside getClientOri and yields an empty string
                // here.
                try
                {
                    receiveMessageInfo.ClientOri = getClientOri(foxTalkPayloadAsXML);
                }
                catch 
                {
                    receiveMessageInfo.ClientOri = "";
                }

                ReceiveMessageInfo(null, receiveMessageInfo);
            }
        }


        /// <summary>
        /// Parses the whole payload and returns the Value of the first DAC element at any depth.
        /// XElement.Value joins all text nested inside that element.
        /// </summary>
        private string getClientOri(string replyMessage)
        {
            XDocument doc = XDocument.Parse(replyMessage);

            List<XElement> dac = doc.Descendants("DAC").Select(c => c).ToList<XElement>();
            string client = dac[0].Value;

            if(doc != null){
                doc = null;
            }
            return client;
        }
        /// <summary>
        /// Together with SocketConnected and SocketSent below, these public events mirror the
        /// socket client's events. Each is raised with sender null, and only when it has
        /// subscribers.
        /// </summary>
        public event SocketErrorEventHandler SocketError;
        private void ProcessSocketError(string error)
        {
            if (SocketError != null)
            {
                SocketErrorEventArgs e = new SocketErrorEventArgs();
                e.Error = error;
                SocketError(null, e);
            }
        }

        public event SocketConnectedEventHandler SocketConnected;

        private void ProcessSocketConnected(string remoteAddress, bool isConnected)
        {
            if (SocketConnected != null)
            {
                SocketConnectedEventArgs e = new SocketConnectedEventArgs();
                e.RemoteAddress = remoteAddress;
                e.IsConnected = isConnected;
                SocketConnected(null, e);
            }
        }

        public event SocketSentEventHandler SocketSent;

        private void ProcessSocketSent(string message)
        {
            if (SocketSent != null)
            {
                SocketSentEventArgs e = new SocketSentEventArgs();
                e.Message = message;

                SocketSent(null, e);
            }
        }

        #endregion

        #region Utility Functions

        /// <summary>
        /// ASCII encoding replaces characters outside 0–127 with '?' instead of failing. On an
        /// exception the method traces and returns null.
        /// </summary>
        private byte[] ConvertString2ByteArray(string str)
        {
            byte[] ret = null;

            try
            {
                ret = new ASCIIEncoding().GetBytes(str);
            }
            catch (Exception ex)
            {
                WriteTrace("FoxTalkMessageQueue", "Exception - ConvertString2ByteArray", ex.ToString(), "Error");
            }

            return ret;
        }

        /// <summary>
        /// BitConverter.ToString gives text like "3C-61"; with removeBreaks the dashes are removed,
        /// giving "3C61". Each byte becomes two uppercase hex digits.
        /// </summary>
        private string ByteArrayToHex(byte[] packet, bool removeBreaks)
        {
            string ret = BitConverter.ToString(packet);

            if (removeBreaks)
            {
                ret = ret.Replace("-", "");
            }

            return ret;
        }

        /// <summary>
        /// Writes through System.Diagnostics.Trace to all registered listeners rather than to
        /// _tracelistener directly; the field only decides whether anything is written. Callers
        /// check _traceOn for information traces, while exception traces are written regardless.
        /// </summary>
        private void WriteTrace(string className, string methodName, string traceMessage, string category)
        {
            if (_tracelistener != null)
            {
                System.Diagnostics.Trace.WriteLine(string.Format("{0}-{1} : {2}-{3} : {4}-{5}", "ClassName", className, "MethodName", methodName, "TraceMessage", traceMessage), category);
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// Holds the values from the peer's C reply, set in ProcessConnectMessage. Until then the
        /// ints are 0, which Query and OnConnectMessageTimedEvent treat as a 65000 frame length.
        /// MaximumIdleTime and DefaultTimeout are seconds, as the stopwatch code uses them.
        /// </summary>
        internal class ConnectionParamters
        {
            public FoxTalkUseEncryptionType FoxTalkUseEncryptionType { get; set; }

            public FoxTalkObjectEncodingType FoxTalkObjectEncodingType { get; set; }

            public FoxTalkNewLineSequenceType FoxTalkNewLineSequenceType { get; set; }

            public int MaximumFrameLength { get; set; }

            public int MaximumIdleTime { get; set; }

            public int DefaultTimeout { get; set; }
        }
    }
}
