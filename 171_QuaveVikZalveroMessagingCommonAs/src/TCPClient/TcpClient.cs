/*
 * Wraps a System.Net.Sockets.Socket as an asynchronous TCP client. It reports connects, data,
 * disconnects and failures by posting event-argument objects to a shared EventBoard, not by
 * returning values or throwing. A connect call blocks on a reset event until ConnectCallback
 * finishes. That callback starts a receive loop that re-arms itself after each read and adds
 * decoded text to a per-connection builder until both StartOfText and EndOfText appear. Outgoing
 * and framed incoming messages are either handled at once or parked in LockingQueue instances,
 * which the matching elapsed handler drains one item per call. The DataFormatType chosen at
 * construction (HEX, ASCII or BYTE) decides how strings become bytes on send and how bytes become
 * text on receive.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Collections.Generic;
using System.Timers;

#region using QuaveVik Mobile Dispatch
using QuaveVik.Zalvero.Messaging.Common.AsyncSockets.Queues;
using QuaveVik.Zalvero.Messaging.Common.AsyncSockets.Enums;
using QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs;

using QuaveVik.Zalvero.Messaging.Common.WeakEvents;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents.Interfaces;
#endregion

namespace QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPClient
{
    /// <summary>
    /// This class can be used to do Client socket communication by async sockets
    /// </summary> 
    public class TcpClient : IEventBoardSubscriber
    {
        #region Classlevel Variables

        // This is the mediator class
        private EventBoard _eventBoard;
        /// <summary>
        /// Changed only by TraceOn events from the board. When false, the info and verbose trace
        /// posts are skipped, but error traces in the catch blocks are still posted.
        /// </summary>
        private bool _traceOn = false;
        /// <summary>
        /// Guards Dispose(bool), so a second call does nothing.
        /// </summary>
        bool _disposed = false;

        // socket for connecting to the server
        public Socket _clientSocket;
        /// <summary>
        /// ConnectCallback sets this on success and on both failure paths, so the connect methods'
        /// WaitOne returns once the callback has run, whatever the outcome.
        /// </summary>
        private ManualResetEvent _connectDone = new ManualResetEvent(false);
        /// <summary>
        /// Signalled in SendCallback after each asynchronous send completes or fails.
        /// </summary>
        private ManualResetEvent _sendDone = new ManualResetEvent(false);
        /// <summary>
        /// Signalled when a complete frame has been handled, when the peer closes, or when a
        /// receive fails.
        /// </summary>
        private ManualResetEvent _receiveDone = new ManualResetEvent(false);

        /// <summary>
        /// Linger enabled with a zero timeout: closing the socket resets the connection at once and
        /// discards any unsent data instead of waiting for it.
        /// </summary>
        private LingerOption _lingerOption;
        /// <summary>
        /// Server endpoint of the latest connect attempt. Its text form goes into the connected,
        /// data-sent and data-received events, so the disconnect and callback paths depend on it
        /// having been set by a connect call.
        /// </summary>
        private IPEndPoint _remoteEndPoint = null;
        /// <summary>
        /// Fixed at construction. It selects the branch in both Send and ReceiveCallback. A value
        /// outside HEX, ASCII and BYTE matches no case: nothing is sent, nothing is appended, and
        /// the receive loop still re-arms.
        /// </summary>
        private DataFormatType _dataFormatType;
        // Keeps a trailing odd byte between reads in BYTE mode, so a character split across reads is decoded whole.
        private Decoder _byteDecoder = new UnicodeEncoding(false, false).GetDecoder();

        #region Send Queue
        /// <summary>
        /// Text messages waiting to go out while UseSendQueue is true.
        /// </summary>
        private LockingQueue<string> _sendQueue = new LockingQueue<string>(100);
        /// <summary>
        /// Its Enabled flag also acts as the busy marker that SendMessage and PopMessageOnSendQueue
        /// check before turning it on.
        /// </summary>
        private System.Timers.Timer _sendQueueTimer = new System.Timers.Timer();
        /// <summary>
        /// Written only by the SendQueueTimerInterval setter.
        /// </summary>
        private double _sendQueueInterval;
        #endregion

        #region Send Queue for Bytes
        /// <summary>
        /// Byte arrays waiting while UseSendQueue is true. They are drained apart from the text
        /// queue, under their own timer.
        /// </summary>
        private LockingQueue<byte[]> _sendQueueBytes = new LockingQueue<byte[]>(100);
        private System.Timers.Timer _sendQueueTimerBytes = new System.Timers.Timer();
        #endregion

        #region Response Queue
        /// <summary>
        /// Complete framed responses waiting to be published while UseReceiveQueue is true.
        /// </summary>
        private LockingQueue<string> _receiveQueue = new LockingQueue<string>(100);
        private System.Timers.Timer _receiveQueueTimer = new System.Timers.Timer();
        private double _receiveQueueInterval;
        /// <summary>
        /// Identifier added to error traces. The first connect that finds it empty fills it with
        /// that remote endpoint's text, and nothing changes it afterwards, so later connects to
        /// other servers keep the first value.
        /// </summary>
        private string _tcpClientID= string.Empty;
        /// <summary>
        /// Default of 1000 until the property setter replaces it.
        /// </summary>
        private double receiveQueueTimerInterval = 1000;
        private double sendQueueTimerInterval = 1000;
        /// <summary>
        /// Local address of the connected socket. The connect paths set it, and Disconnect and
        /// Close empty it.
        /// </summary>
        private string _listenIPAddress = string.Empty;

        #endregion

        /// <summary>
        /// All text gathered for the current frame. It is shared across receive callbacks and
        /// cleared after each published frame, on peer close and on any receive failure.
        /// </summary>
        string response = string.Empty;
        #endregion

        #region ClassLevel Constructor

        /// <summary>
        /// Registers with the board right away, so TraceOn events reach this instance from
        /// construction on. A null board throws here, before any field but the board is set.
        /// </summary>
        public TcpClient(DataFormatType dataFormatType, EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            // add subscriber of event board (Don't forget to do this! Otherwise, events will never be handled)
            _eventBoard.AddSubscriber(this);
            _dataFormatType = dataFormatType;
        }
        #endregion

        #region EventBoard Named Event Handlers

        /// <summary>
        /// Filters posted events: only TraceOnEventArgs changes state, and every other event type
        /// is ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
            }
           
        }

        
        /// <summary>
        /// Calls when TraceOn event is called
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            // Takes effect at the next _traceOn check. A callback that has already passed its
            // check still posts its trace.
            _traceOn = e.TraceOn;
        }

        #endregion

        #region Properties
        /// <summary>
        /// StartOfText and EndOfText are plain substrings matched anywhere in the gathered text.
        /// Their order is not checked, so a frame is accepted once both occur, in either order.
        /// </summary>
        public string StartOfText { get; set; }
        public string EndOfText { get; set; }
        /// <summary>
        /// Set true only by a successful ConnectCallback. A zero-byte read, any receive failure,
        /// Disconnect or Close sets it false, and the send-queue pops skip sending while it is
        /// false.
        /// </summary>
        public bool IsConnected { get; set; }
        /// <summary>
        /// Read on each SendMessage and SendMessageBytes call, so changing it affects only later
        /// messages. Items already queued stay in their queue.
        /// </summary>
        public bool UseSendQueue { get; set; }
        /// <summary>
        /// Checked once per complete frame in ReceiveCallback, choosing between queuing the frame
        /// and publishing it at once.
        /// </summary>
        public bool UseReceiveQueue { get; set; }

        /// <summary>
        /// The setter stores the value twice: in the field the getter returns and in
        /// _receiveQueueInterval.
        /// </summary>
        public double ReceiveQueueTimerInterval
        {
            get
            {
                return receiveQueueTimerInterval;
            }
            set
            {
                receiveQueueTimerInterval = value;
                _receiveQueueInterval = receiveQueueTimerInterval;
            }
        }

        /// <summary>
        /// The setter stores the value in the field the getter returns and mirrors it into
        /// _sendQueueInterval.
        /// </summary>
        public double SendQueueTimerInterval
        {
            get
            {
                return sendQueueTimerInterval;
            }
            set
            {
                sendQueueTimerInterval = value;
                _sendQueueInterval = sendQueueTimerInterval;
            }
        }

        /// <summary>
        /// The connect paths, ConnectCallback, Disconnect and Close also write this field, so a
        /// value set here lasts only until the next of those runs.
        /// </summary>
        public string ListenIPAddress
        {
            get
            {
                return _listenIPAddress;
            }
            set
            {
                _listenIPAddress = value;
            }
        }
        #endregion
       
        #region Private Methods

        /// <summary>
        /// Calls on server connection
        /// </summary>
        /// <param name="ar"></param>
        private void ConnectCallback(IAsyncResult ar)
        {
            try
            {
                Socket client = (Socket)ar.AsyncState;
                // EndConnect throws when the handshake failed. The catch blocks then mark the
                // client disconnected and still release the blocked connect method.
                client.EndConnect(ar);
                IsConnected = true;
                // Set here too: the connected event below can reach its subscribers before the caller wakes.
                _listenIPAddress = ((IPEndPoint)client.LocalEndPoint).Address.ToString();
                // Releases the connect method waiting in WaitOne before the receive loop starts
                // and before any event is posted.
                _connectDone.Set();

                // Start receiving data from the server.
                Receive(client);
                
                if (_traceOn)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "ConnectCallback", "Connected to RemoteEndPoint : " + _remoteEndPoint.ToString(), System.Diagnostics.TraceLevel.Info));
                }
                // Posted after Receive has armed the first read, so a subscriber reacting to this
                // event cannot find the read not yet pending.
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPClient.EventArgs.TcpClientConnectedEventArgs(_remoteEndPoint.ToString(), true));
               
            }
            catch (System.Net.Sockets.SocketException socketException)
            {
                // A failed attempt posts, in this order, a connected=false event, an error event
                // and an error trace.
                IsConnected = false;
                _connectDone.Set();

                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPClient.EventArgs.TcpClientConnectedEventArgs(_remoteEndPoint.ToString(), false));
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPClient.EventArgs.TcpClientErrorEventArgs(socketException.ToString(), _tcpClientID));
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs.TraceWriteEventArgs("TcpClient", "ConnectCallback - SocketException", socketException.ToString() + " ClientID-" + _tcpClientID, System.Diagnostics.TraceLevel.Error));
            }
            catch (Exception exception)
            {
                IsConnected = false;
                _connectDone.Set();

                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPClient.EventArgs.TcpClientConnectedEventArgs(_remoteEndPoint.ToString(), false));
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPClient.EventArgs.TcpClientErrorEventArgs(exception.ToString(), _tcpClientID));
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs.TraceWriteEventArgs("TcpClient", "ConnectCallback - Exception", exception.ToString() + " ClientID-" + _tcpClientID, System.Diagnostics.TraceLevel.Error));
            }
        }

        /// <summary>
        /// This method sends the data in the configured data format
        /// </summary>
        /// <param name="data"></param>
        private void Send(string data)
        {
            try
            {
                if (_traceOn)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "Send", "Sending : " + data, System.Diagnostics.TraceLevel.Verbose));
                }

                // Each case below posts the data-sent event before BeginSend, so subscribers see
                // it even when the send later fails in SendCallback.
                Byte[] byteData;
                switch (_dataFormatType)
                {
                    // The input must be an even number of hex digits, and HexToByteArray throws
                    // otherwise, which the catches below report. The data-sent event carries the
                    // ASCII reading of the bytes, not the hex text.
                    case DataFormatType.HEX:
                       
                        byteData = HexToByteArray(data);
                        _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPClient.EventArgs.TcpClientDataSentEventArgs(_remoteEndPoint.ToString(), ConvertBtyeArrayToString(byteData)));
                        // BeginSend returns before the data is written. Completion and its errors
                        // arrive in SendCallback, so these catches only see failures in starting
                        // the send.
                        _clientSocket.BeginSend(byteData, 0, byteData.Length, SocketFlags.None, new AsyncCallback(SendCallback), _clientSocket);
                        break;
                    case DataFormatType.ASCII:
                        
                        // Characters outside 7-bit ASCII are encoded as '?' bytes.
                        byteData = Encoding.ASCII.GetBytes(data);
                        _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPClient.EventArgs.TcpClientDataSentEventArgs(_remoteEndPoint.ToString(), ConvertBtyeArrayToString(byteData)));
                        _clientSocket.BeginSend(byteData, 0, byteData.Length, SocketFlags.None, new AsyncCallback(SendCallback), _clientSocket);
                        break;
                    // UnicodeEncoding(false, false) is UTF-16 little-endian without a byte-order
                    // mark, two bytes per character: "AB" becomes 41 00 42 00. The byte dump goes
                    // to the console on every send, whatever _traceOn is.
                    case DataFormatType.BYTE:
                         // Convert the string data to byte data
                        UnicodeEncoding byteEncoding = new UnicodeEncoding(false, false);
                        Console.WriteLine("Data To Send<" + data + ">");
                        byteData = byteEncoding.GetBytes(data);
                        Console.WriteLine("After Unicode encoding before sending through socket");
                        for (int i = 0; i < byteData.Length; i++)
                        {
                            Console.WriteLine(i.ToString() + " - " + byteData[i].ToString());
                        }
                        // Unlike the other two cases, the event carries the original string and
                        // not a decoding of the bytes.
                        _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPClient.EventArgs.TcpClientDataSentEventArgs(_remoteEndPoint.ToString(), data));
                        _clientSocket.BeginSend(byteData, 0, byteData.Length, SocketFlags.None, new AsyncCallback(SendCallback), _clientSocket);
                       
                       
                        break;
                }
            }
            catch (SocketException socketException)
            {
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPClient.EventArgs.TcpClientErrorEventArgs(socketException.ToString(), _tcpClientID));
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs.TraceWriteEventArgs("TcpClient", "Send - SocketException", socketException.ToString() + " ClientID-" + _tcpClientID, System.Diagnostics.TraceLevel.Error));
            }
            catch (Exception exception)
            {
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPClient.EventArgs.TcpClientErrorEventArgs(exception.ToString(), _tcpClientID));
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs.TraceWriteEventArgs("TcpClient", "Send - Exception", exception.ToString() + " ClientID-" + _tcpClientID, System.Diagnostics.TraceLevel.Error));
            }
        }

        /// <summary>
        /// Sends a caller-supplied array as it is, with no format conversion, data-sent event or
        /// trace. A null array throws on Length and lands in the general catch.
        /// </summary>
        private void SendBytes(byte[] data)
        {
            try
            {              
                _clientSocket.BeginSend(data, 0, data.Length, SocketFlags.None, new AsyncCallback(SendCallback), _clientSocket);
            }
            catch (SocketException socketException)
            {
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPClient.EventArgs.TcpClientErrorEventArgs(socketException.ToString(), _tcpClientID));
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs.TraceWriteEventArgs("TcpClient", "Send - SocketException", socketException.ToString() + " ClientID-" + _tcpClientID, System.Diagnostics.TraceLevel.Error));
            }
            catch (Exception exception)
            {
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPClient.EventArgs.TcpClientErrorEventArgs(exception.ToString(), _tcpClientID));
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs.TraceWriteEventArgs("TcpClient", "Send - Exception", exception.ToString() + " ClientID-" + _tcpClientID, System.Diagnostics.TraceLevel.Error));
            }
        }

        /// <summary>
        /// Call backon sending the data.
        /// </summary>
        /// <param name="ar"></param>
        private void SendCallback(IAsyncResult ar)
        {
            // EndSend rethrows any error from the asynchronous send. Each path sets _sendDone, so
            // the signal fires on every outcome.
            try
            {

                // Retrieve the socket from the state object.
                Socket client = (Socket)ar.AsyncState;
                // Complete sending the data to the remote device.
                int bytesSent = client.EndSend(ar);
                _sendDone.Set();
                if (_traceOn)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "SendCallback", "Bytes sent : " + bytesSent.ToString(), System.Diagnostics.TraceLevel.Verbose));
                }
            }
            catch (SocketException socketException)
            {
                _sendDone.Set();
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPClient.EventArgs.TcpClientErrorEventArgs(socketException.ToString(), _tcpClientID));
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs.TraceWriteEventArgs("TcpClient", "SendCallback - SocketException", socketException.ToString() + " ClientID-" + _tcpClientID, System.Diagnostics.TraceLevel.Error));
            }
            catch (Exception exception)
            {
                _sendDone.Set();
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPClient.EventArgs.TcpClientErrorEventArgs(exception.ToString(), _tcpClientID));
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs.TraceWriteEventArgs("TcpClient", "SendCallback - Exception", exception.ToString() + " ClientID-" + _tcpClientID, System.Diagnostics.TraceLevel.Error));
            }
        }
        

        /// <summary>
        /// Starts receiving data on the actual communicating socket
        /// Data can be : Success Response or Failure Response
        /// </summary>
        /// <param name="client"></param>
        private void Receive(Socket client)
        {
            // Starts one read of up to 2048 bytes into a fresh TcpPacket, whose buffer must hold
            // at least that many. Each ReceiveCallback re-arms with the same packet, so its
            // builder keeps text across reads until a frame completes.
            try
            {
                // Create the state object.
                TcpPacket currentPacket = new TcpPacket();
                currentPacket._workSocket = client;
                // Clears the BYTE decoder so that half a character left from an earlier connection
                // is not joined to the new stream.
                _byteDecoder.Reset();
                client.BeginReceive(currentPacket._buffer, 0, 2048, SocketFlags.None, new AsyncCallback(ReceiveCallback), currentPacket);
            }
            catch (SocketException socketException)
            {
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPClient.EventArgs.TcpClientErrorEventArgs(socketException.ToString(), _tcpClientID));
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs.TraceWriteEventArgs("TcpClient", "Receive - SocketException", socketException.ToString() + " ClientID-" + _tcpClientID, System.Diagnostics.TraceLevel.Error));
            }
            catch (Exception exception)
            {
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPClient.EventArgs.TcpClientErrorEventArgs(exception.ToString(), _tcpClientID));
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs.TraceWriteEventArgs("TcpClient", "Receive - Exception", exception.ToString() + " ClientID-" + _tcpClientID, System.Diagnostics.TraceLevel.Error));
            }
        }


        /// <summary>
        /// Call backon receiving data.
        /// </summary>
        /// <param name="ar"></param>
        private void ReceiveCallback(IAsyncResult ar)
        {
            try
            {
                // Retrieve the packet and socket from the state object.
                TcpPacket currentPacket = (TcpPacket)ar.AsyncState;
                Socket client = currentPacket._workSocket;
                // Read data from the remote device.
				int bytesRead = client.EndReceive(ar);
              
                // A positive count is decoded and appended. Zero means the peer closed its side.
                // Errors go to the catches, and none of these cases re-arms the read.
                if (bytesRead > 0)
                {
                    // There might be more data, so store the data received so far.

                   
                    switch (_dataFormatType)
                    {
                        case DataFormatType.HEX:
                            // Bytes become uppercase hex with no dashes: 0A 1F gives "0A1F", two
                            // characters per byte.
                            currentPacket._sb.Append(ByteArrayToHex(currentPacket._buffer.Take(bytesRead).ToArray(), true));
                            break;

                        case DataFormatType.ASCII:
                            // Each byte becomes one character, and bytes above 0x7F decode as '?'.
                            currentPacket._sb.Append(Encoding.ASCII.GetString(currentPacket._buffer, 0, bytesRead));
                            break;

                        case DataFormatType.BYTE:
                           
                            // The shared decoder keeps a trailing odd byte. Reads of 41 00 42 and
                            // then 00 yield "A" and then "B". GetCharCount counts this read
                            // together with any byte carried in, and GetChars consumes it.
                            char[] byteChars = new char[_byteDecoder.GetCharCount(currentPacket._buffer, 0, bytesRead)];
                            int charCount = _byteDecoder.GetChars(currentPacket._buffer, 0, bytesRead, byteChars, 0);
                            currentPacket._sb.Append(byteChars, 0, charCount);
                            
              
                            break;
                    }
                    
                    // Holds everything since the last published frame, not just this read.
                    response = currentPacket._sb.ToString();

                    if (_traceOn)
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "ReceiveCallback", "Received data : " + response, System.Diagnostics.TraceLevel.Verbose));
                    }

                      // Accepted once both markers appear anywhere. The whole gathered text is
                      // published as one message, including any text before StartOfText or after
                      // EndOfText. A null marker makes Contains throw, which the general catch
                      // treats as a lost connection, and the loop stops.
                      if (response.Contains(StartOfText) && response.Contains(EndOfText))
                      {
                          if (UseReceiveQueue)
                          {
                              PushMessageOnReceiveQueue(response);
                          }
                          else
                          {
                              // With no endpoint set, the event carries an empty endpoint text.
                              if (_remoteEndPoint != null)
                              {
                                  IPEndPoint thisIPEndPoint = _remoteEndPoint;
                                  _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPClient.EventArgs.TcpClientDataReceivedEventArgs(thisIPEndPoint.ToString(), response));
                              }
                              else
                              {
                                  _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPClient.EventArgs.TcpClientDataReceivedEventArgs("", response));
                              }
                              
                          }
                          
                          _receiveDone.Set();

                          // Empties the builder for the next frame. Text that followed EndOfText
                          // in the same read went out in this message and is not carried over.
                          currentPacket._sb.Length = 0;
                          response = string.Empty;
                        
                      }
                    // Re-arms the read with the same packet whether or not a frame completed, so a
                    // partial frame waits in the builder for more bytes.
                    client.BeginReceive(currentPacket._buffer, 0, 2048, SocketFlags.None, new AsyncCallback(ReceiveCallback), currentPacket);
                }
                else if (bytesRead == 0)
                {
                    // A zero-byte read means the peer closed the connection. The read is not
                    // re-armed, so no more callbacks come for this socket.
                    IsConnected = false;
                    _receiveDone.Set();

                    currentPacket._sb.Length = 0;
                    response = string.Empty;

                    _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPClient.EventArgs.TcpClientConnectedEventArgs(_remoteEndPoint.ToString(), false));
                }


            }
            catch (SocketException socketException)
            {
                // Any failure ends the loop without re-arming and marks the client disconnected.
                // The partial frame in the packet is abandoned, and only the shared response text
                // is cleared.
                IsConnected = false;
                _receiveDone.Set();

                response = string.Empty;

                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPClient.EventArgs.TcpClientErrorEventArgs(socketException.ToString(), _tcpClientID));
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPClient.EventArgs.TcpClientConnectedEventArgs(_remoteEndPoint.ToString(), false));
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs.TraceWriteEventArgs("TcpClient", "ReceiveCallback - SocketException", socketException.ToString() + " ClientID-" + _tcpClientID, System.Diagnostics.TraceLevel.Error));
            }
            catch (Exception exception)
            {
                IsConnected = false;
                _receiveDone.Set();

                response = string.Empty;

                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPClient.EventArgs.TcpClientErrorEventArgs(exception.ToString(), _tcpClientID));
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPClient.EventArgs.TcpClientConnectedEventArgs(_remoteEndPoint.ToString(), false));
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs.TraceWriteEventArgs("TcpClient", "ReceiveCallback - Exception", exception.ToString() + " ClientID-" + _tcpClientID, System.Diagnostics.TraceLevel.Error));
            }
        }

        /// <summary>
        /// Reads the bytes as 7-bit ASCII for the data-sent event, so bytes above 0x7F show as '?'.
        /// On an exception it posts an error trace and returns the empty string.
        /// </summary>
        private string ConvertBtyeArrayToString(byte[] bytes)
        {
            string reply = string.Empty;
            try
            {
                // byte[] to string
                reply = System.Text.Encoding.ASCII.GetString(bytes);
            }
            catch (Exception exception)
            {
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs.TraceWriteEventArgs("TcpClient", "ConvertBtyeArrayToString", exception.ToString() + " ClientID-" + _tcpClientID, System.Diagnostics.TraceLevel.Error));
            }
            return reply;
        }

        /// <summary>
        /// Convert Hex string to byte[]
        /// </summary>
        /// <param name="hex">Hex string</param>
        /// <returns>byte[]</returns>
        private Byte[] HexToByteArray(string hex)
        {
            // Takes each even index and parses two digits from there: "0A1F" gives indices 0 and
            // 2, which become bytes 0x0A and 0x1F. With an odd length, the last Substring runs
            // past the end and throws. A non-hex digit throws a FormatException. Send reports
            // both.
            return Enumerable.Range(0, hex.Length)
                             .Where(x => x % 2 == 0)
                             .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                             .ToArray();
        }

        /// <summary>
        /// Convert byte[] to hex string
        /// </summary>
        /// <param name="packet"></param>
        /// <param name="removeBreaks"></param>
        /// <returns></returns>
        private string ByteArrayToHex(byte[] packet, bool removeBreaks)
        {
            // BitConverter yields pairs joined by dashes, such as "0A-1F". With removeBreaks they
            // are stripped to "0A1F". An empty array gives an empty string.
            string hexString = BitConverter.ToString(packet);

            if (removeBreaks)
            {
                hexString = hexString.Replace("-", "");
            }

            return hexString;
        }


        #endregion

        #region Public Methods

        /// <summary>
        /// Resolves the name, connects to the last address in the resolved list, and blocks until
        /// ConnectCallback finishes. Success or failure shows only through IsConnected and board
        /// events, since nothing is returned.
        /// </summary>
        public void ConnectByHostName(string hostName,int port)
        {

            try
            {

                // A lookup failure throws here. An empty address list makes the index below -1,
                // which throws. The catches report both.
                IPAddress[] ipAddressArray = Dns.GetHostEntry(hostName).AddressList;
                _remoteEndPoint = new IPEndPoint(ipAddressArray[ipAddressArray.Length-1], port);

                //If Id is not assigned then assigned it with IP address. ID is required to identify the client
                if (string.IsNullOrEmpty(_tcpClientID))
                {
                    _tcpClientID = _remoteEndPoint.ToString();
                }


                // Create a TCP/IP socket
                _clientSocket = new Socket(_remoteEndPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                // Create the options for socket Linger
                _lingerOption = new LingerOption(true, 0);
                _clientSocket.LingerState = _lingerOption;

                // Connect to the remote endpoint.
                if (_traceOn)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "Connect", "Connecting to RemoteEndPoint by Hostname: " + _remoteEndPoint.ToString(), System.Diagnostics.TraceLevel.Info));
                }
                // Reset before BeginConnect so that a signal left over from an earlier attempt
                // cannot release the wait early.
                _connectDone.Reset();
                _clientSocket.BeginConnect(_remoteEndPoint, new AsyncCallback(ConnectCallback), _clientSocket);
                // Blocks the calling thread with no timeout until ConnectCallback sets the event.
                _connectDone.WaitOne();

                // ConnectCallback has already stored this value. It is read again from the socket
                // after the wait.
                _listenIPAddress = ((IPEndPoint)_clientSocket.LocalEndPoint).Address.ToString();
                
            }
            catch (SocketException socketException)
            {
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPClient.EventArgs.TcpClientErrorEventArgs(socketException.ToString(), _tcpClientID));
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs.TraceWriteEventArgs("TcpClient", "Connect - SocketException", socketException.ToString() + " ClientID-" + _tcpClientID, System.Diagnostics.TraceLevel.Error));
            }
            catch (Exception exception)
            {
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPClient.EventArgs.TcpClientErrorEventArgs(exception.ToString(), _tcpClientID));
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs.TraceWriteEventArgs("TcpClient", "Connect - Exception", exception.ToString() + " ClientID-" + _tcpClientID, System.Diagnostics.TraceLevel.Error));
            }

        }

        /// <summary>
        /// Same flow as ConnectByHostName, but for an address given as text. It returns false when
        /// the text does not parse or an exception is thrown. True means the wait finished and the
        /// local address was read, while IsConnected holds the handshake's result.
        /// </summary>
        public bool ConnectByIPAddress(string iPAddress, int port)
        {
            bool connected = false;
            try
            {
                if (_traceOn)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "Connect", " IPAddress: " + iPAddress + " Port:" + port.ToString(), System.Diagnostics.TraceLevel.Verbose));
                }


                
                IPAddress iPAddr;
                // TryParse accepts IPv4 and IPv6 text. On failure no socket is created and only an
                // error trace is posted, without an error event.
                if (IPAddress.TryParse(iPAddress, out iPAddr))
                {
                    // The socket below takes its address family from this endpoint, so IPv4 and
                    // IPv6 addresses each get a matching socket.
                    _remoteEndPoint = new IPEndPoint(iPAddr, port);

                    //If Id is not assigned then assigned it with IP address. ID is required to identify the client
                    if (string.IsNullOrEmpty(_tcpClientID))
                    {
                        _tcpClientID = _remoteEndPoint.ToString();
                    }

                    // Create a TCP/IP socket
                    _clientSocket = new Socket(_remoteEndPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                    // Create the options for socket Linger
                    _lingerOption = new LingerOption(true, 0);
                    _clientSocket.LingerState = _lingerOption;

                                  
                    // Connect to the remote endpoint.
                    if (_traceOn)
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "Connect", "Connecting to RemoteEndPoint by IPAddress: " + _remoteEndPoint.ToString(), System.Diagnostics.TraceLevel.Verbose));
                    }
                    _connectDone.Reset();
                    _clientSocket.BeginConnect(_remoteEndPoint, new AsyncCallback(ConnectCallback), _clientSocket);
                    _connectDone.WaitOne();
                    _listenIPAddress = ((IPEndPoint)_clientSocket.LocalEndPoint).Address.ToString();
                    // Reached only if reading the local endpoint above did not throw.
                    connected = true;
                }
                else
                {
                    _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs.TraceWriteEventArgs("TcpClient", "Connect - IPAddress.TryParse Failed", "IPAddress:" + iPAddress + " Port:" + port.ToString(), System.Diagnostics.TraceLevel.Error));
                }
            }
            catch (SocketException socketException)
            {
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPClient.EventArgs.TcpClientErrorEventArgs(socketException.ToString(), _tcpClientID));
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs.TraceWriteEventArgs("TcpClient", "Connect - SocketException", socketException.ToString() + " IPAddress:" + iPAddress + " Port:" + port.ToString() + " ClientID-" + _tcpClientID, System.Diagnostics.TraceLevel.Error));
            }
            catch (Exception exception)
            {
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPClient.EventArgs.TcpClientErrorEventArgs(exception.ToString(), _tcpClientID));
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs.TraceWriteEventArgs("TcpClient", "Connect - Exception", exception.ToString() + " ClientID-" + _tcpClientID, System.Diagnostics.TraceLevel.Error));
            }
            return connected;
        }

        /// <summary>
        /// Posts the disconnected event first, then shuts down both directions and disconnects.
        /// reUse is passed to Socket.Disconnect, which allows the socket to be reused when true. If
        /// no connect call has set the endpoint and socket, the first dereference throws, leaving
        /// IsConnected false and an error event.
        /// </summary>
        public void Disconnect(bool reUse)
        {
            try
            {
                IsConnected = false;
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPClient.EventArgs.TcpClientConnectedEventArgs(_remoteEndPoint.ToString(), false));

                // Shutting down both directions ends the pending read, so ReceiveCallback may post
                // its own disconnected event or error after this one.
                _clientSocket.Shutdown(SocketShutdown.Both);
                _clientSocket.Disconnect(reUse);
                
                // Cleared only when Shutdown and Disconnect both succeed, since a throw skips
                // straight to the catches.
                _listenIPAddress = string.Empty;

                if (_traceOn)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "Disconnect", "Calling disconnect", System.Diagnostics.TraceLevel.Verbose));
                }
               
            }
            catch (SocketException socketException)
            {
                IsConnected = false;
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPClient.EventArgs.TcpClientErrorEventArgs(socketException.ToString(), _tcpClientID));
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs.TraceWriteEventArgs("TcpClient", "Disconnect - SocketException", socketException.ToString() + " ClientID-" + _tcpClientID, System.Diagnostics.TraceLevel.Error));
            }
            catch (Exception exception)
            {
                IsConnected = false;
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPClient.EventArgs.TcpClientErrorEventArgs(exception.ToString(), _tcpClientID));
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs.TraceWriteEventArgs("TcpClient", "Disconnect - Exception", exception.ToString() + " ClientID-" + _tcpClientID, System.Diagnostics.TraceLevel.Error));
            }
        }

        /// <summary>
        /// Same order as Disconnect, but the socket is released with Close. Each connect call
        /// creates a fresh socket, so the client can connect again afterwards.
        /// </summary>
        public void Close()
        {
            try
            { 
                IsConnected = false;
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPClient.EventArgs.TcpClientConnectedEventArgs(_remoteEndPoint.ToString(), false));

                _clientSocket.Shutdown(SocketShutdown.Both);
                _clientSocket.Close();
                _listenIPAddress = string.Empty;

                if (_traceOn)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "Close", "Calling close", System.Diagnostics.TraceLevel.Verbose));
                }
                
            }
            catch (SocketException socketException)
            {
                IsConnected = false;
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPClient.EventArgs.TcpClientErrorEventArgs(socketException.ToString(), _tcpClientID));
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs.TraceWriteEventArgs("TcpClient", "Close - SocketException", socketException.ToString() + " ClientID-" + _tcpClientID, System.Diagnostics.TraceLevel.Error));
            }
            catch (Exception exception)
            {
                IsConnected = false;
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPClient.EventArgs.TcpClientErrorEventArgs(exception.ToString(), _tcpClientID));
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs.TraceWriteEventArgs("TcpClient", "Close - Exception", exception.ToString() + " ClientID-" + _tcpClientID, System.Diagnostics.TraceLevel.Error));
            }
        }


        /// <summary>
        /// With the queue off, sends at once on the caller's thread. With it on, enqueues the
        /// message and turns on the timer if it is off.
        /// </summary>
        public void SendMessage(string Message)
        {
            if (UseSendQueue)
            {
                _sendQueue.Enqueue(Message);

                // A timer that is already running is left as it is, so repeated calls do not
                // restart its period.
                if (!_sendQueueTimer.Enabled && !_sendQueue.IsEmpty)
                {
                    EnablelockingSendQueueTimer(true);
                }
            }
            else
            {
                Send(Message);
            }
        }
        
        /// <summary>
        /// Calls when send queue is timed out.
        /// </summary>
        private void PopMessageOnSendQueue()
        {
            // Takes at most one message per call.
            string Message = null;
            // The message is sent only if it is non-empty, a socket exists and the client is
            // connected. Otherwise it has already been removed and is dropped, not put back.
            if (_sendQueue.TryDequeue(100, out Message) && Message != null && !string.IsNullOrEmpty(Message) && _clientSocket != null && IsConnected)
            {
                Send(Message);
            }
            Message = null;
            // Turns the timer back on while items remain, so the queue drains one message per
            // elapsed call.
            if (!_sendQueue.IsEmpty && !_sendQueueTimer.Enabled)
            {
                EnablelockingSendQueueTimer(true);
            }
        }

        /// <summary>
        /// The one place that flips the text timer's Enabled flag, which the callers also read as
        /// the busy marker.
        /// </summary>
        private void EnablelockingSendQueueTimer(bool    timerEnable)
        {
            // Re enable Timer
            _sendQueueTimer.Enabled = timerEnable;
        }

        /// <summary>
        /// Calls when send queue is timed out.
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        private void OnSendQueueTimedEvent(Object source, ElapsedEventArgs e)
        {
            // Turns the timer off before popping, so another elapsed call is not started while
            // this pop runs. PopMessageOnSendQueue turns it back on if more remain. With an empty
            // queue the timer's state is left untouched.
            if (!_sendQueue.IsEmpty)
            {
                EnablelockingSendQueueTimer(false);
                PopMessageOnSendQueue();
            }
        }


        /// <summary>
        /// Byte counterpart of SendMessage. Queued arrays later go out through SendBytes unchanged.
        /// </summary>
        public void SendMessageBytes(byte[] Message)
        {
            if (UseSendQueue)
            {
                _sendQueueBytes.Enqueue(Message);

                if (!_sendQueueTimerBytes.Enabled && !_sendQueueBytes.IsEmpty)
                {
                    EnablelockingSendQueueTimerBytes(true);
                }
            }
            else
            {
                SendBytes(Message);
            }
        }

        /// <summary>
        /// Calls when send queue is timed out.
        /// </summary>
        private void PopMessageOnSendQueueBytes()
        {
            byte[] Message = null;
            // Count() on an array is its length. Null or empty arrays, and arrays dequeued while
            // disconnected, are dropped.
            if (_sendQueueBytes.TryDequeue(100, out Message) && Message != null && Message.Count() > 0 && _clientSocket != null && IsConnected)
            {
                SendBytes(Message);
            }
            Message = null;
            // Re-enabled while arrays remain, draining one array per elapsed call.
            if (!_sendQueueBytes.IsEmpty && !_sendQueueTimerBytes.Enabled)
            {
                EnablelockingSendQueueTimerBytes(true);
            }
        }

        /// <summary>
        /// The one place that flips the byte timer's Enabled flag.
        /// </summary>
        private void EnablelockingSendQueueTimerBytes(bool timerEnable)
        {
            // Re enable Timer
            _sendQueueTimerBytes.Enabled = timerEnable;
        }

        /// <summary>
        /// Calls when send queue is timed out.
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        private void OnSendQueueTimedEventBytes(Object source, ElapsedEventArgs e)
        {
            // Same turn-off-then-pop order as the text handler, applied to the byte queue and its
            // timer.
            if (!_sendQueueBytes.IsEmpty)
            {
                EnablelockingSendQueueTimerBytes(false);
                PopMessageOnSendQueueBytes();
            }
        }


        /// <summary>
        /// Called from ReceiveCallback on the socket's callback thread. Publishing is deferred
        /// until PopMessageOnReceiveQueue takes the message.
        /// </summary>
        private void PushMessageOnReceiveQueue(string Message)
        {
            _receiveQueue.Enqueue(Message);

            if (!_receiveQueueTimer.Enabled && !_receiveQueue.IsEmpty)
            {
                EnablelockingReceiveQueueTimer(true);
            }
        }

        private void PopMessageOnReceiveQueue()
        {
            string Message = null;
            // Publishes at most one message per call, with the current endpoint's text or an empty
            // one. Unlike the send side, the connection state is not checked, so queued messages
            // are still published after a disconnect.
            if (_receiveQueue.TryDequeue(100, out Message) && Message != null)
            {
                if (_remoteEndPoint != null)
                {
                    IPEndPoint thisIPEndPoint = _remoteEndPoint;
                    _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPClient.EventArgs.TcpClientDataReceivedEventArgs(thisIPEndPoint.ToString(), Message));
                }
                else
                {
                    _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPClient.EventArgs.TcpClientDataReceivedEventArgs("", Message));
                }
            }
            Message = null;
            // Turns the timer back on while frames remain queued.
            if (!_receiveQueue.IsEmpty && !_receiveQueueTimer.Enabled)
            {
                EnablelockingReceiveQueueTimer(true);
            }
        }
    


        /// <summary>
        /// The one place that flips the receive timer's Enabled flag.
        /// </summary>
        private void EnablelockingReceiveQueueTimer(bool timerEnable)
        {
            // Re enable Timer
            _receiveQueueTimer.Enabled = timerEnable;
        }

        /// <summary>
        /// Calls when receive queue is timed out.
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        private void OnReceiveQueueTimedEvent(Object source, ElapsedEventArgs e)
        {
            // Turns the timer off before popping. PopMessageOnReceiveQueue turns it back on if
            // frames remain.
            if (!_receiveQueue.IsEmpty)
            {
                EnablelockingReceiveQueueTimer(false);
                PopMessageOnReceiveQueue();
            }
        }


        #region Destructor

        /// <summary>
        /// Runs the managed cleanup once and removes this object from finalization.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }


        /// <summary>
        /// Stops the three timers, drops the queues, the endpoint and the board reference, and
        /// closes and disposes the socket. Afterwards other members find these fields null, with no
        /// socket, queue or board to work with.
        /// </summary>
        protected internal void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    _lingerOption = null;

                    _connectDone.Dispose();
                    _sendDone.Dispose();
                    _receiveDone.Dispose();
                    _remoteEndPoint = null;
                    if (_sendQueueTimer != null)
                    {
                        // Stop is called only on a running timer, and then the reference is
                        // dropped.
                        if (_sendQueueTimer.Enabled)
                        {
                            _sendQueueTimer.Stop();
                        }
                        _sendQueueTimer = null;
                    }
                    _sendQueue = null;

                    if (_sendQueueTimerBytes != null)
                    {
                        if (_sendQueueTimerBytes.Enabled)
                        {
                            _sendQueueTimerBytes.Stop();
                        }
                        _sendQueueTimerBytes = null;
                    }
                    _sendQueueBytes = null;

                    if (_receiveQueueTimer != null)
                    {
                        if (_receiveQueueTimer.Enabled)
                        {
                            _receiveQueueTimer.Stop();
                        }
                        _receiveQueueTimer = null;
                    }
                    _receiveQueue = null;
                    if (_clientSocket != null)
                    {
                        // Close runs only while the socket reports a connection. Dispose runs in
                        // every case.
                        if (_clientSocket.Connected)
                        {
                            _clientSocket.Close();
                        }
                        _clientSocket.Dispose();
                        _clientSocket = null;
                    }
                    if (_eventBoard != null)
                    {
                        _eventBoard = null;
                    }
                }
                // Set even when disposing is false, so any later call returns without doing
                // anything.
                _disposed = true;
            }
        }
        #endregion
        #endregion
    }
}
