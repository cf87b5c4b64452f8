using Melvato.Connector.DTO.Attributes;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Melvato.Connector.DTO.Models
{
    /// <summary>
    /// Class that contains the settings Melvato uses to decide what incidents can be shared with third party CAD platforms
    /// </summary>
    public class InterconnectedCadConfigurationV1 : BaseDocumentModel
    {
        /// <summary>
        /// Carries no validation attribute, so it may be null. IncidentCodes below must be
        /// non-null, but an empty set still passes [Required].
        /// </summary>
        public string OwnerAgencyExternalId { get; set; }
        
        /// <summary>
        /// This is prefixed incident code, can either by 100 or JF100.
        /// </summary>
        [Required]
        public ISet<string> IncidentCodes { get; set; }
    }
}
