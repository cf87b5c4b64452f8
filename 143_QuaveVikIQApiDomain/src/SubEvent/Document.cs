namespace QuaveVik.IQ.Api.Domain.SubEvent
{
    /// <summary>
    /// A document attached to an event; the InformIQ plug-in names it beside its other sub-events.
    /// </summary>
    public class Document
    {
    }
}
