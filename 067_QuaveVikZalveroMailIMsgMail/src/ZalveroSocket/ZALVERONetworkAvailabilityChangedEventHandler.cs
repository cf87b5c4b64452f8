using System.Net.NetworkInformation;


namespace QuaveVik.Zalvero.Mail.IMsgMail.ZalveroSocket
{
    /// <summary>
    /// Event handler for Network Availability Changed event.
    /// </summary>
    public delegate void ZALVERONetworkAvailabilityChangedEventHandler(object sender, ZALVERONetworkAvailabilityChangedEventArgs e);

}
