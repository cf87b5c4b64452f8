using System;
namespace QuaveVik.TorriRex.ConnectionDevices.ServerSocket.EventArgs
{
    #region Delegates

    //----------------------------------
    //Class - Delegates
    //----------------------------------
    public delegate void ErrorEventHandler(object sender, ErrorEventArgs e);

    #endregion
}
