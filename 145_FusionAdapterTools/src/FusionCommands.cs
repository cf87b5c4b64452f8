/*
 * Gathers the constructors of the Fusion commands behind static methods, so callers such as
 * ApiController create commands by name and pass the same reference and logger to each. Each
 * method only forwards its arguments; checks such as the non-null logger, refresh id or call id
 * happen in the command classes.
 */
using BELVANIX.CADfusion.API.Models;
using BELVANIX.Logging;
using BELVANIX.REST.Models;
using FusionAdapterTools.Models;

namespace FusionAdapterTools
{
    internal static class FusionCommands
    {
        /// <summary>
        /// The result derives from FusionUpdateRecordCommand, so calls and units can be added with
        /// WithCall and WithUnit before ToMessage stamps the refresh id on them; a null refreshId
        /// throws ArgumentNullException.
        /// </summary>
        internal static FusionRefreshCommand RefreshCommand(string refreshId, MessageExchangeReference reference, ILogService logger)
        {
            return new FusionRefreshCommand(refreshId, reference, logger);
        }

        /// <summary>
        /// Starts an empty record update; with no calls or units added, ToMessage yields a
        /// composite message with an empty message array.
        /// </summary>
        internal static FusionUpdateRecordCommand UpdateRecordCommand(MessageExchangeReference reference, ILogService logger)
        {
            return new FusionUpdateRecordCommand(reference, logger);
        }

        /// <summary>
        /// Builds a command whose message carries only the refresh id, in a RefreshEndMessage; a
        /// null id throws ArgumentNullException.
        /// </summary>
        internal static FusionRefreshEndCommand RefreshEndCommand(string refreshId, MessageExchangeReference reference, ILogService logger)
        {
            return new FusionRefreshEndCommand(refreshId, reference, logger);
        }

        internal static FusionUpdateCommand UpdateCommand(MessageExchangeReference reference, ILogService logger)
        {
            return new FusionUpdateCommand(reference, logger);
        }

        internal static FusionCallTransferCommand CallTransferCommand(OutgoingCallTransfer transfer, MessageExchangeReference reference, ILogService logger)
        {
            return new FusionCallTransferCommand(transfer, reference, logger);
        }

        internal static FusionResourceRequestCommand ResourceRequestCommand(OutgoingResourceRequest request, MessageExchangeReference reference, ILogService logger)
        {
            return new FusionResourceRequestCommand(request, reference, logger);
        }

        /// <summary>
        /// Cancel and deny both take a ResourceRequestResponse, while grant takes a
        /// ResourceRequestGrant.
        /// </summary>
        internal static FusionCancelResourceRequestCommand CancelResourceRequestCommand(ResourceRequestResponse response, MessageExchangeReference reference, ILogService logger)
        {
            return new FusionCancelResourceRequestCommand(response, reference, logger);
        }

        internal static FusionDenyResourceRequestCommand DenyResourceRequestCommand(ResourceRequestResponse response, MessageExchangeReference reference, ILogService logger)
        {
            return new FusionDenyResourceRequestCommand(response, reference, logger);
        }

        internal static FusionGrantResourceRequestCommand GrantResourceRequestCommand(ResourceRequestGrant response, MessageExchangeReference reference, ILogService logger)
        {
            return new FusionGrantResourceRequestCommand(response, reference, logger);
        }

        internal static FusionNonIncidentCommand NonIncidentCommand(FusionNonIncidentMessage message, MessageExchangeReference reference, ILogService logger)
        {
            return new FusionNonIncidentCommand(message, reference, logger);
        }

        internal static FusionErrorCommand ErrorCommand(FusionErrorMessage message, MessageExchangeReference reference, ILogService logger)
        {
            return new FusionErrorCommand(message, reference, logger);
        }

        /// <summary>
        /// Two overloads: this one takes no dispatch center, the next also passes one, as
        /// GetIncidentReport in ApiController does.
        /// </summary>
        internal static FusionIncidentReportCommand IncidentReportCommand(string callNumber, MessageExchangeReference reference, ILogService logger)
        {
            return new FusionIncidentReportCommand(callNumber, reference, logger);
        }

        internal static FusionIncidentReportCommand IncidentReportCommand(string callNumber, string dispatchCenter, MessageExchangeReference reference, ILogService logger)
        {
            return new FusionIncidentReportCommand(callNumber, dispatchCenter, reference, logger);
        }
    }
}
