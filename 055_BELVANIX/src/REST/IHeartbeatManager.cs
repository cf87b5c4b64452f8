/*
 * A heartbeat manager is disposable, is started with Start and given a status through SetStatus.
 * It reports received heartbeats and connection state changes through events.
 */
using BELVANIX.REST.Models;
using System;

namespace BELVANIX.REST
{
    public enum HeartbeatStatus
    {
        Offline,
        Online,
        Off = Offline,
        On = Online
    }

    public enum ConnectionState
    {
        Disconnected,
        Connected,
        /// <summary>
        /// This Online aliases Connected and is a different type from HeartbeatStatus.Online.
        /// </summary>
        Online = Connected
    }

    public interface IHeartbeatManager : IDisposable
    {
        event EventHandler<HeartbeatReceivedEventArgs> OnHeartbeatReceived;
        event EventHandler<ConnectionStateChangedEventArgs> OnConnectionStateChanged;
        void SetStatus(HeartbeatStatus newStatus);
        void Start();
        ConnectionState ConnectionStatus { get; }
    }
}
