/*
 * Collects the outcome of sending messages: an error derived from an explicit error or the HTTP
 * status, a warning list, and one list per kind of result. Internal Add methods append to these
 * lists and drop null items, while public properties expose them as sequences. The Error getter
 * recomputes its answer on every read, so setting the error or status later changes what callers
 * see.
 */
using System.Collections.Generic;
using BELVANIX.CADfusion.API.Models;
using BELVANIX.Logging;
using FusionAdapterTools.Models;

namespace FusionAdapterTools.Models
{
    /// <summary>
    /// Implements the IFusionResponse that FusionResponse wraps and reads from.
    /// FusionResponse&lt;T&gt;'s parameterless constructor creates one of these.
    /// </summary>
    internal class Response : IFusionResponse
    {
        /// <summary>
        /// Set only through SetError. It takes precedence over the status-code checks only when its
        /// ErrorCode is non-empty.
        /// </summary>
        BELVANIX.CADfusion.API.Models.Error m_error;

        /// <summary>
        /// Get an error object that indicates what error occurred at a high level while sending messages.  
        /// </summary>
        public BELVANIX.CADfusion.API.Models.Error Error
        {
            get
            {
                // An explicit error with a null or empty ErrorCode is ignored, and the HTTP status
                // decides instead.
                if (m_error != null && !string.IsNullOrEmpty(m_error.ErrorCode))
                {
                    return m_error;
                }
                // A missing status counts as an error in its own right; a freshly created Response
                // reports exactly this. Each branch below builds a new Error object on every read.
                if (HttpStatusCode == null)
                {
                    return new BELVANIX.CADfusion.API.Models.Error()
                    {
                        ErrorCode = FusionResponseErrors.HttpStatusNotReturned.ErrorCode(),
                        Description = "No HTTP Status code returned. This is typically an indication of some error queuing or sending the message which means fusionPLATFORM™ did not see this message at all. Please check the logs for more information."
                    };
                }
                // Comparisons with a null int? are false in C#, but null was already handled
                // above, so these ranges always see a value. For example, 404 yields a client
                // error and 503 a server error.
                if (400 <= HttpStatusCode && HttpStatusCode < 500)
                {
                    // The description embeds the number, for example "Client Error - HTTP Status
                    // Code 404".
                    return new BELVANIX.CADfusion.API.Models.Error()
                    {
                        ErrorCode = FusionResponseErrors.ClientHttpStatusError.ErrorCode(),
                        Description = string.Format("Client Error - HTTP Status Code {0}", HttpStatusCode)
                    };
                }
                if (500 <= HttpStatusCode && HttpStatusCode < 600)
                {
                    return new BELVANIX.CADfusion.API.Models.Error()
                    {
                        ErrorCode = FusionResponseErrors.ServerHttpStatusError.ErrorCode(),
                        Description = string.Format("Server Error - HTTP Status Code {0}", HttpStatusCode)
                    };
                }

                // Catches any status outside 200–299 that the earlier ranges missed, for example
                // 100, 302 or 600. Only a 2xx status with no explicit error reaches the null
                // return, which means success.
                if (!(200 <= HttpStatusCode) || !(HttpStatusCode < 300))
                {
                    return new BELVANIX.CADfusion.API.Models.Error()
                    {
                        ErrorCode = FusionResponseErrors.InvalidHttpStatus.ErrorCode(),
                        Description = string.Format("Invalid HTTP Status - HTTP Status Code {0}", HttpStatusCode)
                    };
                }
                
                return null;
            }
        }

        /// <summary>
        /// Passing null clears an earlier explicit error and lets the status code decide again.
        /// </summary>
        internal void SetError(BELVANIX.CADfusion.API.Models.Error error)
        {
            m_error = error;
        }

        /// <summary>
        /// Get the HTTP Status code of the response.
        /// </summary>
        public int? HttpStatusCode { get; set; }

        /// <summary>
        /// Get a list of warnings that were encountered while sending messages to fusionPLATFORM™.  Warnings indicated issues that could cause undesirable sending behaviors, but not total failure.
        /// </summary>
        public IEnumerable<BELVANIX.CADfusion.API.Models.Error> Warnings
        {
            get
            {
                // Returns the backing list itself typed as IEnumerable, so a caller enumerating it
                // sees warnings added later.
                return m_warnings;
            }
        }

        List<BELVANIX.CADfusion.API.Models.Error> m_warnings = new List<BELVANIX.CADfusion.API.Models.Error>();

        internal void AddWarning(BELVANIX.CADfusion.API.Models.Error warning)
        {
            // Null warnings are dropped, so Warnings never contains null entries.
            if (warning != null)
            {
                m_warnings.Add(warning);
            }
        }

        /// <summary>
        /// Get the result of each UpdateCall message sent to fusionPLATFORM™ in one place.
        /// </summary>
        public IEnumerable<CallUpdateResponse> CallUpdates
        {
            // Like Warnings, each result property returns its live backing list.
            get { return m_callUpdateResponses; }
        }

        /// <summary>
        /// Nothing links these result lists to each other or to Error, so a response can hold
        /// results and still report an error.
        /// </summary>
        List<CallUpdateResponse> m_callUpdateResponses = new List<CallUpdateResponse>();

        /// <summary>
        /// Get the result of each UpdateUnit message sent to fusionPLATFORM™ in one place.
        /// </summary>
        public IEnumerable<UnitUpdateResponse> UnitUpdates
        {
            get { return m_unitUpdateResponses; }
        }

        List<UnitUpdateResponse> m_unitUpdateResponses = new List<UnitUpdateResponse>();

        /// <summary>
        /// Get the result of each TransferCall message sent to fusionPLATFORM™ in one place.
        /// </summary>
        public IEnumerable<CallTransferResponse> CallTransfers
        {
            get { return m_callTransferResponses; }
        }

        List<CallTransferResponse> m_callTransferResponses = new List<CallTransferResponse>();
        /// <summary>
        /// Get the result of each ResourceRequest message sent to fusionPLATFORM
        /// </summary>
        public IEnumerable<ResourceRequestMessageResponse> ResourceRequestMessageResponses
        {
            get { return m_resourceRequestResponses; }
        }
        List<ResourceRequestMessageResponse> m_resourceRequestResponses = new List<ResourceRequestMessageResponse>();

        /// <summary>
        /// Get the result of each ResourceRequestResponse message sent to fusionPLATFORM
        /// </summary>
        public IEnumerable<ResourceRequestResponseMessageResponse> ResourceRequestResponseMessageResponses
        {
            get { return m_resourceRequestResponseResponses; }
        }
        List<ResourceRequestResponseMessageResponse> m_resourceRequestResponseResponses = new List<ResourceRequestResponseMessageResponse>();

        public IEnumerable<FusionNonIncidentMessageResponse> NonIncidentResponses
        {
            get { return m_fusionNonIncidentResponses; }
        }
        List<FusionNonIncidentMessageResponse> m_fusionNonIncidentResponses = new List<FusionNonIncidentMessageResponse>();

        public IEnumerable<FusionErrorResponseMessage> ErrorResponses
        {
            get { return m_fusionErrorResponses; }
        }
        /// <summary>
        /// Error-message results are kept apart from Error above; adding one does not change what
        /// Error returns.
        /// </summary>
        List<FusionErrorResponseMessage> m_fusionErrorResponses = new List<FusionErrorResponseMessage>();

        public IEnumerable<FusionIncidentReportResponse> IncidentReportResponses
        {
            get { return m_fusionIncidentReportResponses; }
        }
        List<FusionIncidentReportResponse> m_fusionIncidentReportResponses = new List<FusionIncidentReportResponse>();

        /// <summary>
        /// Every Add method here follows the same rule: a null response is skipped, so none of the
        /// exposed sequences ever holds null.
        /// </summary>
        internal void AddCallUpdateResponse(CallUpdateResponse response)
        {
            if (response != null)
            {
                m_callUpdateResponses.Add(response);
            }
        }

        internal void AddUnitUpdateResponse(UnitUpdateResponse response)
        {
            if (response != null)
            {
                m_unitUpdateResponses.Add(response);
            }
        }

        internal void AddCallTransferResponse(CallTransferResponse response)
        {
            if (response != null)
            {
                m_callTransferResponses.Add(response);
            }
        }

        internal void AddResourceRequestResponse(ResourceRequestMessageResponse response)
        {
            if (response != null)
            {
                m_resourceRequestResponses.Add(response);
            }
        }

        internal void AddResourceRequestResponseResponse(ResourceRequestResponseMessageResponse response)
        {
            if (response != null)
            {
                m_resourceRequestResponseResponses.Add(response);
            }
        }

        internal void AddNonIncidentMessageResponse(FusionNonIncidentMessageResponse response)
        {
            if (response != null)
            {
                m_fusionNonIncidentResponses.Add(response);
            }
        }

        internal void AddErrorMessageResponse(FusionErrorResponseMessage response)
        {
            if (response != null)
            {
                m_fusionErrorResponses.Add(response);
            }
        }

        /// <summary>
        /// Results are appended in call order, as in every other list here. Nothing removes
        /// duplicates, so adding the same response twice stores it twice.
        /// </summary>
        internal void AddIncidentReportResponse(FusionIncidentReportResponse response)
        {
            if (response != null)
            {
                m_fusionIncidentReportResponses.Add(response);
            }
        }
    }
}
