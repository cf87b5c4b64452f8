/*
 * Describes a place as a flat set of string fields that Newtonsoft.Json writes under fixed
 * lowercase keys, on top of ExactMatchEventLocation, whose members are serialized alongside them.
 * There are no ShouldSerialize methods and no computed properties, so every field is stored
 * exactly as the caller sets it.
 */
namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types
{
    using QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Associations;
    using Newtonsoft.Json;


    /// <summary>
    /// Every property declared here is a string, including altitude and coordinates, so no parsing,
    /// unit conversion or range check happens in this class.
    /// </summary>
    public class Location : ExactMatchEventLocation
    {
        [JsonProperty(PropertyName="altitude")]
        public string Altitude { get; set; }

        [JsonProperty(PropertyName="beatcode")]
        public string BeatCode { get; set; }

        [JsonProperty(PropertyName="buildingdesignation")]
        public string BuildingDesignation { get; set; }

        [JsonProperty(PropertyName="commonplacename")]
        public string CommonPlaceName { get; set; }

        [JsonProperty(PropertyName="communityname")]
        public string CommunityName { get; set; }

        [JsonProperty(PropertyName="council")]
        public string Council { get; set; }

        [JsonProperty(PropertyName="countrycode")]
        public string CountryCode { get; set; }

        [JsonProperty(PropertyName="countrytext")]
        public string CountryText { get; set; }

        [JsonProperty(PropertyName="countycode")]
        public string CountyCode { get; set; }

        [JsonProperty(PropertyName="countytext")]
        public string CountyText { get; set; }

        /// <summary>
        /// DispatchZone, Grid, BeatCode and ReportingArea are independent area labels, and nothing
        /// here derives one from another.
        /// </summary>
        [JsonProperty(PropertyName="dispatchzone")]
        public string DispatchZone { get; set; }

        [JsonProperty(PropertyName="districtcode")]
        public string DistrictCode { get; set; }

        [JsonProperty(PropertyName="districttext")]
        public string DistrictText { get; set; }

        /// <summary>
        /// ESN and ResponseAreaInternalESN use separate keys and are set independently.
        /// </summary>
        [JsonProperty(PropertyName="esn")]
        public string ESN { get; set; }

        [JsonProperty(PropertyName="floor")]
        public string Floor { get; set; }

        [JsonProperty(PropertyName="grid")]
        public string Grid { get; set; }

        /// <summary>
        /// Latitude is split into three strings for degrees, minutes and seconds. For example, 40°
        /// 26′ 46″ would be held as "40", "26" and "46", and nothing here combines or validates
        /// them.
        /// </summary>
        [JsonProperty(PropertyName="latitudedegrees")]
        public string LatitudeDegrees { get; set; }

        [JsonProperty(PropertyName="latitudeminutes")]
        public string LatitudeMinutes { get; set; }

        [JsonProperty(PropertyName="latitudeseconds")]
        public string LatitudeSeconds { get; set; }

        [JsonProperty(PropertyName="locationname")]
        public string LocationName { get; set; }

        [JsonProperty(PropertyName="locationnumber")]
        public string LocationNumber { get; set; }
        
        /// <summary>
        /// Longitude uses the same three-string split as latitude, again with no conversion to a
        /// single number.
        /// </summary>
        [JsonProperty(PropertyName="longitudedegrees")]
        public string LongitudeDegrees { get; set; }

        [JsonProperty(PropertyName="longitudeminutes")]
        public string LongitudeMinutes { get; set; }

        [JsonProperty(PropertyName="longitudeseconds")]
        public string LongitudeSeconds { get; set; }

        /// <summary>
        /// The lower and upper cross streets are separate fields, and nothing here orders or checks
        /// them against each other.
        /// </summary>
        [JsonProperty(PropertyName="lowercrossstreet")]
        public string LowerCrossStreet { get; set; }

        [JsonProperty(PropertyName="municipality")]
        public string Municipality { get; set; }

        [JsonProperty(PropertyName="municipalityname")]
        public string MunicipalityName { get; set; }

        /// <summary>
        /// Incident declares the same "reportingarea" key, so both document kinds store a value
        /// under that name.
        /// </summary>
        [JsonProperty(PropertyName="reportingarea")]
        public string ReportingArea { get; set; }

        [JsonProperty(PropertyName="responseareainternalesn")]
        public string ResponseAreaInternalESN { get; set; }

        [JsonProperty(PropertyName="state")]
        public string State { get; set; }

        [JsonProperty(PropertyName="tract")]
        public string Tract { get; set; }

        [JsonProperty(PropertyName="uppercrossstreet")]
        public string UpperCrossStreet { get; set; }
    }
}
