using System;

namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.ServerSocket.EventArgs
{
    #region Delegates

    /// <summary>
    ///     Used to handle events fired when any error occures during Server operation
    /// </summary>
    /// <param name="sender">Object raising the event</param>
    /// <param name="e">Event parameters containing useful info about the event</param>
    public delegate void ErrorEventHandler(object sender, ErrorEventArgs e);

    #endregion
}
