/*
 * Declares handler types for server events in the EventArgs namespace; each one takes the sender
 * and a matching event-args object.
 */
using System;

namespace QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPServer.EventArgs
{
    // define events
    public delegate void ClientConnectedEventHandler(object sender, ClientConnectedEventArgs e);
    /// <summary>
    /// The TCPServer namespace declares delegates with these same names, but they are distinct
    /// types that cannot be assigned to each other.
    /// </summary>
    public delegate void ClientDisConnectedEventHandler(object sender, ClientDisConnectedEventArgs e);
    public delegate void DataReceivedEventHandler(object sender, ServerDataReceivedEventArgs e);
    public delegate void ErrorEventHandler(object sender, ServerErrorEventArgs e);
    public delegate void ListeningEventHandler(object sender, ServerListeningEventArgs e);
}
