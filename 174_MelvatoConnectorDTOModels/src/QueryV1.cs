using Newtonsoft.Json;

using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;

using Melvato.Client.Lib.Attributes;
using Melvato.Connector.DTO.Models.Communication;
using Melvato.Crypto;

namespace Melvato.Connector.DTO.Models
{
    /// <summary>
    /// One input field of a query specification. Identifier and Name must be non-empty and
    /// non-whitespace; every other property is optional.
    /// </summary>
    public class QueryParameterV1
    {
        /// <summary>
        /// Unique identifier that can be used to identify the field in anything sent back to the agency
        /// </summary>
        [Required(AllowEmptyStrings = false)]
        public string Identifier { get; set; }

        [Required(AllowEmptyStrings = false)]
        public string Name { get; set; }

        public bool IsDisplayed { get; set; }

        /// <summary>
        /// An omitted SortOrder is 0, so such fields tie with each other.
        /// </summary>
        public int SortOrder { get; set; }

        public bool IsRequired { get; set; }

        public FieldEntryTypeV1 EntryType { get; set; }

        public FieldDataTypeV1 DataType { get; set; }

        /// <summary>
        /// May be null; no attribute requires it.
        /// </summary>
        public IReadOnlyCollection<AutoFillValueV1> AutoFillValues { get; set; }

        /// <summary>
        /// The default value for the field upon presenting the entry UI to the user.
        /// If AutoFillValues are specified will override the default value to the best known default rule match.
        /// </summary>
        public FieldValueV1 DefaultValue { get; set; }

        /// <summary>
        /// The options the user may select from if the EntryTypeV1 is OptionsSelectList or similar
        /// Specified as a collection of <see cref="FieldValueV1">FieldValueV1</see>.
        /// </summary>
        public IReadOnlyCollection<FieldValueV1> Options { get; set; }

        /// <summary>
        /// Only for text-based values that may be phonetically encoded.
        /// </summary>
        public bool IsPhoneticsSupported { get; set; }
    }

    /// <summary>
    /// Represents a request from Melvato to an external agency.
    /// </summary>
    public class QueryRequestV1
    {
        /// <summary>
        /// Unique identifier for the request itself.
        /// </summary>
        public Guid RequestId { get; set; }

        /// <summary>
        /// Timestamp for the creation of the query
        /// </summary>
        public DateTimeOffset CreatedOn { get; set; }

        /// <summary>
        /// Timestamp for the last update of the query (e.g. new parameters)
        /// </summary>
        public DateTimeOffset UpdatedOn { get; set; }

        /// <summary>
        /// The id of the <see cref="QuerySpecificationV1">QuerySpecificationV1</see> document that specifies the query.
        /// </summary>
        public string SpecificationExternalId { get; set; }

        /// <summary>
        /// Optional, though if left null, Melvato will use the customer agency id used in the asset queues API.
        /// </summary>
        public string OwnerAgencyExternalId { get; set; }

        /// <summary>
        /// UserExternalId, IncidentExternalId, EmergencyResourceExternalId and DeviceName carry no
        /// attribute and may be null.
        /// </summary>
        public string UserExternalId { get; set; }

        /// <summary>
        /// Not copied into ExecuteQueryRequest by its constructor.
        /// </summary>
        public byte[] UserPublicKey { get; set; }

        public string IncidentExternalId { get; set; }

        public string EmergencyResourceExternalId { get; set; }

        /// <summary>
        /// No attribute checks DeviceId, so an omitted value arrives as Guid.Empty.
        /// </summary>
        public Guid DeviceId { get; set; }

        public string DeviceName { get; set; }

        /// <summary>
        /// The collection of fields and their fields provided by the user.
        /// </summary>
        public IReadOnlyCollection<QueryParameterResponseV1> Parameters { get; set; }

        public QueryResponseTypeV1 RequestedResponseType { get; set; }

        /// <summary>
        /// Category and SubCategory are not copied into ExecuteQueryRequest; an omitted value
        /// deserializes to the enum's zero value.
        /// </summary>
        public QueryCategoryV1 Category { get; set; }

        public QuerySubCategoryV1 SubCategory { get; set; }
    }

    /// <summary>
    /// A response body plus its MIME type; Data holds raw bytes for any content type.
    /// </summary>
    public class QueryResponsePayloadV1
    {
        public string MimeType { get; set; }

        public byte[] Data { get; set; }

        /// <summary>
        /// Parameterless constructor for deserializers; leaves both properties null.
        /// </summary>
        public QueryResponsePayloadV1() { }

        /// <summary>
        /// Wraps text as UTF-8 bytes tagged text/plain. Example: "é" becomes two bytes. A null
        /// string throws ArgumentNullException from GetBytes.
        /// </summary>
        public QueryResponsePayloadV1(string data)
        {
            MimeType = "text/plain";
            Data = Encoding.UTF8.GetBytes(data);
        }

        /// <summary>
        /// Stores the array reference as given, without copying; neither argument is checked for
        /// null. Note the data-then-type order.
        /// </summary>
        public QueryResponsePayloadV1(byte[] data, string mimetype)
        {
            MimeType = mimetype;
            Data = data;
        }
    }

    /// <summary>
    /// Progress is nullable, so null means no value was reported; no attribute bounds it to a
    /// percentage range.
    /// </summary>
    public class QueryResponseStatusV1
    {
        /// <summary>
        /// Percentage of the query complete
        /// </summary>
        public int? Progress { get; set; }

        /// <summary>
        /// Identifies the status as indeterminate (progress should be ignored)
        /// In both of these cases the status message may be used to provide additional information
        /// </summary>
        public bool Indeterminate { get; set; }

        /// <summary>
        /// If set to true, will be considered 'complete'
        /// Result must be specified
        /// </summary>
        public bool IsFinished { get; set; }

        /// <summary>
        /// The result of the query if IsFinished is set to true
        /// Value must be: (Success|Failure)
        /// </summary>
        public bool? Result { get; set; }

        /// <summary>
        /// Error text to display to the user
        /// </summary>
        public string Error { get; set; }
    }

    /// <summary>
    /// Represents the response from an external agency for updated query execution information.
    /// </summary>
    public class QueryResponseV1 : SourcedPayload
    {
        /// <summary>
        /// The RequestId from <see cref="QueryRequestV1">QueryRequestV1</see>
        /// </summary>
        [RequiredAndNotDefault]
        public Guid QueryRequestId { get; set; }

        /// <summary>
        /// The response type as defined in the query request.
        /// </summary>
        [RequiredAndNotDefault]
        public QueryResponseTypeV1 ResponseType { get; set; }

        /// <summary>
        /// A varies response payload depending on what was originally requested (url, text, pdf, csv, etc)
        /// </summary>
        public CryptoObject Payload { get; set; }

        /// <summary>
        /// If specified, this is the newest status of the execution, otherwise, status remains unchanged.
        /// </summary>
        public QueryResponseStatusV1 Status { get; set; }
    }
}
