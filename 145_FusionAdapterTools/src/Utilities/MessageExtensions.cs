/*
 * Folds a message received from the hub into a Models.Response, branching on the message's runtime
 * type. Warnings on any CADfusionResponseMessage are copied first; composite messages recurse into
 * their children with the same Response, a few response kinds append a typed entry, and the rest
 * add nothing more. The Response is mutated and returned, so callers carry on with the returned
 * object.
 */
using BELVANIX.CADfusion.API.Models;
using BELVANIX.Logging;
using BELVANIX.REST.Models;
using FusionAdapterTools.Models;

namespace FusionAdapterTools.Utilities
{
    internal static class MessageExtensions
    {
        /// <summary>
        /// The static type T is not used; every branch tests the runtime type, and a message
        /// matching none of them still returns currentResponse with its warnings added.
        /// </summary>
        internal static FusionAdapterTools.Models.Response AddToResponse<T>(this T message, FusionAdapterTools.Models.Response currentResponse)
        {
            // Warnings come before any type branch so every response message, error and composite
            // ones included, contributes them; the as-cast gives null for other types and the null
            // check skips them.
            var cmw = message as CADfusionResponseMessage;
            if (cmw?.Warnings != null)
            {
                foreach (var w in cmw.Warnings)
                {
                    currentResponse.AddWarning(w);
                }
            }

            // Sent error messages contribute only their warnings.
            if (message is CADErrorMessage)
                return currentResponse;

            // Children are folded in order, each recursive call adding its own warnings and
            // entries; a null Messages list adds nothing.
            if (message is CompositeMessage)
            {
                var msg = message as CompositeMessage;

                if (msg.Messages != null)
                {
                    foreach (var m in msg.Messages)
                    {
                        currentResponse = m.AddToResponse(currentResponse);
                    }
                }

                return currentResponse;
            }

            if (message is CompositeResponseMessage)
            {
                var msg = message as CompositeResponseMessage;

                if (msg.Messages != null)
                {
                    foreach (var m in msg.Messages)
                    {
                        currentResponse = m.AddToResponse(currentResponse);
                    }
                }

                return currentResponse;
            }

            // Request kinds, and response kinds with nothing to report, return here with only
            // their warnings added.
            if (message is CreateCallMessage)
                return currentResponse;

            if (message is CreateCallResponseMessage)
                return currentResponse;

            if (message is EndEventMessage)
                return currentResponse;

            if (message is EndEventResponseMessage)
                return currentResponse;

            if (message is InteropMessage)
                return currentResponse;

            if (message is InteropResponseMessage)
                return currentResponse;

            if (message is QueryMessage)
                return currentResponse;

            if (message is QueryReportMessage)
                return currentResponse;

            if (message is QueryReportResponseMessage)
            {
                var msg = message as QueryReportResponseMessage;
                currentResponse.AddIncidentReportResponse(new FusionIncidentReportResponse
                {
                    IncidentReport = msg.Interop.InteropReportToIncidentReport(),
                }); 
                return currentResponse;

            }

            if (message is QueryResponseMessage)
                return currentResponse;

            if (message is RefreshEndMessage)
                return currentResponse;

            if (message is RefreshEndResponseMessage)
                return currentResponse;

            if (message is ResourceRequestMessage)
                return currentResponse;

            if (message is ResourceRequestResponseMessage)
            {
                var msg = message as ResourceRequestResponseMessage;

                ResourceRequestMessageResponse rr;
                // Granted, denied or cancelled requests go to the response-to-response list; any
                // other state is recorded as a plain resource-request response.
                if (msg.ResourceRequest.IsGranted || msg.ResourceRequest.IsDenied || msg.ResourceRequest.IsCancelled)
                {
                    rr = new ResourceRequestResponseMessageResponse();
                    currentResponse.AddResourceRequestResponseResponse((ResourceRequestResponseMessageResponse)rr);

                }
                else
                {
                    rr = new ResourceRequestMessageResponse();
                    currentResponse.AddResourceRequestResponse(rr);
                }

                // Set after rr was added. The list holds the same object, so the entry sees the
                // Id. The hub's UniqueId becomes CadId and BelvanixId becomes FusionId.
                rr.RequestId = new Id
                {
                    CadId = msg.ResourceRequest.UniqueId,
                    FusionId = msg.ResourceRequest.BelvanixId,
                };

                return currentResponse;
            }

            if (message is TransferCallMessage)
                return currentResponse;

            // Adds an entry with an empty Id; nothing is read from the transfer response message.
            if (message is TransferCallResponseMessage)
            {
                currentResponse.AddCallTransferResponse(new CallTransferResponse()
                {
                    CallId = new Id(),
                });
                return currentResponse;
            }

            if (message is UpdateCallMessage)
                return currentResponse;

            if (message is UpdateCallResponseMessage)
            {
                var msg = message as UpdateCallResponseMessage;

                currentResponse.AddCallUpdateResponse(new CallUpdateResponse
                {
                    Call = msg.UpdatedCall.ToCallUpdateFromCADCall(),
                });
                return currentResponse;
            }

            if (message is UpdateUnitMessage)
                return currentResponse;

            if (message is UpdateUnitResponseMessage)
            {
                var msg = message as UpdateUnitResponseMessage;

                currentResponse.AddUnitUpdateResponse(new UnitUpdateResponse
                {
                    Unit = msg.UpdatedUnit.ToUnitUpdateFromCADUnit(),
                });
                return currentResponse;
            }

            // This branch and the error-response one below do not return early and reach the final
            // return; their entries hold new, empty message objects.
            if (message is NonIncidentMessageResponseMessage)
            {
                currentResponse.AddNonIncidentMessageResponse(new FusionNonIncidentMessageResponse()
                {
                    NonIncidentMessage = new FusionNonIncidentMessage(),
                });
            }

            if(message is CADErrorResponseMessage)
            {
                currentResponse.AddErrorMessageResponse(new FusionErrorResponseMessage()
                {
                    ErrorMessage = new FusionErrorMessage()

                });
            }

            return currentResponse;

        }

    }
}
