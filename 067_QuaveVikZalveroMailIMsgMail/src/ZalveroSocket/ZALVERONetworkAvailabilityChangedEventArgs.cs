/*
 * Carries the network availability flag passed to availability-changed event subscribers.
 */
namespace QuaveVik.Zalvero.Mail.IMsgMail.ZalveroSocket
{
    public class ZALVERONetworkAvailabilityChangedEventArgs
    {
        public bool IsNetworkAvailable { get; set; }
    }
}
