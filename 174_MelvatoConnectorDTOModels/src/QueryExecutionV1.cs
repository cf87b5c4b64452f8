using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

using Melvato.Client.Lib.Attributes;
using Melvato.Connector.DTO.Models.Communication;
using Melvato.Crypto;

namespace Melvato.Connector.DTO.Models
{
    /// <summary>
    /// Has no parameterless constructor, so an instance is always built from a QueryRequestV1.
    /// </summary>
    public class ExecuteQueryRequest
    {
        public Guid RequestId { get; set; }

        public DateTimeOffset CreatedOn { get; set; }

        public string SpecificationExternalId { get; set; }

        public string OwnerAgencyExternalId { get; set; }

        public string UserExternalId { get; set; }

        public string IncidentExternalId { get; set; }

        public string EmergencyResourceExternalId { get; set; }

        public Guid DeviceId { get; set; }

        public string DeviceName { get; set; }

        public IReadOnlyCollection<QueryParameterResponseV1> Parameters { get; set; }

        public QueryResponseTypeV1 RequestedResponseType { get; set; }

        /// <summary>
        /// Copies field by field; UserPublicKey, UpdatedOn, Category and SubCategory are not
        /// carried over. A null request throws NullReferenceException on the first access.
        /// </summary>
        public ExecuteQueryRequest(QueryRequestV1 request)
        {
            RequestId = request.RequestId;
            CreatedOn = request.CreatedOn;
            SpecificationExternalId = request.SpecificationExternalId;
            OwnerAgencyExternalId = request.OwnerAgencyExternalId;
            UserExternalId = request.UserExternalId;
            EmergencyResourceExternalId = request.EmergencyResourceExternalId;
            IncidentExternalId = request.IncidentExternalId;
            DeviceId = request.DeviceId;
            DeviceName = request.DeviceName;
            // Shares the request's collection reference; no copy is made, so element changes show
            // in both.
            Parameters = request.Parameters;
            RequestedResponseType = request.RequestedResponseType;
        }
    }

    /// <summary>
    /// Represents the response from an external agency for a particular query parameter.
    /// </summary>
    public class QueryParameterResponseV1 : SourcedPayload
    {
        /// <summary>
        /// The unique identifier for the parameter (unique among all QueryParameterV1)
        /// </summary>
        [Required(AllowEmptyStrings = false)]
        public string QueryParameterIdentifier { get; set; }

        /// <summary>
        /// Only QueryParameterIdentifier is Required; the name may be null.
        /// </summary>
        public string QueryParameterName { get; set; }

        /// <summary>
        /// DataType selects how Value is converted, as in FieldValueV1.To, where an unlisted type
        /// throws.
        /// </summary>
        public FieldDataTypeV1 DataType { get; set; }

        public FieldValueV1 Value { get; set; }

        /// <summary>
        /// Only for text-based values that may be phonetically encoded.
        /// Does not necessarily identify who to use to generate the phonetic, this is to disable phonetic generation.
        /// </summary>
        public bool UsePhonetics { get; set; }
    }
}
