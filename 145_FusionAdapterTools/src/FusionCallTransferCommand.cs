/*
 * Wraps an outgoing call transfer as a sendable command. The constructor rejects a transfer that
 * has no source call or no destination dispatch center. ToMessage passes the stored transfer to
 * Conversion, and ToSummary formats its identifiers into one line of text.
 */
using BELVANIX.CADfusion.API.Models;
using BELVANIX.Logging;
using BELVANIX.REST.Models;
using FusionAdapterTools.Models;
using System;

namespace FusionAdapterTools
{
    class FusionCallTransferCommand : FusionCommandBase
    {
        #region Member Variables
        private readonly OutgoingCallTransfer m_transfer;
        #endregion
        
        internal FusionCallTransferCommand(OutgoingCallTransfer transfer, MessageExchangeReference reference, ILogService logger)
            : base(reference, logger)
        {
            if(transfer == null)
            {
                throw new ArgumentNullException("transfer");
            }
            m_transfer = transfer;
            // ToSummary reads SourceCall.CadId and SourceCall.FusionId, so rejecting a null
            // SourceCall here keeps that formatting from dereferencing null later.
            if(transfer.SourceCall == null)
            {
                throw new System.InvalidOperationException("Call Id is required to transfer a call");
            }
            // Both null and empty strings are rejected. DestinationAgency is not checked, and
            // string.Format prints a null agency as blank.
            if(string.IsNullOrEmpty(transfer.DestinationDispatchCenter))
            {
                throw new System.InvalidOperationException("destination dispatch center is required for call transfer commands");
            }
        }


        public override CADfusionMessage ToMessage()
        {
            return Conversion.ToTransferCallMessage(m_transfer);
        }

        public override string ToSummary()
        {
            return string.Format("Call transfer {0}/{1} to {2} {3}", m_transfer.SourceCall.CadId, m_transfer.SourceCall.FusionId,
                m_transfer.DestinationDispatchCenter, m_transfer.DestinationAgency);
        }
    }
}
