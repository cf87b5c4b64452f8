namespace Melvato.Connector.DTO.Models
{
    /// <summary>
    /// The implicit values run from 0 to 5. Reordering them breaks the matching numbers that Date,
    /// DateWithoutTime and Location share with FieldDataTypeV1.
    /// </summary>
    public enum FieldEntryTypeV1
    {
        Input,

        /// <summary>
        /// A selection is limited to one of a predefined number of options
        /// </summary>
        Select,

        /// <summary>
        /// AN input with suggestions that has not yet been implemented
        /// </summary>
        FreeFormSelect,
        Date,
        DateWithoutTime,

        /// <summary>
        /// The selection of a location on the map
        /// </summary>
        Location
    }
}
