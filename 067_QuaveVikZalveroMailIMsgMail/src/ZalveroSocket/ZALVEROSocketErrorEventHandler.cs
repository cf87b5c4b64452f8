namespace QuaveVik.Zalvero.Mail.IMsgMail.ZalveroSocket
{
    /// <summary>
    /// Event handler for Error event.
    /// </summary>
    public delegate void ZALVEROSocketErrorEventHandler(object sender, ZALVEROSocketErrorEventArgs e);

}
