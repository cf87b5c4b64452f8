namespace QuaveVik.Zalvero.Mail.IMsgMail.ZalveroSocket
{
    /// <summary>
    /// Event handler for Connection Requested event.
    /// </summary>
    public delegate void ZALVEROSocketConnectionRequestedEventHandler(object sender, ZALVEROSocketConnectionRequestedEventArgs e);
}
