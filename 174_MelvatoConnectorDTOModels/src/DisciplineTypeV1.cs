namespace Melvato.Connector.DTO.Models
{
    /// <summary>
    /// This list needs to be kept in sync with <see cref="DocumentManager.Common.DTO.Entities.DisciplineType"/>
    /// </summary>
    public enum DisciplineTypeV1
    {
        /// <summary>
        /// Unknown is 0, so an unset value reads as Unknown.
        /// </summary>
        Unknown = 0,
        Law = 1,
        Fire = 2,
        Ems = 3
    }
}
