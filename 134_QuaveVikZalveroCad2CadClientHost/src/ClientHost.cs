using System;
using System.Timers;
using System.ComponentModel;
using System.ServiceModel;

namespace QuaveVik.Zalvero.Cad2Cad.ClientHost
{
	#region ClientHost

	/// <summary>
	/// Keeps one channel to the exchange service. The connect timer retries OpenChannel until the
	/// channel opens. The heartbeat timer then pings the service. Any failure goes through
	/// SetDisconnectedState, which re-arms the connect timer.
	/// </summary>
	public class ClientHost : IDisposable, INotifyPropertyChanged
	{
		#region ClientHost_PrivateConstants

		/// <summary>
		/// Skips connect ticks that arrive while an earlier OpenChannel is still blocked in Open.
		/// Elapsed runs on thread-pool threads, so ticks can overlap.
		/// </summary>
		private bool             _processingTimedEvent = false;

	    /// <summary>
	    /// Both spans are in milliseconds, because that is the unit of Timer.Interval. They must be
	    /// greater than zero, or setting Interval throws ArgumentException.
	    /// </summary>
	    private double           _connectTimerSpan;
		private double           _heartbeatTimerSpan;

	    /// <summary>
	    /// Neither timer is started here. The first attempt must come from a caller of OpenChannel.
	    /// The connect timer runs only once SetDisconnectedState enables it, and it keeps firing
	    /// (AutoReset stays true) until OnChannelOpened turns it off.
	    /// </summary>
	    private Timer            _connectTimer = new Timer();
	    private Timer            _heartbeatTimer = new Timer();

        private ChannelFactory<ICad2CadExchangeChannel>     _factory;
        private ICad2CadExchangeChannel                     _channel;

	    private string           _endpointConfigurationName;
        private string _currentWorkstation = string.Empty;
        #endregion

        #region ClientHost_Events

        public event ClientCommunicationStateEventHandler CommunicationStateChanged;

        #endregion

        #region ClientHost_Properties

        public double ConnectTimerSpan
	    {
            get { return _connectTimerSpan; }
	    }

	    public double HeartbeatTimerSpan
	    {
            get { return _heartbeatTimerSpan; }
	    }

        public ChannelFactory<ICad2CadExchangeChannel> Factory
	    {
            get { return _factory; }
	    }

	    public ICad2CadExchangeChannel Channel
	    {
            get { return _channel; }
	    }

	    public string EndpointConfigurationName
	    {
            get { return _endpointConfigurationName; }
	    }

        #endregion
            
        #region ClientHost_Connection_Methods

        public ClientHost (string endpointConfigurationName, double connectTimerSpan, double heartbeatTimerSpan)
		{
            //
            // Setup the endpoint configuration name for the connection. It should exist within the client applications.config file.
            //

            _endpointConfigurationName = endpointConfigurationName;

            //
            // Initialize the connect timer span.  This controls the attempts to connect to the server.  The connect timer should
            // be disabled once a connection has been established.
            //

            _connectTimerSpan = connectTimerSpan;

            _connectTimer.Interval = _connectTimerSpan;
            _connectTimer.Elapsed += new ElapsedEventHandler (OnTimedEvent);

            //
            // Initialize the heartbeat timer span.  This controls the ping operation to constantly determine the connection status.
            // Once a ping operation has been determined to be bad the client application is instructed to disconnect from the server
            // and reestablish the connection. The heartbeat timer should be disabled when there is no active connection to the WCF
            // web service.
            //

            _heartbeatTimerSpan = heartbeatTimerSpan;

            _heartbeatTimer.Interval = _heartbeatTimerSpan;
            _heartbeatTimer.Elapsed += new ElapsedEventHandler(OnHeartbeatEvent);
            // With AutoReset off, each heartbeat fires once. The next one is armed only when a
            // service call succeeds, so heartbeats never stack up behind a slow call.
            _heartbeatTimer.AutoReset = false;

            //
            // Get our current workstation.
            //

            _currentWorkstation = System.Environment.MachineName;
		}

        /// <summary>
        /// Builds a new factory and channel on every call. The factory constructor throws if the
        /// endpoint name is not in the config file; the last catch handles that. Every failure
        /// aborts the channel and schedules another attempt.
        /// </summary>
        public void OpenChannel()
        {
            try
            {
                //
                // Create our channel factory based on the endpoint configuration name.  The endpoint configuration name
                // should exist within the applications.config file.
                //
                
                if (_factory != null)
                {
                    _factory = null;
                }

                _factory = new ChannelFactory<ICad2CadExchangeChannel>(_endpointConfigurationName);

                if (_factory != null)
                {
                    //
                    // Create our web service channel.
                    //
                    
                    if (_channel != null)
                    {
                        _channel.Opened -= new EventHandler(OnChannelOpened);
                        _channel.Closed -= new EventHandler(OnChannelClosed);
                        _channel.Faulted -= new EventHandler(OnChannelFaulted);
                        _channel.Abort();
                        _channel = null;
                    }

                    _channel = _factory.CreateChannel ();

                    if (_channel != null)
                    {
                        //
                        // Attach our communication events.  Since we are utilizing the ICommunicationObject within
                        // our channel object the communication object events are the lower level transport events.
                        //

                        _channel.Opened += new EventHandler(OnChannelOpened);
                        _channel.Closed += new EventHandler(OnChannelClosed);
                        _channel.Faulted += new EventHandler(OnChannelFaulted);

                        //
                        // Setup the session id.
                        //

                        SessionID = _channel.RemoteAddress.Uri.AbsoluteUri.ToString();

                        //
                        // Open the channel communications.
                        //
    
                        if (_channel.State == System.ServiceModel.CommunicationState.Created)
                        {
                            // Opened is raised inside this call, so OnChannelOpened, including its
                            // heartbeat, finishes before Open returns.
                            _channel.Open();
                        }
                    }
                }
            }
            catch (CommunicationException ce)
            {
                if (_channel != null)
                {
                    // Abort rather than Close: Close on a faulted channel throws. Abort also
                    // raises Closed while the handlers are still attached, so OnChannelClosed runs
                    // as well.
                    _channel.Abort();
                }

                // Error receives the full ToString text of the exception, including its stack
                // trace.
                Exception ex = new Exception("ClientHost - OpenChannel : CommunicationException " + ce.ToString());

                this.Error = ex.Message;

                SetDisconnectedState();
            }
            catch (TimeoutException te)
            {
                if (_channel != null)
                {
                    _channel.Abort();
                }

                Exception ex = new Exception("ClientHost - OpenChannel : TimeoutException " + te.ToString());

                this.Error = ex.Message;

                SetDisconnectedState();
            }
            catch (Exception ex)
            {
                if (_channel != null)
                {
                    _channel.Abort();
                }

                Exception ex1 = new Exception("ClientHost - OpenChannel : Exception " + ex.ToString());

                this.Error = ex1.Message;

                SetDisconnectedState();
            }
        }

        /// <summary>
        /// Detaches the handlers before Dispose. Otherwise the Closed event raised by closing would
        /// re-enter OnChannelClosed and call CloseChannel again. The channel reference itself is
        /// kept; only the factory is dropped.
        /// </summary>
        public void CloseChannel()
        {
            //
            // Close our web service interface channel.  If an exceptio occurs something is wrong regardless of the
            // chanel status so just close the channel.
            //

            try
            {
                if (_channel != null)
                {
                    try
                    {
                        //
                        // Detach our communication events.
                        //

                        _channel.Opened -= new EventHandler(OnChannelOpened);
                        _channel.Closed -= new EventHandler(OnChannelClosed);
                        _channel.Faulted -= new EventHandler(OnChannelFaulted);

                        //
                        // Close our channel.
                        //

                        try
                        {
                            if (_channel != null)
                            {
                                // Dispose closes the channel. On a faulted channel it throws, and
                                // the catches below record the error.
                                _channel.Dispose();
                            }
                        }
                        catch(CommunicationException ce)
                        {
                            Exception ex1 = new Exception("ClientHost - CloseChannel : CommunicationException " + ce.ToString());

                            this.Error = ex1.Message;
                        }
                        catch(Exception ex)
                        {
                            Exception ex1 = new Exception("ClientHost - CloseChannel : Exception " + ex.ToString());

                            this.Error = ex1.Message;
                        }
                    }
                    catch (Exception ex)
                    {
                        Exception ex1 = new Exception("ClientHost - CloseChannel : Exception " + ex.ToString());

                        this.Error = ex1.Message;
                    }
                    finally
                    {
                        if (_factory != null)
                        {
                            _factory = null;
                        }
                    }

                    // Reached only when a channel existed. OnChannelClosed and OnChannelFaulted
                    // call SetDisconnectedState again for the case where there was none.
                    SetDisconnectedState();
                }
            }
            catch (Exception ex)
            {
                Exception ex1 = new Exception("ClientHost - CloseChannel : Exception " + ex.ToString());

                this.Error = ex1.Message;
            }
        }

        /// <summary>
        /// Listeners see OPENED first. CONNECTED follows only after a heartbeat returns a non-empty
        /// string.
        /// </summary>
        protected void OnChannelOpened(object sender, EventArgs e)
        {
	        try
	        {
                //
                // Open our client endpoint.
                //

                CommunicationState = _channel.State.ToString();

                //
                // Disable the connect timer now that we have a connection.
                //
                
                _connectTimer.Enabled = false;

                //
                // Call any client registered CommunicationStateChanged callback so the client will know of the change.
                //

                if (this.CommunicationStateChanged != null)
                {
                    ClientCommunicationStateEventArgs ccsea = new ClientCommunicationStateEventArgs();

                    ccsea.CommunicationState = "OPENED";

                    this.CommunicationStateChanged.Invoke(this, ccsea);
                }

                //
                // Send one heartbeat to test our final open connection status.
                //

                RemoteIP = SubmitHeartbeat(_currentWorkstation);

                // Empty covers both an empty reply and a failed call. SubmitHeartbeat has already
                // reported DISCONNECTED for a failed call, so this branch reports it again.
                if (!string.IsNullOrEmpty(RemoteIP))
                {
                    if (this.CommunicationStateChanged != null)
                    {
                        ClientCommunicationStateEventArgs ccsea = new ClientCommunicationStateEventArgs();

                        ccsea.CommunicationState = "CONNECTED";

                        this.CommunicationStateChanged.Invoke(this, ccsea);
                    }

                    //
                    // Enable the heartbeat ping timer.  This is started once the connection to the WCF web serice has
                    // been established.  We know we are connected since we just received a SubmitHeartbeat return ip.
                    //
                
                    _heartbeatTimer.Enabled = true;

                    // The field is written directly, so no Connected property change is raised.
                    // The same holds in SetDisconnectedState.
                    _connected = true;
                }
                else
                {
                    SetDisconnectedState();
                }
            }
	        catch (EndpointNotFoundException)
	        {
                // An unreachable server is expected during reconnect attempts. It is not recorded
                // in Error.
                SetDisconnectedState();
	        }
            catch (Exception ex)
	        {
                Exception ex1 = new Exception("ClientHost - OnChannelOpened : Exception " + ex.ToString());

                this.Error = ex1.Message;

                SetDisconnectedState();
	        }
        }

        /// <summary>
        /// Raised by Close or Abort while the handlers are attached, including the Abort calls in
        /// the catch blocks. CloseChannel detaches the handlers first, so its own Dispose does not
        /// come back here.
        /// </summary>
        protected void OnChannelClosed(object sender, EventArgs e)
        {
            // Read before CloseChannel, so the text shows the state that triggered the event, e.g.
            // "Closed".
            CommunicationState = _channel.State.ToString();

            //
            // If the codes closes the channel use the CloseChannel() which handles cleanup.  This
            // misc or instructed closure would most likely be from an administrative operation indicating
            // cleanup would have occurred within the web service.
            //
            // If here the server admin most likely shutdown the service, etc...
            //
            // Returning to a connect state should be the proper action.
            //

            CloseChannel();

            SetDisconnectedState();

            //
            // Call any client registered SetState method so the client will know of the change.
            //

            if (this.CommunicationStateChanged != null)
            {
                // Sent after DISCONNECTED, so listeners see one or two DISCONNECTED events and
                // then CLOSED.
                ClientCommunicationStateEventArgs ccsea = new ClientCommunicationStateEventArgs();

                ccsea.CommunicationState = "CLOSED";

                this.CommunicationStateChanged.Invoke(this, ccsea);
            }
        }

        /// <summary>
        /// Same sequence as OnChannelClosed, ending with FAULTED.
        /// </summary>
        protected void OnChannelFaulted(object sender, EventArgs e)
        {
            CommunicationState = _channel.State.ToString();

            CloseChannel();

            SetDisconnectedState();

            //
            // Call any client registered SetState method so the client will know of the change.
            //

            if (this.CommunicationStateChanged != null)
            {
                ClientCommunicationStateEventArgs ccsea = new ClientCommunicationStateEventArgs();

                ccsea.CommunicationState = "FAULTED";

                this.CommunicationStateChanged.Invoke(this, ccsea);
            }
        }

        #endregion

        #region ClientHost_Timer_Methods

        /// <summary>
        /// Fires every ConnectTimerSpan milliseconds while the connect timer is enabled. A blocked
        /// Open can last as long as the binding's open timeout.
        /// </summary>
        protected void OnTimedEvent(object source, ElapsedEventArgs e)
        {
            //
            // Attemp to open our channel based on the endpoint configuration defined within our application.
            // If we cannot connect (due to server availablity) we stay within this loop handler until a connection
            // can be established.
            //
            
            try
            {
                if (_processingTimedEvent)
                {
                    // Returning here skips the reset below, so the tick that is still running
                    // keeps the flag set.
                    return;
                }

                _processingTimedEvent = true;

                OpenChannel();
            }
            catch (Exception ex)
            {
                if (_channel != null)
                {
                    _channel.Abort();
                }

                Exception ex1 = new Exception("ClientHost - OnTimedEvent : Exception " + ex.ToString());

                this.Error = ex1.Message;

                SetDisconnectedState();
            }

            // Reached after success or after the catch, so a throwing OpenChannel cannot leave the
            // flag stuck.
            _processingTimedEvent = false;
        }

        //
        // ClientHost API call: SubmitHeartbeat
        //

        private void OnHeartbeatEvent(Object sender, ElapsedEventArgs e)
        {
            // Runs once per arming. Success raises CONNECTED on every beat, not only on a change,
            // so listeners get it every HeartbeatTimerSpan.
            try
            {
                //
                // Disable the heartbeat timer now that it has been activated.  This is enabled once we have
                // a successfull response and re-enabled when the response has been processed.
                //
                
                _heartbeatTimer.Enabled = false;

                //
                // ClientHost API call: SubmitHeartbeat
                //
                
                RemoteIP = SubmitHeartbeat(_currentWorkstation);

                //
                // If remote ip is empty nobody understood the message so we can assume the connection has been terminated.
                //

                if (string.IsNullOrEmpty(RemoteIP))
                {
                    // For a failed call this repeats the DISCONNECTED that SubmitHeartbeat already
                    // raised.
                    SetDisconnectedState();
                }
                else
                {
                    if (this.CommunicationStateChanged != null)
                    {
                        ClientCommunicationStateEventArgs ccsea = new ClientCommunicationStateEventArgs();

                        ccsea.CommunicationState = "CONNECTED";

                        this.CommunicationStateChanged(this, ccsea);
                    }

                    //
                    // Restart the timer since we have a good response.
                    //

                    _heartbeatTimer.Enabled = true;
                }
            }
            catch (EndpointNotFoundException)
            {
                SetDisconnectedState();
            }
            catch (Exception ex)
            {
                Exception ex1 = new Exception("ClientHost - OnHeartbeatEvent : Exception " + ex.ToString());

                this.Error = ex1.Message;

                SetDisconnectedState();
            }
        }

        #endregion

        #region ClientHost_State_Methods

        /// <summary>
        /// Raises DISCONNECTED on every call, even when already disconnected. The event goes out
        /// before the timers change. After this the heartbeat stays off until a service call
        /// succeeds.
        /// </summary>
        private void SetDisconnectedState ()
        {
            if (this.CommunicationStateChanged != null)
            {
                ClientCommunicationStateEventArgs ccsea = new ClientCommunicationStateEventArgs();

                ccsea.CommunicationState = "DISCONNECTED";

                CommunicationStateChanged(this, ccsea);
            }

            _connected = false;

            //
            // Attempt to reconnect to the service.
            //

            _connectTimer.Enabled = true;

            //
            // Ensure the heatbeat process is terminated so it doesn't start until a
            // server connection has been established.
            //

            _heartbeatTimer.Enabled = false;
        }

        #endregion

        #region ClientHost_INotifyPropertyChanged_Methodsa

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raised on timer threads. UI bindings must marshal to their own thread.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private void OnServicePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

		#endregion

        #region Dispose_Methods

        /// <summary>
        /// Aborts before stopping the timers. Abort raises Closed, and that path re-enables the
        /// connect timer; the timers are only switched off after it. The timers are dropped, not
        /// disposed.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (_channel != null)
                {
                    _channel.Abort();
                }

                if (_channel != null)
                {
                    _channel = null;
                }

                if (_factory != null)
                {
                    _factory = null;
                }

                if (_connectTimer != null)
                {
                    if (_connectTimer.Enabled)
                    {
                        _connectTimer.Enabled = false;
                    }

                    // Matched by delegate equality, as in CloseChannel.
                    _connectTimer.Elapsed -= new System.Timers.ElapsedEventHandler(OnTimedEvent);
                    _connectTimer = null;
                }

                if (_heartbeatTimer != null)
                {
                    if (_heartbeatTimer.Enabled)
                    {
                        _heartbeatTimer.Enabled = false;
                    }

                    _heartbeatTimer.Elapsed -= new System.Timers.ElapsedEventHandler(OnHeartbeatEvent);
                    _heartbeatTimer = null;
                }
            }
            catch (Exception ex)
            {
                Exception ex1 = new Exception("ClientHost - Dispose : Exception " + ex.ToString());

                this.Error = ex1.Message;
            }
        }

        #endregion

        #region ClientHost_Service_Methods

        private string _sessionID;

        /// <summary>
        /// A null value is stored but raises no change notification. The other string properties
        /// below behave the same way.
        /// </summary>
        public string SessionID
        {
            get { return _sessionID; }
            set
            {
                _sessionID = value;

                if (value != null)
                {
                    OnPropertyChanged("SessionID");
                }
            }
        }

        private string _receivedPacket;

        public string ReceivedPacket
        {
            get { return _receivedPacket; }
            set
            {
                _receivedPacket = value;

                if (value != null)
                {
                    OnPropertyChanged("ReceivedPacket");
                }
            }
        }

        private bool _connected;

        /// <summary>
        /// Only the public setter notifies. Internal code writes _connected directly.
        /// </summary>
        public bool Connected
        {
            get { return _connected; }
            set
            {
                _connected = value;

                OnPropertyChanged("Connected");
            }
        }

        /// <summary>
        /// Each service call below follows this pattern. A success arms the heartbeat if it is off;
        /// setting Enabled while it is already on does not restart its countdown. Any failure,
        /// including a null Channel before the first open, is recorded and leads to a reconnect.
        /// </summary>
        public void ServiceReSync(bool isReSync)
        {
            try
            {
                Channel.ServiceReSync(isReSync);

                //
                // Restart the timer since we have a good response.
                //

                _heartbeatTimer.Enabled = true;
            }
            catch (EndpointNotFoundException)
            {
                SetDisconnectedState();
            }
            catch (Exception ex)
            {
                Exception ex1 = new Exception("ClientHost - ServiceReSync : Exception " + ex.ToString());

                this.Error = ex1.Message;

                SetDisconnectedState();
            }
        }

        /// <summary>
        /// Same pattern as ServiceReSync.
        /// </summary>
        public void RMSResponse(string xmlData)
        {
            try
            {
                Channel.RMSResponse(xmlData);

                //
                // Restart the timer since we have a good response.
                //

                _heartbeatTimer.Enabled = true;
            }
            catch (EndpointNotFoundException)
            {
                SetDisconnectedState();
            }
            catch (Exception ex)
            {
                Exception ex1 = new Exception("ClientHost - RMSResponse : Exception " + ex.ToString());

                this.Error = ex1.Message;

                SetDisconnectedState();
            }
        }

        /// <summary>
        /// Same pattern as ServiceReSync.
        /// </summary>
        public void UnitStatusUpdate(string xmlData)
        {
            try
            {
                Channel.UnitStatusUpdate(xmlData);

                //
                // Restart the timer since we have a good response.
                //

                _heartbeatTimer.Enabled = true;
            }
            catch (EndpointNotFoundException)
            {
                SetDisconnectedState();
            }
            catch (Exception ex)
            {
                Exception ex1 = new Exception("ClientHost - UnitStatusUpdate : Exception " + ex.ToString());

                this.Error = ex1.Message;

                SetDisconnectedState();
            }
        }

        /// <summary>
        /// Same pattern as ServiceReSync.
        /// </summary>
        public void CFSClose(string xmlData)
        {
            try
            {
                Channel.CFSClose(xmlData);

                //
                // Restart the timer since we have a good response.
                //

                _heartbeatTimer.Enabled = true;
            }
            catch (EndpointNotFoundException)
            {
                SetDisconnectedState();
            }
            catch (Exception ex)
            {
                Exception ex1 = new Exception("ClientHost - CFSClose : Exception " + ex.ToString());

                this.Error = ex1.Message;

                SetDisconnectedState();
            }
        }

        /// <summary>
        /// Same pattern as ServiceReSync.
        /// </summary>
        public void SendMessage(string xmlData)
        {
            try
            {
                Channel.SendMessage(xmlData);

                //
                // Restart the timer since we have a good response.
                //

                _heartbeatTimer.Enabled = true;
            }
            catch (EndpointNotFoundException)
            {
                SetDisconnectedState();
            }
            catch (Exception ex)
            {
                Exception ex1 = new Exception("ClientHost - SendMessage : Exception " + ex.ToString());

                this.Error = ex1.Message;

                SetDisconnectedState();
            }
        }

        /// <summary>
        /// Same pattern as ServiceReSync.
        /// </summary>
        public void SubmitAssignUpdate(string xmlData)
        {
            try
            {
                Channel.SubmitAssignUpdate(xmlData);

                //
                // Restart the timer since we have a good response.
                //

                _heartbeatTimer.Enabled = true;
            }
            catch (EndpointNotFoundException)
            {
                SetDisconnectedState();
            }
            catch (Exception ex)
            {
                Exception ex1 = new Exception("ClientHost - SubmitAssignUpdate : Exception " + ex.ToString());

                this.Error = ex1.Message;

                SetDisconnectedState();
            }
        }

        /// <summary>
        /// Same pattern as ServiceReSync.
        /// </summary>
        public void ResponderReSync(string xmlData)
        {
            try
            {
                Channel.ResponderReSync(xmlData);

                //
                // Restart the timer since we have a good response.
                //

                _heartbeatTimer.Enabled = true;
            }
            catch (EndpointNotFoundException)
            {
                SetDisconnectedState();
            }
            catch (Exception ex)
            {
                Exception ex1 = new Exception("ClientHost - ResponderReSync : Exception " + ex.ToString());

                this.Error = ex1.Message;

                SetDisconnectedState();
            }
        }

        /// <summary>
        /// Same pattern as ServiceReSync.
        /// </summary>
        public void CallReSync(string xmlData)
        {
            try
            {
                Channel.CallReSync(xmlData);

                //
                // Restart the timer since we have a good response.
                //

                _heartbeatTimer.Enabled = true;
            }
            catch (EndpointNotFoundException)
            {
                SetDisconnectedState();
            }
            catch (Exception ex)
            {
                Exception ex1 = new Exception("ClientHost - CallReSync : Exception " + ex.ToString());

                this.Error = ex1.Message;

                SetDisconnectedState();
            }
        }

        /// <summary>
        /// Returns string.Empty on any failure, after reporting DISCONNECTED; callers treat empty
        /// as a lost link. The callers pass the machine name as currentIP, not an address.
        /// </summary>
        public string SubmitHeartbeat(string currentIP)
        {
            string remoteIP = string.Empty;

            try
            {
                remoteIP = Channel.SubmitHeartbeat(currentIP);

                //
                // Restart the timer since we have a good response.
                //

                _heartbeatTimer.Enabled = true;
            }
            catch (EndpointNotFoundException)
            {
                SetDisconnectedState();
            }
            catch (Exception ex)
            {
                Exception ex1 = new Exception("ClientHost - SubmitHeartbeat : Exception " + ex.ToString());

                this.Error = ex1.Message;

                SetDisconnectedState();
            }

            return remoteIP;
        }

        #endregion

        #region ClientHost_Communication_Properties

        private string _communicationState;

        /// <summary>
        /// Holds the WCF state name from _channel.State.ToString(), e.g. "Opened" or "Faulted".
        /// These differ from the upper-case event strings.
        /// </summary>
        public string CommunicationState
        {
            get { return _communicationState; }
            set
            {
                _communicationState = value;

                if (value != null)
                {
                    OnPropertyChanged("CommunicationState");
                }
            }
        }

        private string _error;

        /// <summary>
        /// Only the latest failure is kept. A successful call never clears it.
        /// </summary>
        public string Error
        {
            get { return _error; }
            set
            {
                _error = value;

                if (value != null)
                {
                    OnPropertyChanged("Error");
                }
            }
        }

        private string _remoteIP;

        /// <summary>
        /// Holds the service's heartbeat reply. After a failed heartbeat it becomes string.Empty,
        /// which still raises PropertyChanged because it is not null.
        /// </summary>
        public string RemoteIP
        {
            get { return _remoteIP; }
            set
            {
                _remoteIP = value;

                if (value != null)
                {
                    OnPropertyChanged("RemoteIP");
                }
            }
        }

        #endregion
    }

	#endregion
}
