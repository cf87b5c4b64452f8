/*
 * Response types for resource-request operations, each a FusionResponse<Id> whose UpdatedObject is
 * exposed as RequestId. Cancel, deny and grant responses derive from
 * ResourceRequestResponseMessageResponse and add only constructors, so they differ by type alone
 * and share the same RequestId. All constructors are internal: each type is built either empty or
 * from an IFusionResponse plus a FusionResponse<Id> passed to the base.
 */
using BELVANIX.CADfusion.API.Models;

// ReSharper disable once CheckNamespace
namespace FusionAdapterTools.Models
{
    public class ResourceRequestMessageResponse : FusionResponse<Id>
    {
        internal ResourceRequestMessageResponse()
        {

        }
        internal ResourceRequestMessageResponse(IFusionResponse fusionResponse, FusionResponse<Id> resourceRequestResponse)
            :base(fusionResponse, resourceRequestResponse)
        {}

        /// <summary>
        /// RequestId has no storage of its own: it reads and writes UpdatedObject, so setting
        /// either one changes what the other returns.
        /// </summary>
        public Id RequestId
        {
            get { return UpdatedObject; }
            internal set { UpdatedObject = value; }
        }
    }

    public class ResourceRequestResponseMessageResponse : ResourceRequestMessageResponse
    {
        internal ResourceRequestResponseMessageResponse()
        {

        }

        internal ResourceRequestResponseMessageResponse(IFusionResponse fusionResponse, FusionResponse<Id> resourceRequestResponse)
            : base(fusionResponse, resourceRequestResponse) { }
    }

    public class ResourceRequestCancelResponse : ResourceRequestResponseMessageResponse
    {
        internal ResourceRequestCancelResponse()
        {

        }
        internal ResourceRequestCancelResponse(IFusionResponse fusionResponse, FusionResponse<Id> resourceRequestResponse)
            : base(fusionResponse, resourceRequestResponse) { }
    }
    public class ResourceRequestDenyResponse : ResourceRequestResponseMessageResponse
    {
        internal ResourceRequestDenyResponse()
        {

        }
        internal ResourceRequestDenyResponse(IFusionResponse fusionResponse, FusionResponse<Id> resourceRequestResponse)
            : base(fusionResponse, resourceRequestResponse) { }
    }

    public class ResourceRequestGrantResponse : ResourceRequestResponseMessageResponse
    {
        internal ResourceRequestGrantResponse()
        {

        }
        internal ResourceRequestGrantResponse(IFusionResponse fusionResponse, FusionResponse<Id> resourceRequestResponse)
            : base(fusionResponse, resourceRequestResponse) { }
    }
}
