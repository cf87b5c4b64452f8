using Melvato.Client.Lib.Attributes;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Melvato.Connector.DTO.Models
{
    /// <summary>
    /// These additional fields diffused into the melvato Link at a later time.
    /// </summary>
    public class LinkV1
    {
        //This value is required.
        [Required(AllowEmptyStrings = false)]
        public string ExternalId { get; set; }

        /// <summary>
        /// Internal and External types are separated. 
        /// </summary>
        public LinkTypeV1 Type { get; set; }

        /// <summary>
        /// The Incident Source Type will be displayed.
        /// </summary>
        [Required(AllowEmptyStrings = false)]
        public string DisplayedType { get; set; }

        /// <summary>
        /// The Required strings here reject null, empty and whitespace-only text. CreateDateTime is
        /// a value type, so an unset value is default(DateTimeOffset) rather than null.
        /// </summary>
        [Required(AllowEmptyStrings = false)]
        public string Description { get; set; }
        /// <summary>
        /// This is the date that the Incident is Linked.
        /// </summary>
        [RequiredAndNotDefault]
        public DateTimeOffset CreateDateTime { get; set; }
        /// <summary>
        /// Consequience Location/ or team location.
        /// </summary>
        [NotEmptyString]
        public string Location { get; set; }

        /// <summary>
        /// Location and Assignment are the only strings on a link without Required.
        /// </summary>
        [NotEmptyString]
        public string Assignment { get; set; }

        /// <summary>
        /// Case/Records/Civil [number] (i.e. "Records 123ABC456") - Since every vendor may setup their own naming convention
        /// </summary>
        [Required(AllowEmptyStrings = false)]
        public string NumberDescription { get; set; }

        /// <summary>
        /// The linked document number (i.e. "123ABC456")
        /// </summary>
        [Required(AllowEmptyStrings = false)]
        public string IncidentNumber { get; set; }

        /// <summary>
        /// Required here, while the jurisdiction models leave OwnerAgencyExternalId optional.
        /// Permissions must be non-null, though an empty dictionary passes.
        /// </summary>
        [Required(AllowEmptyStrings = false)]
        public string OwnerAgencyExternalId { get; set; }

        /// <summary>
        /// Permissions for the document being created or updated.
        /// </summary>
        [Required]
        public IDictionary<PermissionScenariosV1, PermissionRuleV1> Permissions { get; set; }

        /// <summary>
        /// The customer agency id. 
        /// </summary>
        [RequiredAndNotDefault]
        public Guid CustomerAgencyId { get; set; }
    }
}
