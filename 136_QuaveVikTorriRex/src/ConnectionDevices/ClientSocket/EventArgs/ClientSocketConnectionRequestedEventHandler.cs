using System;
namespace QuaveVik.TorriRex.ConnectionDevices.ClientSocket.EventArgs
{
     #region Delegates

    //----------------------------------
    //Class - Delegates
    //----------------------------------
    public delegate void ClientSocketConnectionRequestedEventHandler(object sender, ClientSocketConnectionRequestedEventArgs e);

    #endregion
}
