namespace Melvato.Connector.DTO.Models
{
    /// <summary>
    /// Enumeration for sub-categorization of query responses response in <see cref="QueryResponseV1"/>
    /// </summary>
    public enum QuerySubCategoryV1
    {
        Invalid = 0,

        /// <summary>
        /// Each value is one below its QueryResponseTypeV1 counterpart, e.g. person summary is 1
        /// here and 2 there.
        /// </summary>
        RecordPersonSummary = 1,
        RecordPersonDetail = 2,

        RecordOrganizationSummary = 3,
        RecordOrganizationDetail = 4,

        RecordVehicleSummary = 5,
        RecordVehicleDetail = 6,

        RecordAddressSummary = 7,
        RecordAddressDetail = 8
    }
}
