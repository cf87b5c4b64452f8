/*
 * Contract with three asynchronous callbacks: one for an incoming unit request, one for an
 * incoming capability request, and one for a cancelled partner request.
 */
using System.Threading.Tasks;
using BELVANIX.CADfusion.API.Models;
using BELVANIX.REST.Models;
using FusionAdapterTools.Models;

namespace FusionAdapterTools.AdapterInterfaces
{
    public interface IReceiveResourceRequests
    {
        Task IncomingUnitRequest(IncomingUnitRequest request);

        Task IncomingCapabilityRequest(IncomingCapabilityRequest request);

        Task PartnerRequestCancelled(ResourceRequestResponse request);
    }
}
