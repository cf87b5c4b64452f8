using Newtonsoft.Json;

namespace QuaveVik.Zalvero.Rms.Crash.Export.Oh2 {
    /// <summary>
    /// One vehicle or other unit in the crash, with its people nested in People. Wire names follow
    /// the C# names except Vin, sent as VIN, and Usdot, sent as USDOT. Optional numbers and flags
    /// are nullable so they can be left unset rather than sent as 0 or false. HMPlacardNumber and
    /// VehicleYear are strings, so the text given is sent as is, leading zeros included. No length,
    /// format or range rule from the comments is enforced here. DamagedAreas and SequenceOfEvents
    /// are sent as JSON arrays in the order the caller fills them, so for the sequence that order
    /// is the event order.
    /// </summary>
    public class Unit {

        /// <summary>
        /// Integer
        /// </summary>
        public int? UnitNumber { get; set; }

        /// <summary>
        /// Integer. Refer to UnitType.cs enum
        /// </summary>
        public int? UnitType { get; set; }


        /// <summary>
        /// String. Last, first and middle owner names can consist of letters, numbers, dashes, spaces, and/or apostrophes
        /// </summary>
        public string OwnerFirstName { get; set; }

        /// <summary>
        /// String. Last, first and middle owner names can consist of letters, numbers, dashes, spaces, and/or apostrophes
        /// </summary>
        public string OwnerMiddleName { get; set; }

        /// <summary>
        /// String. Last, first and middle owner names can consist of letters, numbers, dashes, spaces, and/or apostrophes
        /// </summary>
        public string OwnerLastName { get; set; }

        /// <summary>
        /// String
        /// </summary>
        public string OwnerPhone { get; set; }

        /// <summary>
        /// String
        /// </summary>
        public string OwnerAddress { get; set; }

        /// <summary>
        /// String
        /// </summary>
        public string OwnerCity { get; set; }

        /// <summary>
        /// String - 2 characters
        /// </summary>
        public string OwnerState { get; set; }

        /// <summary>
        /// String or Integer or Decimal
        /// </summary>
        public string OwnerZip { get; set; }

        /// <summary>
        /// String. Commercial data element EL 3696
        /// </summary>
        public string LicensePlateState { get; set; }

        /// <summary>
        /// String. Commercial data element EL 3697
        /// </summary>
        public string LicensePlateNumber { get; set; }

        /// <summary>
        /// String (up to 17 alpha-numeric characters including "intentionally blank spaces"). Federally mandated. NA or Placeholder values are invalid
        /// </summary>
        [JsonProperty(PropertyName = "VIN")]
        public string Vin { get; set; }

        /// <summary>
        /// Integer
        /// </summary>
        public int? NumberOfOccupants { get; set; }

        /// <summary>
        /// Integer. Refer to DamageScale.cs enum
        /// </summary>
        public int? DamageScale { get; set; }

        /// <summary>
        /// Integer[]. Refer to DamagedAreas.cs enum
        /// </summary>
        public int?[] DamagedAreas { get; set; }

        /// <summary>
        /// Integer. Refer to OperatingInAutonomousMode.cs enum
        /// </summary>
        public int? OperatingInAutonomousMode { get; set; }

        /// <summary>
        /// Integer. Refer to AutonomousModeLevel.cs enum
        /// </summary>
        public int? AutonomousModeLevel { get; set; }

        /// <summary>
        /// String
        /// </summary>
        public string VehicleYear { get; set; }

        /// <summary>
        /// String
        /// </summary>
        public string VehicleMake { get; set; }

        /// <summary>
        /// String
        /// </summary>
        public string VehicleModel { get; set; }

        /// <summary>
        /// String
        /// </summary>
        public string VehicleColor { get; set; }

        /// <summary>
        /// Boolean
        /// </summary>
        public bool? InterlockDeviceEquipped { get; set; }

        /// <summary>
        /// Boolean
        /// </summary>
        public bool? ProofOfInsuranceShown { get; set; }

        /// <summary>
        /// String
        /// </summary>
        public string InsuranceCompany { get; set; }

        /// <summary>
        /// String
        /// </summary>
        public string PolicyNumber { get; set; }

        /// <summary>
        /// String
        /// </summary>
        public string TowedBy { get; set; }

        /// <summary>
        /// Boolean
        /// </summary>
        public bool? GovernmentUse { get; set; }

        /// <summary>
        /// Boolean
        /// </summary>
        public bool? CommercialUse { get; set; }

        /// <summary>
        /// String. Commercial data element EL 3700
        /// </summary>
        public string CarrierName { get; set; }

        /// <summary>
        /// String. Commercial data element EL 3700
        /// </summary>
        public string CarrierAddress { get; set; }

        /// <summary>
        /// String. Commercial data element EL 3700
        /// </summary>
        public string CarrierCity { get; set; }

        /// <summary>
        /// String. Commercial data element EL 3700
        /// </summary>
        public string CarrierState { get; set; }

        /// <summary>
        /// String. Commercial data element EL 3700
        /// </summary>
        public string CarrierZip { get; set; }

        /// <summary>
        /// String. Commercial data element EL 3700
        /// </summary>
        public string CarrierPhone { get; set; }

        /// <summary>
        /// String. Commercial data element EL 3695
        /// </summary>
        [JsonProperty(PropertyName = "USDOT")]
        public string Usdot { get; set; }

        /// <summary>
        /// Boolean. Commercial data element EL 3698. Refer to V5.4 spec BR-2656
        /// </summary>
        public bool? HasHMPlacard { get; set; }

        /// <summary>
        /// String. UN/NA number, 4 digit integer. Commercial data element EL 3699. Refer to V5.4 spec BR-2657
        /// </summary>
        public string HMPlacardNumber { get; set; }

        /// <summary>
        /// Integer. Commercial data element EL 3707. Refer to HMClass.cs enum
        /// </summary>
        public int? HMClassNumber { get; set; }

        /// <summary>
        /// Integer. Commercial data element EL 3706. Refer to VehicleWeightClass.cs enum
        /// </summary>
        public int? Weight { get; set; }

        /// <summary>
        /// Boolean
        /// </summary>
        public bool? HazardousMaterialReleased { get; set; }

        /// <summary>
        /// Integer. Refer to CargoBodyType.cs enum
        /// </summary>
        public int? CargoBodyType { get; set; }

        /// <summary>
        /// Boolean
        /// </summary>
        public bool? HitSkipUnit { get; set; }

        /// <summary>
        /// Integer
        /// </summary>
        public int? NumberOfThruLanes { get; set; }

        /// <summary>
        /// Integer. Refer to TrafficwayFlow.cs enum
        /// </summary>
        public int? TrafficwayFlow { get; set; }

        /// <summary>
        /// Integer. Refer to NonMotoristLocationAtImpact.cs enum
        /// </summary>
        public int? NonMotoristLocationAtImpact { get; set; }

        /// <summary>
        /// Boolean
        /// </summary>
        public bool? InEmergencyResponse { get; set; }

        /// <summary>
        /// Integer
        /// </summary>
        public int? TrailingUnitCount { get; set; }

        /// <summary>
        /// Integer. Refer to SpecialFunction.cs enum
        /// </summary>
        public int? SpecialFunction { get; set; }

        /// <summary>
        /// Integer. Refer to PointOfContact.cs enum
        /// </summary>
        public int? InitialPointOfContact { get; set; }

        /// <summary>
        /// Integer. Refer to UnitAction.cs enum
        /// </summary>
        public int? Action { get; set; }

        /// <summary>
        /// Integer. Refer to PreCrash.cs enum
        /// </summary>
        public int? PreCrashAction { get; set; }

        /// <summary>
        /// Integer. Refer to ContributingCiruminstances.cs enum
        /// </summary>
        public int? ContributingCircumstance { get; set; }

        /// <summary>
        /// Integer. Refer to VehicleDefect.cs enum
        /// </summary>
        public int? VehicleDefect { get; set; }

        /// <summary>
        /// Integer[]. Refer to SequenceOfEvents.cs enum
        /// </summary>
        public int?[] SequenceOfEvents { get; set; }

        /// <summary>
        /// Integer. Refer to Event.cs enum
        /// </summary>
        public int? FirstHarmfulEvent { get; set; }

        /// <summary>
        /// Integer. Refer to Event.cs enum
        /// </summary>
        public int? MostHarmfulEvent { get; set; }

        /// <summary>
        /// Integer. Refer to UnitSpeed.cs enum
        /// </summary>
        public int? UnitSpeed { get; set; }

        /// <summary>
        /// Integer
        /// </summary>
        public int? DetectedSpeed { get; set; }

        /// <summary>
        /// Integer. Refer to PostedSpeed.cs enum
        /// </summary>
        public int? PostedSpeed { get; set; }

        /// <summary>
        /// Integer. Refer to Direction.cs enum
        /// </summary>
        public int? DirectionFrom { get; set; }

        /// <summary>
        /// Integer. Refer to Direction.cs enum
        /// </summary>
        public int? DirectionTo { get; set; }

        /// <summary>
        /// Integer. Refer to TrafficControl.cs enum
        /// </summary>
        public int? TrafficControl { get; set; }

        /// <summary>
        /// Integer. Refer to RailGradeCrossing.cs enum
        /// </summary>
        public int? RailGradeCrossing { get; set; }

        /// <summary>
        /// Sent as a nested JSON array of Person objects. NumberOfOccupants is set on its own, and
        /// nothing here keeps it equal to the length of this array.
        /// </summary>
        public Person[] People { get; set; }
    }
}
