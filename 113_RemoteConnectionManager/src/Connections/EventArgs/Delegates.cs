/*
 * Declares the handler signatures for the connection events, one for each event-argument class,
 * each taking the sender and a typed argument. These are plain delegates rather than
 * EventHandler<T>, so an event declared with one of them accepts only handlers of exactly that
 * signature.
 */
using System;

namespace RemoteConnectionManager.Connections.EventArgs
{
    #region Listener Events

    public delegate void ListeningEventHandler(object sender, ListeningEventArgs e);

    #endregion

    #region Client Connection Events
    
    public delegate void ClientConnectedEventHandler(object sender, ClientConnectedEventArgs e);

    #endregion

    #region Server Events

    public delegate void ServerDataReceivedEventHandler(object sender, ServerDataReceivedEventArgs e);

    public delegate void ServerErrorEventHandler(object sender, ServerErrorEventArgs e);

    #endregion

    #region Client Events

    public delegate void ClientDataReceivedEventHandler(object sender, ClientDataReceivedEventArgs e);

    public delegate void ClientSendCompletedEventHandler(object sender, ClientSendCompletedEventArgs e);

    public delegate void ClientErrorEventHandler(object sender, ClientErrorEventArgs e);

    public delegate void ConnectedEventHandler(object sender, ConnectedEventArgs e);

    #endregion

    #region Display Events

    public delegate void DisplayDataEventHandler(object sender, DisplayDataEventArgs e);

    #endregion

    #region Clock Events

    /// <summary>
    /// Shares its name with System.Timers.ElapsedEventHandler, so a file that imports both
    /// namespaces must qualify which one it means.
    /// </summary>
    public delegate void ElapsedEventHandler(object sender, ElapsedEventArgs e);

    #endregion

    #region ConnectionGroup Events

    public delegate void ConnectionStartedEventHandler(object sender, ConnectionStartedEventArgs e);

    #endregion
}
