/*
 * Base types for typed results returned after sending a message. The non-generic class reads its
 * status code, warnings and error from a wrapped IFusionResponse on every access. The generic
 * class adds a protected updated object of type T. Each of the four concrete classes pairs that
 * with one public payload property.
 */
using System.Collections.Generic;
using BELVANIX.CADfusion.API.Models;
using BELVANIX.Logging;

namespace FusionAdapterTools.Models
{
    public abstract class FusionResponse : IResponseWithAdditionalInfo
    {
        protected FusionResponse(IFusionResponse fusionResponseAdditionalInfo)
        {
            FusionResponseAdditionalInfo = fusionResponseAdditionalInfo;
        }

        /// <summary>
        /// The three properties below read straight through this object on every access, so they
        /// reflect its state at the time of reading, not at construction.
        /// </summary>
        public IFusionResponse FusionResponseAdditionalInfo { get; private set; }

        public int? HttpStatusCode
        {
            get { return FusionResponseAdditionalInfo.HttpStatusCode; }
        }

        public IEnumerable<Error> Warnings
        {
            get { return FusionResponseAdditionalInfo.Warnings; }
        }

        public Error Error
        {
            get { return FusionResponseAdditionalInfo.Error; }
        }

    }

    public abstract class FusionResponse<T> : FusionResponse
    {
        /// <summary>
        /// Parameterless construction supplies a new Response. Its Error reports a missing-status
        /// error until HttpStatusCode is set on it.
        /// </summary>
        protected FusionResponse()
            :base(new Response())
        { }

        protected FusionResponse(IFusionResponse fusionResponseAdditionalInfo, FusionResponse<T> objectUpdateResponse)
            : base(fusionResponseAdditionalInfo)
        {
            // A null previous response is allowed and leaves UpdatedObject at its default, which
            // is null for reference types.
            if (objectUpdateResponse != null)
            {
                UpdatedObject = objectUpdateResponse.UpdatedObject;
            }
        }

        protected T UpdatedObject { get; set; }
    }

    public class FusionErrorResponseMessage : FusionResponse<FusionErrorMessage>
    {
        /// <summary>
        /// Each public payload starts as a fresh empty object, so callers can read it without a
        /// null check.
        /// </summary>
        public FusionErrorResponseMessage()
        {
            ErrorMessage = new FusionErrorMessage();
        }

        internal FusionErrorResponseMessage(IFusionResponse fusionResponse, FusionResponse<FusionErrorMessage> fusionErrorResponse)
            : base(fusionResponse, fusionErrorResponse)
        {
            // The internal constructor also starts with a new empty payload. Apart from
            // UpdatedObject, which the base copies, nothing is taken from the second argument.
            ErrorMessage = new FusionErrorMessage();
        }

        public FusionErrorMessage ErrorMessage { get; set; }

    }

    public class FusionNonIncidentMessageResponse : FusionResponse<FusionNonIncidentMessage>
    {
        public FusionNonIncidentMessageResponse()
        {
            NonIncidentMessage = new FusionNonIncidentMessage();
        }

        internal FusionNonIncidentMessageResponse(IFusionResponse fusionResponse, FusionResponse<FusionNonIncidentMessage> fusionNonIncidentResponse)
            : base(fusionResponse, fusionNonIncidentResponse)
        {
            NonIncidentMessage = new FusionNonIncidentMessage();
        }

        public FusionNonIncidentMessage NonIncidentMessage { get; set; }

    }

    public class FusionNonIncidentNotificationMessageResponse : FusionResponse<FusionNonIncidentNotificationMessage>
    {
        public FusionNonIncidentNotificationMessageResponse()
        {
            NonIncidentNotificationMessage = new FusionNonIncidentNotificationMessage();
        }

        internal FusionNonIncidentNotificationMessageResponse(IFusionResponse fusionResponse, FusionResponse<FusionNonIncidentNotificationMessage> fusionNonIncidentResponse)
            : base(fusionResponse, fusionNonIncidentResponse)
        {
            NonIncidentNotificationMessage = new FusionNonIncidentNotificationMessage();
        }

        public FusionNonIncidentNotificationMessage NonIncidentNotificationMessage { get; set; }

    }

    /// <summary>
    /// The payload starts with the three empty lists that the IncidentReport constructor creates.
    /// </summary>
    public class FusionIncidentReportResponse : FusionResponse<IncidentReport>
    {
        public FusionIncidentReportResponse()
        {
            IncidentReport = new IncidentReport();
        }

        internal FusionIncidentReportResponse(IFusionResponse fusionResponse, FusionResponse<IncidentReport> fusionNonIncidentResponse)
            : base(fusionResponse, fusionNonIncidentResponse)
        {
            IncidentReport = new IncidentReport();
        }

        public IncidentReport IncidentReport { get; set; }

    }
}
