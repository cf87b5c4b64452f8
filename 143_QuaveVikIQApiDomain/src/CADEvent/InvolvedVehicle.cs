/*
 * Records one vehicle in an incident: its VIN, license plate details, make, model, style and two
 * colors, tow and comment text, and its owner as plain strings.
 */
namespace QuaveVik.IQ.Api.Domain.CADEvent
{
    public class InvolvedVehicle
    {
        public string VIN { get; set; }
        public string LicensePlateNumber { get; set; }
        public string LicensePlateType { get; set; }
        public string LicensePlateRecordsCheckState { get; set; }
        /// <summary>
        /// Plate year and make year are separate nullable integers, so an unknown year is null
        /// rather than 0.
        /// </summary>
        public int? LicensePlateYear { get; set; }
        public string LicensePlateState { get; set; }
        public string IncidentSupplementVehicleType { get; set; }
        public string VehicleMake { get; set; }
        public string VehicleModel { get; set; }
        public int? VehicleMakeYear { get; set; }
        public string VehicleStyle { get; set; }
        public string VehicleColor1 { get; set; }
        public string VehicleColor2 { get; set; }
        public string Characteristics { get; set; }
        public string TowedBy { get; set; }
        public string Comments { get; set; }
        /// <summary>
        /// The owner is stored as one name string and one address string, unlike InvolvedPerson,
        /// which splits name and address into separate fields.
        /// </summary>
        public string VehicleOwner { get; set; }
        public string OwnerAddress { get; set; }
    }
}
