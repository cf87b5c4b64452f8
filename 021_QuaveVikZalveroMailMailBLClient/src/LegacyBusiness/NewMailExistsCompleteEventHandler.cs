namespace QuaveVik.Zalvero.Mail.MailBLClient.LegacyBusiness
{
    /// <summary>
    /// Matches NewMailExistsComplete, DispId 6 on ILegacyMailBusinessEvents.
    /// </summary>
    public delegate void NewMailExistsCompleteEventHandler(object sender, NewMailExistsCompleteEventArgs e);
}
