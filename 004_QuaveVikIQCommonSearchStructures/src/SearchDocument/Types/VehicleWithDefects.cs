/*
 * Extends Vehicle with inspection and stop details, so its JSON holds every Vehicle field plus the
 * keys declared here. The yes/no facts are nullable booleans, so null can mean not recorded, apart
 * from false. Defects are free strings rather than flags.
 */
namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types
{
    using Newtonsoft.Json;

    public class VehicleWithDefects : Vehicle
    {
        [JsonProperty("vehiclecomments")]
        public string VehicleComments { get; set; }

        /// <summary>
        /// Three states: true, false or null when the fact was not captured.
        /// </summary>
        [JsonProperty("hazardousmaterials")]
        public bool? HazardousMaterials { get; set; }

        [JsonProperty("hazardousmaterialsplacardnumber")]
        public string HazardousMaterialsPlacardNumber { get; set; }

        /// <summary>
        /// The defect fields are strings, so they can hold a description or code rather than only
        /// present or absent.
        /// </summary>
        [JsonProperty("headlightsdefect")]
        public string HeadLightsDefect { get; set; }

        [JsonProperty("horndefect")]
        public string HornDefect { get; set; }

        /// <summary>
        /// Overweight is a string, while the pounds-overweight violation below is a nullable flag.
        /// </summary>
        [JsonProperty("overweight")]
        public string Overweight { get; set; }

        [JsonProperty("poundsoverweightviolation")]
        public bool? PoundsOverweightViolation { get; set; }

        [JsonProperty("parkingbrakedefect")]
        public string ParkingBrakeDefect { get; set; }

        [JsonProperty("searchconducted")]
        public bool? SearchConducted { get; set; }

        [JsonProperty("servicebrakedefect")]
        public string ServiceBrakeDefect { get; set; }

        [JsonProperty("stoplightdefect")]
        public string StopLightDefect { get; set; }

        [JsonProperty("taillightsdefect")]
        public string TailLightsDefect { get; set; }

        [JsonProperty("tiresbrakedefect")]
        public string TiresBrakeDefect { get; set; }

        [JsonProperty("windshieldwiperdefect")]
        public string WindshieldWiperDefect { get; set; }

        [JsonProperty("vehicleseized")]
        public bool? VehicleSeized { get; set; }
    }
}
