/*
 * Full record for one person in a records lookup. ExternalId is the only validated field and must
 * be a non-empty string. Hair, eye, height, weight, ethnicity and race are free-text descriptions.
 * Age and DateOfBirth are carried separately, and nothing here derives one from the other. Every
 * collection starts as an empty sequence.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace Melvato.Connector.DTO.Models.Queries.Records
{
    public class PersonDetailV1
    {
        [Required(AllowEmptyStrings = false)]
        public string ExternalId { get; set; }
        public string Name { get; set; }
        public DateTimeOffset? DateOfBirth { get; set; }
        public string Sex { get; set; }
        public int? Age { get; set; }

        public AddressSummaryV1 Address { get; set; }

        public string PhoneNumber { get; set; }

        /// <summary>
        /// Raw image bytes. ImageFormat is a separate free-text field, and nothing here checks it
        /// against these bytes.
        /// </summary>
        public byte[] ImageData { get; set; }

        public string ImageFormat { get; set; }

        public string Ssn { get; set; }

        public string Oln { get; set; }

        public string HairDescription { get; set; }

        public string EyeDescription { get; set; }

        public string HeightDescription { get; set; }

        public string WeightDescription { get; set; }

        public string EthnicityDescription { get; set; }

        public string RaceDescription { get; set; }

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
