using Melvato.Client.Lib.Attributes;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Melvato.Connector.DTO.Models
{
    /// <summary>
    /// Only ExternalId is Required. DateOfBirth, Age, Height and Weight are plain strings, so no
    /// format, unit or range check applies to them here, and whatever text arrives passes through
    /// as is. AdditionalData carries no attribute and may be null.
    /// </summary>
    public class NameRecordV1
    {
        /// <summary>
        /// CAD defined persons identifier.
        /// </summary>
        [Required(AllowEmptyStrings = false)]
        public string ExternalId { get; set; }

        /// <summary>
        /// Name of involved person, or business.
        /// </summary>
        [NotEmptyString]
        public string Name { get; set; }

        /// <summary>
        /// Type of person, Suspect, Witness, Party, Busines.
        /// </summary>
        [NotEmptyString]
        public string Type { get; set; }

        /// <summary>
        /// Personal sex.
        /// </summary>
        [NotEmptyString]
        public string Sex { get; set; }

        /// <summary>
        /// Date of Birth.
        /// </summary>
        [NotEmptyString]
        public string DateOfBirth { get; set; }

        /// <summary>
        /// Persons Age.
        /// </summary>
        [NotEmptyString]
        public string Age { get; set; }

        /// <summary>
        /// Height of person.
        /// </summary>
        [NotEmptyString]
        public string Height { get; set; }

        /// <summary>
        /// Weight of person.
        /// </summary>
        [NotEmptyString]
        public string Weight { get; set; }

        /// <summary>
        /// Hair color of person.
        /// </summary>
        [NotEmptyString]
        public string HairColor { get; set; }

        /// <summary>
        /// Eye color of person.
        /// </summary>
        [NotEmptyString]
        public string EyeColor { get; set; }

        /// <summary>
        /// Involment string for the person.
        /// </summary>
        [NotEmptyString]
        public string Involvement { get; set; }

        /// <summary>
        /// Phone number
        /// </summary>
        [NotEmptyString]
        public string Phone { get; set; }

        /// <summary>
        /// Address of person.
        /// </summary>
        [NotEmptyString]
        public string Location { get; set; }

        /// <summary>
        /// Drivers license.
        /// </summary>
        [NotEmptyString]
        public string DriversLicense { get; set; }

        /// <summary>
        /// Some Clients require we send additional data to the dest CAD, and in turn already have the boxes to receive the data.
        /// </summary>
        public List<AdditionalDataV1> AdditionalData { get; set; }
    }
}
