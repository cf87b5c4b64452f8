/*
 * Declares handler types for the server's events and adds data-sent and status handlers beyond the
 * set in the EventArgs namespace.
 */
using QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPServer.EventArgs;

namespace QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPServer
{
    /// <summary>
    /// Inside this namespace the bare name resolves to this delegate, not to the EventArgs delegate
    /// with the same name, and the two types are not interchangeable.
    /// </summary>
    public delegate void ClientConnectedEventHandler(object sender, ClientConnectedEventArgs e);
    public delegate void ClientDisConnectedEventHandler(object sender, ClientDisConnectedEventArgs e);
    public delegate void ServerDataReceivedEventHandler(object sender, ServerDataReceivedEventArgs e);
    public delegate void ServerDataSentEventHandler(object sender, ServerDataSentEventArgs e);
    public delegate void ServerErrorEventHandler(object sender, ServerErrorEventArgs e);
    public delegate void ServerListeningEventHandler(object sender, ServerListeningEventArgs e);
    public delegate void ServerStatusEventHandler(object sender, ServerStatusEventArgs e);
}
