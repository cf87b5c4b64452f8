using System;
namespace QuaveVik.TorriRex.ConnectionDevices.ClientSocket.EventArgs
{
     #region Delegates

    //----------------------------------
    //Class - Delegates
    //----------------------------------
    public delegate void ClientErrorEventHandler(object sender, ClientErrorEventArgs e);

    #endregion
}
