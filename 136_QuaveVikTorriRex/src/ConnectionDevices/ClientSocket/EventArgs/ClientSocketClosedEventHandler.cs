using System;
namespace QuaveVik.TorriRex.ConnectionDevices.ClientSocket.EventArgs
{
     #region Delegates

    //----------------------------------
    //Class - Delegates
    //----------------------------------
    public delegate void ClientSocketClosedEventHandler(object sender, ClientSocketClosedEventArgs e);

    #endregion
}
