/*
 * Exchanges periodic status heartbeats through a heartbeat client and tracks whether the remote
 * side is reachable. Start sends one heartbeat, optionally asking for a reply, then starts a
 * repeating timer; SetStatus sends at once when the status changes. The outcome of each send, and
 * each incoming heartbeat carrying a response token, updates the shared connection state.
 * OnConnectionStateChanged is raised only when that state changes. An incoming heartbeat with a
 * request token is answered by echoing the token back.
 */
using BELVANIX.REST.Models;
using System;
using System.Threading.Tasks;
using System.Timers;

namespace BELVANIX.REST
{
    public class HeartbeatManager : IHeartbeatManager, IDisposable
    {
        private readonly IHeartbeatClient m_heartbeatClient;

        private Timer m_heartbeatTimer;

        private ConnectionState m_remoteConnectionStatus;
        private HeartbeatStatus m_localSystemStatus;
        private bool m_isReadOnly; //When true, the first heartbeat does not request a response.

        public event EventHandler<HeartbeatReceivedEventArgs> OnHeartbeatReceived;
        public event EventHandler<ConnectionStateChangedEventArgs> OnConnectionStateChanged;

        public ConnectionState ConnectionStatus
        {
            get { return m_remoteConnectionStatus; }
        }

        private static readonly TimeSpan MinimumHeartbeatDelay = new TimeSpan(0, 0, 1);
        private static readonly TimeSpan DefaultHeartbeatDelay = new TimeSpan(0, 0, 30);

        public HeartbeatManager(IHeartbeatClient heartbeatClient, HeartbeatStatus localSystemStatus = HeartbeatStatus.Offline, TimeSpan heartbeatDelay = default(TimeSpan), bool isReadOnly = false, bool useHttpFallbackFunctionInsteadOfEvent = false)
        {
            if (heartbeatClient == null) throw new ArgumentNullException(nameof(heartbeatClient));

            // A zero delay picks the 30-second default and anything under one second is raised to
            // one second; e.g. 500 ms becomes 1000 ms.
            if (heartbeatDelay == default(TimeSpan))
                heartbeatDelay = DefaultHeartbeatDelay;
            else if (heartbeatDelay < MinimumHeartbeatDelay)
                heartbeatDelay = MinimumHeartbeatDelay;

            m_heartbeatClient = heartbeatClient;

            // Either installs a callback that runs the handler on a thread-pool task or subscribes
            // to the client's event; Dispose removes only the event subscription.
            if (useHttpFallbackFunctionInsteadOfEvent)
                m_heartbeatClient.OnHeartbeatReceivedAsync = (args) => Task.Run(() => HeartbeatClientOnHeartbeatReceived(this, args));
            else
                m_heartbeatClient.OnHeartbeatReceived += HeartbeatClientOnHeartbeatReceived;

            m_localSystemStatus = localSystemStatus;

            // System.Timers.Timer repeats by default, so it fires every interval until it is
            // disposed.
            m_heartbeatTimer = new Timer(heartbeatDelay.TotalMilliseconds);
            m_heartbeatTimer.Elapsed += OnHeartbeatTimer;

            m_isReadOnly = isReadOnly;
        }

        public void Start()
        {
            // The timer is started only after this first send, so the first periodic heartbeat
            // comes one interval later.
            SendHeartbeat(m_isReadOnly ? null : "HeartbeatResponseRequested");

            m_heartbeatTimer.Start();
        }

        public void SetStatus(HeartbeatStatus newStatus)
        {
            var oldStatus = m_localSystemStatus;
            m_localSystemStatus = newStatus;

            if (newStatus != oldStatus)
                SendHeartbeat();
        }

        private void HeartbeatClientOnHeartbeatReceived(object sender, HeartbeatEventArgs heartbeatEventArgs)
        {
            var innerArgs = new HeartbeatReceivedEventArgs();

            HeartbeatStatus parsedStatus;
            // A status that cannot be parsed leaves RemoteStatus at its default value.
            if (Enum.TryParse(heartbeatEventArgs.Heartbeat.Status, out parsedStatus))
                innerArgs.RemoteStatus = parsedStatus;

            OnHeartbeatReceived?.Invoke(this, innerArgs);

            HandleHeartbeat(heartbeatEventArgs);
        }

        private void HandleHeartbeat(HeartbeatEventArgs heartbeatEventArgs)
        {
            // A reply to this side's own request marks the link connected and ends handling;
            // otherwise a request token is echoed back as the response token.
            if (!string.IsNullOrWhiteSpace(heartbeatEventArgs.Heartbeat.ResponseToken))
            {
                UpdateConnectionStatus(ConnectionState.Connected);
                return;
            }

            if (!string.IsNullOrWhiteSpace(heartbeatEventArgs.Heartbeat.RequestToken))
            {
                SendHeartbeat(responseToken: heartbeatEventArgs.Heartbeat.RequestToken);
            }
        }

        internal ConnectionState GetConnectionStatusFromHeartbeatResponseTask(Task<Response<HeartbeatResponse>> antecedent)
        {
            // Result is read only after the cancelled and faulted checks, so reading it does not
            // rethrow the task's exception; a null status code counts as unsuccessful.
            if (antecedent.IsCanceled || antecedent.IsFaulted || !antecedent.Result.IsSuccessStatusCode)
                return ConnectionState.Disconnected;
            return ConnectionState.Connected;
        }

        private void UpdateConnectionStatus(ConnectionState isNowConnected)
        {
            var isConnected = m_remoteConnectionStatus;
            m_remoteConnectionStatus = isNowConnected;

            if (isConnected != isNowConnected)
            {
                OnConnectionStateChanged?.Invoke(this, new ConnectionStateChangedEventArgs(isNowConnected));
            }
        }

        private void OnHeartbeatTimer(object sender, ElapsedEventArgs e)
        { 
            SendHeartbeat();
        }

        private void SendHeartbeat(string requestToken = null, string responseToken = null)
        {
            m_heartbeatClient.SendHeartbeat(new HeartbeatMessage()
            {
                Status = m_localSystemStatus.ToString(),
                RequestToken = requestToken,
                ResponseToken = responseToken
            }).ContinueWith((antecedentTask) =>
            {
                // Runs after the send completes, whatever the outcome, so every heartbeat sent
                // updates the connection state.
                UpdateConnectionStatus(GetConnectionStatusFromHeartbeatResponseTask(antecedentTask));
            });
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (m_heartbeatTimer != null)
                {
                    // Unhooked before disposal and set to null, so a second Dispose skips this
                    // block.
                    m_heartbeatTimer.Elapsed -= OnHeartbeatTimer;
                    m_heartbeatTimer.Dispose();
                    m_heartbeatTimer = null;
                }

                if (m_heartbeatClient != null)
                {
                    // Removing a handler that was never added, as in the callback branch, has no
                    // effect.
                    m_heartbeatClient.OnHeartbeatReceived -= HeartbeatClientOnHeartbeatReceived;
                }
            }
        }
    }
}
