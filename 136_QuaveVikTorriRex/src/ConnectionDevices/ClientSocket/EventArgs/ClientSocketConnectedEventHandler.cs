using System;
namespace QuaveVik.TorriRex.ConnectionDevices.ClientSocket.EventArgs
{
     #region Delegates

    //----------------------------------
    //Class - Delegates
    //----------------------------------
    public delegate void ClientSocketConnectedEventHandler(object sender, ClientSocketConnectedEventArgs e);

    #endregion
}
