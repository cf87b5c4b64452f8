namespace QuaveVik.Zalvero.Cad2Cad.Server.Resources.Enums
{
    /// <summary>
    /// Event ids of the window's trace events.
    /// </summary>
    public enum TraceEventIDs
    {
        Error = 1
    }
}
