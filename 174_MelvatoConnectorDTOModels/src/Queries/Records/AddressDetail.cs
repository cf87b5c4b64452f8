using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace Melvato.Connector.DTO.Models.Queries.Records
{
    /// <summary>
    /// Represents a question / answer model result from a single address lookup query
    /// </summary>
    public class AddressDetailQueryResponseV1
    {
        /// <summary>
        /// The address detail result of the query
        /// </summary>
        [Required]
        public AddressDetailV1 Result { get; set; }
    }

    /// <summary>
    /// Provides result for an address details query
    /// Contains all linked documents and associations related to the address
    /// </summary>
    public class AddressDetailV1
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
        /// List of the alerts associated with the address
        /// </summary>
        public IEnumerable<AlertV1> Alerts { get; set; } = Enumerable.Empty<AlertV1>();

        /// <summary>
        /// List of the people that may be associated with the address
        /// </summary>
        public IEnumerable<PersonAssociationV1> AssociatedPeople { get; set; } = Enumerable.Empty<PersonAssociationV1>();

        /// <summary>
        /// List of the organizations that may be associated with the address
        /// </summary>
        public IEnumerable<OrganizationAssociationV1> AssociatedOrganizations { get; set; } = Enumerable.Empty<OrganizationAssociationV1>();

        /// <summary>
        /// List of additional associated addresses
        /// </summary>
        public IEnumerable<AddressAssociationV1> AssociatedAddresses { get; set; } = Enumerable.Empty<AddressAssociationV1>();

        /// <summary>
        /// List of the vehicles associated to the address
        /// </summary>
        public IEnumerable<VehicleAssociationV1> AssociatedVehicles { get; set; } = Enumerable.Empty<VehicleAssociationV1>();

        /// <summary>
        /// List of the 'incidents' associated with the address
        /// </summary>
        public IEnumerable<AssociationSummaryV1> Associations { get; set; } = Enumerable.Empty<AssociationSummaryV1>();

        /// <summary>
        /// Additional text or data that the message may need to display (for example, raw MDT CHP, date of last contact 12/24/17)
        /// Formatted for display hint purposes
        /// </summary>
        public IEnumerable<AdditionalDataV1> AdditionalData { get; set; } = Enumerable.Empty<AdditionalDataV1>();
    }
}
