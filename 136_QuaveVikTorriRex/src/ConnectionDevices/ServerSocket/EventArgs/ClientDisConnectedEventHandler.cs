using System;
namespace QuaveVik.TorriRex.ConnectionDevices.ServerSocket.EventArgs
{
    #region Delegates

    //----------------------------------
    //Class - Delegates
    //----------------------------------
    public delegate void ClientDisConnectedEventHandler(object sender, ClientDisConnectedEventArgs e);

    #endregion
}
