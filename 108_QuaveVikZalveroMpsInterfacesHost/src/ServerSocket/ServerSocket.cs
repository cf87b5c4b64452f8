using System.Net.Sockets;
using QuaveVik.Zalvero.Mps.Interfaces.Host.ServerSocket.Enums;
using QuaveVik.Zalvero.Mps.Interfaces.Host.ServerSocket.EventArgs;

namespace QuaveVik.Zalvero.Mps.Interfaces.Host.ServerSocket
{
    #region Public Delegates

    /// <summary>
    /// Client Connected Event Handler
    /// </summary>
    /// <param name="sender">Sender object</param>
    /// <param name="e">e - Event arguments</param>
    public delegate void ClientConnectedEventHandler(object sender, ClientConnectedEventArgs e);

    /// <summary>
    /// Client Disconnected Event Handler
    /// </summary>
    /// <param name="sender">Sender object</param>
    /// <param name="e">e - Event arguments</param>
    public delegate void ClientDisConnectedEventHandler(object sender, ClientDisConnectedEventArgs e);

    /// <summary>
    /// Data Received Event Handler
    /// </summary>
    /// <param name="sender">Sender object</param>
    /// <param name="e">e - Event arguments</param>
    public delegate void ServerDataReceivedEventHandler(object sender, ServerDataReceivedEventArgs e);

    /// <summary>
    /// Data Sent Event Handler
    /// </summary>
    /// <param name="sender">Sender object</param>
    /// <param name="e">e - Event arguments</param>
    public delegate void ServerDataSentEventHandler(object sender, ServerDataSentEventArgs e);

    /// <summary>
    /// Server Error Event Handler
    /// </summary>
    /// <param name="sender">Sender object</param>
    /// <param name="e">e - Event arguments</param>
    public delegate void ServerErrorEventHandler(object sender, ServerErrorEventArgs e);

    /// <summary>
    /// Server Listening Event Handler
    /// </summary>
    /// <param name="sender">Sender object</param>
    /// <param name="e">e - Event arguments</param>
    public delegate void ServerListeningEventHandler(object sender, ServerListeningEventArgs e);

    /// <summary>
    /// Server Status Changed Event Handler
    /// </summary>
    /// <param name="sender">Sender object</param>
    /// <param name="e">e - Event arguments</param>
    public delegate void ServerStatusEventHandler(object sender, ServerStatusEventArgs e);
    #endregion
}
