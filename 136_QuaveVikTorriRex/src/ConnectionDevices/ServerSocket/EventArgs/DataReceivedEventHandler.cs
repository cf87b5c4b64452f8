using System;
namespace QuaveVik.TorriRex.ConnectionDevices.ServerSocket.EventArgs
{
    #region Delegates

    //----------------------------------
    //Class - Delegates
    //----------------------------------
    public delegate void DataReceivedEventHandler(object sender, DataReceivedEventArgs e);

    #endregion
}
