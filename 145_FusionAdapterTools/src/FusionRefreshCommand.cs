/*
 * Builds a record update sent as part of a refresh: the calls and units gathered by the base class
 * become a composite message, and each inner message that can carry a refresh id is tagged with
 * it.
 */
using BELVANIX.CADfusion.API.Models;
using BELVANIX.Logging;
using BELVANIX.REST.Models;
using FusionAdapterTools.Models;
using System;

namespace FusionAdapterTools
{
    internal class FusionRefreshCommand : FusionUpdateRecordCommand
    {
        private string m_refreshId;

        internal FusionRefreshCommand(string refreshId, MessageExchangeReference reference, ILogService logger)
            : base(reference, logger)
        {
            // Null is rejected but an empty id is accepted; then no message is tagged and the
            // summary stays the base one.
            if (refreshId == null)
                throw new ArgumentNullException("refreshId");

            m_refreshId = refreshId;
        }


        public override CADfusionMessage ToMessage()
        {
            var message = ToCompositeMessage();

            foreach (var m in message.Messages)
            {
                var irefresh = m as IHaveRefreshId;
                if (irefresh != null)
                {
                    if (!string.IsNullOrEmpty(m_refreshId))
                    {
                        irefresh.RefreshId = m_refreshId;
                    }
                }
            }


            return message;
        }
        
        public override string ToSummary()
        {
            var summary = base.ToSummary();
            if(!string.IsNullOrEmpty(m_refreshId))
            {
                // For example, a lone call with CadId 12, FusionId 34 and nature Fire gives "Call
                // 12, 34 Fire Refresh (r1)".
                summary = string.Format("{0} Refresh ({1})", summary, m_refreshId);
            }
            return summary;
        }
    }
}
