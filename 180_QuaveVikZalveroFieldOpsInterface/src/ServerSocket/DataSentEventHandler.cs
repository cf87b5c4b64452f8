using System;

namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.ServerSocket
{
    #region Delegates

    /// <summary>
    ///     Used to handle events fired when some data is Sent to a client using Send/SendASCII/SendHex
    /// </summary>
    /// <param name="sender">Object raising the event</param>
    /// <param name="e">Event parameters containing useful info about the event</param>
    public delegate void ServerDataSentEventHandler(object sender, ServerDataSentEventArgs e);

    #endregion
}
