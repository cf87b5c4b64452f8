namespace QuaveVik.Zalvero.State.Generic.Host.MVP.SERVICES.ZALVERO
{
    /// <summary>
    /// The STQRYRSP keys that the printer setup searches on: FullKey is key 0 (agency, correlation
    /// ID, message type, sequence), Simple is key 1 (officer, created date).
    /// </summary>
    public enum SearchMethod : short
    {
        FullKey = 0,
        Simple = 1
    }
}
