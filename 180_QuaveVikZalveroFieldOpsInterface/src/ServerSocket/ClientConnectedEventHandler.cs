using System;

namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.ServerSocket
{
    #region Delegates

    /// <summary>
    ///     Used to handle events fired by Client connection
    /// </summary>
    /// <param name="sender">Object raising the event</param>
    /// <param name="e">Event parameters containing useful info about the event</param>
    public delegate void ClientConnectedEventHandler(object sender, ClientConnectedEventArgs e);

    #endregion
}
