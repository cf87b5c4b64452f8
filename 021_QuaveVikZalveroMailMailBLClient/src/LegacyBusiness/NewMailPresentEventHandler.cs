namespace QuaveVik.Zalvero.Mail.MailBLClient.LegacyBusiness
{
    /// <summary>
    /// Shares MailStatusChangedEventArgs with the COM MailStatusChanged event (DispId 1).
    /// </summary>
    public delegate void NewMailPresentEventHandler(object sender, MailStatusChangedEventArgs e);
}
