namespace QuaveVik.Zalvero.Mail.IMsgMail.ZalveroSocket
{
    /// <summary>
    /// Event handler for client closed event
    /// </summary>
    public delegate void ZALVEROSocketClosedEventHandler(object sender, ZALVEROSocketClosedEventArgs e);
    

}
