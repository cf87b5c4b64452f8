using System;
namespace QuaveVik.TorriRex.ConnectionDevices.ClientSocket.EventArgs
{
    #region Delegates

    //----------------------------------
    //Class - Delegates
    //----------------------------------
    public delegate void ClientDataReceivedEventHandler(object sender, ClientDataReceivedEventArgs e);

    #endregion
}
