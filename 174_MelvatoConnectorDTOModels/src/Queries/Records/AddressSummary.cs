using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

using Melvato.Client.Lib.Attributes;

namespace Melvato.Connector.DTO.Models.Queries.Records
{
    /// <summary>
    /// Represents a question / answer model result from a single address lookup query
    /// </summary>
    public class AddressSummaryQueryResponseV1
    {
        /// <summary>
        /// The list of 'records' associated with the <see cref="AddressSummaryV1"/>
        /// Zero or more is valid.
        /// </summary>
        [Required]
        public IEnumerable<AddressSummaryV1> Results { get; set; } = Enumerable.Empty<AddressSummaryV1>();
    }

    /// <summary>
    /// Summary row for an address lookup. Only ExternalId is Required, so every address part may be
    /// null. The counts are nullable, so a missing count (null) stays distinct from a known zero.
    /// </summary>
    public class AddressSummaryV1
    {
        /// <summary>
        /// Unique identifier
        /// </summary>
        [Required(AllowEmptyStrings = false)]
        public string ExternalId { get; set; }

        /// <summary>
        /// Optional 'common place name'
        /// </summary>
        public string CommonPlaceName { get; set; }

        /// <summary>
        /// Optional street of the address
        /// </summary>
        public string Street { get; set; }

        /// <summary>
        /// Optional city of the address
        /// </summary>
        public string City { get; set; }

        /// <summary>
        /// Optional state of the address
        /// </summary>
        public string State { get; set; }

        /// <summary>
        /// Optional ZIP code of the address
        /// </summary>
        public string Zip { get; set; }

        /// <summary>
        /// Optional count of the alerts associated with the address
        /// </summary>
        public int? AlertsCount { get; set; }

        /// <summary>
        /// Optional count of the people it may be associated with the address
        /// </summary>
        public int? AssociatedPersonCount { get; set; }

        /// <summary>
        /// Optional count of any alerts the person may have themselves
        /// </summary>
        public int? AssociatedPersonAlertsCount { get; set; }

        /// <summary>
        /// The number of 'records associated with the address to return
        /// For example, the number of times the location has shown up in call history.
        /// </summary>
        public int? AssociationsCount { get; set; }
    }

    /// <summary>
    /// Only ExternalId must be non-empty. AdditionalData starts as an empty sequence, so it is
    /// non-null unless explicitly set to null.
    /// </summary>
    public class AlertV1
    {
        /// <summary>
        /// The unique entity identifier (meant for backend use to display additional details)
        /// </summary>
        [Required(AllowEmptyStrings = false)]
        public string ExternalId { get; set; }

        /// <summary>
        /// Type and Title carry no attribute and may be null.
        /// </summary>
        public string Type { get; set; }

        public string Title { get; set; }

        /// <summary>
        /// Description of the alert (intended for backend use to display additional details) the
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Additional text or data that the message may need to display (for example, raw MDT CHP, date of last contact 12/24/17)
        /// Formatted for display hint purposes
        /// </summary>
        public IEnumerable<AdditionalDataV1> AdditionalData { get; set; } = Enumerable.Empty<AdditionalDataV1>();
    }

    /// <summary>
    /// Date is a value type and never null, so plain Required could not catch an omitted one. Title
    /// rejects empty and whitespace-only text, while Description may be null.
    /// </summary>
    public class AssociationSummaryV1
    {
        /// <summary>
        /// Date associated with the event
        /// </summary>
        [RequiredAndNotDefault]
        public System.DateTimeOffset Date { get; set; }

        /// <summary>
        /// The description of the relationship to the primary address (meant to be formatted for display)
        /// </summary>
        [Required(AllowEmptyStrings = false)]
        public string Title { get; set; }

        /// <summary>
        /// Additional description of the assocation (meant to be formatted for display)
        /// </summary>
        public string Description { get; set; }
    }
}
