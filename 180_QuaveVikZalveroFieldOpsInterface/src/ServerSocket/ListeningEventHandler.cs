using System;


namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.ServerSocket
{
    #region Delegates

    /// <summary>
    ///     Used to handle events fired when Server starts listening for incoming connections
    /// </summary>
    /// <param name="sender">Object raising the event</param>
    /// <param name="e">Event parameters containing useful info about the event</param>
    public delegate void ServerListeningEventHandler(object sender, ServerListeningEventArgs e);

    #endregion
}
