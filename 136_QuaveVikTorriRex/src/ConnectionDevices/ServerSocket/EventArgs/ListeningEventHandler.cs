using System;
namespace QuaveVik.TorriRex.ConnectionDevices.ServerSocket.EventArgs
{
    #region Delegates

    //----------------------------------
    //Class - Delegates
    //----------------------------------
    public delegate void ListeningEventHandler(object sender, ListeningEventArgs e);

    #endregion
}
