using QuaveVik.IQ.Api.Domain.Enums;

namespace QuaveVik.IQ.Api.Domain.SubEvent
{
    /// <summary>
    /// LocationNumber is text, so "10" sorts before "9", and this class does not enforce its
    /// uniqueness.
    /// </summary>
    public class Location
    {
        /// <summary>
        /// This is not nullable, so an unset value reads as the enum's zero value, even if no
        /// member is zero.
        /// </summary>
        public EnumInvolvedLocation InvolvedDiscriminator { get; set; }
        public string Altitude { get; set; }
        public string ApartmentNumber { get; set; }
        public string BeatCode { get; set; }
        public string BuildingDesignation { get; set; }
        public string City { get; set; }
        public string CommonPlaceName { get; set; }
        public string CommunityName { get; set; }
        public string Council { get; set; }
        /// <summary>
        /// Code and text pairs such as CountryCode and CountryText are set separately, and neither
        /// is looked up from the other.
        /// </summary>
        public string CountryCode { get; set; }
        public string CountryText { get; set; }
        public string CountyCode { get; set; }
        public string CountyText { get; set; }
        public string DispatchZone { get; set; }
        public string DistrictCode { get; set; }
        public string DistrictText { get; set; }

        /// <summary> The ESN derived at time of report. Dependent upon Auto ESN setup. </summary>>
        public string ESN { get; set; }

        public string Floor { get; set; }
        public string Grid { get; set; }

        /// <summary>	The house number.</summary>>
        public string HouseNumber { get; set; }

        /// <summary>
        /// Coordinates are degree, minute and second strings. Decimal degrees are d + m/60 +
        /// s/3600, so 39, 30, 0 gives 39.5.
        /// </summary>
        public string LatitudeDegrees { get; set; }
        public string LatitudeMinutes { get; set; }
        public string LatitudeSeconds { get; set; }

        /// <summary> Name given to this location.</summary>>
        public string LocationName { get; set; }

        /// <summary> A sequentially generated number that must be unique within the system for every location in the database. </summary>>
        public string LocationNumber { get; set; }

        public string LongitudeDegrees { get; set; }
        public string LongitudeMinutes { get; set; }
        public string LongitudeSeconds { get; set; }

        /// <summary> Cross street is the street the location is south or west of.</summary>>
        public string LowerCrossStreet { get; set; }

        public string Municipality { get; set; }
        public string MunicipalityName { get; set; }
        public string POBox { get; set; }
        public string ReportingArea { get; set; }

        /// <summary> User assigned internal ESN based on User created setup. </summary>>
        public string ResponseAreaInternalESN { get; set; }

        public string State { get; set; }
        public string StateCode { get; set; }

        /// <summary>	The name of the street the location was reported on.</summary>>
        public string StreetAddress { get; set; }

        public string Tract { get; set; }

        /// <summary> Cross street is the street the location is north or east of. </summary>>
        public string UpperCrossStreet { get; set; }

        public string Zip { get; set; }
    }
}
