using System;

namespace QuaveVik.Zalvero.AVL.Tools.ConnectionDevices.ClientSocket.EventArgs
{
    /// <summary>
    /// Callback to receive events when client is connected
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void ClientConnectedEventHandler(Object sender, ClientConnectedEventArgs e);


   
    /// <summary>
    /// Callback to receive event when client receive data
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void ClientDataReceivedEventHandler(Object sender, ClientDataReceivedEventArgs e);


   
    /// <summary>
    /// Callback to receive event when client is disConnected
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void ClientDisConnectedEventHandler(Object sender, ClientDisConnectedEventArgs e);


   
    /// <summary>
    /// Callback to receive event when any error occurs.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void ClientErrorEventHandler(Object sender, ClientErrorEventArgs e);

    /// <summary>
    /// Raised once per socket that StopClient closes.
    /// </summary>
    public delegate void ClientSocketClosedEventHandler(Object sender, ClientSocketClosedEventArgs e);


    /// <summary>
    /// Raised on a completion thread, before the first receive is posted.
    /// </summary>
    public delegate void ClientSocketConnectedEventHandler(Object sender, ClientSocketConnectedEventArgs e);

    public delegate void ClientSocketConnectionRequestedEventHandler(Object sender, ClientSocketConnectionRequestedEventArgs e);

    /// <summary>
    /// Raised once per extracted frame on a socket thread, so UI handlers must marshal back
    /// themselves.
    /// </summary>
    public delegate void ClientSocketDataReceivedEventHandler(Object sender, ClientSocketDataReceivedEventArgs e);

    /// <summary>
    /// Raised when the peer closes, resets or aborts the connection.
    /// </summary>
    public delegate void ClientSocketDisConnectedEventHandler(Object sender, ClientSocketDisConnectedEventArgs e);

    /// <summary>
    /// Raised for any exception that the client catches, with client number 0.
    /// </summary>
    public delegate void ClientSocketErrorEventHandler(Object sender, ClientSocketErrorEventArgs e);

}
