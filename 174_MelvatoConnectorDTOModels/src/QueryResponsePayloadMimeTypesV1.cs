using System;

namespace Melvato.Connector.DTO.Models
{
    /// <summary>
    /// Valid MIME types (MIME Media Type\MIME Media Subtype) used in <see cref="QueryResponseV1"/>
    /// </summary>
    public static class QueryResponsePayloadMimeTypesV1
    {
        /// <summary>
        /// MIME types related to images
        /// </summary>
        public static class Images
        {
            /// <summary>
            /// These are const, so their text is copied into every assembly that uses them;
            /// changing one needs those assemblies rebuilt.
            /// </summary>
            public const string Jpeg = "image/jpeg";
            public const string Png = "image/png";
        }

        /// <summary>
        /// Mime types related to NCIC query
        /// </summary>
        public static class Ncic
        {
            /// <summary>
            /// Has no +json suffix, unlike the record types, so it does not declare a JSON body.
            /// </summary>
            public const string Alert = "application/fieldops.ncicalert";
        }

        /// <summary>
        /// Mime types related to Record query
        /// </summary>
        public static class Records
        {
            /// <summary>
            /// Search and detail get distinct types per entity, so a receiver can tell them apart
            /// by MIME type alone.
            /// </summary>
            public const string PersonSearchResponse = "application/fieldops.records.person-search.response+json";
            public const string PersonDetailResponse = "application/fieldops.records.person-detail.response+json";
            public const string OrganizationSearchResponse = "application/fieldops.records.organization-search.response+json";
            public const string OrganizationDetailResponse = "application/fieldops.records.organization-detail.response+json";
            public const string VehicleSearchResponse = "application/fieldops.records.vehicle-search.response+json";
            public const string VehicleDetailResponse = "application/fieldops.records.vehicle-detail.response+json";
            public const string AddressSearchResponse = "application/fieldops.records.address-search.response+json";
            public const string AddressDetailResponse = "application/fieldops.records.address-detail.response+json";
        }
    }
}
