using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net.Sockets;
using System.Threading;

using System.Data;
using System.Net;

using System.Timers;

namespace QuaveVik.Zalvero.Mail.IMsgMail.ZalveroSocket
{
    /// <summary>
    ///  Main async client. Contains location details, algorithms for parsing data
    ///  to be sent and getting it from the server, and the ability to block (delimit) 
    ///  individual messages.
    /// </summary>
    public class AsyncClient
    {
        private ManualResetEvent _connectDone = new ManualResetEvent(false);
        private ManualResetEvent _sendDone = new ManualResetEvent(false);
        private ManualResetEvent _receiveDone = new ManualResetEvent(false);    
        
        //  These are the server to which we will connect.
        private StringBuilder localMessageCopy = new StringBuilder();
        private System.Text.Decoder _byteDecoder = new System.Text.UnicodeEncoding(false, false).GetDecoder();
        private string msgStartDelim = string.Empty;
        private string msgEndDelim = string.Empty;
        private string hostIP = "127.0.0.1";
        private int hostPort = 7852;
        /// <summary>
        /// Sockets are added on each connect attempt and only removed all at once by StopClient.
        /// </summary>
        private List<Socket> workerSocketList = new List<Socket>();
        //  We may chose an incoming data format for our messages .. HEX, ASCII, OR BYTES.
        private DataFormatType _dataFormatType;
        /// <summary>
        /// 100 is only the starting capacity of the underlying Queue; it grows past that and never
        /// blocks or drops on Enqueue.
        /// </summary>
        private LockingQueue<byte[]> _messageQueue = new LockingQueue<byte[]>(100);
        /// <summary>
        /// Starts disabled; setUpTimer wires it, and it only runs once the queue code enables it.
        /// </summary>
        private System.Timers.Timer _processQueueTimer = new System.Timers.Timer();
        private IAsyncResult _result;
        /// <summary>
        /// WaitForData only creates this when it is null, so a delegate assigned from outside
        /// replaces ReceiveCallback for all later receives.
        /// </summary>
        public AsyncCallback _pfnCallBack;
        
        /// <summary>
        /// Every exception from the log helper is swallowed, so a logging failure can never escape
        /// into a socket callback and end the receive loop.
        /// </summary>
        private void WriteToNewLog(string ID, string message, bool Always)
        {
            try
            {
                HelperClasses.LogFileHelper.WriteToNewLog(string.Format("{0:MM/dd/yyyy HH:mm:ss}", System.DateTime.Now), ID, message, Always);
            }
            catch
            {
            }
        }

        #region Event Handling
        /// <summary>
        /// Data has come down from the Server.
        /// Let's pass it through to whomever desires it.
        /// </summary>
        public event ZALVEROSocketDataReceivedEventHandler ZALVEROSocketDataReceived;
        /// <summary>
        /// Raised from the socket receive callback, which usually runs on a thread-pool thread, so
        /// Windows Forms handlers must marshal to the UI thread before touching controls. With no
        /// subscriber the message is logged and dropped, not kept for later.
        /// </summary>
        protected void OnDataReceived(object sender, byte[] dataReceived, int receivedLength, int clientNumber)
        {


            //  Let everyone else know the data that was received .. is subscribng to this event.
            if (ZALVEROSocketDataReceived != null)
            {
                ZALVEROSocketDataReceivedEventArgs e = new ZALVEROSocketDataReceivedEventArgs();
                e.ZALVEROClientDataReceived = dataReceived;
                e.ZALVEROClientDataReceivedLength = receivedLength;
                e.ZALVEROClientNumber = clientNumber;
                WriteToNewLog("OnDataReceived", HelperClasses.LogFileHelper.FormatGeneralMessage("Information", "AsyncClient.cs", "OnDataReceived", "Raising Event to frmMsgInt"), false);
                ZALVEROSocketDataReceived(sender, e);
            }
            else
            {
                WriteToNewLog("ZALVEROSocketDataReceived", HelperClasses.LogFileHelper.FormatGeneralMessage("Information", "AsyncClient.cs", "ZALVEROSocketDataReceived", "was null"), false);
            }
        }

        /// <summary>
        /// We need to know when the server closes.
        /// Cause we need to only try and send messages when it's up.
        /// </summary>
        public event ZALVEROSocketClosedEventHandler ZALVEROSocketClosed;
        /// <summary>
        /// StopClient passes a null sender and ReceiveCallback passes the closed socket; both pass
        /// 0 as the client number.
        /// </summary>
        protected void OnClosed(object sender, int clientNumber)
        {
            //  Let everyone subscribing to this event know the connection was closed.
            if (ZALVEROSocketClosed != null)
            {
                ZALVEROSocketClosedEventArgs e = new ZALVEROSocketClosedEventArgs();
                e.ZALVEROClientNumber = clientNumber;
                ZALVEROSocketClosed(sender, e);
            }
        }

        /// <summary>
        /// We also need to know when some unknown IP Address is trying to connect to the server.
        /// Because we need to allow it.
        /// And the program needs to know about it so that it can configure the connection.
        /// And we can try and distuinguish between configured IPs and non-configure IPs.
        /// </summary>
        public event ZALVEROSocketConnectionRequestedEventHandler ZALVEROSocketConnectionRequested;
        protected void OnConnectionRequested(object sender, int connectionRequestedPort, string connectionRequestedIPAddress, int clientNumber)
        {
            //  Let everyone subscribing to this event know a connection was requested.
            if (ZALVEROSocketConnectionRequested != null)
            {
                ZALVEROSocketConnectionRequestedEventArgs e = new ZALVEROSocketConnectionRequestedEventArgs();
                e.ZALVEROClientConnectionRequestedIPAddress = connectionRequestedIPAddress;
                e.ZALVEROClientConnectionRequestedPort = connectionRequestedPort;
                e.ZALVEROClientNumber = clientNumber;
                ZALVEROSocketConnectionRequested(sender, e);
            }
        }

        /// <summary>
        /// We need a way to communicate that there was a problem with this connection.
        /// And the client will need to know it's there an error.
        /// </summary>
        public event ZALVEROSocketErrorEventHandler ZALVEROSocketError;
        /// <summary>
        /// The error is logged even when no handler is attached, with the inner exception message
        /// when there is one and an empty string otherwise.
        /// </summary>
        protected void OnError(object sender, Exception innerException, string exceptionMessage, int clientNumber)
        {
            if (innerException != null)
            {
                WriteToNewLog("Async Client Error", HelperClasses.LogFileHelper.FormatErrorMessage("Error", "NA", "Client Number " + clientNumber.ToString(), exceptionMessage, innerException.Message), false);
            }
            else if (innerException == null)
            {
                WriteToNewLog("Async Client Error", HelperClasses.LogFileHelper.FormatErrorMessage("Error", "NA", "Client Number " + clientNumber.ToString(), exceptionMessage, string.Empty), false);
            }

            if (ZALVEROSocketError != null)
            {
                ZALVEROSocketErrorEventArgs e = new ZALVEROSocketErrorEventArgs();
                e.ZALVEROClientExceptionMessage = exceptionMessage;
                e.ZALVEROClientInnerException = innerException;
                e.ZALVEROClientNumber = clientNumber;
                ZALVEROSocketError(sender, e);
            }
            
        }

        /// <summary>
        /// But when we do we want to complete the event .. return to the thread.
        /// </summary>
        public event ZALVEROSocketSendCompletedEventHandler ZALVEROSocketSendCompleted;
        /// <summary>
        /// SendCallback passes an empty string for dataSent, so handlers only learn the byte count,
        /// once for each socket the data went to.
        /// </summary>
        protected void OnSendCompleted(object sender, string dataSent, int sentDataLength, int clientNumber)
        {
            if (ZALVEROSocketSendCompleted != null)
            {
                ZALVEROSocketSendCompletedEventArgs e = new ZALVEROSocketSendCompletedEventArgs();
                e.ZALVEROClientDataSent = dataSent;
                e.ZALVEROClientSentDataLength = sentDataLength;
                e.ZALVEROClientNumber = clientNumber;
                WriteToNewLog("OnSendCompleted", HelperClasses.LogFileHelper.FormatGeneralMessage("Information", "AsyncClient.cs", "OnSendCompleted", "Raising Event to frmMsgInt"), false);
                ZALVEROSocketSendCompleted(sender, e);
            }
            else
            {
                WriteToNewLog("ZALVEROSocketSendCompleted", HelperClasses.LogFileHelper.FormatGeneralMessage("Information", "AsyncClient.cs", "ZALVEROSocketSendCompleted", "was null"), false);
            }
        }

        /// <summary>
        /// And we need an event to trigger out to another application that there is a new
        /// connection or that a connection was successful.
        /// </summary>
        public event ZALVEROSocketConnectedEventHandler ZALVEROSocketConnected;
        protected void OnConnected(object sender, int connectedPort, string connectedIPAddress, int clientNumber)
        {
            if (ZALVEROSocketConnected != null)
            {
                ZALVEROSocketConnectedEventArgs e = new ZALVEROSocketConnectedEventArgs();
                e.ZALVEROSocketConnectedIPAddress = connectedIPAddress;
                e.ZALVEROSocketConnectedPort = connectedPort;
                e.ZALVEROClientNumber = clientNumber;
                ZALVEROSocketConnected(sender, e);
            }
        }

        public event ZALVERONetworkAvailabilityChangedEventHandler ZALVERONetworkAvailabilityChanged;
        protected void OnZALVERONetworkAvailabilityChanged(object sender, bool isNetworkAvailable)
        {
            if (ZALVERONetworkAvailabilityChanged != null)
            {
                ZALVERONetworkAvailabilityChangedEventArgs e = new ZALVERONetworkAvailabilityChangedEventArgs();
                e.IsNetworkAvailable = isNetworkAvailable;
                ZALVERONetworkAvailabilityChanged(sender, e);
            }
        }

        public event Microsoft.Win32.PowerModeChangedEventHandler PowerModeChanged;
        protected void OnPowerModeChanged(object sender, Microsoft.Win32.PowerModeChangedEventArgs pmca)
        {
            if (PowerModeChanged != null)
            {
                PowerModeChanged(sender, pmca);
            }
        }

        /// <summary>
        /// NetworkChange raises this on its own thread, not the UI thread; the state is passed on
        /// with a null sender.
        /// </summary>
        private void NetworkAvailabilityChanged(object sender, System.Net.NetworkInformation.NetworkAvailabilityEventArgs e)
        {
            if (e.IsAvailable)
            {
                WriteToNewLog("NetworkAvailabilityChanged", HelperClasses.LogFileHelper.FormatGeneralMessage("Information", "AsyncClient.cs", "Network is available", ""), false);
                OnZALVERONetworkAvailabilityChanged(null, true);
            }
            else
            {
                WriteToNewLog("NetworkAvailabilityChanged", HelperClasses.LogFileHelper.FormatGeneralMessage("Information", "AsyncClient.cs", "Network is not available", ""), false);
                OnZALVERONetworkAvailabilityChanged(null, false);
            }
        }

        /// <summary>
        /// Only Resume, StatusChange and Suspend are logged, but every change is forwarded to
        /// PowerModeChanged whatever its mode.
        /// </summary>
        protected void SystemEvents_PowerModeChanged(object sender, Microsoft.Win32.PowerModeChangedEventArgs e)
        {
            switch (e.Mode)
            {
                case Microsoft.Win32.PowerModes.Resume:
                    WriteToNewLog("SystemEvents_PowerModeChanged", HelperClasses.LogFileHelper.FormatGeneralMessage("Information", "AsyncClient.cs", "Resume", ""), false);
                    break;
                case Microsoft.Win32.PowerModes.StatusChange:
                    WriteToNewLog("SystemEvents_PowerModeChanged", HelperClasses.LogFileHelper.FormatGeneralMessage("Information", "AsyncClient.cs", "Status Change", ""), false);
                    break;
                case Microsoft.Win32.PowerModes.Suspend:
                    WriteToNewLog("SystemEvents_PowerModeChanged", HelperClasses.LogFileHelper.FormatGeneralMessage("Information", "AsyncClient.cs", "Suspend", ""), false);
                    break;
            }
            OnPowerModeChanged(null, e);
        }
        #endregion

        //  Constructor for a Async Client. Sets up data handling
        //  options.
        public AsyncClient(DataFormatType dataFormatType)
        {
            // NetworkChange and SystemEvents are static, so these subscriptions keep this instance
            // reachable while attached. Every constructor repeats both and ends with setUpTimer.
            System.Net.NetworkInformation.NetworkChange.NetworkAvailabilityChanged += new System.Net.NetworkInformation.NetworkAvailabilityChangedEventHandler(NetworkAvailabilityChanged);
            Microsoft.Win32.SystemEvents.PowerModeChanged += new Microsoft.Win32.PowerModeChangedEventHandler(SystemEvents_PowerModeChanged);

            _dataFormatType = dataFormatType;
            setUpTimer();
        }
        public AsyncClient(DataFormatType dataFormatType, string iPAddress, int port, string startDelim, string endDelim)
        {
            System.Net.NetworkInformation.NetworkChange.NetworkAvailabilityChanged += new System.Net.NetworkInformation.NetworkAvailabilityChangedEventHandler(NetworkAvailabilityChanged);
            Microsoft.Win32.SystemEvents.PowerModeChanged += new Microsoft.Win32.PowerModeChangedEventHandler(SystemEvents_PowerModeChanged);

            hostIP = iPAddress;
            hostPort = port;
            msgStartDelim = startDelim;
            msgEndDelim = endDelim;
            _dataFormatType = dataFormatType;
            setUpTimer();
        }
        public AsyncClient(DataFormatType dataFormatType, string iPAddress, int port)
        {
            System.Net.NetworkInformation.NetworkChange.NetworkAvailabilityChanged += new System.Net.NetworkInformation.NetworkAvailabilityChangedEventHandler(NetworkAvailabilityChanged);
            Microsoft.Win32.SystemEvents.PowerModeChanged += new Microsoft.Win32.PowerModeChangedEventHandler(SystemEvents_PowerModeChanged);

            hostIP = iPAddress;
            hostPort = port;
            _dataFormatType = dataFormatType;
            setUpTimer();
        }
        public AsyncClient(DataFormatType dataFormatType, string iPAddress)
        {
            System.Net.NetworkInformation.NetworkChange.NetworkAvailabilityChanged += new System.Net.NetworkInformation.NetworkAvailabilityChangedEventHandler(NetworkAvailabilityChanged);
            Microsoft.Win32.SystemEvents.PowerModeChanged += new Microsoft.Win32.PowerModeChangedEventHandler(SystemEvents_PowerModeChanged);

            hostIP = iPAddress;
            _dataFormatType = dataFormatType;
            setUpTimer();

        }
        public AsyncClient(DataFormatType dataFormatType, int port)
        {
            System.Net.NetworkInformation.NetworkChange.NetworkAvailabilityChanged += new System.Net.NetworkInformation.NetworkAvailabilityChangedEventHandler(NetworkAvailabilityChanged);
            Microsoft.Win32.SystemEvents.PowerModeChanged += new Microsoft.Win32.PowerModeChangedEventHandler(SystemEvents_PowerModeChanged);

            hostPort = port;
            _dataFormatType = dataFormatType;
            setUpTimer();
        }

        /// <summary>
        /// The interval is in milliseconds, so the queue is checked once a second; Elapsed fires on
        /// a thread-pool thread.
        /// </summary>
        private void setUpTimer()
        {
            _processQueueTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnTimedEvent);
            _processQueueTimer.Interval = 1000;
        }

        /// <summary>
        /// The string has to be found in a record. It will say "Hey .. there is a message inside this record"
        /// </summary>
        public string MsgStartDelim
        {
            get
            {
                return msgStartDelim;
            }
            set
            {
                msgStartDelim = value;
            }
        }

        /// <summary>
        /// The end delimiter for the message. It's kinda the other side of start Delimiter.
        /// Once MsgStart and MsgEnd match we can start reading the data between these two strings.
        /// </summary>
        public string MsgEndDelim
        {
            get
            {
                return msgEndDelim;
            }
            set
            {
                msgEndDelim = value;
            }
        }

        /// <summary>
        /// This is the IP Address of the Host to which our client is connected.
        /// </summary>
        public string HostIP
        {
            get
            {
                return hostIP;
            }
            set
            {
                hostIP = value;
            }
        }

        /// <summary>
        /// This the Port number which can "Identify" the socket and the host's other sockets.
        /// </summary>
        public int HostPort
        {
            get
            {
                return hostPort;
            }
            set
            {
                hostPort = value;
            }
        }
        /// <summary>
        /// This is a list of all of the "connections" that are running for 
        /// a particular host.
        /// </summary>
        public List<Socket> WorkerSocketList
        {
            get
            {
                return workerSocketList;
            }
        }
        
        /// <summary>
        /// And now we have the fun stuff .. this is the function that will create a Connection to the server.
        /// </summary>        
        public void StartClient()
        {
            // Each call opens one more socket, which joins workerSocketList only when
            // ConnectCallback runs. IPAddress.Parse takes only a literal address, so a host name
            // throws FormatException, reported through OnError as client 0.
            try
            {
                //  Create the end point and create the socket .. that will manage the connection.
                IPEndPoint remoteEP = new IPEndPoint(IPAddress.Parse(hostIP), hostPort);
                Socket workerSocket = new Socket(remoteEP.AddressFamily, SocketType.Stream, ProtocolType.Tcp);

                //  Setup the Callback .. this is "Non-Blocking".
                workerSocket.BeginConnect(remoteEP, new AsyncCallback(ConnectCallback), workerSocket);
            }
            catch (ObjectDisposedException oE)
            {
                OnError(null, oE.InnerException, oE.Message, 0);
            }
            catch (SocketException sE)
            {
                OnError(null, sE.InnerException, sE.Message, 0);
            }
            catch (Exception e)
            {
                OnError(null, e.InnerException, e.Message, 0);
            }
        }

        /// <summary>
        /// And on the other side we have the function that will explicitly .. depict.  When 
        /// we don't want to "be" a listener any more.
        /// </summary>
        public void StopClient()
        {
            try
            {
                if (workerSocketList.Count > 0)
                {
                    // Only connected sockets are shut down and closed, and OnClosed is raised once
                    // for each of them.
                    List<Socket> tmpList = workerSocketList.Where(s => s.Connected).ToList();
                    if (tmpList != null)
                    {
                        tmpList.ForEach(s => s.Shutdown(SocketShutdown.Both));
                        tmpList.ForEach(s => s.Close());
                        tmpList.ForEach(s => s = null);
                        tmpList.ForEach(s => OnClosed(null, 0));
                    }

                    // This also drops sockets that never connected, so the next successful connect
                    // reports index 0 again.
                    workerSocketList.Clear();
                }
            }
            catch (ObjectDisposedException oE)
            {
                OnError(null, oE.InnerException, oE.Message, 0);
            }
            catch (SocketException sE)
            {
                OnError(null, sE.InnerException, sE.Message, 0);
            }
            catch (Exception e)
            {
                OnError(null, e.InnerException, e.Message, 0);
            }
        }

        public void Send(string data)
        {
            Byte[] byteData = null;
            try
            {
                WriteToNewLog("Async Client Send", HelperClasses.LogFileHelper.FormatGeneralMessage("Send", "AsyncClient.cs", "workerSocketList", workerSocketList.Count.ToString()), false);
                if (workerSocketList.Count > 0)
                {
                    // The same encoded buffer goes to every connected socket; with none connected,
                    // nothing is sent and no send event follows.
                    List<Socket> tmpList = workerSocketList.Where(s => s.Connected).ToList();
                    if (tmpList != null)
                    {
                        WriteToNewLog("Async Client Send", HelperClasses.LogFileHelper.FormatGeneralMessage("Send", "AsyncClient.cs", "tmpList", "tmpList not null"), false);
                        byteData = null;

                        //  How should we encode this data for transport???
                        switch (_dataFormatType)
                        {
                            case DataFormatType.HEX:
                                // Two hex digits make one byte, so "0AFF" becomes {0x0A, 0xFF}. An
                                // odd-length or non-hex string throws, is reported through
                                // OnError, and nothing is sent.
                                byteData = HexToByteArray(data);
                                break;
                            case DataFormatType.ASCII:
                                // Characters outside ASCII are encoded as '?'.
                                byteData = System.Text.Encoding.ASCII.GetBytes(data);
                                break;
                            case DataFormatType.BYTE:
                                // UTF-16 little-endian with no byte-order mark, two bytes per
                                // character, so "A" becomes {0x41, 0x00}.
                                System.Text.Encoding enc = new System.Text.UnicodeEncoding(false, false);
                                byteData = enc.GetBytes(data);
                                break;
                        }

                        WriteToNewLog("Async Client Send", HelperClasses.LogFileHelper.FormatGeneralMessage("Send", "AsyncClient.cs", "data", data.ToString()), false);
                        // BeginSend returns at once; SendCallback runs separately for each socket
                        // when its send finishes.
                        tmpList.ForEach(s => s.BeginSend(byteData, 0, byteData.Length, SocketFlags.None, new AsyncCallback(SendCallback), s));
                    }
                }
            }
            catch (ObjectDisposedException oE)
            {
                OnError(null, oE.InnerException, oE.Message, 0);
            }
            catch (SocketException sE)
            {
                OnError(null, sE.InnerException, sE.Message, 0);
            }
            catch (Exception e)
            {
                OnError(null, e.InnerException, e.Message, 0);
            }
        }        

        /// <summary>
        /// The Connection CallBack .. or finish the work!  The client wants to know if it connected or not!
        /// </summary>
        /// <param name="ar">Async Result</param>
        private void ConnectCallback(IAsyncResult ar)
        {
            // The socket joins the list before EndConnect, so a failed connect still leaves it
            // there; Send and StopClient skip it because it is not connected. The client number
            // reported on connect is the socket's index in this list.
            try
            {
                //  Pull the socket from the Async result.
                Socket workerSocket = (Socket)ar.AsyncState;
                // This is a multisocket setup!!! Manage at the list level .. add it.
                workerSocketList.Add(workerSocket);

                //  Let the worker signal we are connected so the client can move on!
                workerSocket.EndConnect(ar);
                IPEndPoint remoteEP = (IPEndPoint)workerSocket.RemoteEndPoint;
                OnConnected(null, remoteEP.Port, remoteEP.Address.ToString(), workerSocketList.IndexOf(workerSocket));

                //  Start the Async reads!
                WaitForData(workerSocket);

                _connectDone.Set();
            }
            catch (ObjectDisposedException oE)
            {
                OnError(null, oE.InnerException, oE.Message, 0);
            }
            catch (SocketException sE)
            {
                OnError(null, sE.InnerException, sE.Message, 0);
            }
            catch (Exception e)
            {
                OnError(null, e.InnerException, e.Message, 0);
            }
        }

        /// <summary>
        /// Now the Motha is connected. Let's listen for some data IN.
        /// </summary>
        /// <param name="client">THe work socket which manages this connection.</param>
        private void WaitForData(Socket client)
        {
            try
            {
                //  Put this call back in so that we can remain with an open connection.
                if (_pfnCallBack == null)
                {
                    // One delegate is made on first use and shared by the receives of every
                    // socket.
                    _pfnCallBack = new AsyncCallback(ReceiveCallback);
                }

                //  Create a socket packet with client info and whatnot.
                SocketPacket theSocPkt = new SocketPacket();
                // A fresh packet for every receive, so each pending BeginReceive owns its own
                // buffer and carries its socket as AsyncState.
                theSocPkt.workerSocket = client;

                //  Now let's call it back, and we will get the message in our ReceiveCallback .. 
                //  which will also restart a "Hold while listening" File for more!
                _result = client.BeginReceive(theSocPkt.buffer, 0, theSocPkt.buffer.Length, SocketFlags.None, _pfnCallBack, theSocPkt);
            }
            catch (ObjectDisposedException oE)
            {
                OnError(null, oE.InnerException, oE.Message, 0);
            }
            catch (SocketException sE)
            {
                OnError(null, sE.InnerException, sE.Message, 0);
            }
            catch (Exception e)
            {
                OnError(null, e.InnerException, e.Message, 0);
            }
        }

        /// <summary>
        /// OOOH ... We got it .. Let's call back to the Program and give it the .. DATA.
        /// </summary>
        /// <param name="ar">The Async Result of the receive.</param>
        private void ReceiveCallback(IAsyncResult ar)
        {
            try
            {
                //  Pull the socket packet out.
                SocketPacket theSocPkt = (SocketPacket)ar.AsyncState;

                //  Ok lets abstract away that socket packet. 
                Socket currWorkerSocket = theSocPkt.workerSocket;

                byte[] recievedData = null;
                
                //  Get the dadgum data!
                int iRx = currWorkerSocket.EndReceive(ar);

                //  Be Good and Parse it!
                lock (localMessageCopy)
                {
                WriteToNewLog("Async Client Receive", HelperClasses.LogFileHelper.FormatGeneralMessage("BeforeAppend", "AsyncClient.cs", "ReceiveCallBack", localMessageCopy.ToString()), false);
                // EndReceive returns 0 once the remote side has shut down; only then is OnClosed
                // raised and no further receive posted for this socket.
                if (iRx > 0)
                {
                    switch (_dataFormatType)
                    {
                        case DataFormatType.HEX:
                            // Each byte becomes two uppercase hex digits with no separators, so
                            // bytes {0x0A, 0xFF} append "0AFF"; in HEX mode the delimiters are
                            // matched against this text and must be written the same way.
                            localMessageCopy.Append(ByteArrayToHex(theSocPkt.buffer.Take(iRx).ToArray(), true));
                            break;
                        case DataFormatType.ASCII:
                            localMessageCopy.Append(System.Text.Encoding.ASCII.GetString(theSocPkt.buffer, 0, iRx));
                            break;
                        case DataFormatType.BYTE:
                            // Decoded as UTF-16 little-endian to match Send; a byte left over at
                            // the end of a chunk is carried into the next one.
                            char[] decodedChars = new char[_byteDecoder.GetCharCount(theSocPkt.buffer, 0, iRx)];
                            localMessageCopy.Append(decodedChars, 0, _byteDecoder.GetChars(theSocPkt.buffer, 0, iRx, decodedChars, 0));
                            break;
                    }

                    WriteToNewLog("Async Client Receive", HelperClasses.LogFileHelper.FormatGeneralMessage("AfterAppend", "AsyncClient.cs", "ReceiveCallBack", localMessageCopy.ToString()), false);
                    bool hadData = true;
                    while (hadData)
                    {
                        int lengthBefore = localMessageCopy.Length;
                        try
                        {
                            // Both delimiters are searched from the start of the buffer, not from
                            // each other, using the case-sensitive string IndexOf.
                            int startIndex = localMessageCopy.ToString().IndexOf(msgStartDelim);
                            int endIndex = localMessageCopy.ToString().IndexOf(msgEndDelim);

                            if (startIndex >= 0)
                            {
                                // Needs at least one character between the delimiters. With start
                                // "<" and end ">", "<AB>" gives start 0 and end 3, which is more
                                // than 1, so all four characters "<AB>", both delimiters included,
                                // are cut out and delivered. "<>" gives end 1, which is not more
                                // than 1, so it falls to the discard branch.
                                if (endIndex > startIndex + msgStartDelim.Length) // is not -1, and we have something inside there!
                                {
                                    string tmpString = localMessageCopy.ToString().Substring(startIndex, endIndex + msgEndDelim.Length - startIndex);
                                    WriteToNewLog("ReceiveCallback", HelperClasses.LogFileHelper.FormatGeneralMessage("Information", "AsyncClient.cs", "tmpString", tmpString), false);
                                    localMessageCopy.Remove(startIndex, (endIndex + msgEndDelim.Length - startIndex));
                                    // The frame is turned back into bytes with the system default
                                    // ANSI code page, whatever the receive format, so in HEX mode
                                    // handlers get the hex text, not the original bytes.
                                    recievedData = System.Text.Encoding.Default.GetBytes(tmpString);
                                    // Delivered synchronously on this receive thread, so the next
                                    // BeginReceive is only posted after every handler has
                                    // returned.
                                    GetMessage(recievedData);
                                }
                                else if (endIndex == -1)
                                {
                                    // Start found but no end yet, so the partial frame stays
                                    // buffered for the next chunk.
                                    hadData = false;
                                }
                                else
                                {
                                    // An end delimiter lying before the start, or right after it
                                    // with nothing between, is dropped together with everything in
                                    // front of it.
                                    localMessageCopy.Remove(0, endIndex + msgEndDelim.Length);
                                }
                            }
                            else if (endIndex == -1)
                            {
                                // Neither delimiter is present, so the text stays buffered as it
                                // is.
                                hadData = false;
                            }
                            else // startIndex == -1
                            {
                                // An end delimiter with no start anywhere is dropped along with
                                // all text before it.
                                localMessageCopy.Remove(0, endIndex + msgEndDelim.Length);
                            }
                        }
                        catch(Exception e)
                        {                                
                            OnError(null, e.InnerException, "Parse Error-" + e.Message, 0);
                        }
                        finally
                        {
                            // This runs after every pass, so the loop goes on only while a pass
                            // removed text from the buffer, and every complete frame in the
                            // buffer is handled before the next receive.
                            hadData = hadData && localMessageCopy.Length < lengthBefore;
                        }
                    }
                    //  Save the mother! Start it up again.
                    WaitForData(currWorkerSocket);
                }
                else
                {
                    //  No data -- just close. It's fine.
                    
                    OnClosed(currWorkerSocket, 0);
                    _receiveDone.Set();


                    // Parse out between start and end delims.
                    if (localMessageCopy.Length > 1)
                    {
                        if (localMessageCopy.ToString().IndexOf(msgStartDelim) >= 0) // Is not -1 and is at least the beginning .. trim it.
                        {
                            int startRemove = localMessageCopy.ToString().IndexOf(msgStartDelim);
                            if (localMessageCopy.ToString().IndexOf(msgEndDelim) > localMessageCopy.ToString().IndexOf(msgStartDelim))
                            {
                                int endRemove = localMessageCopy.ToString().IndexOf(msgEndDelim, startRemove);
                                recievedData = System.Text.Encoding.Default.GetBytes(localMessageCopy.ToString().Substring(startRemove, endRemove + msgEndDelim.Length - startRemove));
                                localMessageCopy.Remove(0, localMessageCopy.Length - 1);
                                GetMessage(recievedData);
                            }
                        }
                        else
                        {
                            localMessageCopy.Remove(0, localMessageCopy.Length - 1);
                        }
                    }
                }
                }
            }
            catch (ObjectDisposedException oE)
            {
                OnError(null, oE.InnerException, oE.Message, 0);
            }
            catch (SocketException sE)
            {
                OnError(null, sE.InnerException, sE.Message, 0);
            }
            catch (Exception e)
            {
                OnError(null, e.InnerException, e.Message, 0);
            }
        }

        /// <summary>
        /// Performs the send and "tells back" once it's done. Getting kind of repetative now.
        /// </summary>
        /// <param name="ar">The Async Result of the socket.</param>
        private void SendCallback(IAsyncResult ar)
        {
            try
            {
                //  Ok. Get the client socket.
                Socket handler = (Socket)ar.AsyncState;

                //  Complete the Send!!!!
                int bytesSent = handler.EndSend(ar);
                WriteToNewLog("Async Client Send", HelperClasses.LogFileHelper.FormatGeneralMessage("SendCallback", "AsyncClient.cs", "bytesSent", bytesSent.ToString()), false);
                WriteToNewLog("Async Client Send", HelperClasses.LogFileHelper.FormatGeneralMessage("OnSendCompleted", "AsyncClient.cs", "RaiseEvent", bytesSent.ToString()), false);
                // EndSend's count is for this socket only; dataSent is empty and the client number
                // is 0.
                OnSendCompleted(null, "", bytesSent, 0);
                _sendDone.Set();
            }
            catch (ObjectDisposedException oE)
            {
                OnError(null, oE.InnerException, oE.Message, 0);
            }
            catch (SocketException sE)
            {
                OnError(null, sE.InnerException, sE.Message, 0);
            }
            catch (Exception e)
            {
                OnError(null, e.InnerException, e.Message, 0);
            }
        }

        private void GetMessage(byte[] message)
        {
            // Skips the queue and goes straight to OnDataReceived on the receive thread.
            ProcessMessageWorker(message);
        }

        private void PushQueue(byte[] message)
        {
            var tmpString = System.Text.Encoding.Default.GetString(message);
            WriteToNewLog("PushQueue", HelperClasses.LogFileHelper.FormatGeneralMessage("Information", "AsyncClient.cs", "message", tmpString), false);
            _messageQueue.Enqueue(message);
            WriteToNewLog("PushQueue", HelperClasses.LogFileHelper.FormatGeneralMessage("Information", "AsyncClient.cs", "_messageQueue.Count", System.Convert.ToString(_messageQueue.Count)), false);
            if (!_processQueueTimer.Enabled && !_messageQueue.IsEmpty)
            {
                EnablelockingReceivedQueueTimer(true);
            }
        }

        private void PopQueue()
        {
            byte[] message = null;
            if (_messageQueue.TryDequeue(1000, out message))
            {
                ProcessMessage(message);
            }
            var tmpString = System.Text.Encoding.Default.GetString(message);
            WriteToNewLog("PopQueue", HelperClasses.LogFileHelper.FormatGeneralMessage("Information", "AsyncClient.cs", "message", tmpString), false);
            message = null;
            WriteToNewLog("PopQueue", HelperClasses.LogFileHelper.FormatGeneralMessage("Information", "AsyncClient.cs", "_messageQueue.Count", System.Convert.ToString(_messageQueue.Count)), false);

            if (_messageQueue.IsEmpty == false && _processQueueTimer.Enabled == false)
            {
                EnablelockingReceivedQueueTimer(true);
            }
        }

        private void EnablelockingReceivedQueueTimer(bool timerEnable)
        {
            _processQueueTimer.Enabled = timerEnable;
        }

        /// <summary>
        /// The timer is switched off before popping so ticks cannot overlap while a message is
        /// handled; PopQueue turns it back on while messages remain.
        /// </summary>
        private void OnTimedEvent(Object source, ElapsedEventArgs e)
        {
            if (_messageQueue.IsEmpty == false)
            {
                EnablelockingReceivedQueueTimer(false);
                PopQueue();
            }
        }

        private void ProcessMessage(byte[] message)
        {
            ProcessMessageWorker(message);
        }

        private void ProcessMessageWorker(byte[] message)
        {
            WriteToNewLog("ProcessMessageWorker", HelperClasses.LogFileHelper.FormatGeneralMessage("Information", "AsyncClient.cs", "Before OnDataReceived", ""), false);
            OnDataReceived(null, message, message.Length, 0);
            WriteToNewLog("ProcessMessageWorker", HelperClasses.LogFileHelper.FormatGeneralMessage("Information", "AsyncClient.cs", "After OnDataReceived", ""), false);
        }

        /// <summary>
        /// A helper function for converting Hexadeciaml Data sent from 
        /// the "other side" as a string to a Byte Array for proper processing.
        /// </summary>
        private byte[] HexToByteArray(string hex)
        {
            // Takes every even index and parses the two characters there as one byte;
            // Convert.ToByte accepts upper- and lower-case digits.
            return Enumerable.Range(0, hex.Length)
                             .Where(x => x % 2 == 0)
                             .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                             .ToArray();
        }

        private string ByteArrayToHex(byte[] packet, bool removeBreaks)
        {
            // BitConverter gives "0A-FF" for {0x0A, 0xFF}; removing the dashes leaves "0AFF".
            string formattedResult = System.BitConverter.ToString(packet);
            if (removeBreaks)
            {
                formattedResult = formattedResult.Replace("-", "");
            }
            return formattedResult;
        }
    }
}
