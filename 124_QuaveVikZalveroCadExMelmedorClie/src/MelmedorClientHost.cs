/*
 * Keeps a WCF client channel of type ICadExchangeChannel open and reopens it after it closes or
 * faults, reporting what happens through property-change notifications. A caller builds the host
 * with an endpoint configuration name and a retry interval in milliseconds, then calls
 * OpenChannel. The channel's Opened, Closed and Faulted events drive a retry timer: it is stopped
 * once the channel opens and started again when the channel closes or faults. Each timer tick
 * calls OpenChannel, which builds a fresh ChannelFactory and channel. Failures are caught rather
 * than thrown, and their text goes into Error, which raises PropertyChanged like the other string
 * properties.
 */
using System;
using System.ComponentModel;
using System.ServiceModel;
using System.Timers;

using QuaveVik.Zalvero.CadEx.MelmedorClient;

namespace QuaveVik.Zalvero.CadEx.MelmedorClientHost
{
    public class MelmedorClientHost : IDisposable, INotifyPropertyChanged
    {
        #region Public Field Accessors

        /// <summary>
        /// Retry interval in milliseconds, handed straight to Timer.Interval, which throws in the
        /// constructor if the value is zero or negative.
        /// </summary>
        private double _connectTimerSpan;
        private ChannelFactory<ICadExchangeChannel> _factory;
        private ICadExchangeChannel _channel;
        private string _endpointConfigurationName;
        private string _sessionID;
        private string _receivedPacket;
        private string _communicationState;
        private string _error;
        /// <summary>
        /// Reentrancy flag for OnTimedEvent: 0 when no tick is running, 1 while a tick is inside
        /// OpenChannel. It is only read and written through Interlocked.
        /// </summary>
        private int _timerBusy;

        public double ConnectTimerSpan
        {
            get { return _connectTimerSpan; }
        }

        public ChannelFactory<ICadExchangeChannel> Factory
        {
            get { return _factory; }
        }

        public ICadExchangeChannel Channel
        {
            get { return _channel; }
        }

        public string EndpointConfigurationName
        {
            get { return _endpointConfigurationName; }
        }
        #endregion Public Field Accessors
        /// <summary>
        /// The constructor does not start this timer; only the Closed and Faulted handlers enable
        /// it. With the default AutoReset it keeps firing Elapsed on thread-pool threads until
        /// OnChannelOpened disables it.
        /// </summary>
        private Timer _connectTimer = new Timer();

        public MelmedorClientHost(string endpointConfigurationName, double connectTimerSpan)
        {
            _endpointConfigurationName = endpointConfigurationName;
            _connectTimerSpan = connectTimerSpan;
            _connectTimer.Interval = _connectTimerSpan;
            _connectTimer.Elapsed += OnTimedEvent;
        }

        public void OpenChannel()
        {
            try
            {
                if (_factory != null)
                {
                    _factory = null;
                }
                // The factory reads the named endpoint from the application configuration, so an
                // unknown name throws here and is reported through the general catch below.
                _factory = new ChannelFactory<ICadExchangeChannel>(_endpointConfigurationName);
                if (_factory != null)
                {
                    if (_channel != null)
                    {
                        _channel = null;
                    }
                    _channel = _factory.CreateChannel();
                    if (_channel != null)
                    {
                        // Handlers are attached before Open so that OnChannelOpened runs as part
                        // of the Open call and stops the retry timer.
                        _channel.Opened += OnChannelOpened;
                        _channel.Closed += OnChannelClosed;
                        _channel.Faulted += OnChannelFaulted;
                        // SessionID is set to the remote endpoint's absolute URI, taken from the
                        // channel's address.
                        SessionID = _channel.RemoteAddress.Uri.AbsoluteUri.ToString();
                        // A channel fresh from CreateChannel starts in Created, the only state
                        // from which Open is allowed.
                        if (_channel.State == System.ServiceModel.CommunicationState.Created)
                        {
                            _channel.Open();
                        }
                    }
                }
            }
            catch (CommunicationException ce)
            {
                if (_channel != null)
                {
                    // Abort moves the channel to Closed without a graceful handshake. That raises
                    // Closed, so OnChannelClosed re-enables the timer and another attempt follows.
                    _channel.Abort();
                }
                Exception exception = new Exception("MelmedorClientHost - OpenChannel : CommunicationException " + ce.ToString());
                Error = exception.Message;
            }
            catch (TimeoutException te)
            {
                if (_channel != null)
                {
                    _channel.Abort();
                }
                Exception exception = new Exception("MelmedorClientHost - OpenChannel : TimeoutException " + te.ToString());
                Error = exception.Message;
            }
            catch (Exception e)
            {
                if (_channel != null)
                {
                    _channel.Abort();
                }
                Exception exception = new Exception("MelmedorClientHost - OpenChannel : Exception " + e.ToString());
                Error = exception.Message;
            }
        }

        public void CloseChannel()
        {
            try
            {
                if (_channel != null)
                {
                    // Handlers are detached before Dispose because disposing closes the channel,
                    // and an attached Closed handler would call back into CloseChannel.
                    try
                    {
                        _channel.Opened -= OnChannelOpened;
                        _channel.Closed -= OnChannelClosed;
                        _channel.Faulted -= OnChannelFaulted;

                        try
                        {
                            if (_channel != null)
                            {
                                _channel.Dispose();
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            Exception exception = new Exception("MelmedorClientHost - CloseChannel : CommunicationException " + ce.ToString());
                            Error = exception.Message;
                        }
                        catch (Exception e)
                        {
                            Exception exception = new Exception("MelmedorClientHost - CloseChannel : Exception " + e.ToString());
                            Error = exception.Message;
                        }
                    }
                    catch (Exception e)
                    {
                        Exception exception = new Exception("MelmedorClientHost - CloseChannel : Exception " + e.ToString());
                        Error = exception.Message;
                    }
                    finally
                    {
                        // The factory reference is dropped whether or not disposal succeeded,
                        // while _channel keeps pointing at the disposed channel until OpenChannel
                        // replaces it.
                        if (_factory != null)
                        {
                            _factory = null;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Exception exception = new Exception("MelmedorClientHost - CloseChannel : Exception " + e.ToString());
                Error = exception.Message;
            }
        }

        protected void OnChannelOpened(Object sender, EventArgs e)
        {
            CommunicationState = _channel.State.ToString();
            // Disabling the timer ends the retry loop while the channel stays open.
            _connectTimer.Enabled = false;
        }

        protected void OnChannelClosed(Object sender, EventArgs e)
        {
            // CloseChannel detaches this handler before disposing the channel, so this does not
            // recurse. The timer then schedules a reopen after ConnectTimerSpan.
            CommunicationState = _channel.State.ToString();
            CloseChannel();
            _connectTimer.Enabled = true;
        }

        protected void OnChannelFaulted(Object sender, EventArgs e)
        {
            // A faulted channel cannot be reused, so it is torn down the same way as a closed one
            // and the timer is re-armed for a fresh channel.
            CommunicationState = _channel.State.ToString();
            CloseChannel();
            _connectTimer.Enabled = true;
        }

        protected void OnTimedEvent(Object source, ElapsedEventArgs e)
        {
            // Sets the flag to 1 only if it was 0. If an earlier tick is still blocked in
            // OpenChannel, this tick returns at once. For example, with a 1000 ms interval and an
            // Open that takes 30 s, about 29 ticks are skipped instead of piling up.
            if (System.Threading.Interlocked.CompareExchange(ref _timerBusy, 1, 0) != 0)
            {
                return;
            }
            try
            {
                OpenChannel();
            }
            catch (Exception exc)
            {
                if (_channel != null)
                {
                    _channel.Abort();
                }
                Exception exception = new Exception("MelmedorClientHost - OnTimedEvent : Exception " + exc.ToString());
                Error = exception.Message;
            }
            finally
            {
                // Cleared in finally so that an exception cannot leave the guard set and block
                // every later tick.
                System.Threading.Interlocked.Exchange(ref _timerBusy, 0);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Raises the event only when at least one handler is subscribed.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        private void OnServicePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        public void Dispose()
        {
            try
            {
                // Abort runs while the channel handlers are still attached, so OnChannelClosed may
                // re-enable the timer. The later steps turn it off and detach Elapsed, which ends
                // the retries.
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
                    if (_connectTimer.Enabled == true)
                    {
                        _connectTimer.Enabled = false;
                    }
                    _connectTimer.Elapsed -= OnTimedEvent;
                    _connectTimer = null;
                }
            }
            catch (Exception exc)
            {
                Exception exception = new Exception("MelmedorClientHost - Dispose : Exception " + exc.ToString());
                Error = exception.Message;
            }
        }

        public string SessionID
        {
            get { return _sessionID; }
            // Null is stored, but no notification is raised for it. The same holds for the other
            // string properties below.
            set
            {
                _sessionID = value;
                if (value != null)
                    OnPropertyChanged("SessionID");
            }
        }

        public string ReceivedPacket
        {
            get { return _receivedPacket; }
            set
            {
                _receivedPacket = value;
                if (value != null)
                    OnPropertyChanged("ReceivedPacket");
            }
        }

        public string CommunicationState
        {
            get { return _communicationState; }
            set
            {
                _communicationState = value;
                if (value != null)
                    OnPropertyChanged("CommunicationState");
            }
        }

        /// <summary>
        /// Holds the wrapped message, which embeds the full ToString of the caught exception, stack
        /// trace included.
        /// </summary>
        public string Error
        {
            get { return _error; }
            set
            {
                _error = value;
                if (value != null)
                    OnPropertyChanged("Error");
            }
        }
    }
}
