/*
 * Vehicle record with a required external id and descriptive text fields, each marked
 * NotEmptyString, plus an optional registered owner and extra data list.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

using Melvato.Client.Lib.Attributes;

namespace Melvato.Connector.DTO.Models
{
    public class VehicleV1
    {
        /// <summary>
        /// Unique identifier for the vehicle 
        /// </summary>
        [Required(AllowEmptyStrings = false)]
        public string ExternalId { get; set; }

        /// <summary>
        /// Year is a string, not a number, so it keeps whatever text form the source supplies.
        /// </summary>
        [NotEmptyString]
        public string Year { get; set; }

        [NotEmptyString]
        public string Make { get; set; }

        [NotEmptyString]
        public string Model { get; set; }

        [NotEmptyString]
        public string LicensePlate { get; set; }

        [NotEmptyString]
        public string PlateState { get; set; }

        [NotEmptyString]
        public string Color { get; set; }

        [NotEmptyString]
        public string Involvement { get; set; }

        /// <summary>
        /// The VIN for the vehicle
        /// </summary>
        [NotEmptyString]
        public string VIN { get; set; }

        /// <summary>
        /// No validation attribute is applied, so the registered owner may be absent.
        /// </summary>
        public NameRecordV1 RegisteredOwner { get; set; }

        /// <summary>
        /// Any additional data for the vehicle
        /// </summary>
        public List<AdditionalDataV1> AdditionalData { get; set; }
    }
}
