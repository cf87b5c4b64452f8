/*
 * Keeps one TCP client connection for AVL traffic and turns the received text into vehicle
 * positions on the shared event board. Socket callbacks append received text to a locked string
 * buffer. A one-second timer takes at most one complete <AVLMSG>…</AVLMSG> frame per tick, parses
 * its MDATA vehicle list and posts an OtherUnitLocationUpdateEventArgs. In the other direction,
 * OtherUnitLocationRequestEventArgs from the board are sent over the socket while connected.
 * StartUpClientSocketManager must run before StartClient, TryToReconnect or StopClient, since
 * those use the socket object and timer it creates, and SetUpEventBoard must run before any frame
 * is parsed.
 */
using System;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using System.Timers;
using System.Net.Sockets;

using QuaveVik.Zalvero.AVL.Tools.DBHelper;
using QuaveVik.Zalvero.AVL.Tools.DTO;
using QuaveVik.Zalvero.AVL.Client.ClientEventArgs;
using QuaveVik.Zalvero.AVL.Tools;
using QuaveVik.Zalvero.EventTools.EventBoard;
using QuaveVik.Zalvero.AVL.Tools.ConnectionDevices.ClientSocket;
using QuaveVik.Zalvero.AVL.Tools.ConnectionDevices.ClientSocket.EventArgs;
using QuaveVik.Zalvero.AVL.Client.BoardEvents;

namespace QuaveVik.Zalvero.AVL.Client.Managers
{
    class ClientSocketManager : IEventBoardSubscriber
    {
        /// <summary>
        /// Raised with a label name ("lblDesc" or "lblConnectStatus") and the text for it; the
        /// subscriber decides where that text is shown.
        /// </summary>
        public event ClientSocketManagerUpdateTextEventHandler ClientManagerUpdateDescription;

        private AsyncClient _clientWinsock;

        private string _ipAddress;
        private int _ipPort;
        AddressFamily _ipAddressFamily = AddressFamily.InterNetwork;
        /// <summary>
        /// Seconds that must pass since the last connection attempt before TryToReconnect retries.
        /// </summary>
        int _clientReconnectInterval = 30;
        /// <summary>
        /// Set true only by onClientConnected and false by the error and disconnect handlers; sends
        /// are skipped while it is false.
        /// </summary>
        private bool _bClientConnected;
        private string _localPort = "";
        private string _localIPAddress = "";
        DateTime _lastConnectionTryTime;
        private EventBoard _eventBoard;

        /// <summary>
        /// Received text not yet cut into frames; appended by onClientDataReceived and consumed by
        /// GetMessage, both under _bufferLock. Null until the first data arrives.
        /// </summary>
        private string _clientSocketBuffer;
        private System.Timers.Timer _bufferTimer;
        private object _bufferLock = new object();


        protected void OnClientManagerUpdateDescription(object sender, string labelName, string labelText)
        {
            // With no subscriber the text is dropped.
            if (ClientManagerUpdateDescription != null)
            {
                ClientSocketManagerUpdateTextEventArgs teea = new ClientSocketManagerUpdateTextEventArgs();
                teea.labelName = labelName;
                teea.labelText = labelText;
                ClientManagerUpdateDescription(sender, teea);
            }
        }
        public bool bClientConnected
        {
            get
            {
                return _bClientConnected;
            }
            set
            {
                _bClientConnected = value;
            }
        }
        public string LocalIP
        {
            get
            {
                return _localIPAddress;
            }
        }

        public ClientSocketManager()
        {

        }

        public void StartUpClientSocketManager()
        {
            // Handlers are wired once here; reconnects only stop and restart this same
            // AsyncClient.
            _clientWinsock = new AsyncClient();
            _clientWinsock.ClientSocketError += new ClientSocketErrorEventHandler(onClientError);
            _clientWinsock.ClientSocketConnected += new ClientSocketConnectedEventHandler(onClientConnected);
            _clientWinsock.ClientSocketDataReceived += new ClientSocketDataReceivedEventHandler(onClientDataReceived);
            _clientWinsock.ClientSocketDisConnected += new ClientSocketDisConnectedEventHandler(onClientDisConnected);
            // 1000 ms interval; the timer starts disabled and only StartClientConnection turns it
            // on.
            _bufferTimer = new System.Timers.Timer(1000);
            _bufferTimer.Elapsed += new ElapsedEventHandler(OnTimerTick);
        }
        public void ShutDownClientSocketManager()
        {
            if(_clientWinsock != null)
            {
                // Removing new delegate instances works because delegates compare equal by target
                // and method.
                _clientWinsock.ClientSocketError -= new ClientSocketErrorEventHandler(onClientError);
                _clientWinsock.ClientSocketConnected -= new ClientSocketConnectedEventHandler(onClientConnected);
                _clientWinsock.ClientSocketDataReceived -= new ClientSocketDataReceivedEventHandler(onClientDataReceived);
                _clientWinsock.ClientSocketDisConnected -= new ClientSocketDisConnectedEventHandler(onClientDisConnected);
                _clientWinsock = null;
            }
            if(_bufferTimer != null)
            {
                _bufferTimer.Elapsed -= new ElapsedEventHandler(OnTimerTick);
                _bufferTimer.Dispose();
                _bufferTimer = null;
            }
        }
        public void SetUpEventBoard(EventBoard refEventBoard)
        {
            _eventBoard = refEventBoard;
            _eventBoard.AddSubscriber(this);
        }
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            if (e is OtherUnitLocationRequestEventArgs)
            {
                onOtherUnitLocationRequest(sender, (OtherUnitLocationRequestEventArgs)e);
            }
        }

        protected void PostDataForMap(string messageReceived)
        {
            // The list sits between "<MDATA>|" (8 characters, hence the +8) and
            // "|</MDATA></AVLMSG>"; e.g. "<AVLMSG><MDATA>|A|B|</MDATA></AVLMSG>" gives "A|B",
            // split into two entries.
            int startingPostion = messageReceived.IndexOf("<MDATA>|");
            startingPostion = startingPostion + 8;
            int endingPosition = messageReceived.IndexOf("|</MDATA></AVLMSG>");

            string[] vehicleStrArray = messageReceived.Substring(startingPostion, endingPosition - startingPostion).Split('|');

            // Entries whose latitude or longitude comes out as 0 are dropped: the slot is nulled
            // and i is not advanced, so the next entry reuses it, and Array.Resize trims to the i
            // entries kept. E.g. A at (0, 0) then a valid B leaves one element, B.
            AVLData[] vehicleArray = new AVLData[vehicleStrArray.Count()];
            int i = 0;
            foreach (string vehicleString in vehicleStrArray)
            {
                if (vehicleString != null)
                {
                    if(vehicleArray[i] == null)
                    { vehicleArray[i] = new AVLData(); }
                    vehicleArray[i].receiveData(vehicleString);
                    if (vehicleArray[i].decimalLatitude == 0.00 || vehicleArray[i].decimalLongitude == 0.00)
                    {
                        vehicleArray[i] = null;
                    }
                    else
                    {
                        i++;
                    }
                }
            }
            Array.Resize(ref vehicleArray, i);
            // Posted even when no entry survives, as an empty array.
            _eventBoard.PostEvent(this, new OtherUnitLocationUpdateEventArgs(vehicleArray));
        }

        private void onOtherUnitLocationRequest(object sender, OtherUnitLocationRequestEventArgs e)
        {
            AVLUnitRequest avlRequest = e.AVLOtherUnitRequest;

            if (_bClientConnected)
            {
                // Requests made while disconnected are dropped, not queued.
                _clientWinsock.Send(avlRequest.buildData());
            }

        }
        private void OnTimerTick(Object source, ElapsedEventArgs e)
        {
            // Disabled while working so a slow parse cannot overlap the next Elapsed; the finally
            // block turns it back on for every path, including the return in catch. Each tick
            // handles one frame at most, so a backlog drains one frame per second.
            _bufferTimer.Enabled = false;
            try
            {

                string message = GetMessage();
                if (message != String.Empty)
                {
                    PostDataForMap(message);
                }
            }
            catch (Exception error)
            {

                // The failing frame has already been cut from the buffer, so it is logged and
                // lost.
                ErrorLog.LogError(" ClientSocketManager buffer timer error " + error.TargetSite.DeclaringType.Name, error.TargetSite.Name, error.GetType().ToString(), error.ToString());
                return; //returning on purpose here
            }
            finally
            {
                _bufferTimer.Enabled = true;
            }
        }
        private string GetMessage()
        {
            if (_clientSocketBuffer == null)
            {
                return ("");
            }

            string newMessage;
            lock (_bufferLock)
            {


                // Text before the start delimiter is discarded so the buffer begins at a frame
                // start. E.g. "xx<AVLMSG>a</AVLMSG><AVLMSG>b" returns "<AVLMSG>a</AVLMSG>" and
                // leaves "<AVLMSG>b" for a later tick.
                int startingPosition = _clientSocketBuffer.IndexOf(Program.AVLSOM);
                if (startingPosition == -1)
                {
                    return ("");
                }
                _clientSocketBuffer = _clientSocketBuffer.Substring(startingPosition);


                int endingPosition = _clientSocketBuffer.IndexOf(Program.AVLEOM);
                // An incomplete frame stays buffered until more data completes it.
                if (endingPosition == -1)
                {
                    return ("");
                }
                newMessage = _clientSocketBuffer.Substring(0, endingPosition + Program.AVLEOM.Length);
                if (ErrorLog.bLogErrors)
                {
                    ErrorLog.LogError("ClientSocketManager", "GetMessage", "MessageFound", newMessage + "<end>");
                }
                _clientSocketBuffer = _clientSocketBuffer.Substring(endingPosition + Program.AVLEOM.Length);
            }

            // Any AVLINTMSG text inside the extracted frame is rewritten as AVLMSG before parsing.
            return newMessage != null ? newMessage.Replace("AVLINTMSG", "AVLMSG") : "";
        }
        public void StartClient(string ipAddress, int ipPort, AddressFamily ipAddressFamily)
        {
            // A null address keeps the previous settings and starts nothing.
            if (ipAddress != null)
            {
                _ipAddress = ipAddress;
                _ipPort = ipPort;
                _ipAddressFamily = ipAddressFamily;
                StartClientConnection();
            }
        }
        public void StopClient()
        {
            StopClientConnection(false);
        }
        public bool SendData(string dataToSend)
        {
            if (_bClientConnected)
            {
                _clientWinsock.Send(dataToSend);
                return true;
            }
            else
            {
                return false;
            }
        }
        public void TryToReconnect()
        {
            TimeSpan t = DateTime.Now.Subtract(_lastConnectionTryTime);
            // Seconds since the last attempt, built from the minute and second parts; e.g. 1 min 5
            // s gives 65, above the default 30, so the connection is force-stopped and restarted.
            int totalSeconds = t.Minutes * 60 + t.Seconds;
            if (totalSeconds > _clientReconnectInterval)
            {
                // Forced because after an error or disconnect the connected flag is already false
                // and an unforced stop would do nothing.
                StopClientConnection(true);
                StartClientConnection();
            }
        }
        private void StartClientConnection()
        {

            // Delimiters, endpoint and attempt time are set before StartClient so the attempt uses
            // current values and TryToReconnect measures from it.
            _clientWinsock.MsgStartDelim = Program.AVLSOM;
            _clientWinsock.MsgEndDelim = Program.AVLEOM;
            _clientWinsock.RemoteHostIP = _ipAddress;
            _clientWinsock.RemoteHostPort = _ipPort;
            _clientWinsock.RemoteHostAddressFamily = _ipAddressFamily;
            _lastConnectionTryTime = DateTime.Now;
            _bufferTimer.Enabled = true;

            _clientWinsock.StartClient();


        }
        private void StopClientConnection(bool forceClose)
        {
            // Unforced and not connected, nothing happens and the buffer timer keeps running.
            if (_bClientConnected || forceClose)
            {
                _clientWinsock.StopClient();
                _bufferTimer.Enabled = false;
            }
        }
        protected void onClientError(object sender, ClientSocketErrorEventArgs e)
        {
            _bClientConnected = false;
            // The exception text goes to lblDesc and "Error" to lblConnectStatus.
            OnClientManagerUpdateDescription(sender, "lblDesc", "Client error- " + e.ClientExceptionMessage.ToString());
            OnClientManagerUpdateDescription(sender, "lblConnectStatus", "Error");
        }
        protected void onClientConnected(object sender, ClientSocketConnectedEventArgs e)
        {
            _bClientConnected = true;
            _localIPAddress = e.LocalIPAddress;
            _localPort = e.LocalPort.ToString();
            OnClientManagerUpdateDescription(sender, "lblConnectStatus", "Connected");
        }
        protected void onClientDisConnected(object sender, ClientSocketDisConnectedEventArgs e)
        {
            _bClientConnected = false;
            OnClientManagerUpdateDescription(sender, "lblConnectStatus", "DisConnected");
        }
        protected void onClientDataReceived(object sender, ClientSocketDataReceivedEventArgs e)
        {
            // Every received chunk is echoed to lblDesc before it is buffered.
            OnClientManagerUpdateDescription(sender, "lblDesc", "Client msg: " + e.ClientDataReceived.ToString());

            lock (_bufferLock)
            {
                // Appended under the lock because GetMessage reads and trims the same string from
                // the timer.
                _clientSocketBuffer += e.ClientDataReceived.ToString();
            }

        }
    }



}
