/*
 * Extends Vehicle with inspection details for a vehicle on a citation. These are per-part defect
 * descriptions, hazardous material and overweight data, and search and seizure flags. The class
 * only adds settable properties.
 */
using System.Linq;

namespace QuaveVik.IQ.Api.Domain.SubEvent
{
    /// <summary>
    /// VehicleWithDefects derives from its parent, Vehicle.
    /// </summary>
    public class VehicleWithDefects : Vehicle
    {
        public string VehicleComments { get; set; }
        /// <summary>
        /// Yes/no facts are nullable bools, so null means not recorded, which is distinct from
        /// false.
        /// </summary>
        public bool? HazardousMaterials { get; set; }
        public string HazardousMaterialsPlacardNumber { get; set; }
        public string HeadLightsDefect { get; set; }
        public string HornDefect { get; set; }
        public string Overweight { get; set; }
        public bool? PoundsOverweightViolation { get; set; }
        public string ParkingBrakeDefect { get; set; }
        public bool? SearchConducted { get; set; }
        public string ServiceBrakeDefect { get; set; }
        public string StopLightDefect { get; set; }
        public string TailLightsDefect { get; set; }
        public string TiresBrakeDefect { get; set; }
        public string WindshieldWiperDefect { get; set; }
        public bool? VehicleSeized { get; set; }
    }
}
