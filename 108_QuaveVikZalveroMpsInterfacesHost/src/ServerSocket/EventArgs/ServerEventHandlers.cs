using System.Net.Sockets;
using QuaveVik.Zalvero.Mps.Interfaces.Host.ServerSocket.Enums;

namespace QuaveVik.Zalvero.Mps.Interfaces.Host.ServerSocket.EventArgs
{
    #region Public Delegates

    /// <summary>
    /// Client Connected Event Handler
    /// </summary>
    /// <param name="sender">Sender object</param>
    /// <param name="e">e - Event arguments</param>
    public delegate void ClientConnectedEventHandler(object sender, ClientConnectedEventArgs e);

    /// <summary>
    /// Client Disconnect Event Handler
    /// </summary>
    /// <param name="sender">Sender object</param>
    /// <param name="e">e - Event arguments</param>
    public delegate void ClientDisConnectedEventHandler(object sender, ClientDisConnectedEventArgs e);

    /// <summary>
    /// Client Data Received Event Handler
    /// </summary>
    /// <param name="sender">Sender object</param>
    /// <param name="e">e - Event arguments</param>
    public delegate void DataReceivedEventHandler(object sender, DataReceivedEventArgs e);

    /// <summary>
    /// Client Error Event Handler
    /// </summary>
    /// <param name="sender">Sender object</param>
    /// <param name="e">e - Event arguments</param>
    public delegate void ErrorEventHandler(object sender, ErrorEventArgs e);

    /// <summary>
    /// Client Listening Event Handler
    /// </summary>
    /// <param name="sender">Sender object</param>
    /// <param name="e">e - Event arguments</param>
    public delegate void ListeningEventHandler(object sender, ListeningEventArgs e);

    #endregion Public Delegates
}
