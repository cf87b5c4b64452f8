using ZalveroRMsg;

namespace QuaveVik.TorriRex.Events
{
    #region Delegates

    //----------------------------------
    //Class - Delegates
    //----------------------------------
    public delegate void ZALVEROMessageProcessedEventHandler(object sender, ZALVEROMessageProcessedEventArgs e);

    #endregion
}
