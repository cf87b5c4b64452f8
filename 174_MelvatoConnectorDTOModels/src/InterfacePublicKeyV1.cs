/*
 * Carries the customer interface id, customer agency id and raw key bytes; both Guids use
 * RequiredAndNotDefault, and Required fails only on a null array.
 */
using Melvato.Client.Lib.Attributes;
using System;
using System.ComponentModel.DataAnnotations;

namespace Melvato.Connector.DTO.Models
{
    /// <summary>
    /// DTO for external communication with Melvato.
    /// </summary>
    public class InterfacePublicKeyV1
    {
        [RequiredAndNotDefault]
        public Guid CustomerInterfaceId { get; set; }

        [RequiredAndNotDefault]
        public Guid CustomerAgencyId { get; set; }

        [Required]
        public byte[] Key { get; set; }
    }
}
