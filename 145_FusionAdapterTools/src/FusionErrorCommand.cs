/*
 * Wraps a FusionErrorMessage as a sendable command. ToMessage converts it with
 * Conversion.FusionErrorMessageToCADErrorMessage, and ToSummary returns fixed text.
 */
using BELVANIX.CADfusion.API.Models;
using BELVANIX.Logging;
using BELVANIX.REST.Models;
using FusionAdapterTools.Models;

namespace FusionAdapterTools
{
    class FusionErrorCommand : FusionCommandBase
    {
        #region Member Variables
        private readonly FusionErrorMessage m_message;
        #endregion

        /// <summary>
        /// Creates an error message command
        /// </summary>
        /// <param name="message"></param>
        /// <param name="reference"></param>
        /// <param name="logger"></param>
        internal FusionErrorCommand(FusionErrorMessage message, MessageExchangeReference reference, ILogService logger)
            : base(reference, logger)
        {
            // The message is stored as given and passed unchanged to Conversion in ToMessage.
            m_message = message;
        }


        public override CADfusionMessage ToMessage()
        {
            return Conversion.FusionErrorMessageToCADErrorMessage(m_message);
        }

        public override string ToSummary()
        {
            // The format string has no placeholders, so the result is always this literal text.
            return string.Format("Error Message Sent");
        }
    }
}
