/*
 * Accepts TCP connections on one local endpoint, wraps each accepted socket in a
 * ZALVEROSocketClient kept in a shared list, and re-raises every client's events as its own.
 * StartZALVEROServer binds and listens, then starts an accept thread and a low-priority purge
 * thread that drops clients marked for deletion once a second; both threads touch the list under
 * one lock. Shutdown sets stop flags, wakes the blocked Accept with a throwaway self-connection,
 * waits briefly for each thread, then closes the listener. parseZALVEROData turns received bytes
 * into text and handles the DISCONNECTED and PARAMETERS strings before raising the data event.
 */
namespace DrabeTec.ZalveroSocket
{
    using System;
    using System.Net;
    using System.Windows.Forms;
    using System.Net.Sockets;
    using System.Threading;
    using System.Collections;
    using System.Text;
    using System.Timers;

    internal class TCP_StatePlugListener : IDisposable
    {
        #region Dispose
        private bool disposed;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the disposing path stops the server. The disposed flag makes repeated Dispose calls
        /// do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    killServer(enmSessionShutdownReason.Unknown);
                }
                disposed = true;
            }
        }
        #endregion

        #region ZALVERO Socket Listener
        /// <summary>
        /// Shared by the accept thread, which adds under a lock, and the purge thread, which
        /// removes under the same lock. killServer disposes it and sets it to null.
        /// </summary>
        private ZALVEROSocketClientList m_ZALVEROClients = new ZALVEROSocketClientList();
        /// <summary>
        /// Pre-incremented for each accepted socket, so the first client is number 1.
        /// StartZALVEROServer does not reset it, so numbers keep rising across restarts.
        /// </summary>
        private int ZALVEROClientCounter = 0;
        /// <summary>
        /// The defaults of port 6800 and the loopback address hold unless a constructor overrides
        /// them.
        /// </summary>
        private int m_ZALVEROPort = 6800;
        private string m_IMCIPAddress = "127.0.0.1";
        private ZALVEROSocketState m_SocketState = ZALVEROSocketState.Closed;
        private Socket m_ZALVEROListener = null;
        private Thread m_ZALVEROServerThread = null;
        private Thread m_ZALVEROPurgingThread = null;
        private bool m_ZALVEROStopServer = false;
        private bool m_ZALVEROStopPurging = false;
        private static System.Timers.Timer m_Timer = new System.Timers.Timer(2000);
        /// <summary>
        /// Copied into each client when it is accepted, so changing a delimiter affects only
        /// clients accepted afterwards.
        /// </summary>
        private string _msgStartDelim = string.Empty;
        private string _msgEndDelim = string.Empty;

        public TCP_StatePlugListener()
      {
            startTimer();
        }

        /// <summary>
        /// IPAddress must not be null. An empty string keeps the loopback default, while the port
        /// is always taken.
        /// </summary>
        public TCP_StatePlugListener(string IPAddress, int hostPort)
        {
            if (IPAddress.Length > 0)
            {
                m_IMCIPAddress = IPAddress;
            }
            m_ZALVEROPort = hostPort;
            startTimer();
        }

        public TCP_StatePlugListener(int hostPort, string IPAddress)
        {
            if (IPAddress.Length > 0)
            {
                m_IMCIPAddress = IPAddress;
            }
            m_ZALVEROPort = hostPort;
            startTimer();
        }

        public TCP_StatePlugListener(string IPAddress)
        {
            if (IPAddress.Length > 0)
            {
                m_IMCIPAddress = IPAddress;
            }
            startTimer();
        }

        public TCP_StatePlugListener(int hostPort)
        {
            m_ZALVEROPort = hostPort;
            startTimer();
        }

        /// <summary>
        /// Moves from Closed to Listening when the server starts, to Connected after the first
        /// accepted client, to Closing during shutdown, and back to Closed.
        /// </summary>
        public ZALVEROSocketState SocketState
        {
            get { return m_SocketState; }
        }

        public enum enmZALVEROConnectionStatus
        {
            NotConnected,
            Connected,
            TryingToConnect,
            Other
        }

        /// <summary>
        /// StartZALVEROServer acts only in the NotConnected state. That state is set again by bind
        /// failures that abort a start and by both shutdown methods.
        /// </summary>
        public enmZALVEROConnectionStatus ConnectionStatus
        {
            get { return m_connectionStatus; }
        }

        private enmZALVEROConnectionStatus m_connectionStatus = enmZALVEROConnectionStatus.NotConnected;

        public string MsgStartDelim
        {
            get { return _msgStartDelim; }
            set { _msgStartDelim = value; }
        } 

        public string MsgEndDelim
        { 
            get { return _msgEndDelim; } 
            set { _msgEndDelim = value; }
        }

        public event ZALVEROSocketDataReceivedEventHandler ZALVEROSocketDataReceived;
        public event ZALVEROSocketClosedEventHandler ZALVEROSocketClosed;
        public event ZALVEROSocketConnectionRequestedEventHandler ZALVEROSocketConnectionRequested;
        public event ZALVEROSocketErrorEventHandler ZALVEROSocketError;
        public event ZALVEROSocketSendCompletedEventHandler ZALVEROSocketSendCompleted;
        
        private void startTimer()
        {
        }

        /// <summary>
        /// Returns true only when it moves from NotConnected to a listening socket with both
        /// threads running. A call while already started returns false and changes nothing.
        /// </summary>
        public bool StartZALVEROServer()
        {
            //**************************************************************
            // Accept Connection from ZALVERO for State Plug
            //**************************************************************
            if ( m_connectionStatus == enmZALVEROConnectionStatus.NotConnected )
            {
                m_connectionStatus = enmZALVEROConnectionStatus.TryingToConnect;
                m_SocketState = ZALVEROSocketState.Closed;
                if (m_ZALVEROClients == null)
                {
                    m_ZALVEROClients = new ZALVEROSocketClientList();
                }
                m_ZALVEROClients.Clear();
                m_ZALVEROStopServer = false;
                m_ZALVEROStopPurging = false;

                IPEndPoint localEndPoint;
                // An address containing a dot is parsed and bound to that interface. A value
                // without a dot, such as a host name, binds to all interfaces. A dotted but
                // malformed value makes IPAddress.Parse throw.
                if (m_IMCIPAddress.Contains("."))
                {
                  localEndPoint = new IPEndPoint(IPAddress.Parse(m_IMCIPAddress), m_ZALVEROPort);
                }
                else
                {
                    localEndPoint = new IPEndPoint(IPAddress.Any, m_ZALVEROPort);
                }



                m_ZALVEROListener = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                try
                {
                    m_ZALVEROListener.Bind(localEndPoint); //port has to match the client
                }
                catch (SocketException ex)
                {
                    // A non-zero error is reported here and again by setZALVEROInterfaceStatus for
                    // cases that pass ex, so a subscriber can receive two error events for one
                    // failed bind.
                    if (ex.SocketErrorCode != 0)
                    {
                        string strMessage = ex.Message + " - Connection to ZALVERO State Plug - " + localEndPoint.ToString();
                        if (ZALVEROSocketError != null)
                        {
                            ZALVEROSocketErrorEventArgs e = new ZALVEROSocketErrorEventArgs(ex, strMessage, 0);
                            ZALVEROSocketError(this, e);
                        }
                    }

                    switch (ex.SocketErrorCode)
                    {
                        case SocketError.AddressAlreadyInUse:
                            setZALVEROInterfaceStatus("Address to ZALVERO State Plug Already in Use - " + localEndPoint.ToString(), ex, true);
                            return false;
                        case SocketError.AddressNotAvailable:
                            setZALVEROInterfaceStatus("Address to ZALVERO State Plug Not Available - " + localEndPoint.ToString(), ex, true);
                            return false;
                        case SocketError.ConnectionReset:
                            setZALVEROInterfaceStatus("Connection Reset to ZALVERO State Plug - " + localEndPoint.ToString(), ex, true);
                            return false;
                        case SocketError.IsConnected:
                            setZALVEROInterfaceStatus("Already Connected to ZALVERO State Plug - " + localEndPoint.ToString(), ex, true);
                            return false;
                        case SocketError.NetworkDown:
                            setZALVEROInterfaceStatus("Network is Down to ZALVERO State Plug - " + localEndPoint.ToString(), ex, true);
                            return false;
                        case SocketError.SystemNotReady:
                            setZALVEROInterfaceStatus("Network is Unavailable to ZALVERO State Plug - " + localEndPoint.ToString(), new Exception(), true);
                            return false;
                        case SocketError.TimedOut:
                            setZALVEROInterfaceStatus("Connection Timed Out to ZALVERO State Plug - " + localEndPoint.ToString(), new Exception(), true);
                            return false;
                        default:
                            // A SocketErrorCode of 0 is not treated as a failure: the code breaks
                            // out of the switch and goes on to Listen.
                            if (ex.SocketErrorCode != 0)
                            {
                                setZALVEROInterfaceStatus(ex.Message + " - to ZALVERO State Plug - " + localEndPoint.ToString(), new Exception(), true);
                                return false;
                            }
                            break;
                    }
                }
                // Up to 10 pending connections can queue before Accept takes them.
                m_ZALVEROListener.Listen(10);

                m_ZALVEROServerThread = new Thread(new ThreadStart(ServerThreadStart));
                m_ZALVEROServerThread.Name = "TCP_StatePlug_ServerThread";
                m_ZALVEROServerThread.Start();

                m_ZALVEROPurgingThread = new Thread(new ThreadStart(PurgingThreadStart));
                m_ZALVEROPurgingThread.Name = "TCP_StatePlug_Purgingthread";
                m_ZALVEROPurgingThread.Priority = System.Threading.ThreadPriority.Lowest;
                m_ZALVEROPurgingThread.Start();


                // Connected here means the listener is up, not that a client has arrived.
                // SocketState stays Listening until the first accept.
                m_connectionStatus = enmZALVEROConnectionStatus.Connected;
                m_SocketState = ZALVEROSocketState.Listening;
                return true;
            }
            return false;
            //**************************************************************
        }

        /// <summary>
        /// When asked, shows a modal message box that blocks the calling thread until dismissed. It
        /// then resets both status fields so that StartZALVEROServer can be tried again.
        /// </summary>
        private void setZALVEROInterfaceStatus(string strStatus, Exception ex, bool showMessageBox)
        {
            if (showMessageBox)
            {
                MessageBox.Show(strStatus, "Connection Error to ZALVERO State Plug", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            if (ex != null && ZALVEROSocketError != null)
            {
                ZALVEROSocketErrorEventArgs e = new ZALVEROSocketErrorEventArgs(ex, strStatus, 0);
                ZALVEROSocketError(this, e);
            }
            m_connectionStatus = enmZALVEROConnectionStatus.NotConnected;
            m_SocketState = ZALVEROSocketState.Closed;
            if (m_ZALVEROListener.Connected)
            {
                m_ZALVEROListener.Disconnect(true);
            }
        }

        /// <summary>
        /// killServer and stopServer differ only in what closeServer does with the client list:
        /// kill disposes it and leaves it null, while stop just clears it.
        /// </summary>
        public void killServer(enmSessionShutdownReason enmShutDownReason)
        {
            closeServer(true, enmShutDownReason);
            m_connectionStatus = enmZALVEROConnectionStatus.NotConnected;
            m_SocketState = ZALVEROSocketState.Closed;
        }

        public void stopServer(enmSessionShutdownReason enmShutDownReason)
        {
            closeServer(false, enmShutDownReason);
            m_connectionStatus = enmZALVEROConnectionStatus.NotConnected;
            m_SocketState = ZALVEROSocketState.Closed;
        }

        /// <summary>
        /// Order matters here. The stop flag is set before the wake-up connection so that the
        /// accept loop exits instead of registering that connection. The purge thread is stopped
        /// only after the listener is closed.
        /// </summary>
        private void closeServer(bool killServer, enmSessionShutdownReason enmShutDownReason) 
        {
            m_SocketState = ZALVEROSocketState.Closing;
            m_ZALVEROStopServer = true;
            // A blocking, bound listener may be waiting in Accept. Connecting to it once makes
            // Accept return so the thread can see the stop flag. The connection goes to
            // m_IMCIPAddress, which may be a host name.
            if ((m_ZALVEROListener != null) && (m_ZALVEROListener.Blocking) && (m_ZALVEROListener.IsBound))
            {
                using (Socket tempSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
                {
                    tempSocket.Connect(m_IMCIPAddress, m_ZALVEROPort);
                    tempSocket.Shutdown(SocketShutdown.Both);
                    tempSocket.Close();
                }
            }

            if (m_ZALVEROServerThread != null)
            {
                // The accept thread gets a 1 s wait before Thread.Abort ends it.
                m_ZALVEROServerThread.Join(1000);
                if (m_ZALVEROServerThread.IsAlive)
                {
                    m_ZALVEROServerThread.Abort();
                }
                m_ZALVEROServerThread = null;
            }
            if (m_ZALVEROListener != null)
            {
                if (m_ZALVEROListener.Connected)
                {
                    m_ZALVEROListener.Shutdown(SocketShutdown.Both);
                }
                m_ZALVEROListener.Close();
            }


            m_ZALVEROStopPurging = true;
            if (m_ZALVEROPurgingThread != null)
            {
                // The purge loop sleeps 1 s per pass, so a 1.5 s wait lets a sleeping pass finish
                // and see the flag.
                m_ZALVEROPurgingThread.Join(1500);
                if (m_ZALVEROPurgingThread.IsAlive)
                {
                    m_ZALVEROPurgingThread.Abort();
                }
                m_ZALVEROPurgingThread = null;

            }

            if (m_ZALVEROClients != null)
            {
                m_ZALVEROClients.Clear();
                // Only a kill disposes the list. After a stop, the same list object is reused on
                // the next start.
                if (killServer)
                {
                    m_ZALVEROClients.Dispose();
                    m_ZALVEROClients = null;
                }
            }
            if (m_ZALVEROListener != null)
            {
                m_ZALVEROListener.Dispose();
                m_ZALVEROListener = null;
            }

            // ZALVEROSocketClosed is raised with 0 for the listener itself. The same event also
            // carries closings forwarded from individual clients.
            m_SocketState = ZALVEROSocketState.Closed;
            if (ZALVEROSocketClosed != null)
            {
                ZALVEROSocketClosedEventArgs e = new ZALVEROSocketClosedEventArgs(0);
                ZALVEROSocketClosed(this, e);
            }
                        
        }

        /// <summary>
        /// Loops until the stop flag is set or a SocketException occurs. Any SocketException,
        /// including one from a listener closed under a waiting Accept, sets the stop flag and is
        /// reported as an error event.
        /// </summary>
        private void ServerThreadStart()
        {
            Socket tempSocket = null;
            ZALVEROSocketClient newZALVEROSocketClient = null;

            while (!m_ZALVEROStopServer)
            {
                try
                {
                    tempSocket = m_ZALVEROListener.Accept();
                    if (!m_ZALVEROStopServer)
                    {
                        // Each accepted socket gets the next client number. The purge thread later
                        // reads this number back to remove the client.
                        int newZALVEROClientNumber =  ++ZALVEROClientCounter;
                        newZALVEROSocketClient = new ZALVEROSocketClient(tempSocket, newZALVEROClientNumber);
                        newZALVEROSocketClient.MsgStartDelim = this._msgStartDelim;
                        newZALVEROSocketClient.MsgEndDelim = this._msgEndDelim;
                        newZALVEROSocketClient.CloseOnReceive = false;
                        // The listener subscribes to all five client events so it can forward
                        // them. The purge thread removes these same subscriptions.
                        newZALVEROSocketClient.ZALVEROSocketDataReceived += new ZALVEROSocketDataReceivedEventHandler(onZALVEROSocketDataReceived);
                        newZALVEROSocketClient.ZALVEROSocketClosed += new ZALVEROSocketClosedEventHandler(onZALVEROSocketClosed);
                        newZALVEROSocketClient.ZALVEROSocketConnectionRequested += new ZALVEROSocketConnectionRequestedEventHandler(onZALVEROSocketConnectionRequested);
                        newZALVEROSocketClient.ZALVEROSocketError += new ZALVEROSocketErrorEventHandler(onZALVEROSocketError);
                        newZALVEROSocketClient.ZALVEROSocketSendCompleted += new ZALVEROSocketSendCompletedEventHandler(onZALVEROSocketSendCompleted);
                        // Uses the same lock as the purge sweep, so an add never overlaps a
                        // removal pass.
                        lock (m_ZALVEROClients)
                        {
                            m_ZALVEROClients.Add(newZALVEROSocketClient);
                        }
                        // Raised with the remote port and address of the accepted socket, before
                        // the client starts listening.
                        if (ZALVEROSocketConnectionRequested != null)
                        {
                            IPEndPoint endPoint = (IPEndPoint)tempSocket.RemoteEndPoint;
                            ZALVEROSocketConnectionRequestedEventArgs e = new ZALVEROSocketConnectionRequestedEventArgs(endPoint.Port, endPoint.Address.ToString(), 0);
                            ZALVEROSocketConnectionRequested(this, e);
                        }
                        newZALVEROSocketClient.StartZALVEROSocketListener();
                        m_SocketState = ZALVEROSocketState.Connected;
                    }
                }
                catch (SocketException ex)
                {
                    // Any socket error ends the accept loop for good. Since the status still reads
                    // Connected, a restart needs stopServer or killServer before
                    // StartZALVEROServer.
                    m_ZALVEROStopServer = true;
                    if (ZALVEROSocketError != null)
                    {
                        string strError = "TCP_StatePlugListener.ServerThreadStart() encountered an error";
                        ZALVEROSocketErrorEventArgs e = new ZALVEROSocketErrorEventArgs(ex, strError,0);
                        ZALVEROSocketError(this, e);
                    }
                }
            } //while

        }

        /// <summary>
        /// The five on* handlers re-raise a client's event with this listener as sender. The
        /// arguments pass through unchanged, so the client is known only from what they carry.
        /// </summary>
        private void onZALVEROSocketDataReceived(object sender, ZALVEROSocketDataReceivedEventArgs e)
        {
            if (ZALVEROSocketDataReceived != null)
            {
                ZALVEROSocketDataReceived(this, e);
            }
        }

        private void onZALVEROSocketSendCompleted(object sender, ZALVEROSocketSendCompletedEventArgs e)
        {
            if (ZALVEROSocketSendCompleted != null)
            {
                ZALVEROSocketSendCompleted(this, e);
            }
        }

        private void onZALVEROSocketError(object sender, ZALVEROSocketErrorEventArgs e)
        {
            if (ZALVEROSocketError != null)
            {
                ZALVEROSocketError(this, e);
            }
        }

        private void onZALVEROSocketConnectionRequested(object sender, ZALVEROSocketConnectionRequestedEventArgs e)
        {
            if (ZALVEROSocketConnectionRequested != null)
            {
                ZALVEROSocketConnectionRequested(this, e);
            }
        }

        private void onZALVEROSocketClosed(object sender, ZALVEROSocketClosedEventArgs e)
        {
            if (ZALVEROSocketClosed != null)
            {
                ZALVEROSocketClosed(this, e);
            }

        }

        /// <summary>
        /// Once a second, under the client-list lock, stops each client marked for deletion, drops
        /// its forwarding subscriptions and removes it by client number.
        /// </summary>
        private void PurgingThreadStart()
        {
            while (!m_ZALVEROStopPurging)
            {
                ArrayList plugsToDelete = new ArrayList();
                lock (m_ZALVEROClients)
                {
                    foreach (ZALVEROSocketClient plug in m_ZALVEROClients)
                    {
                        if (plug.MarkedForDeletion)
                        {
                            plugsToDelete.Add(plug);
                            plug.SocketListenerStop();
                            // Unsubscribing with a new delegate works because delegates compare
                            // equal by target and method.
                            plug.ZALVEROSocketDataReceived -= new ZALVEROSocketDataReceivedEventHandler(onZALVEROSocketDataReceived);
                            plug.ZALVEROSocketClosed -= new ZALVEROSocketClosedEventHandler(onZALVEROSocketClosed);
                            plug.ZALVEROSocketConnectionRequested -= new ZALVEROSocketConnectionRequestedEventHandler(onZALVEROSocketConnectionRequested);
                            plug.ZALVEROSocketError -= new ZALVEROSocketErrorEventHandler(onZALVEROSocketError);
                            plug.ZALVEROSocketSendCompleted -= new ZALVEROSocketSendCompletedEventHandler(onZALVEROSocketSendCompleted);
                        }

                    }
                    // Removal happens in a second pass so that the list is not modified while the
                    // foreach above enumerates it.
                    for (int index = 0; index < plugsToDelete.Count; index++)
                    {
                        m_ZALVEROClients.Remove((plugsToDelete[index] as ZALVEROSocketClient).ZALVEROClientNumber);
                    }
                }
                plugsToDelete = null;
                // A client marked for deletion can stay in the list for up to about a second
                // before a sweep removes it.
                System.Threading.Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// Splits on '~', skips the literal PARAMETERS token, and takes the text before the first
        /// '/' of each piece as its name. For example, PARAMETERS~REMOTEIP/x~REMOTEPORT/23 yields
        /// the names REMOTEIP and REMOTEPORT.
        /// </summary>
        private void ParseParameters(string strData)
        {
            string[] splitarrayParms = strData.Split('~');
            foreach (string parm in splitarrayParms)
            {
                if (parm != "PARAMETERS")
                {
                    string[] splitarray = parm.Split('/');
                    string splitItem = splitarray[0];
                    switch (splitItem)
                    {
                        case "REMOTEIP":
                            break;
                        case "REMOTEPORT":
                            break;
                    } //switch
                } //if
            }
        }

        /// <summary>
        /// ASCIIEncoding turns each byte above 127 into '?', so the result is 7-bit text.
        /// </summary>
        private string GetMessage(byte[] aryRet)
        {
            ASCIIEncoding encoding = new ASCIIEncoding();
            return encoding.GetString(aryRet);
        }

        /// <summary>
        /// Hands the bytes to the client list for the given client number. After killServer the
        /// list is null until StartZALVEROServer runs again, so calls in between fail.
        /// </summary>
        public void sendData(int clientNumber, byte[] dataToSend)
        {
            m_ZALVEROClients.sendData(clientNumber, dataToSend, false);
        }

        /// <summary>
        /// Reads the first aryRetLen bytes, which must not exceed the array length. The emptiness
        /// test uses the array's own length, so a non-empty array with aryRetLen 0 still raises an
        /// empty data event.
        /// </summary>
        public void parseZALVEROData(byte[] aryRet, int aryRetLen, int clientNumber)
        {
            if (aryRet.Length > 0)
            {
                int j = 0;
                // Leading zero bytes are skipped. With aryRetLen 14 and two leading zeros,
                // numBytes is 12, which is exactly the length of DISCONNECTED.
                for (; (j < aryRetLen) && (aryRet[j] == 0); j++)
                { } // no-op
                int numBytes = aryRetLen - j;
                byte[] specialMsgType = new byte[numBytes];
                System.Array.Copy(aryRet, j, specialMsgType, 0, numBytes);
                string strreturn = GetMessage(specialMsgType);
                // Only an exact match counts. Trailing bytes, such as a line ending, make
                // DISCONNECTED pass through as ordinary data.
                if (strreturn == "DISCONNECTED")
                {
                    // Shuts down the whole listener, not only the connection the message came
                    // from.
                    killServer(enmSessionShutdownReason.ZALVERORequest);
                    return;
                }
                if (strreturn.StartsWith("PARAMETERS"))
                {
                    ParseParameters(strreturn);
                    return;
                }
                if (ZALVEROSocketDataReceived != null)
                {
                    // Subscribers receive the decoded text and the client number supplied by the
                    // caller.
                    ZALVEROSocketDataReceivedEventArgs e = new ZALVEROSocketDataReceivedEventArgs(strreturn, clientNumber);
                    ZALVEROSocketDataReceived(this, e);
                }
            }
        }

        #endregion
    }
}
