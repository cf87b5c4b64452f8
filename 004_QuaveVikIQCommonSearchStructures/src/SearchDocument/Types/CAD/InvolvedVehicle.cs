/*
 * Maps a vehicle record to lower-case JSON keys: VIN, license plate details, make, model, style,
 * two colors, characteristics, tow, comment and owner text. Two get-only properties add
 * exact-match strings produced by ExactMatchCADVehicle over this instance. Plate year and make
 * year are nullable ints, so a missing year stays null instead of becoming zero.
 */
using Newtonsoft.Json;

namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.CAD
{
    public class InvolvedVehicle
    {
        [JsonProperty("vin")]
        public string VIN { get; set; }

        [JsonProperty("licenseplatenumber")]
        public string LicensePlateNumber { get; set; }

        [JsonProperty("licenseplatetype")]
        public string LicensePlateType { get; set; }

        [JsonProperty("licenseplaterecordscheckstate")]
        public string LicensePlateRecordsCheckState { get; set; }

        [JsonProperty("licenseplateyear")]
        public int? LicensePlateYear { get; set; }

        [JsonProperty("licenseplatestate")]
        public string LicensePlateState { get; set; }

        [JsonProperty("incidentsupplementvehicletype")]
        public string IncidentSupplementVehicleType { get; set; }

        [JsonProperty("vehiclemake")]
        public string VehicleMake { get; set; }

        [JsonProperty("vehiclemodel")]
        public string VehicleModel { get; set; }

        [JsonProperty("vehiclemakeyear")]
        public int? VehicleMakeYear { get; set; }

        [JsonProperty("vehiclestyle")]
        public string VehicleStyle { get; set; }

        [JsonProperty("vehiclecolor1")]
        public string VehicleColor1 { get; set; }

        [JsonProperty("vehiclecolor2")]
        public string VehicleColor2 { get; set; }

        [JsonProperty("characteristics")]
        public string Characteristics { get; set; }

        [JsonProperty("towedby")]
        public string TowedBy { get; set; }

        [JsonProperty("comments")]
        public string Comments { get; set; }

        [JsonProperty("vehicleowner")]
        public string VehicleOwner { get; set; }

        [JsonProperty("owneraddress")]
        public string OwnerAddress { get; set; }

        /// <summary>
        /// A new ExactMatchCADVehicle is built on every read, so nothing is cached here. With no
        /// setter, the value is written when serializing and cannot be filled from JSON.
        /// </summary>
        [JsonProperty("exactmatchvehicleone")]
        public string ExactMatchVehicleOne
        {
            get
            {
                return new ExactMatchCADVehicle(this)
                    .GenerateExactMatchVehicleOne();
            }
        }

        /// <summary>
        /// Works the same as ExactMatchVehicleOne, but calls GenerateExactMatchVehicleTwo for the
        /// second exact-match form.
        /// </summary>
        [JsonProperty("exactmatchvehicletwo")]
        public string ExactMatchVehicleTwo
        {
            get
            {
                return new ExactMatchCADVehicle(this)
                    .GenerateExactMatchVehicleTwo();
            }
        }
    }
}
