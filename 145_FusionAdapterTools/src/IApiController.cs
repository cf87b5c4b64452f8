namespace FusionAdapterTools
{
    /// <summary>
    /// The controller between a vendor adapter and CADfusion; the adapter reaches its services
    /// (IPublishCallService, IRefreshService...) through the interfaces that it also implements.
    /// </summary>
    public interface IApiController
    {
    }
}
