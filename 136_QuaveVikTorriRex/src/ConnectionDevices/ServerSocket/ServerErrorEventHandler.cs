namespace QuaveVik.TorriRex.ConnectionDevices.ServerSocket
{
    #region Delegates

    //----------------------------------
    //Class - Delegates
    //----------------------------------
    public delegate void ServerErrorEventHandler(object sender, ServerErrorEventArgs e);

    #endregion
}
