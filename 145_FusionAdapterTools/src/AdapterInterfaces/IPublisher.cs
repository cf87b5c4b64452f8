namespace FusionAdapterTools.AdapterInterfaces
{
    /// <summary>
    /// Marks an adapter that publishes to CADfusion, for which a token, secret and URI are required.
    /// </summary>
    public interface IPublisher
    {
    }
}
