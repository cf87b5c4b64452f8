/*
 * Contract for fetching an incident report asynchronously, either by CAD id or by call number
 * together with dispatch center, with both overloads returning the same response type.
 */
using System;
using System.Threading.Tasks;
using BELVANIX.REST.Models;
using FusionAdapterTools.Models;

namespace FusionAdapterTools.Services
{
    public interface IIncidentReportService
    {
        Task<FusionIncidentReportResponse> GetIncidentReport(String cadId, MessageExchangeReference reference);

        Task<FusionIncidentReportResponse> GetIncidentReport(String callNumber, String dispatchCenter, MessageExchangeReference reference);
    }
}
