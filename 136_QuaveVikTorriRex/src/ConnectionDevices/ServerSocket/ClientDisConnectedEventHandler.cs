namespace QuaveVik.TorriRex.ConnectionDevices.ServerSocket
{
    #region Delegates

    //----------------------------------
    //Class - Delegates
    //----------------------------------
    public delegate void ClientDisConnectedEventHandler(object sender, ClientDisConnectedEventArgs e);

    #endregion
}
