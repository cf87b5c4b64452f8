using Melvato.Client.Lib.Attributes;

using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Melvato.Connector.DTO.Models
{
    /// <summary>
    /// Name and FullName reject null, empty and whitespace-only strings.
    /// </summary>
    public class UserV1 : BaseDocumentModel
    {
        /// <summary>
        /// A unique username and/or the login name of the user
        /// </summary>
        [Required(AllowEmptyStrings = false)]
        public string Name { get; set; }

        /// <summary>
        /// The full name of the user
        /// </summary>
        [Required(AllowEmptyStrings = false)]
        public string FullName { get; set; }

        /// <summary>
        /// A collection of email addresses for the user.
        /// </summary>
        public List<EmailAddressV1> EmailAddresses { get; set; }

        /// <summary>
        /// EmailAddresses and Phones carry no attribute and may be null.
        /// </summary>
        public List<PhoneV1> Phones { get; set; }

        /// <summary>
        /// The Owner or the Certificate of the device used to apply capabilities and permissions
        /// Owners will have unlimited permissions and capabilities
        /// </summary>
        [Required(AllowEmptyStrings = false)]
        public string OwnerAgencyExternalId { get; set; }

        /// <summary>
        /// The resource associated with the associated User
        /// </summary>
        [NotEmptyString]
        public string EmergencyResourceExternalId { get; set; }

        /// <summary>
        /// The permissions associated with the certificate
        /// >PermissionsDocumentsV1.ValidPermissions
        /// </summary>
        [Required]
        public ISet<string> Permissions { get; set; }

        /// <summary>
        /// Permissions and Capabilities are Required sets: null fails, but an empty set passes.
        /// Being sets, they collapse duplicate entries.
        /// </summary>
        [Required]
        public ISet<UserCapabilitiesV1> Capabilities { get; set; }
    }
}
