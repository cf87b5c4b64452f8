using System;
using QuaveVik.Zalvero.AVL.Tools.ConnectionDevices.ServerSocket;
using QuaveVik.Zalvero.AVL.Client.ClientEventArgs;
using QuaveVik.Zalvero.AVL.Client.BoardEvents;
using QuaveVik.Zalvero.EventTools.EventBoard;
using QuaveVik.Zalvero.AVL.Tools;
using QuaveVik.Zalvero.AVL.Tools.DTO;

namespace QuaveVik.Zalvero.AVL.Client.Managers
{
    /// <summary>
    /// this class contains all the code for manageing the IP server socket
    /// </summary>
    class ServerSocketManager:IEventBoardSubscriber
    {
        private AsyncServer _gisServer = null;
        private EventBoard  _eventBoard = null;
        private string _serverSocketBuffer = null;
        private System.Timers.Timer _serverBufferTimer = null;


        public event ServerSocketManagerUpdateTextEventHandler ServerManagerUpdateDescription;
        protected void OnServerManagerUpdateDescription(Object sender, string labelName, string labelText)
        {

            if (ServerManagerUpdateDescription != null)
            {
                ServerSocketManagerUpdateTextEventArgs args = new ServerSocketManagerUpdateTextEventArgs();
                args.labelName = labelName;
                args.labelText = labelText;
                ServerManagerUpdateDescription(sender,args);
            }
        }

        /// <summary>
        ///  Constructor 
        /// </summary>
        public ServerSocketManager()
        {

        }

        //This is the string synchronization object; Lock this object's access when performing translation operations.
        private System.Object _serverbufferLock = new System.Object();

        /// <summary>
        /// start up event handler for IP Server subscribe to its events
        /// </summary>
        public void StartUpServerSocketManager()
        {

            this._gisServer = new AsyncServer();
            this._gisServer.ServerError += new ServerErrorEventHandler(onServerError);
            this._gisServer.ServerListening += new ServerListeningEventHandler(onServerListening);
            this._gisServer.ServerDataReceived += new ServerDataReceivedEventHandler(onServerDataReceived);
            this._gisServer.ServerClientConnected += new ClientConnectedEventHandler(onClientConnectedToServer);
            this._gisServer.ServerClientDisConnected += new ClientDisConnectedEventHandler(onClientDisConnectedFromServer);

            // now setup the serverbuffer timer thread
            this._serverBufferTimer = new System.Timers.Timer(150);
            _serverBufferTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnTimerTick);


        }
        /// <summary>
        /// event handler for shutdown of IP Server unsubscribe to its events
        /// </summary>
        public void ShutDownServerSocketManager()
        {
            if (this._gisServer != null)
            {
                this._gisServer.ServerError -= new ServerErrorEventHandler(onServerError);
                this._gisServer.ServerListening -= new ServerListeningEventHandler(onServerListening);
                this._gisServer.ServerDataReceived -= new ServerDataReceivedEventHandler(onServerDataReceived);
                this._gisServer.ServerClientConnected -= new ClientConnectedEventHandler(onClientConnectedToServer);
                this._gisServer.ServerClientDisConnected -= new ClientDisConnectedEventHandler(onClientDisConnectedFromServer);

                this._gisServer = null;
            }
            if (this._serverBufferTimer != null)
            {
                this._serverBufferTimer.Elapsed -= new System.Timers.ElapsedEventHandler(OnTimerTick);
                this._serverBufferTimer.Dispose();
                this._serverBufferTimer = null;
            }

        }

        /// <summary>
        /// Start Listening for serversockets connections
        /// </summary>
        /// <param name="serverName"></param>
        /// <param name="serverListenIPAddress"></param>
        /// <param name="serverListenPort"></param>
        public void StartServer(string serverName, string serverListenIPAddress, string serverListenPort)
        {
            // First we configure the server up with all the parameters the user has
            // entered
            _gisServer.ServerName = serverName;
            _gisServer.ListenIPAddress = serverListenIPAddress;

            _gisServer.ListenPort = int.Parse(serverListenPort);

            _gisServer.MsgStartDelim = "<AVLMSG>";
            _gisServer.MsgEndDelim = "</AVLMSG>";
            // and finally here is where we 
            // just start up the server and begin listening
            // for new connections
            _gisServer.ServerStartListening(System.Net.Sockets.AddressFamily.InterNetwork,
                                            System.Net.Sockets.SocketType.Stream,
                                            System.Net.Sockets.ProtocolType.Tcp);
            _serverBufferTimer.Enabled = true;
        }

        /// <summary>
        /// Close all serversockets
        /// </summary>
        public void StopServer()
        {
            _gisServer.ServerClose();
            _serverBufferTimer.Enabled = false;
        }

        /// <summary>
        ///  initialize the event board for rasing AVL events
        /// </summary>
        /// <param name="refEventBoard"></param>

        public void SetUpEventBoard(EventBoard refEventBoard)
        {
            this._eventBoard = refEventBoard;
            this._eventBoard.AddSubscriber(this);
        }


        /// <summary>
        /// EventBoard_EventPosted defined in interface IEventBoardSubscriber
        /// and listens to whatever events are posted.
        /// </summary>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            if (e is UnitPositionReplyEventArgs)
            {
                this.onUnitPositionReply(sender, (UnitPositionReplyEventArgs)e);

            }
        }
        /// <summary>
        /// Handles the generated UnitPositionReply XML encoding and sends it to the 
        /// connected GIS server.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void onUnitPositionReply(object sender, UnitPositionReplyEventArgs e)
        {
            // First encode the response as XML
            QuaveVik.Zalvero.AVL.Tools.DTO.xmlUnitPositionReply UPosReply = new QuaveVik.Zalvero.AVL.Tools.DTO.xmlUnitPositionReply();
            UPosReply.winHandle = e.WinHandle;
            UPosReply.latitude = e.Latitude;
            UPosReply.longitude = e.Longitude;
            UPosReply.streetName = e.StreetName;
            UPosReply.streetNumber = e.StreetNumber;
            UPosReply.streetPostDir = e.StreetPostDir;
            UPosReply.streetPreDir = e.StreetPreDir;
            UPosReply.streetSuffix = e.StreetSuffix;

            string outDataString = UPosReply.buildData();

            // no we need to convert the string to bytes and 
            // then send it 
            System.Text.ASCIIEncoding AE = new System.Text.ASCIIEncoding();
            byte[] outData = AE.GetBytes(outDataString);
            _gisServer.SendAsyncBroadcast(outData);

        }
        private void OnTimerTick(Object source, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                _serverBufferTimer.Enabled = false;
                string currMessage = GetMessage();
                if (currMessage != String.Empty)
                {
                    ParseDataReceived(currMessage);
                }
            }
            catch (Exception error)
            {
                ErrorLog.LogError(" ServerSocketManager serverbuffer timer error " +
                    error.TargetSite.DeclaringType.Name,error.TargetSite.Name, error.GetType().ToString(),
                    error.ToString());

            }
            finally
            {
                _serverBufferTimer.Enabled = true;
            }
        }


        /// <summary>
        /// helper function for retrieving messages that are buffered
        /// </summary>
        /// <returns></returns>
        private string GetMessage()
        {

            string currMessage = null;
            if (_serverSocketBuffer == null) return "";

          
            lock (_serverbufferLock)
            {
                int startMsgPos = _serverSocketBuffer.IndexOf("<AVLMSG>");
                //if the msg start delim not found, then need to get more received bytes
                if (startMsgPos == -1)
                {
                    return "";
                }
                // get from the start msg delim to end of the string
                _serverSocketBuffer = _serverSocketBuffer.Substring(startMsgPos);
                // now find the msg end delim
                int endMsgPos = _serverSocketBuffer.IndexOf("</AVLMSG>");
                // if not found then dont return anything
                // as we need more msgbytes
                if (endMsgPos == -1)
                {
                    return "";
                }
                else
                {
                    // some Data has been found, so extract the message
                    currMessage = _serverSocketBuffer.Substring(0, endMsgPos);
                    if (ErrorLog.bLogErrors)
                    {
                        // log the error for debugging
                        ErrorLog.LogError("ServerSocketManager", "GetMessage", "MessageFound", currMessage + "<end>");
                    }
                    _serverSocketBuffer = _serverSocketBuffer.Substring(endMsgPos + "</AVLMSG>".Length);
                }
            } // Relase the lock
            return currMessage ?? "";

        }
        /// <summary>
        /// Handles server error events form the AVLServer.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void onServerError(Object sender, ServerErrorEventArgs e)
        {
            OnServerManagerUpdateDescription(this, "lblDesc", "Server Error: " + e.ErrorMsg);

        }
        /// <summary>
        /// Handles serverlistening events form the AVLServer.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void onServerListening(Object sender, ServerListeningEventArgs e)
        {
            OnServerManagerUpdateDescription(this, "lblLocalStatus", "Listening");
        }
        /// <summary>
        /// Handles receiveing the data from the  Server socket Connection
        /// AVLServer. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void onServerDataReceived(Object sender, ServerDataReceivedEventArgs e)
        {
            lock (_serverbufferLock)
            {
                _serverSocketBuffer += e.ReceivedMsg;
            }

            OnServerManagerUpdateDescription(this, "lblDesc", "Local Data Received");
        }
        /// <summary>
        /// Parses received data string and dispatches it by its MTYPE field
        /// </summary>
        /// <param name="receivedMsg"></param>
        protected void ParseDataReceived(string receivedMsg)
        {

            string MessageType = getField("MTYPE", receivedMsg);
            switch (MessageType)
            {
                case "UUS":
                   {
                        processUpdateUnitStatus(receivedMsg);
                        break;
                    }

                case "UCS":
                    {
                        processSendCallInfo(receivedMsg);
                        break;
                    }

                case "NCALL":
                    {
                        processNewCallDisplay(receivedMsg);
                        break;
                    }


                case "SETFORE": //set map to foreground
                    {
                        processSetMapToForeground(receivedMsg);
                        break;
                    }
                case "SHUTDOWN":
                    {
                        processShutDownMessage();
                        break;

                    }
                case "CPOS":
                    {
                        processGetCurrentUnitPosition(receivedMsg);
                        break;
                    }
                case "SETPOS":
                    {
                        processSetMapPosition(receivedMsg);
                        break;
                    }

            }
        }
        /// <summary>
        /// Handle server connection event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void onClientConnectedToServer(Object sender, ClientConnectedEventArgs e)
        {
            OnServerManagerUpdateDescription(this, "lblConnectStatus", "Connected");
        }
        /// <summary>
        ///  Handle Disconnect server event 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void onClientDisConnectedFromServer(Object sender, ClientDisConnectedEventArgs e)
        {
            // and forward this event along to the listeners
            OnServerManagerUpdateDescription(this, "lblConnectStatus", "DisConnected");
        }
        /// <summary>
        /// processMessage recieved from GIS over socket to change the status of one unit
        /// </summary>
        /// <param name="xmlMessage"></param>

        private void processUpdateUnitStatus(string xmlMessage)
        {

            string unitStatus = getField("UNITSTAT", xmlMessage);
            string unitName = getField("UNIT", xmlMessage);
            this._eventBoard.PostEvent(this, new UnitStatusUpdateEventArgs(unitName, unitStatus));
        }
        /// <summary>
        /// processMessage recieved from GIS over socket to update the status/priority of one call. in the Mobile Data Grid
        /// </summary>
        /// <param name="xmlMessage"></param>
        private void processSendCallInfo(string xmlMessage)
        {
            string callNumber = getField("CallNum", xmlMessage);
            string callStatus = getField("CS", xmlMessage);
            string callPriority = getField("Priority", xmlMessage);
            this._eventBoard.PostEvent(this, new CallStatusUpdateEventArgs(callNumber, callStatus, callPriority));
        }
        /// <summary>
        /// processMessage recieved from GIS over socket display a new call in the Mobile Data Grid
        /// </summary>
        /// <param name="xmlMessage"></param>
        private void processNewCallDisplay(string xmlMessage)
        {
            string callNumber = getField("CallNum", xmlMessage);
            string callDescription = getField("CallRDesc", xmlMessage);
            string lat = getField("LAT", xmlMessage);
            string lon = getField("LON", xmlMessage);
            string address = getField("Address", xmlMessage);
            string status = getField("Status", xmlMessage);
            string priority = getField("Priority", xmlMessage);
            string city = getField("City", xmlMessage);
            string state = getField("State", xmlMessage);

            this._eventBoard.PostEvent(this, new NewCallDisplayEventArgs(callNumber, status, callDescription, lat, lon, address, priority, city, state));
        }
        /// <summary>
        /// processMessage recieved from GIS over socket to bring the mapping window to the front
        /// </summary>
        /// <param name="xmlMessage"></param>
        private void processSetMapToForeground(string xmlMessage)
        {
            bool tofore = false;
            if (getField("TOFORE", xmlMessage) == "T")
            {
                tofore = true;
            }

            this._eventBoard.PostEvent(this, new MapToForeGroundEventArgs(tofore));
        }
        /// <summary>
        /// Called to process the message sent by a GIS to shutdown the AVL client software
        /// </summary>
        private void processShutDownMessage()
        {

            this._eventBoard.PostEvent(this, new ShutDownAVLClientEventArgs());
        }
        /// <summary>
        /// Process the request for the current GPS coordinates of the unit
        /// </summary>
        private void processGetCurrentUnitPosition(string xmlMessage)
        {
            string wHandle = getField("HWND", xmlMessage);
            this._eventBoard.PostEvent(this, new UnitPositionRequestEventArgs(wHandle));
        }
        /// <summary>
        /// Set the ArcGis Map to a specific position
        /// </summary>
        /// <param name="xmlMessage"></param>
        private void processSetMapPosition(string xmlMessage)
        {
            double top = double.Parse(getField("TOP", xmlMessage));
            double left = double.Parse(getField("LEFT", xmlMessage));
            double width = double.Parse(getField("WIDTH", xmlMessage));
            double height = double.Parse(getField("HEIGHT", xmlMessage));
            bool isminimized = false;
            if(getField("ISMINIMIZED", xmlMessage) == "true")
            {
                isminimized= true;
            }
            this._eventBoard.PostEvent(this, new MapPositionUpdateEventArgs(top, left, width, height, isminimized));
        }
        /// <summary>
        /// Gets field from the XML data string 
        /// </summary>
        /// <param name="xmlField"></param>
        /// <param name="xmlData"></param>
        /// <returns></returns>
        private string getField(string xmlField, string xmlData)
        {
            int retIndex = xmlData.IndexOf("<" + xmlField + ">");
            int retIndexEnd = xmlData.IndexOf("</" + xmlField + ">");

            if (retIndex == -1 || retIndexEnd == -1)
            {
                return "";
            }
            retIndex = retIndex + xmlField.Length + 2;
            if (retIndexEnd > retIndex)
            {
                return xmlData.Substring(retIndex, retIndexEnd - retIndex);
            }
            else
            {
                return "";
            }
        }

        
    }
}
