/*
 * Defines commands that answer a resource request by cancelling, denying or granting it. The
 * shared generic base validates the response and converts it into a ResourceRequest. It then lets
 * the subclass set its one flag in Do and wraps the result in a ResourceRequestResponseMessage.
 * Subclasses supply only Do, ToSummary and any extra constructor checks.
 */
using BELVANIX.CADfusion.API.Models;
using BELVANIX.Logging;
using BELVANIX.REST.Models;
using FusionAdapterTools.Models;
using System;

namespace FusionAdapterTools
{
    /// <summary>
    /// The type parameter lets the grant command keep its ResourceRequestGrant type, so its summary
    /// reads grant-only fields from m_response without a cast.
    /// </summary>
    abstract class FusionResourceRequestResponseCommand<T> : FusionCommandBase where T : ResourceRequestResponse
    {
        #region Member Variables
        protected readonly T m_response;
        private readonly MessageExchangeReference m_reference;
        #endregion


        /// <summary>
        /// Creates a command for Bases to respond to a resource request
        /// </summary>
        /// <param name="response"></param>
        /// <param name="reference"></param>
        /// <param name="logger"></param>
        internal FusionResourceRequestResponseCommand(T response, MessageExchangeReference reference, ILogService logger)
            : base(reference, logger)
        {
            if(response == null)
            {
                throw new ArgumentNullException("response");
            }

            // Every subclass's ToSummary reads RequestId.CadId, so a null RequestId is rejected
            // here rather than failing during summary formatting.
            if(response.RequestId == null)
            {
                throw new ArgumentException("response.RequestId cannot be null.");
            }

            m_response = response;
            m_reference = reference;

        }

        /// <summary>
        /// Do actions to properly configure our response object for sending.
        /// </summary>
        /// <param name="request"></param>
        protected abstract void Do(ResourceRequest request);

        /// <summary>
        /// Conversion happens first and Do flags the converted object afterwards. The flag
        /// therefore lands on the outgoing ResourceRequest, not on the response object the caller
        /// passed in.
        /// </summary>
        public override CADfusionMessage ToMessage()
        {
            ResourceRequest request = Conversion.ToResourceRequest(m_response);
            Do(request);
            ResourceRequestResponseMessage response = new ResourceRequestResponseMessage()
            {
                ResourceRequest = request
            };

            return response;
        }

        public abstract override string ToSummary();
    }

    /// <summary>
    /// Marks the converted request as cancelled and adds no checks beyond the base's.
    /// </summary>
    class FusionCancelResourceRequestCommand : FusionResourceRequestResponseCommand<ResourceRequestResponse>
    {
        internal FusionCancelResourceRequestCommand(ResourceRequestResponse response, MessageExchangeReference reference, ILogService logger)
            :base(response, reference, logger)
        {
        }
        protected override void Do(ResourceRequest request)
        {
            request.IsCancelled = true;
        }

        public override string ToSummary()
        {
            return string.Format("Cancel request {0}", m_response.RequestId.CadId);
        }
    }


    /// <summary>
    /// Same shape as the cancel command, but sets IsDenied instead.
    /// </summary>
    class FusionDenyResourceRequestCommand : FusionResourceRequestResponseCommand<ResourceRequestResponse>
    {
        internal FusionDenyResourceRequestCommand(ResourceRequestResponse response, MessageExchangeReference reference, ILogService logger)
            :base(response, reference, logger)
        {
        }

        protected override void Do(ResourceRequest request)
        {
            request.IsDenied = true;
        }

        public override string ToSummary()
        {
            return string.Format("Deny request {0}", m_response.RequestId.CadId);
        }
    }

    class FusionGrantResourceRequestCommand : FusionResourceRequestResponseCommand<ResourceRequestGrant>
    {
        internal FusionGrantResourceRequestCommand(ResourceRequestGrant response, MessageExchangeReference reference, ILogService logger)
            : base(response, reference, logger)
        {
            // The base constructor runs first and has already checked response and RequestId, so
            // response is known non-null here. ToSummary dereferences both of the ids checked
            // below.
            if(response.CallId  == null)
            {
                throw new ArgumentException("response.CallId cannot be null.");
            }

            if(response.RespondingUnitId == null)
            {
                throw new ArgumentException("response.RespondingUnitId cannot be null.");
            }
        }

        protected override void Do(ResourceRequest request)
        {
            request.IsGranted = true;
        }

        public override string ToSummary()
        {
            // All three ids are guaranteed non-null by the constructor checks, so each .CadId read
            // is safe from null dereference on the id objects.
            return string.Format("Granted request {0} with unit {1} to call {2}", m_response.RequestId.CadId, m_response.RespondingUnitId.CadId, m_response.CallId.CadId);
        }
    }
}
