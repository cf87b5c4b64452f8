/*
 * Sends an outgoing resource request as a command. ToMessage first makes sure the request carries
 * an id, generating a GUID-based CAD id when none exists. It then converts the request and wraps
 * the result in a ResourceRequestMessage.
 */
using BELVANIX.CADfusion.API.Models;
using BELVANIX.Logging;
using BELVANIX.REST.Models;
using FusionAdapterTools.Models;
using System;
using System.Linq;

namespace FusionAdapterTools
{
    class FusionResourceRequestCommand : FusionCommandBase
    {
        private readonly OutgoingResourceRequest m_request;

        /// <summary>
        /// Create a command for Base's sending a Resource Request
        /// </summary>
        /// <param name="request"></param>
        /// <param name="reference"></param>
        /// <param name="logger"></param>
        internal FusionResourceRequestCommand(OutgoingResourceRequest request, MessageExchangeReference reference, ILogService logger)
            :base(reference, logger)
        {
            if(request == null)
            {
                throw new ArgumentNullException("request");
            }
            m_request = request;
        }


        /// <summary>
        /// This writes into the caller's request object, so the generated id stays on it
        /// afterwards. A second ToMessage call finds the id set and reuses it instead of making a
        /// new one.
        /// </summary>
        public override CADfusionMessage ToMessage()
        {
            //Create our own Id for this message if one isn't present.
            if(m_request.RequestId == null)
            {
                m_request.RequestId = new Id();
            }
            if(m_request.RequestId.CadId == null)
            {
                m_request.RequestId.CadId = Guid.NewGuid().ToString();
            }

            return new ResourceRequestMessage() { ResourceRequest = Conversion.ToResourceRequest(m_request) };

        }

        public override string ToSummary()
        {
            // Formats the request through its own ToString, followed by its destination dispatch
            // center.
            return string.Format("Request {0} from {1}", m_request.ToString(), m_request.DestinationDispatchCenter);
        }
    }
}
