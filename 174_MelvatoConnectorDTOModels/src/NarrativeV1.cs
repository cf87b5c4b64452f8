/*
 * Records one narrative note with its external id, entry time, authoring user id, editor and
 * message; every member carries a validation attribute.
 */
using Melvato.Client.Lib.Attributes;
using System;
using System.ComponentModel.DataAnnotations;

namespace Melvato.Connector.DTO.Models
{
    public class NarrativeV1
    {
        [Required(AllowEmptyStrings = false)]
        public string ExternalId { get; set; }

        [RequiredAndNotDefault]
        public DateTimeOffset TimeEntered { get; set; }

        [Required(AllowEmptyStrings = false)]
        public string UserExternalId { get; set; }

        /// <summary>
        /// AllowEmptyStrings false rejects null, empty and whitespace-only values.
        /// </summary>
        [Required(AllowEmptyStrings = false)]
        public string EditedBy { get; set; }

        [Required(AllowEmptyStrings = false)]
        public string Message { get; set; }
    }
}
