using Melvato.Connector.DTO.Attributes;
using Melvato.Client.Lib.Attributes;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;

namespace Melvato.Connector.DTO.Models
{
    /// <summary>
    /// LocationAddressExternalId is the only Required string, so every other address field may be
    /// null. ParseError defaults to false. AdditionalData carries no attribute. IncidentV1 marks
    /// Location both Required and ForceValidate, so an incident cannot omit this block.
    /// </summary>
    public class LocationV1
    {
        /// <summary>
        /// External Id for Location Address Entity - Required, can be randomly generated. This is on
        /// the last node of the location object.
        /// </summary>
        [Required(AllowEmptyStrings = false)]
        public string LocationAddressExternalId { get; set; }

        /// <summary>
        /// Name of a location like "Primary Lobby", or "Central Park"
        /// </summary>
        [NotEmptyString]
        public string CommonPlaceName { get; set; }

        /// <summary>
        /// Could be the same as the text field in intersection, or address.
        /// </summary>
        [NotEmptyString]
        public string FreeFormAddressText { get; set; }

        /// <summary>
        /// City
        /// </summary>
        [NotEmptyString]
        public string City { get; set; }

        /// <summary>
        /// State
        /// </summary>
        [NotEmptyString]
        public string State { get; set; }

        /// <summary>
        /// Intersection Text (if applicable)
        /// </summary>
        [NotEmptyString]
        public string CrossStreets { get; set; }

        /// <summary>
        /// Nearest Intersection Text (if applicable)
        /// </summary>
        [NotEmptyString]
        public string NearestIntersection { get; set; }

        /// <summary>
        /// Any notes added on the last node of the location.
        /// </summary>
        [NotEmptyString]
        public string Notes { get; set; }

        /// <summary>
        /// Lat and Lng that placed the incident on the map, only available on last node.
        /// </summary>
        [ValidOrNullGeoCoordinate]
        public GeoCoordinateV1 Coordinate { get; set; }

        /// <summary>
        /// Some Clients require we send additional data to the dest CAD, and in turn already have the boxes to receive the data.
        /// </summary>
        public List<AdditionalDataV1> AdditionalData { get; set; }

        /// <summary>
        /// Set if location data was not sent from CAD for some reason.
        /// </summary>
        public bool ParseError { get; set; }
    }
}
