namespace QuaveVik.Zalvero.State.Generic.Host.Enums
{
    /// <summary>
    /// The choices of the state host's setup tab (080 HostView); each name is the text that the
    /// host saves and switches on.
    /// </summary>
    public enum ClientType
    {
        PERFORM
    }

    /// <summary>The states whose defaults the host pre-fills.</summary>
    public enum StateType
    {
        CT,
        NY,
        MT
    }

    /// <summary>The client message formats.</summary>
    public enum ClientFormatType
    {
        STDMSGFMT
    }

    /// <summary>The state definitions of the states library.</summary>
    public enum StateProtocolType
    {
        COLLECTV2,
        GALROTIX,
        DMPP2020
    }
}
