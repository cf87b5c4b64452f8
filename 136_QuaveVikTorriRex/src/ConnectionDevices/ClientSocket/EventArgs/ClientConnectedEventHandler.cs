using System;
namespace QuaveVik.TorriRex.ConnectionDevices.ClientSocket.EventArgs
{
    #region Delegates

    //----------------------------------
    //Class - Delegates
    //----------------------------------
    public delegate void ClientConnectedEventHandler(object sender, ClientConnectedEventArgs e);

    #endregion
}
