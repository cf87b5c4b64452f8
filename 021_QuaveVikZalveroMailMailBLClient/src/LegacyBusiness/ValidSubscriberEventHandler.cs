namespace QuaveVik.Zalvero.Mail.MailBLClient.LegacyBusiness
{
    /// <summary>
    /// Matches ValidSubscriber, DispId 3 on ILegacyMailBusinessEvents.
    /// </summary>
    public delegate void ValidSubscriberEventHandler(object sender, ValidSubscriberEventArgs e);
}
