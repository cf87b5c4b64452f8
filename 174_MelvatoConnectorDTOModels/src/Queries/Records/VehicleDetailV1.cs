/*
 * Full record for one vehicle in a records lookup. ExternalId is the only validated field and must
 * be a non-empty string. Plate, VIN, year, color, make and model are all plain strings, so years
 * are neither parsed nor range-checked. Every collection starts as an empty sequence, so
 * enumerating it needs no null check unless null is assigned.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace Melvato.Connector.DTO.Models.Queries.Records
{
    public class VehicleDetailV1
    {
        [Required(AllowEmptyStrings = false)]
        public string ExternalId { get; set; }
        public string LicensePlateNumber { get; set; }
        public string LicensePlateState { get; set; }
        public string LicensePlateCounty { get; set; }
        /// <summary>
        /// A string, so any text the source sends is carried as it is.
        /// </summary>
        public string LicensePlateExpirationYear { get; set; }
        public string VehicleIdentificationNumber { get; set; }
        public string Year { get; set; }
        public string Color { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }
        /// <summary>
        /// Colors beyond the main Color field; the empty default means no extra colors.
        /// </summary>
        public IEnumerable<string> AdditionalColors { get; set; } = Enumerable.Empty<string>();

        public IEnumerable<string> Features { get; set; } = Enumerable.Empty<string>();

        /// <summary>
        /// Registered owners are split by kind, with people here and organizations in the next
        /// list. Each entry wraps a required summary and is kept apart from the general association
        /// lists below.
        /// </summary>
        public IEnumerable<PersonVehicleOwnerAssociationV1> RegisteredPersonOwners { get; set; } = Enumerable.Empty<PersonVehicleOwnerAssociationV1>();

        public IEnumerable<OrganizationVehicleOwnerAssociationV1> RegisteredOrganizationOwners { get; set; } = Enumerable.Empty<OrganizationVehicleOwnerAssociationV1>();

        public IEnumerable<PersonAssociationV1> AssociatedPeople { get; set; } = Enumerable.Empty<PersonAssociationV1>();

        public IEnumerable<OrganizationAssociationV1> AssociatedOrganizations { get; set; } = Enumerable.Empty<OrganizationAssociationV1>();

        public IEnumerable<AddressAssociationV1> AssociatedAddresses { get; set; } = Enumerable.Empty<AddressAssociationV1>();

        public IEnumerable<VehicleAssociationV1> AssociatedVehicles { get; set; } = Enumerable.Empty<VehicleAssociationV1>();

        /// <summary>
        /// Summary associations sit beside the typed Associated lists, and nothing here keeps the
        /// two in step.
        /// </summary>
        public IEnumerable<AssociationSummaryV1> Associations { get; set; } = Enumerable.Empty<AssociationSummaryV1>();

        public IEnumerable<AlertV1> Alerts { get; set; } = Enumerable.Empty<AlertV1>();

        public IEnumerable<AdditionalDataV1> AdditionalData { get; set; } = Enumerable.Empty<AdditionalDataV1>();
    }
}
