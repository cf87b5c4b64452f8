using System;
namespace QuaveVik.TorriRex.ConnectionDevices.ClientSocket.EventArgs
{
     #region Delegates

    //----------------------------------
    //Class - Delegates
    //----------------------------------
    public delegate void ClientSocketDisConnectedEventHandler(object sender, ClientSocketDisConnectedEventArgs e);

    #endregion
}
