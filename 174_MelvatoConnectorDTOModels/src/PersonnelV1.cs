/*
 * Names one person with a display name and external user id, both non-blank.
 */
using System.ComponentModel.DataAnnotations;

namespace Melvato.Connector.DTO.Models
{
    public class PersonnelV1
    {
        [Required(AllowEmptyStrings = false)]
        public string Name { get; set; }

        [Required(AllowEmptyStrings = false)]
        public string ExternalUserId { get; set; }
    }
}
