using System;
namespace QuaveVik.TorriRex.ConnectionDevices.ClientSocket.EventArgs
{
    #region Delegates

    //----------------------------------
    //Class - Delegates
    //----------------------------------
    public delegate void ClientSocketDataReceivedEventHandler(object sender, ClientSocketDataReceivedEventArgs e);

    #endregion
}
