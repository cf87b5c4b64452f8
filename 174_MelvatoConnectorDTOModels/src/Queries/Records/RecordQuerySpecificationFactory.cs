/*
 * Builds QuerySpecificationV1 objects for eight record queries: a search and a lookup for each of
 * person, organization, address and vehicle. Search specifications take their fields from the
 * caller. Lookup specifications build one displayed, required string parameter whose Identifier is
 * the caller's value. Every specification has Category Record, a subcategory and a single response
 * type matching its kind. The external id and permissions go in unchecked. Searches share the
 * group key "Records Search" and lookups share "Records Lookup".
 */
using System.Collections.Generic;

namespace Melvato.Connector.DTO.Models.Queries.Records
{
    public static class RecordQuerySpecificationFactory
    {
        /// <summary>
        /// Person search. fields is not checked here, so null or an empty collection is passed on
        /// to the specification.
        /// </summary>
        public static QuerySpecificationV1 CreatePersonSummarySpecification(
            string externalId,
            IReadOnlyDictionary<PermissionScenariosV1, PermissionRuleV1> permissions,
            IReadOnlyCollection<QueryParameterV1> fields)
        {
            // The type name and group key are both "Records Search", and the subtype name and key
            // are both "Person". The other factories repeat this pairing with their own subtype.
            return new QuerySpecificationV1
            {
                ExternalId = externalId,
                Name = "Person Summary",
                Description = "Used for searching person records",
                QueryTypeName = "Records Search",
                QueryTypeGroupKey = "Records Search",
                QuerySubTypeName = "Person",
                QuerySubTypeGroupKey = "Person",
                Category = QueryCategoryV1.Record,
                SubCategory = QuerySubCategoryV1.RecordPersonSummary,
                SupportedResponseTypes = new[] { QueryResponseTypeV1.RecordPersonSummaryQueryResponseV1 },
                Permissions = permissions,
                Fields = fields
            };
        }

        /// <summary>
        /// Person lookup. The caller gives only the parameter identifier, and the factory builds
        /// the one parameter the lookup needs.
        /// </summary>
        public static QuerySpecificationV1 CreatePersonDetailSpecification(string externalId,
            IReadOnlyDictionary<PermissionScenariosV1, PermissionRuleV1> permissions,
            string personParameterIdentifier)
        {
            // The name "PersonId" is fixed and Identifier comes from the caller. IsRequired true
            // and SortOrder 0 make it the single mandatory field, ordered first.
            var personParameter = new QueryParameterV1
            {
                Name = "PersonId",
                Identifier = personParameterIdentifier,
                DataType = FieldDataTypeV1.String,
                IsDisplayed = true,
                IsRequired = true,
                SortOrder = 0,
            };

            // Fields is a new one-element array, so each call gets its own parameter instance.
            return new QuerySpecificationV1
            {
                ExternalId = externalId,
                Name = "Person Detail",
                Description = "Used for looking up person records",
                QueryTypeName = "Records Lookup",
                QueryTypeGroupKey = "Records Lookup",
                QuerySubTypeName = "Person",
                QuerySubTypeGroupKey = "Person",
                Category = QueryCategoryV1.Record,
                SubCategory = QuerySubCategoryV1.RecordPersonDetail,
                SupportedResponseTypes = new[] { QueryResponseTypeV1.RecordPersonDetailQueryResponseV1 },
                Fields = new[] { personParameter },
                Permissions = permissions
            };
        }

        /// <summary>
        /// Organization search: the same shape as the person search, with the Organization subtype
        /// and its summary response type.
        /// </summary>
        public static QuerySpecificationV1 CreateOrganizationSummarySpecification(
            string externalId,
            IReadOnlyDictionary<PermissionScenariosV1, PermissionRuleV1> permissions,
            IReadOnlyCollection<QueryParameterV1> fields)
        {
            // Only the name, description, subtype, subcategory and response type differ from the
            // person search.
            return new QuerySpecificationV1
            {
                ExternalId = externalId,
                Name = "Organization Summary",
                Description = "Used for searching organization records",
                QueryTypeName = "Records Search",
                QueryTypeGroupKey = "Records Search",
                QuerySubTypeName = "Organization",
                QuerySubTypeGroupKey = "Organization",
                Category = QueryCategoryV1.Record,
                SubCategory = QuerySubCategoryV1.RecordOrganizationSummary,
                SupportedResponseTypes = new[] { QueryResponseTypeV1.RecordOrganizationSummaryQueryResponseV1 },
                Permissions = permissions,
                Fields = fields
            };
        }

        /// <summary>
        /// Organization lookup, built like the person lookup but with an "OrganizationId"
        /// parameter.
        /// </summary>
        public static QuerySpecificationV1 CreateOrganizationDetailSpecification(string externalId,
            IReadOnlyDictionary<PermissionScenariosV1, PermissionRuleV1> permissions,
            string organizationParameterIdentifier)
        {
            // A null organizationParameterIdentifier is not rejected and goes into the parameter's
            // Identifier.
            var organizationParameter = new QueryParameterV1
            {
                Name = "OrganizationId",
                Identifier = organizationParameterIdentifier,
                DataType = FieldDataTypeV1.String,
                IsDisplayed = true,
                IsRequired = true,
                SortOrder = 0,
            };
            // The subcategory and response type are chosen together for each kind; here both name
            // OrganizationDetail.
            return new QuerySpecificationV1
            {
                ExternalId = externalId,
                Name = "Organization Detail",
                Description = "Used for looking up organization records",
                QueryTypeName = "Records Lookup",
                QueryTypeGroupKey = "Records Lookup",
                QuerySubTypeName = "Organization",
                QuerySubTypeGroupKey = "Organization",
                Category = QueryCategoryV1.Record,
                SubCategory = QuerySubCategoryV1.RecordOrganizationDetail,
                SupportedResponseTypes = new[] { QueryResponseTypeV1.RecordOrganizationDetailQueryResponseV1 },
                Fields = new[] { organizationParameter },
                Permissions = permissions
            };
        }

        /// <summary>
        /// Address search; fields is passed through unchecked, as in the other searches.
        /// </summary>
        public static QuerySpecificationV1 CreateAddressSummarySpecification(
            string externalId,
            IReadOnlyDictionary<PermissionScenariosV1, PermissionRuleV1> permissions,
            IReadOnlyCollection<QueryParameterV1> fields)
        {
            // Uses the "Address" subtype with the RecordAddressSummary subcategory and its
            // matching response type.
            return new QuerySpecificationV1
            {
                ExternalId = externalId,
                Name = "Address Summary",
                Description = "Used for searching address records",
                QueryTypeName = "Records Search",
                QueryTypeGroupKey = "Records Search",
                QuerySubTypeName = "Address",
                QuerySubTypeGroupKey = "Address",
                Category = QueryCategoryV1.Record,
                SubCategory = QuerySubCategoryV1.RecordAddressSummary,
                SupportedResponseTypes = new[] { QueryResponseTypeV1.RecordAddressSummaryQueryResponseV1 },
                Permissions = permissions,
                Fields = fields
            };
        }

        /// <summary>
        /// Address lookup, built like the other lookups but with an "AddressId" parameter.
        /// </summary>
        public static QuerySpecificationV1 CreateAddressDetailSpecification(string externalId,
            IReadOnlyDictionary<PermissionScenariosV1, PermissionRuleV1> permissions,
            string addressParameterIdentifier)
        {
            // Same fixed flags as the other lookup parameters: String type, displayed, required,
            // sort order 0.
            var addressParameter = new QueryParameterV1
            {
                Name = "AddressId",
                Identifier = addressParameterIdentifier,
                DataType = FieldDataTypeV1.String,
                IsDisplayed = true,
                IsRequired = true,
                SortOrder = 0,
            };

            // Pairs the RecordAddressDetail subcategory with its detail response type under the
            // "Records Lookup" group.
            return new QuerySpecificationV1
            {
                ExternalId = externalId,
                Name = "Address Detail",
                Description = "Used for looking up address records",
                QueryTypeName = "Records Lookup",
                QueryTypeGroupKey = "Records Lookup",
                QuerySubTypeName = "Address",
                QuerySubTypeGroupKey = "Address",
                Category = QueryCategoryV1.Record,
                SubCategory = QuerySubCategoryV1.RecordAddressDetail,
                SupportedResponseTypes = new[] { QueryResponseTypeV1.RecordAddressDetailQueryResponseV1 },
                Fields = new[] { addressParameter },
                Permissions = permissions
            };
        }

        /// <summary>
        /// Vehicle search; fields is passed through unchecked, as in the other searches.
        /// </summary>
        public static QuerySpecificationV1 CreateVehicleSummarySpecification(
            string externalId,
            IReadOnlyDictionary<PermissionScenariosV1, PermissionRuleV1> permissions,
            IReadOnlyCollection<QueryParameterV1> fields)
        {
            // Uses the "Vehicle" subtype with the RecordVehicleSummary subcategory and its
            // matching response type.
            return new QuerySpecificationV1
            {
                ExternalId = externalId,
                Name = "Vehicle Summary",
                Description = "Used for searching vehicle records",
                QueryTypeName = "Records Search",
                QueryTypeGroupKey = "Records Search",
                QuerySubTypeName = "Vehicle",
                QuerySubTypeGroupKey = "Vehicle",
                Category = QueryCategoryV1.Record,
                SubCategory = QuerySubCategoryV1.RecordVehicleSummary,
                SupportedResponseTypes = new[] { QueryResponseTypeV1.RecordVehicleSummaryQueryResponseV1 },
                Permissions = permissions,
                Fields = fields
            };
        }

        /// <summary>
        /// Vehicle lookup, built like the other lookups but with a "VehicleId" parameter.
        /// </summary>
        public static QuerySpecificationV1 CreateVehicleDetailSpecification(string externalId,
            IReadOnlyDictionary<PermissionScenariosV1, PermissionRuleV1> permissions,
            string vehicleParameterIdentifier)
        {
            // The parameter name is fixed and only Identifier varies between calls.
            var vehicleParameter = new QueryParameterV1
            {
                Name = "VehicleId",
                Identifier = vehicleParameterIdentifier,
                DataType = FieldDataTypeV1.String,
                IsDisplayed = true,
                IsRequired = true,
                SortOrder = 0,
            };
            // Pairs the RecordVehicleDetail subcategory with its detail response type; Fields
            // holds just the one vehicle parameter.
            return new QuerySpecificationV1
            {
                ExternalId = externalId,
                Name = "Vehicle Detail",
                Description = "Used for looking up vehicle records",
                QueryTypeName = "Records Lookup",
                QueryTypeGroupKey = "Records Lookup",
                QuerySubTypeName = "Vehicle",
                QuerySubTypeGroupKey = "Vehicle",
                Category = QueryCategoryV1.Record,
                SubCategory = QuerySubCategoryV1.RecordVehicleDetail,
                SupportedResponseTypes = new[] { QueryResponseTypeV1.RecordVehicleDetailQueryResponseV1 },
                Fields = new[] { vehicleParameter },
                Permissions = permissions
            };
        }
    }
}
