/*
 * Contract with three asynchronous callbacks about a request this side sent: cancelled (identified
 * only by Id), granted (with a notification) or denied.
 */
using System.Threading.Tasks;
using BELVANIX.CADfusion.API.Models;
using BELVANIX.REST.Models;
using FusionAdapterTools.Models;

namespace FusionAdapterTools.AdapterInterfaces
{
    public interface ISendResourceRequests
    {
        Task YourRequestCancelled(Id requestId);

        Task YourRequestGranted(ResourceRequestGrantedNotification request);

        Task YourRequestDenied(ResourceRequestResponse request);
    }
}
