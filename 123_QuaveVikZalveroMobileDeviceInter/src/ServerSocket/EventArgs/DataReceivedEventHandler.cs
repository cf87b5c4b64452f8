using System;
using System.Net.Sockets;

namespace QuaveVik.Zalvero.MobileDevice.InterfaceHost.ServerSocket.EventArgs
{
    #region Delegate DataReceivedEventHandler
    /// <summary>
    /// ServerDataReceived event argument.
    /// </summary>
    public delegate void DataReceivedEventHandler(object sender, DataReceivedEventArgs e);
    #endregion
}
