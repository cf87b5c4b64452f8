namespace QuaveVik.Zalvero.CadExchange.Host.Common.Enums
{
    /// <summary>
    /// Whether a queued update came from a call or from a responder.
    /// </summary>
    public enum QueueTriggerEventType
    {
        Call,
        Responder
    }

    /// <summary>
    /// The responder table a unit was read from: CURINFO (police) or FIREINFO.
    /// </summary>
    public enum ResponderTableType
    {
        None,
        CurInfo,
        FireInfo
    }
}
