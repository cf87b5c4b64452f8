/*
 * Wraps a free-form non-incident message as a command. The constructor requires a dispatch center
 * or an agency, ToMessage converts the message through Conversion, and ToSummary names the
 * dispatch center.
 */
using BELVANIX.CADfusion.API.Models;
using BELVANIX.Logging;
using BELVANIX.REST.Models;
using FusionAdapterTools.Models;
using System;

namespace FusionAdapterTools
{
    class FusionNonIncidentCommand : FusionCommandBase
    {
        #region Member Variables
        private readonly FusionNonIncidentMessage m_message;
        #endregion

        /// <summary>
        /// Creates a non incident message command
        /// </summary>
        /// <param name="message"></param>
        /// <param name="reference"></param>
        /// <param name="logger"></param>
        internal FusionNonIncidentCommand(FusionNonIncidentMessage message, MessageExchangeReference reference, ILogService logger)
            : base(reference, logger)
        {
            // Only one of the two targets is needed. For example, DispatchCenter null with Agency
            // "X" passes, while both null throws.
            if(message.DispatchCenter == null && message.Agency == null)
            {
                throw new ArgumentNullException("message.dispatchcenter and message.agency cannot both be null");
            }
            m_message = message;
        }


        public override CADfusionMessage ToMessage()
        {
            return Conversion.FusionNonIncidentMessageToNonIncidentMessage(m_message);
        }

        public override string ToSummary()
        {
            // When only Agency was given, DispatchCenter is null and string.Format prints it as
            // blank.
            return string.Format("Non-Incident Message sent to {0}",m_message.DispatchCenter);
        }
    }
}
