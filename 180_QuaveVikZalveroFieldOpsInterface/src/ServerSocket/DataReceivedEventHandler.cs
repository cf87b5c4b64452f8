using System;

namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.ServerSocket
{
    #region Delegates

    /// <summary>
    ///     Used to handle events fired when the Server received some data from a Client
    /// </summary>
    /// <param name="sender">Object raising the event</param>
    /// <param name="e">Event parameters containing useful info about the event</param>
    public delegate void ServerDataReceivedEventHandler(object sender, ServerDataReceivedEventArgs e);

    #endregion
}
