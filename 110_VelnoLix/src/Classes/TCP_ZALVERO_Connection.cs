/*
 * Runs a TCP listener that accepts client sockets, turns each framed ASCII message they send into
 * a request, and passes requests through a request queue to a session queue, sending each result
 * back to the client whose number is stored on the request. StartZALVEROServer binds the socket
 * and starts an accept thread and a purging thread, then builds the queues. Incoming data flows
 * through onZALVEROSocketDataReceived into parseZALVEROData: "DISCONNECTED" ends the process,
 * "PARAMETERS" messages reconfigure the state server and session limits, and anything else is
 * queued and dispatched by ProcessRequest. The accept and purging threads share the client list
 * under a lock. A static two-second timer shared by every instance retries dispatch and checks for
 * hung sessions.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Collections;
using System.Timers;
using VelnoLix.HelperClasses;
using VelnoLix.Events;


namespace VelnoLix.Classes
{
    /// <summary>
    /// Register (establish) a dialog with the interface plug  
    /// </summary>
    public class TCP_ZALVERO_Connection
    {
        /// <summary>
        /// StartZALVEROServer only goes ahead from NotConnected. It sets TryingToConnect while
        /// binding and Connected once both threads are running. setZALVEROInterfaceStatus,
        /// stopServer and killServer put it back to NotConnected. Other is never assigned in this
        /// class.
        /// </summary>
        public enum enmZALVEROConnectionStatus 
        {
            [System.ComponentModel.Description("ZALVERO Connection Status - Not Connected")]NotConnected,// ZALVERO Connection Status - Not Connected
            [System.ComponentModel.Description("ZALVERO Connection Status - Connected")]Connected,//ZALVERO Connection Status - Connected
            [System.ComponentModel.Description("ZALVERO Connection Status - Trying To Connect")]TryingToConnect,//ZALVERO Connection Status - Trying To Connect
            [System.ComponentModel.Description("ZALVERO Connection Status - Other")]Other
        }


        /// <summary>
        /// Starts as NotConnected, the enum's first member with value 0, so a new instance can be
        /// started straight away.
        /// </summary>
        private enmZALVEROConnectionStatus m_connectionStatus;
        public enmZALVEROConnectionStatus ConnectionStatus {
            get { return m_connectionStatus; }
        }

        /// <summary>
        /// The accept thread adds to this list and the purging thread removes from it, each under a
        /// lock on the list itself. closeServer sets it to null only when killing the process.
        /// </summary>
        private ZALVEROSocketClientList m_ZALVEROClients = new ZALVEROSocketClientList();


        /// <summary>
        /// Pre-incremented for each accepted client, so the first client gets number 1. Replies are
        /// routed back to a client by this number.
        /// </summary>
        private int ZALVEROClientCounter = 0;
        private int m_ZALVEROPort = 9925;
        /// <summary>
        /// Used as the bind address when it contains a dot, and always as the target of the wake-up
        /// connection in closeServer.
        /// </summary>
        private String m_IMCIPAddress = "127.0.0.1";
        private Socket m_ZALVEROListener;
        private Thread m_ZALVEROServerThread;
        
        private Thread m_ZALVEROPurgingThread;
        /// <summary>
        /// Polled by the accept loop. Setting it alone does not end that loop, because Accept
        /// blocks until a connection arrives or the socket closes.
        /// </summary>
        private bool m_ZALVEROStopServer;
        private bool m_ZALVEROStopPurging;
        
        /// <summary>
        /// The state server settings below are filled from PARAMETERS messages and handed to the
        /// session queue by CreateQues.
        /// </summary>
        private String m_StateHostIPAddress = ""; 
        private int m_StateHostPort = 23;

        private String m_StateUserID = "";
        private String m_StatePassword = "";
        private String m_LUName = "";
        /// <summary>
        /// Passed to CheckHungSession on every timer tick and pushed into the session queue on
        /// start or change. Zero or negative values from PARAMETERS are ignored.
        /// </summary>
        private int m_sessionTimeout = 30;
        /// <summary>
        /// Copied into each new Request's TimeOutTime. A change affects only requests created
        /// afterwards.
        /// </summary>
        private int m_requestTimeout = 90;
        /// <summary>
        /// Zero by default, so StartZALVEROServer pushes it to the session queue only after a
        /// PARAMETERS message has set it.
        /// </summary>
        private int m_maxSessions;

        private RequestQue m_RequestQue;
        private SessionQue m_SessionQue;
        /// <summary>
        /// Static, so all instances share one 2000 ms timer. Each constructor adds this instance's
        /// handler to it.
        /// </summary>
        private static System.Timers.Timer m_Timer = new System.Timers.Timer(2000);
        /// <summary>
        /// Grows by one entry for each new correlation ID and is never cleared. It is used only to
        /// count unique IDs.
        /// </summary>
        private System.Collections.ArrayList correlationIDList = new System.Collections.ArrayList();

        /// <summary>
        /// Regsiter to interface plug
        /// </summary>
        public TCP_ZALVERO_Connection()
        {
            startTimer();
        }
        /// <summary>
        /// Register to interface plug
        /// </summary>
        /// <param name="IPAddress">IP Address of interace plug to connect to</param>
        /// <param name="hostPort">Port that interface plug is listening on</param>

        public TCP_ZALVERO_Connection(String IPAddress, int hostPort)
        {   
            // An empty string keeps the loopback default.
            if (IPAddress.Length > 0) 
            {
                m_IMCIPAddress = IPAddress;
            }

            m_ZALVEROPort = hostPort;
            startTimer();
        }


        /// <summary>
        /// Regsiter to interface plug
        /// </summary>
        /// <param name="hostPort">Port that interface plug is listening on</param>
        /// <param name="IPAddress">IP Address of interace plug to connect to</param>
        public TCP_ZALVERO_Connection(int hostPort, String IPAddress)
        {
            if (IPAddress.Length > 0)
            {
                m_IMCIPAddress = IPAddress;
            }

            m_ZALVEROPort = hostPort;
            startTimer();
        }

        /// <summary>
        /// Register to interface plug on port 9925
        /// </summary>
        /// <param name="IPAddress">IP Address of interace plug to connect to</param>
        public TCP_ZALVERO_Connection(String IPAddress)
        {
           
            
            if (IPAddress.Length > 0)
            {
                m_IMCIPAddress = IPAddress;
            }

            startTimer();
        }

        /// <summary>
        /// Registe to the host on the IP Address for the PC
        /// </summary>
        /// <param name="hostPort">Port that interface plug is listening on</param>
        public TCP_ZALVERO_Connection(int hostPort)
        {
            m_ZALVEROPort = hostPort;
            startTimer();
        }

        /// <summary>
        /// Every call adds another Elapsed handler to the shared static timer, so each live
        /// instance's handler runs on every tick.
        /// </summary>
        private void startTimer()
        {
            m_Timer.Elapsed += new ElapsedEventHandler(m_Timer_Elapsed);
            m_Timer.Enabled = true;
        }

        /// <summary>
        /// Start the ZALVERO listner thread
        /// </summary>
        public bool StartZALVEROServer()
        {
            
            int counter = 0;

            // If the server is already connected or connecting, the call returns false and changes
            // nothing.
            if (m_connectionStatus == enmZALVEROConnectionStatus.NotConnected)
            {
                m_connectionStatus = enmZALVEROConnectionStatus.TryingToConnect;

                m_ZALVEROClients.Clear();

                IPEndPoint ipZALVEROLocalEndPoint;
                // Text with no dot, such as a host name or an IPv6 literal, binds to every local
                // IPv4 interface instead of being parsed.
                if (m_IMCIPAddress.Contains(".")) 
                {
                    ipZALVEROLocalEndPoint = new IPEndPoint(IPAddress.Parse(m_IMCIPAddress), m_ZALVEROPort);
                }
                else 
                {
                    ipZALVEROLocalEndPoint = new IPEndPoint(IPAddress.Any, m_ZALVEROPort);
                }
                
                m_ZALVEROListener = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                try
                {

                    m_ZALVEROListener.Bind(ipZALVEROLocalEndPoint);
                }
                catch (SocketException sex)
                {
                    if (sex.SocketErrorCode != SocketError.Success) //Anything but success write it to the log
                    {
                        string errorString=sex.Message + " - Connection to ZALVERO State Plug - " + ipZALVEROLocalEndPoint.ToString();
                        LogFileHelper.writeToErrorLog(sex.ToString(), "Err", "TCP_ZALVERO_Connection.StartZALVEROServer", sex.ErrorCode, errorString);
                    }
                    // Every branch reports through setZALVEROInterfaceStatus, which resets the
                    // status to NotConnected, so StartZALVEROServer can be called again after a
                    // failed bind.
                    switch (sex.SocketErrorCode)
                    {
                        case SocketError.AddressAlreadyInUse:
                            setZALVEROInterfaceStatus("Address to ZALVERO State Plug Already in Use - " + ipZALVEROLocalEndPoint.ToString(), true);
                            return false;
                        case SocketError.AddressNotAvailable:
                            setZALVEROInterfaceStatus("Address to ZALVERO State Plug Not Available - " + ipZALVEROLocalEndPoint.ToString(), true);
                            return false;
                        case SocketError.ConnectionReset:
                            setZALVEROInterfaceStatus("Connection Reset to ZALVERO State Plug - " + ipZALVEROLocalEndPoint.ToString(), true);
                            return false;
                        case SocketError.IsConnected:
                            setZALVEROInterfaceStatus("Already Connected to ZALVERO State Plug - " + ipZALVEROLocalEndPoint.ToString(), true);
                            return false;
                        case SocketError.NetworkDown:
                            setZALVEROInterfaceStatus("Network is Down to ZALVERO State Plug - " + ipZALVEROLocalEndPoint.ToString(), true);
                            return false;
                        case SocketError.Success:
                            setZALVEROInterfaceStatus("Successfully Connected to ZALVERO State Plug!", false);
                            return true;
                        case SocketError.SystemNotReady:
                            setZALVEROInterfaceStatus("Network is Unavailable to ZALVERO State Plug - " + ipZALVEROLocalEndPoint.ToString(), true);
                            return false;
                        case SocketError.TimedOut:
                            setZALVEROInterfaceStatus("Connection Timed Out to ZALVERO State Plug - " + ipZALVEROLocalEndPoint.ToString(), true);
                            return false;
                        default:
                            setZALVEROInterfaceStatus(sex.Message + " - to ZALVERO State Plug - " + ipZALVEROLocalEndPoint.ToString(), true);
                            return false;
                    }
                }

                // Up to 10 pending connections wait in the backlog while the accept thread handles
                // the current one.
                m_ZALVEROListener.Listen(10);
                // Both flags are cleared before the threads start, so a stop from an earlier run
                // does not end the new loops at once.
                m_ZALVEROStopServer = false;
                m_ZALVEROStopPurging = false;
                m_ZALVEROServerThread = new Thread(new ThreadStart(ServerThreadStart));
                
                m_ZALVEROServerThread.Name = "ZALVEROServerThread";
                m_ZALVEROServerThread.Start();

                m_ZALVEROPurgingThread = new Thread(new ThreadStart(PurgingThreadStart));
                
                m_ZALVEROPurgingThread.Name = "ZALVEROPurgingthread";
                m_ZALVEROPurgingThread.Priority = ThreadPriority.Lowest;
                m_ZALVEROPurgingThread.Start();

                // The queues are rebuilt on each start with the stored state server settings. Any
                // max sessions or session timeout received earlier is then reapplied, and the
                // value the session queue returns is kept.
                m_connectionStatus = enmZALVEROConnectionStatus.Connected;
                CreateQues();
                if (m_maxSessions > 0)
                {
                    m_maxSessions=m_SessionQue.ChangeMaxSessions(m_maxSessions);
                }
                if (m_sessionTimeout > 0)
                {
                    m_sessionTimeout = m_SessionQue.ChangeSessionTimeout(m_sessionTimeout);
                }
               
                frmStatusMessageHelper.updateTextBox(frmStatusMessageHelper.enumFrmStatusTextType.ZALVEROServerIPAddress, m_IMCIPAddress);
                frmStatusMessageHelper.updateTextBox(frmStatusMessageHelper.enumFrmStatusTextType.ZALVEROServerPort, m_ZALVEROPort.ToString());
                return true;
            }
            else
            {
                return false;
            }                    

            

        }

        /// <summary>
        /// Writes the status text and optionally shows a modal error box, which blocks the calling
        /// thread until it is dismissed. It then marks the connection NotConnected and disconnects
        /// the listener if it reports being connected.
        /// </summary>
        private void setZALVEROInterfaceStatus(String strStatus,bool showMessageBox)
        {
            frmStatusMessageHelper.updateTextBox(frmStatusMessageHelper.enumFrmStatusTextType.ZALVEROInterfaceStatus, strStatus);
            if (showMessageBox==true)
            {
                 MessageBox.Show(strStatus, "Connection Error to ZALVERO State Plug", MessageBoxButtons.OK, MessageBoxIcon.Error);   
            }
            m_connectionStatus = enmZALVEROConnectionStatus.NotConnected;
            if (m_ZALVEROListener.Connected)
            {
                m_ZALVEROListener.Disconnect(true);
            }
        }
        
        /// <summary>
        /// Finalization runs killServer, which closes everything and exits the process.
        /// </summary>
        ~TCP_ZALVERO_Connection()
        {
            killServer(Events.enmSessionShutdownReason.Unknown);
        }

        /// <summary>
        /// Closes with killServer true, so the client list is also set to null, then forces a
        /// collection and ends the process. Environment.Exit(-1) terminates with exit code -1 even
        /// though Application.Exit returns to this method.
        /// </summary>
        public void killServer(enmSessionShutdownReason enmShutDownReason)
        {
            
            closeServer(true, enmShutDownReason);

            m_connectionStatus = enmZALVEROConnectionStatus.NotConnected;

            GC.Collect();
            GC.WaitForPendingFinalizers();

            //Terminate the app.
            Application.Exit();
            System.Environment.Exit(-1);
           
        }



        /// <summary>
        /// Unlike killServer, this keeps the process and the client list object, so
        /// StartZALVEROServer can run again. The status form fields are reset to placeholder text.
        /// </summary>
        public  void stopServer(enmSessionShutdownReason enmShutDownReason)
        {
            closeServer(false, enmShutDownReason);

            frmStatusMessageHelper.updateTextBox(frmStatusMessageHelper.enumFrmStatusTextType.ZALVEROServerIPAddress, "none");
            frmStatusMessageHelper.updateTextBox(frmStatusMessageHelper.enumFrmStatusTextType.ZALVEROServerPort, "0");
            frmStatusMessageHelper.updateTextBox(frmStatusMessageHelper.enumFrmStatusTextType.ZALVEROServerStatus, "Not Connected");
            frmStatusMessageHelper.updateTextBox(frmStatusMessageHelper.enumFrmStatusTextType.StateServerIPAddress, "none");
            frmStatusMessageHelper.updateTextBox(frmStatusMessageHelper.enumFrmStatusTextType.StateServerPort, "0");
            frmStatusMessageHelper.updateTextBox(frmStatusMessageHelper.enumFrmStatusTextType.StateServerStatus, "Not Connected");
            m_connectionStatus = enmZALVEROConnectionStatus.NotConnected;
        }

        /// <summary>
        /// Disonnect from the ZALVERO
        /// </summary>

        private void closeServer(bool killServer, enmSessionShutdownReason enmShutDownReason)
        {
            if (m_SessionQue != null)
            {
                m_SessionQue.ShutdownSessions(true,  enmShutDownReason);
                m_SessionQue = null;
            }

            if (m_RequestQue != null)
            {
                // GetNextRequest is called until it returns null, so every pending request is
                // discarded without a reply to its client.
                Request request=m_RequestQue.GetNextRequest();
                while (request != null)
                {
                    request = null;
                    request = m_RequestQue.GetNextRequest();
                }

                m_RequestQue = null;
            }

            m_ZALVEROStopServer = true;
            // The accept thread is blocked in Accept. Connecting a throwaway socket to our own
            // endpoint makes Accept return, and the loop then sees the stop flag.
            if (m_ZALVEROListener != null && m_ZALVEROListener.Blocking==true)
            {
                Socket theSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                theSocket.Connect(m_IMCIPAddress, m_ZALVEROPort);
                theSocket.Shutdown(SocketShutdown.Both);
                theSocket.Close();

            }

            if (m_ZALVEROServerThread != null)
            {
                // Waits up to 1000 ms for the accept loop to end before aborting it.
                m_ZALVEROServerThread.Join(1000);	// Give it a chance to terminate gracefully
                if (m_ZALVEROServerThread.IsAlive)
                    m_ZALVEROServerThread.Abort();
                m_ZALVEROServerThread = null;	// Should be garbage collected to free as many resources as possible
            }

            // Shutdown our side and close the socket for good:
            if (m_ZALVEROListener != null)
            {
                if (m_ZALVEROListener.Connected)
                { 
                    m_ZALVEROListener.Shutdown(SocketShutdown.Both);
                    
                }
                // Closing the listener also makes any Accept still waiting throw, which ends the
                // accept loop.
                m_ZALVEROListener.Close();  // Will throw an exception (SocketException) in ServerThreadStart, easy way to kill the thread that's waiting in Accept()
            }

           
            // Clean out the purging thread
            m_ZALVEROStopPurging = true;

            if (m_ZALVEROPurgingThread != null)
            {
                // Waits up to 1500 ms, longer than the purging loop's 1000 ms sleep, so a sleeping
                // purge pass can wake and see the flag.
                m_ZALVEROPurgingThread.Join(1500);	// Give it a chance to terminate gracefully
                
                if (m_ZALVEROPurgingThread.IsAlive)
                    m_ZALVEROPurgingThread.Abort();
                m_ZALVEROPurgingThread = null;	// Should be garbage collected to free as many resources as possible
            }

            if (m_ZALVEROClients != null)
            {
                m_ZALVEROClients.Clear();

                // Only a kill drops the list object. A plain stop keeps the emptied list so a
                // restart can reuse it.
                if (killServer == true)
                {
                    m_ZALVEROClients = null;
                }
            }

            m_ZALVEROListener = null;
            
           
        }
        
        /// <summary>
        /// Raised by a client socket's listener and run on that client's thread, so several clients
        /// can reach parseZALVEROData at the same time.
        /// </summary>
        private void onZALVEROSocketDataReceived(Object sender, ZALVEROSocketDataReceivedEventArgs e)
        {


            parseZALVEROData(e.ZALVEROClientDataReceived, e.ZALVEROClientDataReceivedLength, e.ZALVEROClientNumber);
            frmStatusMessageHelper.incrementMessageCounter(frmStatusMessageHelper.enumFrmStatusMessageType.ZALVEROMessageReceived);
            frmStatusMessageHelper.updateTextBox(frmStatusMessageHelper.enumFrmStatusTextType.ZALVEROInterfaceStatus, "Connected");

        }

        /// <summary>
        /// Both the session queue and the request queue raise this. The reply goes to the client
        /// number stored on the request, and then dispatch runs again, since a session may now be
        /// free for the next waiting request.
        /// </summary>
        private void _RequestCompleted(Object sender, RequestCompletedEventArgs e)
        {
            m_ZALVEROClients.sendData(e.ClientNumber, e.RequestData, true);
            ProcessRequest();
        }





        /// <summary>
        /// Stale requests are removed first. Requests are then taken from the request queue and
        /// offered to the session queue while it keeps accepting them. Example: with three queued,
        /// if the first two are accepted and the third refused, the loop stops with the third still
        /// held, and it is handed back through NewRequest. If the queue empties instead, request is
        /// null and nothing is re-queued.
        /// </summary>
        private void ProcessRequest()
        {
            m_RequestQue.staleRequests();
            Boolean hasRequest=(m_RequestQue.NumberRequests > 0);
            Request request = null;
            if (hasRequest)
            {
                request = m_RequestQue.GetNextRequest();
            }

            while (hasRequest && request != null)
            {
                hasRequest = m_SessionQue.ProcessRequest(request);
                if (hasRequest == true)
                {
                    request = m_RequestQue.GetNextRequest();
                }

                if (request == null)
                {
                    hasRequest = false;
                }
            }



            if (request != null)
            {
                m_RequestQue.NewRequest(request);
            }


        }

        /// <summary>
        /// Runs on a thread-pool thread every 2000 ms, separately from the socket threads that also
        /// call ProcessRequest.
        /// </summary>
        private void m_Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (m_SessionQue != null)
            {
                m_SessionQue.CheckHungSession(m_sessionTimeout);
            }
            if (m_RequestQue != null)
            {
                ProcessRequest();
            }

        }



        /// <summary>
        /// Any SocketException, including the one caused when closeServer closes the listener, sets
        /// the stop flag. The thread then accepts no more clients until StartZALVEROServer runs
        /// again.
        /// </summary>
        private void ServerThreadStart()
        {
            Socket aClient = null;
            ZALVEROSocketClient aZALVEROClient = null;

            while (!m_ZALVEROStopServer)
            {
                try
                {
                    aClient = m_ZALVEROListener.Accept();
                    // The wake-up connection from closeServer arrives after the stop flag is set,
                    // so it is never registered as a client.
                    if (m_ZALVEROStopServer == false)
                    {
                        int aZALVEROClientCounter = ++ZALVEROClientCounter;
                        LogFileHelper.writeTCPConnectionToLog((IPEndPoint)aClient.LocalEndPoint, LogFileHelper.writeLogDataType.ZALVERO_INTERFACE_RECEIVE, aZALVEROClientCounter);
                        LogFileHelper.writeTCPConnectionToLog((IPEndPoint)aClient.RemoteEndPoint, LogFileHelper.writeLogDataType.ZALVERO_INTERFACE_SEND, aZALVEROClientCounter);
                        // The data handler is attached before the client is added and its listener
                        // started, so no received data is missed.
                        aZALVEROClient = new ZALVEROSocketClient(aClient, aZALVEROClientCounter);
                        aZALVEROClient.ZALVEROSocketDataReceived += new ZALVEROSocketDataReceivedEventHandler(onZALVEROSocketDataReceived);
                        lock (m_ZALVEROClients)
                        {
                            m_ZALVEROClients.Add(aZALVEROClient);
                        }
                        //Spawn ZALVEROSocketListenerThread
                        aZALVEROClient.StartZALVEROSocketListener();

                    }
                }
                catch (SocketException sex)
                {
                    m_ZALVEROStopServer = true;
                    LogFileHelper.writeToErrorLog(sex.ToString(), "Err", "TCP_ZALVERO_Connection.ServerThreadStart", sex.ErrorCode, sex.Message);
                }
            }
        }

        /// <summary>
        /// Once a second, collects clients flagged MarkedForDeletion, stops their listeners and
        /// detaches the data handler. They are removed by client number in a second pass, after the
        /// foreach over the list has finished.
        /// </summary>
        private void PurgingThreadStart()
        {
            while (!m_ZALVEROStopPurging)
            {
                System.Collections.ArrayList DeleteList = new ArrayList();
                lock (m_ZALVEROClients)
                {
                    foreach (ZALVEROSocketClient zalveRoClient in m_ZALVEROClients)
                    {
                        if (zalveRoClient.MarkedForDeletion)
                        {
                            DeleteList.Add(zalveRoClient);
                            zalveRoClient.SocketListenerStop();
                            // Removing a new delegate for the same method and target detaches the
                            // handler added in ServerThreadStart, because delegate equality
                            // compares method and target.
                            zalveRoClient.ZALVEROSocketDataReceived -= new ZALVEROSocketDataReceivedEventHandler(onZALVEROSocketDataReceived);
                        }
                    }

                    for (int i = 0; i < DeleteList.Count; i++)
                    {
                        m_ZALVEROClients.Remove(((ZALVEROSocketClient)DeleteList[i]).ZALVEROClientNumber);
                    }
                }
                DeleteList = null;
                Thread.Sleep(1000);
            }
        }




        




        /// <summary>
        /// Expects segments split by '~' with each one "KEY/value", for example
        /// "PARAMETERS~MAXSESSIONS/5~SESSIONTIMEOUT/40", which gives iMaxSessions 5 and
        /// iSessionTimeout 40. Only the text up to a second '/' is taken as the value. Keys are
        /// case-sensitive, and unknown keys are ignored.
        /// </summary>
        private void ParseParameters(String strData)
        {
            Int32 temp;
            // The state server settings start from the current values, so keys that are missing
            // leave them as they are. The three numeric limits start at 0 instead.
            String strStateHostIPAddress = m_StateHostIPAddress;
            int iStateHostPort = m_StateHostPort;
            String strStateUserID = m_StateUserID;
            String strStatePassword = m_StatePassword;
            int iMaxSessions=0;
            int iSessionTimeout=0;
            int iRequestTimeout = 0;

            String[] strLine = strData.Split('~');

            for (int i = 0; i < strLine.Length; i++)
            {
                if (strLine[i] != "PARAMETERS")
                {
                    String[] strPortion = strLine[i].Split('/');

                    switch (strPortion[0])
                    {
                        case "MAXSESSIONS":
                            if (int.TryParse(strPortion[1], out temp))
                            {
                                iMaxSessions = temp;
                            }
                            break;
                        case "SESSIONTIMEOUT":
                            if (int.TryParse(strPortion[1], out temp))
                            {
                                iSessionTimeout = temp;
                            }
                            break;
                        case "REQUESTTIMEOUT":
                            if (int.TryParse(strPortion[1], out temp))
                            {
                                iRequestTimeout = temp;
                            }
                            break;

                        case "STATESERVERIPADDRESS":
                            strStateHostIPAddress = strPortion[1];
                            break;

                        case "STATESERVERPORT":
                            if (int.TryParse(strPortion[1], out temp))
                            {
                                iStateHostPort = temp;
                            }
                            break;

                        case "LULIST":
                            m_LUName = strPortion[1];
                            break;

                        case "STATEUSERID":
                            strStateUserID = strPortion[1];
                            break;

                        case "STATEPASSWORD":
                            strStatePassword = strPortion[1];
                            break;


                    }

                }
            }

            // A change to host, port, user or password rebuilds both queues through CreateQues,
            // which replaces the old queue objects. A new LULIST value alone is stored but reaches
            // the session queue only on the next rebuild.
            if (strStateHostIPAddress != m_StateHostIPAddress || iStateHostPort != m_StateHostPort || strStateUserID != m_StateUserID || strStatePassword != m_StatePassword)
            {
                m_StateHostIPAddress = strStateHostIPAddress;
                m_StateHostPort = iStateHostPort;
                m_StateUserID = strStateUserID;
                m_StatePassword = strStatePassword;
                CreateQues();

            }

            // iMaxSessions is 0 when the message has no MAXSESSIONS key, so a message without it
            // pushes 0 whenever the current value differs.
            if (m_maxSessions != iMaxSessions)
            {
                m_maxSessions=m_SessionQue.ChangeMaxSessions(iMaxSessions);
            }

            // A session timeout of 0, whether missing or unparsable, leaves the current timeout
            // unchanged.
            if (iSessionTimeout > 0 && m_sessionTimeout != iSessionTimeout)
            {
                m_sessionTimeout = m_SessionQue.ChangeSessionTimeout(iSessionTimeout);
            }

            if (iRequestTimeout > 0)
            {
                m_requestTimeout = iRequestTimeout;
            }

            frmStatusMessageHelper.updateTextBox(frmStatusMessageHelper.enumFrmStatusTextType.StateServerIPAddress, m_StateHostIPAddress);
            frmStatusMessageHelper.updateTextBox(frmStatusMessageHelper.enumFrmStatusTextType.StateServerPort, m_StateHostPort.ToString());

        }

        /// <summary>
        /// Creates new session and request queues and attaches this instance's handlers to them.
        /// The state server settings are then pushed in, credentials first.
        /// </summary>
        private void CreateQues()
        {
            m_SessionQue = new SessionQue();
            m_RequestQue = new RequestQue();

            m_SessionQue.RequestCompleted += new RequestCompletedEventHandler(_RequestCompleted);
            m_SessionQue.RequestUpdated += new RequestUpdatedEventHandler(_RequestUpdated);
            m_SessionQue.CollectConnectionStatus += new CollectConnectionStatusEventHandler(m_SessionQue_CollectConnectionStatus);

            m_RequestQue.RequestCompleted += new RequestCompletedEventHandler(_RequestCompleted);


            //Change username and password...did this first because we want any LU's to
            //use this user with and sessions we create
            

            m_SessionQue.StateUserID = m_StateUserID;
            m_SessionQue.StatePassword = m_StatePassword;
            m_SessionQue.ChangeLUList(m_LUName);
            m_SessionQue.ChangeStateServer(m_StateHostIPAddress, m_StateHostPort);

        }




        /// <summary>
        /// Progress updates are forwarded to the originating client. Unlike _RequestCompleted, no
        /// further dispatch runs here.
        /// </summary>
        private void _RequestUpdated(object sender, RequestUpdatedEventArgs e)
        {
           
            m_ZALVEROClients.sendData(e.ClientNumber, e.RequestData, true);
         
        }


        /// <summary>
        /// Sends the session queue's status text to every client in the list. The loop runs without
        /// taking the list lock that the accept and purging threads use.
        /// </summary>
        private void m_SessionQue_CollectConnectionStatus(object sender, CollectConnectionStatusEventArgs e)
        {

            foreach (ZALVEROSocketClient item in m_ZALVEROClients)
            {
                item.Send(e.Status, true);             
            }
        }


        /// <summary>
        /// Decodes as ASCII and strips every leading char 2 (STX) and trailing char 3 (ETX).
        /// Example: bytes 02 'O' 'K' 03 give "OK".
        /// </summary>
        private static String GetMessage(byte[] aryRet)
        {

            return Encoding.ASCII.GetString(aryRet).TrimStart(Convert.ToChar(2)).TrimEnd(Convert.ToChar(3));
        }

        

        /// <summary>
        /// Skips leading zero bytes within the first aryRetLen bytes and copies the rest. Example:
        /// aryRetLen 8 with two leading zeros gives a 6-byte message starting at index 2. If all of
        /// them are zero, the size is 0 and the message is an empty string.
        /// </summary>
        public void parseZALVEROData(byte[] aryRet, int aryRetLen, int clientNumber)
        {
               

            if (aryRet.Length !=0 ) 
            {
               
                int i;
                for (i = 0; i < aryRetLen && aryRet[i] == 0; i++)
                {
                }

                int size = aryRetLen - i;
               
                byte[] dataMessage = new byte[size];
               

                System.Array.Copy(aryRet, i, dataMessage, 0, size);                    

                String mystring = GetMessage(dataMessage);

                // Compared after framing is stripped, so only the exact text "DISCONNECTED"
                // matches. The process then ends through killServer.
                if (mystring == "DISCONNECTED")
                {
                    m_SessionQue.ShutdownSessions(true, enmSessionShutdownReason.ZALVERORequest);
                    killServer(enmSessionShutdownReason.ZALVERORequest);
                    return;
                }
                
                if (mystring.StartsWith("PARAMETERS") == true)
                {
                    ParseParameters(mystring);
                    return;
                }

                // The request carries the client number, so its completion and updates are sent
                // back to the same socket.
                Request request = new Request(clientNumber);
                request.IncludeInStats = true;
                request.TimeOutTime = m_requestTimeout;
                frmStatusMessageHelper.incrementMessageCounter(frmStatusMessageHelper.enumFrmStatusMessageType.RequestNew);
                request.ParseRequest(mystring);

                if (!correlationIDList.Contains(request.CorrelationID))
                {
                    correlationIDList.Add(request.CorrelationID);
                    frmStatusMessageHelper.incrementMessageCounter(frmStatusMessageHelper.enumFrmStatusMessageType.UniqueCorrelationID);
                }
 

                // The request is dispatched at once rather than waiting for the next timer tick.
                // If it is refused, ProcessRequest puts it back in the queue.
                m_RequestQue.NewRequest(request);



                ProcessRequest();
            
            }
        }





    }
}
