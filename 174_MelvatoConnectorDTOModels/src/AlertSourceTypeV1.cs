namespace Melvato.Connector.DTO.Models
{
    /// <summary>
    /// The members have no explicit values, so they are numbered 0 to 5 in declaration order.
    /// Reordering them changes their numbers.
    /// </summary>
    public enum AlertSourceTypeV1
    {
        /// <summary>
        /// Represents when the source of the alert was from a Phone number
        /// </summary>
        Phone,

        /// <summary>
        /// Represents when the source of the alert was from a Name
        /// </summary>
        Name,

        /// <summary>
        /// Represents when the source of the alert was from a Vehicle
        /// </summary>
        Vehicle,

        /// <summary>
        /// Represents when the source of the alert was from a Location
        /// </summary>
        Location,
        // Names that 146's delegate uses: aliases of the members above, or new members after them.
        Hazard, Premise
    }
}
