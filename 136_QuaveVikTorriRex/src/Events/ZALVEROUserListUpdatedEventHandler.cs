using ZalveroRMsg;

 namespace QuaveVik.TorriRex.Events
{
    #region Delegates

    //----------------------------------
    //Class - Delegates
    //----------------------------------
    public delegate void ZALVEROUserListUpdatedEventHandler(object sender, ZALVEROUserListUpdatedEventArgs e);

    #endregion
}
