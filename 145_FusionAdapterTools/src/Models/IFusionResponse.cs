/*
 * Extends IResponse with one read-only sequence per kind of item response: call updates, unit
 * updates, call transfers, resource request messages, responses to resource request responses,
 * non-incident messages, errors and incident reports. This lets a single response carry results
 * for several message kinds at once.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace FusionAdapterTools.Models
{
    public interface IFusionResponse: IResponse
    {
        IEnumerable<CallUpdateResponse> CallUpdates { get;}

        IEnumerable<UnitUpdateResponse> UnitUpdates { get; }

        IEnumerable<CallTransferResponse> CallTransfers { get; }

        IEnumerable<ResourceRequestMessageResponse> ResourceRequestMessageResponses { get; }

        IEnumerable<ResourceRequestResponseMessageResponse> ResourceRequestResponseMessageResponses { get; }

        IEnumerable<FusionNonIncidentMessageResponse> NonIncidentResponses { get; }

        IEnumerable<FusionErrorResponseMessage> ErrorResponses { get; }

        IEnumerable<FusionIncidentReportResponse> IncidentReportResponses { get; }
    }
}
