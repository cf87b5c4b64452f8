/*
 * Public contract for a connector interface, generic over a run context that must be a class with
 * a parameterless constructor. It exposes Run, the state, delegate, logger and configuration, the
 * customer identifiers, document purging, and sending user messages and de-authentication notices.
 */
using Serilog;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Melvato.Connector.DTO.Models;
using System;

namespace Melvato.Connector
{
    public interface IInterface<TRunContext>
        where TRunContext : class, IRunContext, new()
    {
        Task Run(CancellationToken cancellationToken = default(CancellationToken), ICollection<DocumentTypeV1> documentTypes = null);
        InterfaceState InterfaceState { get; }
        InterfaceDelegate<TRunContext> InterfaceDelegate { get; }
        ILogger Logger { get; }
        InterfaceConfiguration Configuration { get; }
        Task PurgeDocuments();
        Task<bool> SendUserNotificationMessage(IEnumerable<MessageV1> messages);
        Task<bool> SendUserDeAuthenticatedNotification(DeAuthenticatedFromAgencyResponseV1 notification);
        string CustomerAgencyName { get; }
        Guid CustomerAgencyId { get; }
        Guid CustomerInterfaceId { get; }
    }
}
