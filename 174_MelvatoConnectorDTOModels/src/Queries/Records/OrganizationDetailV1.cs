/*
 * Detail record for one organization in a records lookup. ExternalId must be a non-empty string
 * under data-annotations validation; the other scalar fields are optional. Every collection starts
 * as an empty sequence, so consumers can enumerate them without a null check unless a caller or
 * deserializer assigns null.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace Melvato.Connector.DTO.Models.Queries.Records
{
    public class OrganizationDetailV1
    {
        [Required(AllowEmptyStrings = false)]
        public string ExternalId { get; set; }
        public string Name { get; set; }

        public AddressSummaryV1 Address { get; set; }

        public string PhoneNumber { get; set; }

        public IEnumerable<AlertV1> Alerts { get; set; } = Enumerable.Empty<AlertV1>();

        public IEnumerable<PersonAssociationV1> AssociatedPeople { get; set; } = Enumerable.Empty<PersonAssociationV1>();

        public IEnumerable<OrganizationAssociationV1> AssociatedOrganizations { get; set; } = Enumerable.Empty<OrganizationAssociationV1>();

        public IEnumerable<AddressAssociationV1> AssociatedAddresses { get; set; } = Enumerable.Empty<AddressAssociationV1>();

        public IEnumerable<VehicleAssociationV1> AssociatedVehicles { get; set; } = Enumerable.Empty<VehicleAssociationV1>();

        /// <summary>
        /// Summary associations sit beside the typed Associated lists, and nothing here keeps the
        /// two in step.
        /// </summary>
        public IEnumerable<AssociationSummaryV1> Associations { get; set; } = Enumerable.Empty<AssociationSummaryV1>();
        public IEnumerable<AdditionalDataV1> AdditionalData { get; set; } = Enumerable.Empty<AdditionalDataV1>();
    }
}
