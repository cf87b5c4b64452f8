namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.ServerSocket.EventArgs
{
    using System;

    #region Delegates

    /// <summary>
    ///     Used to handle events fired when the Server received some data from a Client
    /// </summary>
    /// <param name="sender">Object raising the event</param>
    /// <param name="e">Event parameters containing useful info about the event</param>
    public delegate void DataReceivedEventHandler(object sender, DataReceivedEventArgs e);

    #endregion
}
