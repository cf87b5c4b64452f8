using QuaveVik.TorriRex.Headers;


namespace QuaveVik.TorriRex.Events
{
    #region Delegates

    //----------------------------------
    //Class - Delegates
    //----------------------------------
    public delegate void ZALVEROReadyToSendXMLMessageEventHandler(object sender, ZALVEROReadyToSendXMLMessageEventArgs e);

    #endregion
}
