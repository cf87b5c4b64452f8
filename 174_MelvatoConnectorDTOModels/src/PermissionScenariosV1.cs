namespace Melvato.Connector.DTO.Models
{
    /// <summary>
    /// Enumeration of hard coded permission scenarios that should be returned to configure basic connector functionality like reading from CAD, append narrative, show involvement history and more.
    /// </summary>
    public enum PermissionScenariosV1
    {
        /// <summary>
        /// General read access to evaluated data sources
        /// </summary>
        Read = 0,
        AddNarrativeToCfs = 1,
        InvolvementHistoryOpen = 2,
        InvolvementHistoryOpenDetails = 3,
        /// <summary>
        /// Values are explicit; a new scenario takes the next unused number so existing ones keep
        /// their meaning.
        /// </summary>
        ExecuteQuery = 4
    }
}
