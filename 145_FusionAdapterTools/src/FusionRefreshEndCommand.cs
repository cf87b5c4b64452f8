/*
 * Builds the message that closes a refresh, carrying only the refresh id, with a summary such as
 * "Refresh End (r1)" for logs.
 */
using BELVANIX.CADfusion.API.Models;
using BELVANIX.Logging;
using BELVANIX.REST.Models;
using FusionAdapterTools.Models;
using System;

namespace FusionAdapterTools
{
    internal class FusionRefreshEndCommand : FusionCommandBase
    {
        private string m_refreshId;

        /// <summary>
        /// Only chains to the base constructor; the internal constructor goes through it, so a
        /// refresh id is always set and a null one throws.
        /// </summary>
        private FusionRefreshEndCommand(MessageExchangeReference reference, ILogService logger)
            : base(reference, logger)
        { }

        internal FusionRefreshEndCommand(string refreshId, MessageExchangeReference reference, ILogService logger)
            : this(reference, logger)
        {
            if (refreshId == null)
                throw new ArgumentNullException("refreshId");

            m_refreshId = refreshId;
        }


        public override CADfusionMessage ToMessage()
        {
            return new RefreshEndMessage
            {
                RefreshId = m_refreshId
            };
        }

        public override string ToSummary()
        {
            return string.Format("Refresh End ({0})", m_refreshId);
        }
    }
}
