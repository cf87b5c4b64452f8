namespace Melvato.Connector.DTO.Models
{
    /// <summary>
    /// Enumeration for describing the serialized data received or sent in <see cref="QueryResponseV1"/>
    /// </summary>
    public enum QueryResponseTypeV1
    {
        Invalid = 0,
        Raw = 1,
        /// <summary>
        /// From 2 on, members pair summary then detail per entity: person 2-3, organization 4-5,
        /// vehicle 6-7, address 8-9.
        /// </summary>
        RecordPersonSummaryQueryResponseV1 = 2,
        RecordPersonDetailQueryResponseV1 = 3,
        RecordOrganizationSummaryQueryResponseV1 = 4,
        RecordOrganizationDetailQueryResponseV1 = 5,
        RecordVehicleSummaryQueryResponseV1 = 6,
        RecordVehicleDetailQueryResponseV1 = 7,
        RecordAddressSummaryQueryResponseV1 = 8,
        RecordAddressDetailQueryResponseV1 = 9,
        JalmerenNcicSubjectSummary = 10
    }
}
