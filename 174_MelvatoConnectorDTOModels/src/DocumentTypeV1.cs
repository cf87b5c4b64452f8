namespace Melvato.Connector.DTO.Models
{
    /// <summary>
    /// IMPORTANT: Any of the document types that are marked as in-active should be skipped
    /// </summary>
    public enum DocumentTypeV1
    {
        /// <summary>
        /// This document type represents a <see cref="IncidentImportExportV1"/> document
        /// </summary>
        Incident = 0,

        /// <summary>
        /// This document type represents a <see cref="EmergencyResourceImportExportV1"/> document
        /// </summary>
        EmergencyResource = 1,

        /// <summary>
        /// This document type represents a <see cref="Jurisdiction1ImportExportV1"/> document
        /// </summary>
        Jurisdiction1 = 2,

        /// <summary>
        /// This document type represents a <see cref="Jurisdiction2ImportExportV1"/> document
        /// </summary>
        Jurisdiction2 = 3,

        /// <summary>
        /// This document type represents a <see cref="Jurisdiction3ImportExportV1"/> document
        /// </summary>
        Jurisdiction3 = 4,

        /// <summary>
        ///   This document type represents a Position document
        /// </summary>
        Position = 5,

        /// <summary>
        /// This document type represents a Agency document
        /// </summary>
        Agency = 6,

        /// <summary>
        /// This document type represents a User document
        /// </summary>
        User = 7,

        /// <summary>
        /// This document type represents a FilterConfiguration document
        /// </summary>
        FilterConfiguration = 8,

        /// <summary>
        /// This document type represents a Status document
        /// </summary>
        Status = 9,

        /// <summary>
        /// This document type represents a Priority document
        /// </summary>
        Priority = 10,

        /// <summary>
        /// This document type represents a EmergencyResourceType document
        /// </summary>
        EmergencyResourceType = 11,

        /// <summary>
        /// This document type represents a Case document
        /// </summary>
        Case = 12,

        /// <summary>
        /// This document type represents a Command document
        /// </summary>
        Command = 13,

        /// <summary>
        /// This document type represents a Transition document
        /// </summary>
        Transition = 14,

        /// <summary>
        /// This document type represents a GlobalConfiguration document
        /// </summary>
        GlobalConfiguration = 15,

        /// <summary>
        /// Message, QuerySpecification and InterconnectedCadConfiguration continue the explicit
        /// numbering at 16, 17 and 18. A new type takes 19, and no existing value should be
        /// renumbered or reused.
        /// </summary>
        Message = 16,

        QuerySpecification = 17,
        /// <summary>
        /// The trailing comma lets a new member be appended without editing this line.
        /// </summary>
        InterconnectedCadConfiguration = 18,
    }
}
