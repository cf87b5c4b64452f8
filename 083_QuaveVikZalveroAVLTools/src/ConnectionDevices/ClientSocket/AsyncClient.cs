/*
 * Connects over TCP to a remote host and reports everything through events instead of return
 * values. StartClient begins an asynchronous connect. ConnectCallback records the socket in the
 * shared list, raises the connected event and starts a receive loop in which WaitForData and
 * ReceiveCallback alternate for that socket. Text received on every socket is appended to one
 * shared buffer, cut into frames by the start and end delimiters, and raised as data-received
 * events. Send writes the same bytes to every connected socket, and StopClient shuts them all down
 * and forgets them. Each operation catches its own exceptions and reports them as error events
 * rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Text;
using System.Linq;
using QuaveVik.Zalvero.AVL.Tools.ConnectionDevices.ClientSocket.EventArgs;

namespace QuaveVik.Zalvero.AVL.Tools.ConnectionDevices.ClientSocket
{
    /// <summary>
    /// Per-read state handed to BeginReceive. WaitForData creates a fresh one for each read, so one
    /// ReceiveCallback sees at most 1024 bytes, and a frame may arrive over several callbacks.
    /// </summary>
    public class SocketPacket
    {
        public System.Net.Sockets.Socket workerSocket = null;

        public byte[] buffer = new byte[1024];
    }


    /// <summary>
    /// Defaults to port 7852 on the IPv4 loopback address. Constructors and properties override
    /// host, port, address family and delimiters. StartClient and ReceiveCallback read these values
    /// when they run, so changes made after connecting affect only later connects or later frames.
    /// </summary>
    public class AsyncClient
    {
        // ManualResetEvent instances signal completion.

        private ManualResetEvent _connectDone = new ManualResetEvent(false);
        private ManualResetEvent _sendDone = new ManualResetEvent(false);
        private ManualResetEvent _receiveDone = new ManualResetEvent(false);

        /// <summary>
        /// Accumulates received text from all sockets until a complete delimited frame can be cut
        /// out. It is locked because receive callbacks for different sockets can run at the same
        /// time on pool threads.
        /// </summary>
        private StringBuilder _localMessageCopy = new StringBuilder();
        /// <summary>
        /// The delimiters are only set by the four-argument constructor or the MsgStartDelim and
        /// MsgEndDelim properties.
        /// </summary>
        string msgStartDelim = string.Empty;
        string msgEndDelim = string.Empty;

        private string hostIP = "127.0.0.1";
        private AddressFamily _hostAddressFamily = AddressFamily.InterNetwork;
        private int hostPort = 7852;
        /// <summary>
        /// Holds every socket whose connect callback has run, in connect order. A socket's index
        /// here is the client number the connected event reports. Only StopClient empties the list.
        /// </summary>
        List<Socket> workerSocketList = new List<Socket>();
        private IAsyncResult _result = null;
        /// <summary>
        /// Created on the first WaitForData call and then reused for every receive on every socket.
        /// </summary>
        public AsyncCallback _pfnCallBack = null;

        #region Event and Event Handlers
        public event ClientSocketDataReceivedEventHandler ClientSocketDataReceived;
        /// <summary>
        /// Builds the args and invokes subscribers synchronously. Handlers therefore run on
        /// whichever thread called, usually a socket callback thread, and an exception a handler
        /// throws lands in that caller's catch block.
        /// </summary>
        protected void OnDataReceived(Object sender, string dataReceived, int receivedLength, int clientNumber)
    {
        if (ClientSocketDataReceived != null)
        {
            ClientSocketDataReceivedEventArgs ex = new ClientSocketDataReceivedEventArgs();
            ex.ClientDataReceived = dataReceived;
            ex.ClientDataReceivedLength = receivedLength;
            ex.ClientNumber = clientNumber;
            ClientSocketDataReceived(sender, ex);
        }
    }

        public event ClientSocketClosedEventHandler ClientSocketClosed;
    /// <summary>
    /// StopClient raises this once per socket it closed, always with client number 0.
    /// </summary>
    protected void OnClosed(Object sender, int clientNumber)
    {
        if (ClientSocketClosed != null)
        {
            ClientSocketClosedEventArgs ex = new ClientSocketClosedEventArgs();
            ex.ClientNumber = clientNumber;
            ClientSocketClosed(sender, ex);
        }
    }

        public event ClientSocketConnectionRequestedEventHandler ClientSocketConnectionRequested;
    protected void OnConnectionRequested(Object sender, int connectionRequestedPort, string connectionRequestedIPAddress, int clientNumber)
    {
        if (ClientSocketConnectionRequested != null)
        {
            ClientSocketConnectionRequestedEventArgs ex = new ClientSocketConnectionRequestedEventArgs();
            ex.ClientConnectionRequestedIPAddress = connectionRequestedIPAddress;
            ex.ClientConnectionRequestedPort = connectionRequestedPort;
            ex.ClientNumber = clientNumber;
            ClientSocketConnectionRequested(sender, ex);
        }
    }

        public event ClientSocketErrorEventHandler ClientSocketError;
    /// <summary>
    /// Every catch block in this class funnels here with a null sender and client number 0. It
    /// passes the caught exception's message and its InnerException, not the caught exception
    /// itself.
    /// </summary>
    protected void OnError(Object sender, Exception innerException, string exceptionMessage, int clientNumber)
    {
        if (ClientSocketError != null)
        {
            ClientSocketErrorEventArgs ex = new ClientSocketErrorEventArgs();
            ex.ClientExceptionMessage = exceptionMessage;
            ex.ClientInnerException = innerException;
            ex.ClientNumber = clientNumber;
            ClientSocketError(sender, ex);
        }
    }

        public event ClientSocketSendCompletedEventHandler ClientSocketSendCompleted;
    /// <summary>
    /// SendCallback passes an empty data string, so only the byte count carries information.
    /// </summary>
    protected void OnSendCompleted(Object sender, string dataSent, int sentDataLength, int clientNumber)
    {
        if (ClientSocketSendCompleted != null)
        {
            ClientSocketSendCompletedEventArgs ex = new ClientSocketSendCompletedEventArgs();
            ex.ClientDataSent = dataSent;
            ex.ClientSentDataLength = sentDataLength;
            ex.ClientNumber = clientNumber;
            ClientSocketSendCompleted(sender, ex);
        }

    }

        public event ClientSocketConnectedEventHandler ClientSocketConnected;
    /// <summary>
    /// This is the only event whose client number comes from the socket's position in the worker
    /// list; the other raisers pass 0.
    /// </summary>
    protected void OnConnected(Object sender, int connectedPort, string connectedIPAddress, int clientNumber,
               int localPort, string localIPAddress)
    {
        if (ClientSocketConnected != null)
        {
            ClientSocketConnectedEventArgs ex = new ClientSocketConnectedEventArgs();
            ex.SocketConnectedIPAddress = connectedIPAddress;
            ex.SocketConnectedPort = connectedPort;
            ex.ClientNumber = clientNumber;
            ex.LocalPort = localPort;
            ex.LocalIPAddress = localIPAddress;
            ClientSocketConnected(sender, ex);
        }
    }

        public event ClientSocketDisConnectedEventHandler ClientSocketDisConnected;
        /// <summary>
        /// ReceiveCallback raises this when the connection is reset or aborted, which includes a
        /// clean close by the remote side. Port and address are passed as 0 and empty, and the
        /// client number as 0.
        /// </summary>
        protected void OnDisConnected(Object sender, int connectedPort, string connectedIPAddress, int clientNumber)
        {
            if (ClientSocketDisConnected != null)
            {
                ClientSocketDisConnectedEventArgs ex = new ClientSocketDisConnectedEventArgs();
                ex.SocketDisConnectedIPAddress = connectedIPAddress;
                ex.SocketDisConnectedPort = connectedPort;
                ex.ClientNumber = clientNumber;
                ClientSocketDisConnected(sender, ex);
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public AsyncClient()
        {

        }

        /// <summary>
        /// Constructor with remote host ip, port and message delimiters
        /// </summary>
        public AsyncClient(string iPAddress, int port, string startDelim, string endDelim)
        {
            // No validation happens here. A bad address fails only when StartClient parses it, and
            // the failure is reported as an error event.
            hostIP = iPAddress;
            hostPort = port;
            msgStartDelim = startDelim;
            msgEndDelim = endDelim;
        }
        /// <summary>
        /// Constructor with remote host ip and port
        /// </summary>
        public AsyncClient(string iPAddress, int port)
        {
            hostIP = iPAddress;
            hostPort = port;
        }

        /// <summary>
        /// Constructor with remote host ip
        /// </summary>
        public AsyncClient(string iPAddress)
        {
            hostIP = iPAddress;
        }
        /// <summary>
        /// Constructor with port no
        /// </summary>
        public AsyncClient(int port)
        {
            hostPort = port;
        }
        #endregion

        #region Public Properties
        public string MsgStartDelim
        {
            get { return msgStartDelim; }
            set { msgStartDelim = value; }
        }

        public string MsgEndDelim
        {
            get { return msgEndDelim; }
            set { msgEndDelim = value; }
        }
        /// <summary>
        /// Host IP
        /// </summary>
        public string RemoteHostIP
        {
            get { return hostIP; }
            set { hostIP = value; }
        }

        public AddressFamily RemoteHostAddressFamily
        {
            get { return _hostAddressFamily; }
            set { _hostAddressFamily = value; }
        }

        /// <summary>
        /// Host Port
        /// </summary>
        public int RemoteHostPort
        {
            get { return hostPort; }
            set { hostPort = value; }
        }

        /// <summary>
        /// Exposes the live list itself, so callers that add or remove sockets change what Send and
        /// StopClient act on.
        /// </summary>
        public List<Socket> WorkerSocketList
        {
            get { return workerSocketList; }
        }
        #endregion

        #region Public Functions
        /// <summary>
        /// Start Connection to remote server
        /// </summary>
        public void StartClient()
        {
            // Returns as soon as the connect is started; ConnectCallback reports success later. An
            // unparsable address (FormatException) or a port outside 0–65535
            // (ArgumentOutOfRangeException) is caught here and raised as an error event. Calling
            // this again opens an additional socket instead of replacing the first one.
            try
            {
                // remote endpoint
                IPEndPoint remoteEP = new IPEndPoint(IPAddress.Parse(hostIP), hostPort);

                // Create a TCP/IP socket.
                var socket = new Socket(_hostAddressFamily, SocketType.Stream, ProtocolType.Tcp);

                // Connect to the remote endpoint.
                socket.BeginConnect(remoteEP, new AsyncCallback(ConnectCallback), socket);
            }
            catch (ObjectDisposedException Obex)
            {
                OnError(null, Obex.InnerException, Obex.Message, 0);
            }
            catch (SocketException Soex)
            {
                OnError(null, Soex.InnerException, Soex.Message, 0);
            }
            catch (Exception Ex)
            {
                OnError(null, Ex.InnerException, Ex.Message, 0);
            }
        }

        /// <summary>
        /// Stop connection to the remote server
        /// </summary>
        public void StopClient()
        {
            // Only sockets that are still connected are shut down, closed and announced; the whole
            // list is then cleared, so unconnected entries are dropped without an event. Every
            // socket is shut down before any is closed. An exception partway through skips the
            // remaining steps, including the Clear.
            try
            {
                if (workerSocketList.Count > 0)
                {
                    var list = workerSocketList.Where(s => s.Connected).ToList();
                    if (list != null)
                    {
                        //disable Both Send/Receive operation on socket.
                        list.ForEach(s => s.Shutdown(SocketShutdown.Both));

                        //Close socket connection and release, resources held wothin socket.
                        list.ForEach(s => s.Close());
                        //set socket object to null.
                        list.ForEach(s => s = null);
                        //raise event.
                        list.ForEach(s => OnClosed(null, 0));
                    }
                    workerSocketList.Clear();
                }
            }
            catch (ObjectDisposedException Obex)
            {
                OnError(null, Obex.InnerException, Obex.Message, 0);
            }
            catch (SocketException Soex)
            {
                OnError(null, Soex.InnerException, Soex.Message, 0);
            }
            catch (Exception Ex)
            {
                OnError(null, Ex.InnerException, Ex.Message, 0);
            }
        }

        /// <summary>
        /// Send the message to remote server
        /// </summary>
        /// <param name="data"></param>
        public void Send(string data)
        {
            byte[] byteData;
            // Encodes the string once as ASCII, so characters outside ASCII are sent as '?', and
            // queues the same bytes on every connected socket. No delimiters are added, so any
            // framing must already be in the data. With no connected socket nothing is sent and no
            // event fires. A null string throws inside GetBytes and becomes an error event, but
            // only when some socket is connected.
            try
            {
                if (workerSocketList.Count > 0)
                {
                    var list = workerSocketList.Where(s => s.Connected).ToList();
                    if (list != null)
                    {                        
                        byteData = Encoding.ASCII.GetBytes(data);
                        // send data to each connected server
                        list.ForEach(s => s.BeginSend(byteData, 0, byteData.Length, 0, new AsyncCallback(SendCallback), s));
                    }
                }
            }
            catch (ObjectDisposedException Obex)
            {
                OnError(null, Obex.InnerException, Obex.Message, 0);
            }
            catch (SocketException Soex)
            {
                OnError(null, Soex.InnerException, Soex.Message, 0);
            }
            catch (Exception Ex)
            {
                OnError(null, Ex.InnerException, Ex.Message, 0);
            }
        }
        #endregion

        #region Private Functions
        /// <summary>
        /// Connect callback to the remote server
        /// </summary>
        /// <param name="ar"></param>
        private void ConnectCallback(IAsyncResult ar)
        {
            // Runs on a callback thread once the connect attempt finishes. The socket is added
            // before EndConnect, so a refused attempt still leaves an unconnected entry, which
            // Send and StopClient skip because they filter on Connected. If a connected-event
            // handler throws, the exception is caught here and the receive loop for this socket is
            // never started.
            Socket client = null;
            try
            {
                // Retrieve socket from the state object.
                client = (Socket)ar.AsyncState;

                // add client socket to the list
                workerSocketList.Add(client);
                // Complete the connection.
                client.EndConnect(ar);

                // Retrieve remote endpoint.
                IPEndPoint remoteEP = (IPEndPoint)client.RemoteEndPoint;
                IPEndPoint localEP = (IPEndPoint)client.LocalEndPoint;

                OnConnected(null, remoteEP.Port, remoteEP.Address.ToString(), 
                    workerSocketList.IndexOf(client), localEP.Port, localEP.Address.ToString());

                WaitForData(client);
               
                // Signal that the connection has been made.
                _connectDone.Set();
                
               
            }
            catch (ObjectDisposedException Obex)
            {
                OnError(null, Obex.InnerException, Obex.Message, 0);
            }
            catch (SocketException Soex)
            {
                OnError(null, Soex.InnerException, Soex.Message, 0);
            }
            catch (Exception Ex)
            {
                OnError(null, Ex.InnerException, Ex.Message, 0);
            }
        }

        /// <summary>
        /// Wait for data from the socket
        /// </summary>
        /// <param name="client"></param>
        private void WaitForData(System.Net.Sockets.Socket client)
        {
            // Posts one receive per call. ReceiveCallback calls this again after each non-empty
            // read, which keeps one read pending per socket until the peer closes or an error
            // occurs.
            try
            {
                if (_pfnCallBack == null)
                {
                    _pfnCallBack = new AsyncCallback(ReceiveCallback);
                }
                SocketPacket soc = new SocketPacket();
                soc.workerSocket = client;
                _result = client.BeginReceive(soc.buffer, 0, soc.buffer.Length, SocketFlags.None, _pfnCallBack, soc);
            }
            catch (ObjectDisposedException Obex)
            {
                OnError(null, Obex.InnerException, Obex.Message, 0);
            }
            catch (SocketException Soex)
            {
                OnError(null, Soex.InnerException, Soex.Message, 0);
            }
            catch (Exception Ex)
            {
                OnError(null, Ex.InnerException, Ex.Message, 0);
            }
        }
         /// <summary>
        /// The call back function which will be invoked when the socket
        /// detects any client writing of data on the stream
        /// </summary>
        /// <param name="ar"></param>
        private void ReceiveCallback(IAsyncResult ar)
        {
            // A positive byte count appends the decoded text to the shared buffer and tries to cut
            // out one frame. ASCII decoding turns bytes above 127 into '?'. A zero count means the
            // peer closed the connection: leftover text is flushed, then an exception is thrown so
            // the catch below treats the close as a disconnect.
            try
            {
                SocketPacket socketData = (SocketPacket)ar.AsyncState;
                Socket handler = socketData.workerSocket;
                string content = string.Empty;
                // Read data from the remote device.
                int bytesRead = handler.EndReceive(ar);
                if (bytesRead > 0)
                {
                    string strFrame = null;
                    lock (_localMessageCopy)
                    {
                    // There might be more data, so store the data received so far.
                    _localMessageCopy.Append(Encoding.ASCII.GetString(socketData.buffer,0, bytesRead));

                    Console.WriteLine(_localMessageCopy.ToString());

                    // convert string builder to string
                    // check if it contains the start delimiter
                    int startPos = _localMessageCopy.ToString().IndexOf(msgStartDelim);
                    // The end delimiter is searched for only from the start position, so an end
                    // marker that appears before the first start marker is ignored.
                    int endPos = startPos >= 0 ? _localMessageCopy.ToString().IndexOf(msgEndDelim, startPos) : -1;

                    // Example with start "$" and end "#": the buffer "ab$123#cd" gives startPos 2
                    // and endPos 6. The frame is then Substring(2, 6+1-2) = "$123#", and the first
                    // 7 characters are removed, leaving "cd". Text before the start delimiter is
                    // dropped along with the frame. Only one frame is cut per callback, so a
                    // second complete frame from the same read stays buffered until more data
                    // arrives.
                    if (startPos >= 0 && endPos > 0)
                    {
                        // get the message between the end and start 
                        strFrame = _localMessageCopy.ToString().Substring(startPos, endPos + msgEndDelim.Length - startPos);

                        // remove the obtained message from message copy
                        _localMessageCopy.Remove(0, endPos + msgEndDelim.Length);
                    }
                    }

                    // The event is raised after the lock is released, so a slow handler does not
                    // hold up other sockets' callbacks that need to append.
                    if (strFrame != null)
                    {
                        content = strFrame;

                        GetMessage(content);
                    }
                    // get the rest of the data
                    WaitForData(handler);
                    
                }
                else
                {
                    // send whatever left in the copy string to render>
                    lock (_localMessageCopy)
                    {
                    // Leftover text is flushed only when more than one character is buffered;
                    // otherwise content stays empty and no data event is raised.
                    if (_localMessageCopy.Length > 1)
                    {
                        // copy from local copy
                        content = _localMessageCopy.ToString();

                        // remove from local copy
                        _localMessageCopy.Remove(0, _localMessageCopy.Length - 1);
                    }
                    }

                    if (content.Length > 1)
                    {
                        // send this message to server
                        GetMessage(content);
                    
                    }

                    // Sends the normal close into the SocketException handler, which raises the
                    // disconnect event and sets _receiveDone.
                    throw new SocketException((int)SocketError.ConnectionReset);
                }
            }
            catch (ObjectDisposedException Obex)
            {
                OnError(null, Obex.InnerException, Obex.Message, 0);
            }
            catch (SocketException Soex)
            {
                // Reset and aborted connections are reported as disconnects, and other socket
                // errors as error events. In every catch branch no new receive is posted, so the
                // loop ends for this socket.
                if (Soex.ErrorCode == (int)SocketError.ConnectionReset || Soex.ErrorCode == (int)SocketError.ConnectionAborted)
                {
                    OnDisConnected(null, 0, "", 0);
                }
                else
                    OnError(null, Soex.InnerException, Soex.Message, 0);

                _receiveDone.Set();
            }
            catch (Exception Ex)
            {
                OnError(null, Ex.InnerException, Ex.Message, 0);
            }
        }

        /// <summary>
        /// Socket send call back
        /// </summary>
        /// <param name="ar"></param>
        private void SendCallback(IAsyncResult ar)
        {
            // Runs once per socket for each Send. EndSend supplies the byte count, which is
            // reported with an empty data string and client number 0, so subscribers cannot tell
            // which socket the count belongs to.
            try
            {
                // Retrieve the socket from the state object.
                Socket client = (Socket)ar.AsyncState;

                // Complete sending the data to the remote device.
                int bytesSent = client.EndSend(ar);

                OnSendCompleted(null, "", bytesSent, 0);

                // Signal that all bytes have been sent.
                _sendDone.Set();
            }
            catch (ObjectDisposedException Obex)
            {
                OnError(null, Obex.InnerException, Obex.Message, 0);
            }
            catch (SocketException Soex)
            {
                OnError(null, Soex.InnerException, Soex.Message, 0);
            }
            catch (Exception Ex)
            {
                OnError(null, Ex.InnerException, Ex.Message, 0);
            }
        }

        /// <summary>
        /// The single path from frames or flushed leftovers to the data-received event. The
        /// reported length is the character count, which equals the byte count because decoding is
        /// ASCII.
        /// </summary>
        private void GetMessage(string message)
        {
            OnDataReceived(null, message, message.Length, 0);
        }
        #endregion
    }
}
