namespace QuaveVik.Zalvero.Mail.MailBLClient.LegacyBusiness
{
    /// <summary>
    /// A delegate with this name also exists in Business.Events, so qualify it when both namespaces
    /// are imported.
    /// </summary>
    public delegate void ProxyErrorEventHandler(object sender, ProxyErrorEventArgs e);
}
