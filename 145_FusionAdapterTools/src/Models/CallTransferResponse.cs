/*
 * Wraps a Fusion response whose updated object is an Id and exposes it as CallId; both
 * constructors are internal, so only this assembly creates one.
 */
using System.Security;
using Newtonsoft.Json;
namespace FusionAdapterTools.Models
{
    public class CallTransferResponse
        : FusionResponse<Id>
    {
        internal CallTransferResponse() { }
        internal CallTransferResponse(IFusionResponse fusionResponse, FusionResponse<Id> callTransferResponse) : base(fusionResponse, callTransferResponse) {}

        public Id CallId
        {
            get { return UpdatedObject; }
            internal set { UpdatedObject = value; }
        }
    }
}
