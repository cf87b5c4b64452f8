/*
 * Passes calls and resource requests arriving from the fusion platform to the vendor adapter and
 * returns the adapter's result. Each entry point assigns a new message exchange reference and
 * converts the platform model into an adapter model. It then casts the adapter to the optional
 * interface it needs and runs the adapter method through RunVendorCodeSafely. Call results are
 * checked and converted back, and resource results are rebuilt from the request object that was
 * passed in. A missing interface or an unrecognised request type raises a NotImplemented exception
 * that carries the original message and its reference.
 */
using System;
using System.Threading.Tasks;
using BELVANIX.CADfusion.API;
using BELVANIX.CADfusion.API.Exceptions;
using BELVANIX.CADfusion.API.Models;
using BELVANIX.Logging;
using BELVANIX.Logging.Types;
using BELVANIX.REST.Models;
using FusionAdapterTools.AdapterInterfaces;
using FusionAdapterTools.Services;
using Newtonsoft.Json;
using Conversion = FusionAdapterTools.Conversion;
using CADCall = BELVANIX.CADfusion.API.Models.CADCall;
using Call = FusionAdapterTools.Models.Call;
using CallEventArgs = BELVANIX.CADfusion.API.CallEventArgs;
using Id = FusionAdapterTools.Models.Id;
using MessageEventArgs = BELVANIX.CADfusion.API.MessageEventArgs;

namespace FusionAdapterTools
{
    internal partial class ApiController : IApiController, IHeartbeatService, IRefreshService, IPublishCallService, IPublishUnitService, IResourceRequestService, ICallTransferService, IPublishNonIncidentService, IIncidentReportService, IPublishErrorService, IListen
    {
        #region IApiController

        public async Task<CADCall> UpdateCall(UpdateCallMessage message)
        {
            // The reference is set before anything else so that every log entry and exception
            // raised later in this method carries it.
            message.MessageExchangeReference = Logger.NewMessageExchangeReference("Update Call", LogContextType.UpdateFromFusionPLATFORM);

            var callUpdate = Conversion.ToCallUpdateFromCADCall(message.Call);
            // Copying SourceInterface onto the update lets the adapter see which interface started
            // the transaction.
            callUpdate.TransactionInitiatingInterface = message.SourceInterface;

            // The 'as' cast yields null when the adapter does not implement IUpdateCalls, which
            // turns into a NotImplemented exception instead of a cast failure.
            var subscriber = m_vendorAdapter as IUpdateCalls;
            if (subscriber == null)
            {
                throw InternalServerErrors.NotImplemented.Exception("Adapter does not implement IUpdateCalls interface", new CompositeMessage
                {
                    MessageExchangeReference = message.MessageExchangeReference,
                    Messages = new UpdateCallMessage[] { message }
                });
            }

            // The adapter call goes through RunVendorCodeSafely together with the message and a
            // method name string. A null result is rejected just below.
            Call response = await RunVendorCodeSafely(() => subscriber.FusionCallUpdateReceived(callUpdate, message.MessageExchangeReference), message, "IUpdateCalls.FusionCallUpdateReceived");
            if (response == null)
            {
                Logger.LogErrorWithCode(ImplementationErrors.NoResponseCall.ErrorCode(), "Adapter SHOULD return a Call in IUpdateCalls.FusionCallUpdateReceived.");
                throw ImplementationErrors.NoResponseCall.Exception("The IUpdateCalls.FusionCallUpdateReceived method did not return a call. This method should return the updated call with any modifications that were needed to save it to CAD.", new CompositeMessage
                {
                    MessageExchangeReference = message.MessageExchangeReference,
                    Messages = new UpdateCallMessage[] { message }
                });
            }
            // An error is logged when the response has no Id or when both FusionId and CadId
            // differ from the update's. If either one matches, nothing is logged; for example, the
            // same FusionId with a different CadId passes. This check only logs, and the response
            // is still converted and returned.
            if (response.Id == null || (callUpdate.CallId.FusionId != response.Id.FusionId && callUpdate.CallId.CadId != response.Id.CadId))
            {
                Logger.LogErrorWithCode(ImplementationErrors.ResponseCallNoBelvanixId.ErrorCode(), "Adapter MUST return a Call with a FusionId or CadId matching the updated call");
            }
            
            return Conversion.ToCADCallFromCall(response);
        }

        public async Task<CADCall> CreateCall(UpdateCallMessage message)
        {
            message.MessageExchangeReference = Logger.NewMessageExchangeReference("Create Call", LogContextType.UpdateFromFusionPLATFORM);

            // A new call is converted from the full CADCall rather than into an update, so the
            // adapter gets a complete Call whose Id is compared below.
            var call = Conversion.ToCallFromCADCall(message.Call);
            call.TransactionInitiatingInterface = message.SourceInterface;

            var subscriber = m_vendorAdapter as ICreateNewCalls;
            if (subscriber == null)
            {
                throw InternalServerErrors.NotImplemented.Exception("Adapter does not implement ICreateNewCalls interface", new CompositeMessage
                {
                    MessageExchangeReference = message.MessageExchangeReference,
                    Messages = new UpdateCallMessage[] { message }
                });
            }

            Call response = await RunVendorCodeSafely(() => subscriber.FusionNewCallReceived(call, message.MessageExchangeReference), message, "ICreateNewCalls.FusionNewCallReceived");
            if (response == null)
                {
                Logger.LogErrorWithCode(ImplementationErrors.NoResponseCall.ErrorCode(), "Adapter SHOULD return a Call in IUpdateCalls.FusionNewCallReceived");
                throw ImplementationErrors.NoResponseCall.Exception("The IUpdateCalls.FusionNewCallReceived method did not return a call. This method should return the new call with any modifications needed to save it to CAD.", new CompositeMessage
                {
                    Messages = new UpdateCallMessage[] { message },
                    MessageExchangeReference = message.MessageExchangeReference
                });
            }

            // Only a missing Id or a FusionId mismatch clears this flag. A missing CadId or a set
            // human acknowledgement time is logged and nothing more. Every check runs before the
            // throw, so all problems are logged together.
            var valid = true;
            if (response.Id == null || response.Id.FusionId != call.Id.FusionId)
            {
                Logger.LogErrorWithCode(ImplementationErrors.ResponseCallNoBelvanixId.ErrorCode(), "Adapter MUST return a Call with Id.FusionId matching the new call");
                valid = false;
            }
            if (response.Id == null || String.IsNullOrEmpty(response.Id.CadId))
            {
                Logger.LogErrorWithCode(ImplementationErrors.ResponseCallNoCadId.ErrorCode(), "Adapter SHOULD return a Call with Id.CadId for the new call");
            }
            // A new call coming back with TimeHumanAcknowledged set is reported as an
            // implementation error but does not make the response invalid.
            if (response.TimeHumanAcknowledged != null)
            {
                Logger.LogErrorWithCode(ImplementationErrors.ResponseHumanAcknowledgement.ErrorCode(), "Adapter SHOULD NEVER return a Call with a Human Acknowledgement time.");
            }
            // The exception reuses the NoResponseCall code even when a response exists. Details
            // are only in the log entries written above.
            if (!valid)
            {
                throw ImplementationErrors.NoResponseCall.Exception("The IUpdateCalls.FusionNewCallReceived method did not return a valid call. Please check the logs to see specific errors during validation.", new CompositeMessage
                {
                    Messages = new UpdateCallMessage[] { message },
                    MessageExchangeReference = message.MessageExchangeReference
                });
            }

            return Conversion.ToCADCallFromCall(response);
        }

        /// <summary>
        /// Handles a call event by delegating to CreateCall, so the same interface check and
        /// response validation apply.
        /// </summary>
        public async Task<CADCall> NewCallFromVendor(CallEventArgs callEventArgs)
        {
            var message = callEventArgs.Message;
            // The raw payload is logged under the reference the incoming message already carries,
            // because CreateCall assigns a fresh reference only after this point.
            if (LogMessageExchangeEnabled)
            {
                Logger.LogHttpTransmission(message.MessageExchangeReference, TransmissionDirection.FromCFNG, callEventArgs.RawMessage);
            }

            return await CreateCall(message);
        }

        #endregion

        #region IHeartbeatService
        #endregion

        #region IRefreshService
        #endregion

        #region IPublishCallService
        #endregion

        #region IPublishUnitService
        #endregion

        #region IResourceRequestService

        /// <summary>
        /// Converts an incoming resource request, hands it to the adapter according to its concrete
        /// type, and returns a ResourceRequest built from that same object.
        /// </summary>
        public async Task<ResourceRequest> ProcessIncomingResourceRequest(ResourceRequestEventArgs e)
        {
            var message = e.Message;
            message.MessageExchangeReference = Logger.NewMessageExchangeReference("Resource request", LogContextType.UpdateFromFusionPLATFORM);
            // Unlike NewCallFromVendor, the reference is replaced before the raw payload is
            // logged, so the transmission log and the later errors share one reference.
            if (LogMessageExchangeEnabled)
            {
                Logger.LogHttpTransmission(message.MessageExchangeReference, TransmissionDirection.FromCFNG, e.RawMessage);
            }

            var incomingRequest = Conversion.ToIncomingRequest(message.ResourceRequest);
            // Conversion can return null. The null check only protects the property assignment; a
            // null request still reaches the type dispatch below.
            if (incomingRequest != null)
            {
                incomingRequest.TransactionInitiatingInterface = message.SourceInterface;
            }

            var subscriber = m_vendorAdapter as IReceiveResourceRequests;
            // The interface check comes before the type dispatch, so an adapter without
            // IReceiveResourceRequests gets this exception even for a request that would not be
            // recognised.
            if (subscriber == null)
            {
                throw InternalServerErrors.NotImplemented.Exception("Adapter does not implement IReceiveResourceRequests interface", new CompositeMessage {
                    MessageExchangeReference = message.MessageExchangeReference,
                    Messages = new CADfusionMessage[] { message }
                });
            }

            // Unit requests are tested first. A null request or any other type fails both casts
            // and ends in the unknown-type exception.
            var unitRequest = incomingRequest as Models.IncomingUnitRequest;
            if (unitRequest != null)
            {
                await RunVendorCodeSafely(() => subscriber.IncomingUnitRequest(unitRequest), message,
                    "IReceiveResourceRequests.IncomingUnitRequest");
                // The adapter method's result is not used. The reply is converted from unitRequest
                // itself, so any changes the adapter made to that object are what gets returned.
                return Conversion.ToUnitRequest(unitRequest);
            }
            else
            {
                var capabilityRequest = incomingRequest as Models.IncomingCapabilityRequest;
                if (capabilityRequest != null)
                {
                    await RunVendorCodeSafely(() => subscriber.IncomingCapabilityRequest(capabilityRequest), message,
                        "IReceiveResourceRequests.IncomingCapabilityRequest");
                    // As with unit requests, the reply is rebuilt from the capabilityRequest
                    // instance that the adapter received.
                    return Conversion.ToCapabilityRequest(capabilityRequest);
                }
                else
                {
                    // This is reached when conversion produced null or a type other than the unit
                    // or capability request models.
                    throw InternalServerErrors.NotImplemented.Exception("Unknown resource request type: not unit or capability", new CompositeMessage
                    {
                        MessageExchangeReference = message.MessageExchangeReference,
                        Messages = new CADfusionMessage[] { message }
                    });
                }
            }
        }
            

        #endregion

        #region ICallTransferService
        #endregion

        #region IPublishNonIncidentService
        #endregion

        #region IIncidentReportService
        #endregion

        #region IPublishErrorService
        #endregion

        #region IListen

        #endregion
    }
}
