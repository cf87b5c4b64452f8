/*
 * Builds a query for an incident report. The call is identified either by its CAD id alone or by a
 * call number plus a dispatch center. Each constructor fills only its own fields, and ToMessage
 * copies all three into a QueryReportMessage, so fields the chosen constructor skipped go out as
 * null.
 */
using System;
using BELVANIX.CADfusion.API.Models;
using BELVANIX.Logging;
using BELVANIX.REST.Models;

namespace FusionAdapterTools
{
    internal class FusionIncidentReportCommand : FusionCommandBase
    {
        #region Member Variables

        /// <summary>
        /// Set only by the single-argument constructor. It is null when the two-argument
        /// constructor is used, and the reverse holds for the two fields below.
        /// </summary>
        private readonly string m_cadId;
        private readonly string m_callNumber;
        private readonly string m_dispatchCenter;

        #endregion

        /// <summary>
        /// Creates an Incident Report message command
        /// </summary>
        /// <param name="callNumber"></param>
        /// <param name="reference"></param>
        /// <param name="logger"></param>
        internal FusionIncidentReportCommand(string callNumber, MessageExchangeReference reference, ILogService logger)
            : base(reference, logger)
        {
            if (string.IsNullOrEmpty(callNumber))
            {
                throw new ArgumentException("Call CadId cannot be null or empty.", "callNumber");
            }
            // The argument named callNumber is stored as the CAD id here, not as the call number,
            // so this form queries by CallUniqueId.
            m_cadId = callNumber;
        }

        /// <summary>
        /// Both values must be non-empty. m_cadId stays null, so the query carries only CallNumber
        /// and CallDispatchCenter.
        /// </summary>
        internal FusionIncidentReportCommand(string callNumber, string dispatchCenter, MessageExchangeReference reference, ILogService logger)
            : base(reference, logger)
        {
            if (string.IsNullOrEmpty(callNumber))
            {
                throw new ArgumentException("Call Number cannot be null or empty.", "callNumber");
            }
            if (string.IsNullOrEmpty(dispatchCenter))
            {
                throw new ArgumentException("Dispatch Center cannot be null or empty.", "dispatchCenter");
            }
            m_callNumber = callNumber;
            m_dispatchCenter = dispatchCenter;
        }

        public override CADfusionMessage ToMessage()
        {
            return new QueryReportMessage
                {
                    CallUniqueId = m_cadId,
                    CallNumber = m_callNumber,
                    CallDispatchCenter = m_dispatchCenter
                };
        }

        public override string ToSummary()
        {
            return "IncidentReport query message sent to fusionPLATFORM™";
        }
    }
}
