using System.ComponentModel.DataAnnotations;

namespace Melvato.Connector.DTO.Models
{
    /// <summary>
    /// Number is free text with no format check. Both fields must hold non-whitespace text.
    /// </summary>
    public class PhoneV1
    {
        /// <summary>
        /// Phone Number.
        /// </summary>
        [Required(AllowEmptyStrings = false)]
        public string Number { get; set; }

        /// <summary>
        /// Type of phone.
        /// </summary>
        [Required(AllowEmptyStrings = false)]
        public string Type { get; set; }
    }
}
