using System;
using BELVANIX.CADfusion.API.Models;
using BELVANIX.REST;
using BELVANIX.REST.Models;
using BELVANIX.REST.Utility;

namespace BELVANIX.CADfusion.API.Connection
{
    /// <summary>
    /// Handles <see cref="Response{T}"/> objects sent from CADfusion.
    /// </summary>
    public class CADfusionResponseHandlerUtility : ICanLogMessage
    {
        /// <summary>
        /// Raised when CADfusion's Citadel has timed out.
        /// </summary>
        public event EventHandler CitadelTimeout;

        private readonly ICanLogMessage m_parentLogger;

        /// <summary>
        /// Constructs a new instance of <see cref="CADfusionResponseHandlerUtility"/>.
        /// </summary>
        /// <param name="parentLogger">The parent <see cref="ICanLogMessage"/> implementation for which to send logging errors to.</param>
        public CADfusionResponseHandlerUtility(ICanLogMessage parentLogger)
        {
            m_parentLogger = parentLogger;
        }


        /// <summary>
        /// Handles a response sent from CADfusion.
        /// </summary>
        /// <param name="response">The response to process.</param>
        /// <param name="error">The <see cref="ErrorMessage"/> that occurred, if any.</param>
        /// <typeparam name="T">The type of message that CADfusion responded with.</typeparam>
        /// <returns>True if there were no errors, otherwise false.</returns>
        public bool HandleResponse<T>(Response<T> response, out ErrorMessage error)
        {
            return HandleResponse(response, null, out error);
        }

        /// <summary>
        /// Handles a response sent from CADfusion.
        /// </summary>
        /// <param name="response">The response to process.</param>
        /// <param name="reference">The <see cref="MessageExchangeReference"/> to associate with the response to process, if any. This reference will be included in any logging events related to the response.</param>
        /// <param name="error">The <see cref="ErrorMessage"/> that occurred, if any.</param>
        /// <typeparam name="T">The type of message that CADfusion responded with.</typeparam>
        /// <returns>True if there were no errors, otherwise false.</returns>
        public bool HandleResponse<T>(Response<T> response, MessageExchangeReference reference, out ErrorMessage error)
        {
            error = null;
            bool success = true;
            // A null response is a failure that is not logged, and error stays null.
            if (response == null)
            {
                success = false;
            }
            else if (!response.IsSuccessStatusCode)
            {
                success = false;

                // A 408 timeout is logged only as Info, and error stays null.
                if (response.HttpStatusCode != null && response.HttpStatusCode == 408)
                {
                    Log(LogMessageSeverity.Info, "CADFusion message timed out.", null, reference);
                }
                else
                {
                    string errorMessage = string.Format("Response Error for message [{0}]: {1}\n", typeof(T), response.HttpStatusText);

                    if(response.Error != null)
                    {
                        error = response.Error;
                        errorMessage += string.Format("Internal Error [{0}]: {1}\n", response.Error.Code, response.Error.Error);
                        
                        // For FP-REST-SEND-FAIL the error is logged but not returned, so callers
                        // get a null error for that code.
                        if(response.Error.Code == "FP-REST-SEND-FAIL")
                        {
                            error = null;
                        }
                    }               
   
                    Log(LogMessageSeverity.Error, string.Format("Error:\n{0} - {1}", response.HttpStatusCode, errorMessage), null, reference);
                }
            }
            else if (response.Error != null)
            {
                error = response.Error;
                
                success = false;

                // Only in this success-status branch does FP-REST-SEND-FAIL raise CitadelTimeout.
                // The non-success branch above does not.
                if (response.Error.Code == "FP-REST-SEND-FAIL")
                {
                    error = null;
                    CitadelTimeout.InvokeEvent(this, EventArgs.Empty);
                }

                Log(LogMessageSeverity.Error, string.Format("Error:\n{0} - {1}", response.Error.Code, string.Format("Response Error for message [{0}]: {1}\n", typeof(T), response.Error.Error)), null, reference);
            }

            return success;
        }

        void ICanLogMessage.Log(LogMessageSeverity severity, string message, Exception ex)
        {
            m_parentLogger.Log(severity, message, ex);
        }

        public void Log(LogMessageSeverity severity, string message, Exception ex, MessageExchangeReference reference)
        {
            m_parentLogger.Log(severity, message, ex, reference);
        }
    }
}
