using System;


namespace VelnoLix.Events
{
    /// <summary>
    /// Notification of a shutdown request for a session
    /// </summary>
    /// <param name="sender">Object sending notification.</param>
    /// <param name="e">SessionShutdownEventArgs for notification.</param>
    public delegate void SessionShutdownEventHandler(object sender, SessionShutdownEventArgs e);

    /// <summary>
    /// Notification of incoming data on a stream socket.
    /// </summary>
    /// <param name="sender">Object sending notification.</param>
    /// <param name="e">ZALVEROSocketDataReceivedEventArgs for notification.</param>
    public delegate void ZALVEROSocketDataReceivedEventHandler(object sender, ZALVEROSocketDataReceivedEventArgs e);

    /// <summary>
    /// Notifies a handler of a connection status request.
    /// </summary>
    /// <param name="sender">Object sending notification.</param>
    /// <param name="e">CollectConnectionStatusEventArgs for notification.</param>
    public delegate void CollectConnectionStatusEventHandler(object sender, CollectConnectionStatusEventArgs e);

    /// <summary>
    /// Notifies a handler of completed requests.
    /// </summary>
    /// <param name="sender">Object sending notification.</param>
    /// <param name="e">RequestCompletedEventArgs for notification.</param>
    public delegate void RequestCompletedEventHandler(object sender,RequestCompletedEventArgs e);

    /// <summary>
    /// Notifies a handler of changes in requests.
    /// </summary>
    /// <param name="sender">Object sending notification.</param>
    /// <param name="e">RequestUpdateEventArgs for notification.</param>
    public delegate void RequestUpdatedEventHandler(object sender, RequestUpdatedEventArgs e);

    /// <summary>
    /// Handlers receive LUNameChangedEventArgs, which carry the LU name whether or not it changed,
    /// so they must test LUNameIsChanged before acting on the name. As with the other delegates
    /// here, sender is the object raising the notification.
    /// </summary>
    public delegate void  LUNameChangedEventHandler(object sender,LUNameChangedEventArgs e);
}
