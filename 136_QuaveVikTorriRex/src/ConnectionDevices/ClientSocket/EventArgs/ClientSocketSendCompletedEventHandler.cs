using System;
namespace QuaveVik.TorriRex.ConnectionDevices.ClientSocket.EventArgs
{
    #region Delegates

    //----------------------------------
    //Class - Delegates
    //----------------------------------
    public delegate void ClientSocketSendCompletedEventHandler(object sender, ClientSocketSendCompletedEventArgs e);

    #endregion
}
