/*
 * Wraps a Fusion response whose updated object is a CallUpdate and exposes it as Call; the
 * parameterless constructor is public and the copying one internal.
 */
using Newtonsoft.Json;
namespace FusionAdapterTools.Models
{
    public class CallUpdateResponse
        : FusionResponse<CallUpdate>
    {
        public CallUpdateResponse()
        {
        }
        internal CallUpdateResponse(IFusionResponse fusionResponse, FusionResponse<CallUpdate> callUpdateResponse) : base(fusionResponse, callUpdateResponse) { }
        public CallUpdate Call
        {
            get { return UpdatedObject; }
            internal set { UpdatedObject = value; }
        }
    }
}
