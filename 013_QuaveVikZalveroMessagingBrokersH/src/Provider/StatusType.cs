namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.Provider
{
    /// <summary>
    /// The key the provider walks the active definitions by, newest first: the modified date and
    /// time key (1) of XAREGDEF and XAIDDEF.
    /// </summary>
    public enum StatusType : short
    {
        Active = 1,
    }
}
