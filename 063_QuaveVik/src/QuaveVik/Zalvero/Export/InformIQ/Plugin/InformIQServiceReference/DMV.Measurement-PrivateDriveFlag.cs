/*
 * Holds one alphabetical run of the serializable members of DMV, from Measurement through
 * PrivateDriveFlag. Every property reads its backing field in the getter. Each setter stores the
 * incoming value only when it fails an equality test and then calls RaisePropertyChanged with the
 * property's own name. Strings are tested by reference identity. The nullable value types (bool?,
 * int?, double?) are tested with Nullable<T>.Equals, where two nulls count as equal and otherwise
 * the underlying values are compared. Nothing here validates, parses or links one member to
 * another, so any value, including null, is accepted and stored as given.
 */
namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference {
    
    
    public partial class DMV : ApiEntityRoot {
        
        /// <summary>
        /// The attribute has no Name, Order or IsRequired argument. The data contract name is
        /// therefore the property name itself, so renaming the property renames the serialized
        /// element. The member is also optional: an incoming message without the element never
        /// reaches this setter, and MeasurementField keeps its current value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Measurement {
            // Returns MeasurementField exactly as stored. The getter does no conversion, trimming
            // or defaulting, so whatever the setter last accepted is what callers and the
            // serializer see.
            get {
                return this.MeasurementField;
            }
            // When the data contract serializer fills this member it goes through this setter. The
            // same guard and notification therefore run during deserialization as during ordinary
            // assignment.
            set {
                // The guard compares object identity, not text. Suppose the field holds a string
                // built at run time as "12" and a separately built "12" is assigned:
                // ReferenceEquals returns false, so the field is replaced and RaisePropertyChanged
                // runs even though the text is unchanged. Assigning the very same instance, or
                // null over null, is skipped with no call.
                if ((object.ReferenceEquals(this.MeasurementField, value) != true)) {
                    // The field is written before the notification. Code reached from
                    // RaisePropertyChanged that reads Measurement therefore sees the new value.
                    // Swapping these two lines would give such code the old value.
                    this.MeasurementField = value;
                    // The name is a plain string literal that must match the property name
                    // exactly. The compiler does not check it, so a renamed property with an
                    // unchanged literal would report a name that no longer exists on the class.
                    this.RaisePropertyChanged("Measurement");
                }
            }
        }
        
        /// <summary>
        /// Same pattern as Measurement. The value and its unit are stored independently, and
        /// neither setter clears, converts or rechecks the other, so the two can be changed in
        /// either order or left inconsistent.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MeasurementUnit {
            get {
                return this.MeasurementUnitField;
            }
            set {
                if ((object.ReferenceEquals(this.MeasurementUnitField, value) != true)) {
                    this.MeasurementUnitField = value;
                    this.RaisePropertyChanged("MeasurementUnit");
                }
            }
        }
        
        /// <summary>
        /// A third independent string. The setter accepts null or any text and does no length or
        /// format check, as with the other string members in this block.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MeasurementUnitMilepost {
            get {
                return this.MeasurementUnitMilepostField;
            }
            set {
                if ((object.ReferenceEquals(this.MeasurementUnitMilepostField, value) != true)) {
                    this.MeasurementUnitMilepostField = value;
                    this.RaisePropertyChanged("MeasurementUnitMilepost");
                }
            }
        }
        
        /// <summary>
        /// Without Order, data contract serialization emits members in ordinal name order, not
        /// source order. Because 'U' sorts before 's' in ordinal comparison, MeasurementUnit and
        /// MeasurementUnitMilepost are written before MeasurementsFlag. The source lists them in
        /// that same order.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> MeasurementsFlag {
            get {
                return this.MeasurementsFlagField;
            }
            set {
                // The argument is boxed for Nullable<T>.Equals(object). A null nullable boxes to
                // null, so the test is true when both sides are null or both hold the same bool.
                // Trace: with the field null, assigning false finds HasValue false and a non-null
                // argument, so the values are unequal, false is stored and the notification runs.
                // Assigning false again gives false.Equals(false), which is true, so nothing
                // happens.
                if ((this.MeasurementsFlagField.Equals(value) != true)) {
                    this.MeasurementsFlagField = value;
                    this.RaisePropertyChanged("MeasurementsFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MedianBarrierPenetration {
            get {
                return this.MedianBarrierPenetrationField;
            }
            set {
                if ((object.ReferenceEquals(this.MedianBarrierPenetrationField, value) != true)) {
                    this.MedianBarrierPenetrationField = value;
                    this.RaisePropertyChanged("MedianBarrierPenetration");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MedicalFacility {
            get {
                return this.MedicalFacilityField;
            }
            set {
                if ((object.ReferenceEquals(this.MedicalFacilityField, value) != true)) {
                    this.MedicalFacilityField = value;
                    this.RaisePropertyChanged("MedicalFacility");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MedicalTransportBy {
            get {
                return this.MedicalTransportByField;
            }
            set {
                if ((object.ReferenceEquals(this.MedicalTransportByField, value) != true)) {
                    this.MedicalTransportByField = value;
                    this.RaisePropertyChanged("MedicalTransportBy");
                }
            }
        }
        
        /// <summary>
        /// Stored as text, so a value such as "12.5" is kept verbatim. No numeric comparison is
        /// made, so "12.5" and "12.50" are different values and switching between them notifies.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Milepost2 {
            get {
                return this.Milepost2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Milepost2Field, value) != true)) {
                    this.Milepost2Field = value;
                    this.RaisePropertyChanged("Milepost2");
                }
            }
        }
        
        /// <summary>
        /// This is a double?, while MilesFromCityVC below is a string. The two are set
        /// independently, and neither setter converts or copies its value into the other.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> MilesFromCityFL {
            get {
                return this.MilesFromCityFLField;
            }
            set {
                // For double the final comparison is double.Equals, which treats NaN as equal to
                // NaN and 0.0 as equal to -0.0. Trace: with the field at 0.0, assigning -0.0
                // compares equal, so the field keeps 0.0 and no notification runs. With the field
                // at NaN, assigning NaN is also skipped. Values that differ in the last bit, such
                // as 0.1 + 0.2 against 0.3, are unequal and do cause a store.
                if ((this.MilesFromCityFLField.Equals(value) != true)) {
                    this.MilesFromCityFLField = value;
                    this.RaisePropertyChanged("MilesFromCityFL");
                }
            }
        }
        
        /// <summary>
        /// The string counterpart of MilesFromCityFL. Any parsing into a number is left to callers,
        /// because this setter only compares references and stores.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MilesFromCityVC {
            get {
                return this.MilesFromCityVCField;
            }
            set {
                if ((object.ReferenceEquals(this.MilesFromCityVCField, value) != true)) {
                    this.MilesFromCityVCField = value;
                    this.RaisePropertyChanged("MilesFromCityVC");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> MilesFromIntersection {
            get {
                return this.MilesFromIntersectionField;
            }
            set {
                // The same double? rules as MilesFromCityFL apply. A null and a number are unequal
                // in both directions, so clearing a stored distance to null is stored and raises
                // the notification once.
                if ((this.MilesFromIntersectionField.Equals(value) != true)) {
                    this.MilesFromIntersectionField = value;
                    this.RaisePropertyChanged("MilesFromIntersection");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MilesOutOf {
            get {
                return this.MilesOutOfField;
            }
            set {
                if ((object.ReferenceEquals(this.MilesOutOfField, value) != true)) {
                    this.MilesOutOfField = value;
                    this.RaisePropertyChanged("MilesOutOf");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Minimum {
            get {
                return this.MinimumField;
            }
            set {
                // Trace of the int? test: with the field null, assigning 0 is unequal, so 0 is
                // stored and the notification runs. With the field at 0, assigning 0 gives
                // 0.Equals(0), which is true, so it is skipped. With the field at 5, assigning
                // null gives 5.Equals(null), which is false, so the field is cleared and the
                // notification runs. There is no range check, so negative values are stored as
                // given.
                if ((this.MinimumField.Equals(value) != true)) {
                    this.MinimumField = value;
                    this.RaisePropertyChanged("Minimum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MostHarmfulEvent {
            get {
                return this.MostHarmfulEventField;
            }
            set {
                if ((object.ReferenceEquals(this.MostHarmfulEventField, value) != true)) {
                    this.MostHarmfulEventField = value;
                    this.RaisePropertyChanged("MostHarmfulEvent");
                }
            }
        }
        
        /// <summary>
        /// The unit number is a separate string with no check that it matches MostHarmfulEvent or
        /// any unit. The two setters run independently, and each raises a notification under its
        /// own name only.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MostHarmfulEventUnitNumber {
            get {
                return this.MostHarmfulEventUnitNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.MostHarmfulEventUnitNumberField, value) != true)) {
                    this.MostHarmfulEventUnitNumberField = value;
                    this.RaisePropertyChanged("MostHarmfulEventUnitNumber");
                }
            }
        }
        
        /// <summary>
        /// In ordinal order "NCICNumber" sorts before "NamesExchangedFlag" because 'C' comes before
        /// 'a'. That is why it serializes first, matching its place in the source.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NCICNumber {
            get {
                return this.NCICNumberField;
            }
            set {
                // This is text with no format or length check. Because the guard tests identity,
                // reassigning equal text held in a different string instance still stores it and
                // notifies.
                if ((object.ReferenceEquals(this.NCICNumberField, value) != true)) {
                    this.NCICNumberField = value;
                    this.RaisePropertyChanged("NCICNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> NamesExchangedFlag {
            get {
                return this.NamesExchangedFlagField;
            }
            set {
                if ((this.NamesExchangedFlagField.Equals(value) != true)) {
                    this.NamesExchangedFlagField = value;
                    this.RaisePropertyChanged("NamesExchangedFlag");
                }
            }
        }
        
        /// <summary>
        /// The setters keep no link between NearCityFlag, NearestCityVillageTownship and
        /// OutsideCityLimitsFlag. Each is stored and notified on its own, so they can hold
        /// combinations that disagree.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> NearCityFlag {
            get {
                return this.NearCityFlagField;
            }
            set {
                if ((this.NearCityFlagField.Equals(value) != true)) {
                    this.NearCityFlagField = value;
                    this.RaisePropertyChanged("NearCityFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NearbyRoad {
            get {
                return this.NearbyRoadField;
            }
            set {
                if ((object.ReferenceEquals(this.NearbyRoadField, value) != true)) {
                    this.NearbyRoadField = value;
                    this.RaisePropertyChanged("NearbyRoad");
                }
            }
        }
        
        /// <summary>
        /// NearbyRoadType is a separate string from NearbyRoad. Changing the road does not reset
        /// its type, so callers that replace one must set the other themselves if they are meant to
        /// stay paired.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NearbyRoadType {
            get {
                return this.NearbyRoadTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.NearbyRoadTypeField, value) != true)) {
                    this.NearbyRoadTypeField = value;
                    this.RaisePropertyChanged("NearbyRoadType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NearestCityVillageTownship {
            get {
                return this.NearestCityVillageTownshipField;
            }
            set {
                if ((object.ReferenceEquals(this.NearestCityVillageTownshipField, value) != true)) {
                    this.NearestCityVillageTownshipField = value;
                    this.RaisePropertyChanged("NearestCityVillageTownship");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NearestIntersection {
            get {
                return this.NearestIntersectionField;
            }
            set {
                if ((object.ReferenceEquals(this.NearestIntersectionField, value) != true)) {
                    this.NearestIntersectionField = value;
                    this.RaisePropertyChanged("NearestIntersection");
                }
            }
        }
        
        /// <summary>
        /// A bare number with no unit of its own. NodeFeetFlag and NodeMilesFlag below are separate
        /// flags, and these setters neither require one of them nor keep them exclusive, so both
        /// can be true, or both null, at the same time.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> NodeDistance {
            get {
                return this.NodeDistanceField;
            }
            set {
                if ((this.NodeDistanceField.Equals(value) != true)) {
                    this.NodeDistanceField = value;
                    this.RaisePropertyChanged("NodeDistance");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> NodeFeetFlag {
            get {
                return this.NodeFeetFlagField;
            }
            set {
                if ((this.NodeFeetFlagField.Equals(value) != true)) {
                    this.NodeFeetFlagField = value;
                    this.RaisePropertyChanged("NodeFeetFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> NodeMilesFlag {
            get {
                return this.NodeMilesFlagField;
            }
            set {
                if ((this.NodeMilesFlagField.Equals(value) != true)) {
                    this.NodeMilesFlagField = value;
                    this.RaisePropertyChanged("NodeMilesFlag");
                }
            }
        }
        
        /// <summary>
        /// Setting this flag only stores it and calls RaisePropertyChanged. Nothing in this class
        /// clears or changes other members in response.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> NonReportableFlag {
            get {
                return this.NonReportableFlagField;
            }
            set {
                if ((this.NonReportableFlagField.Equals(value) != true)) {
                    this.NonReportableFlagField = value;
                    this.RaisePropertyChanged("NonReportableFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> NonTrafficAreaFlag {
            get {
                return this.NonTrafficAreaFlagField;
            }
            set {
                if ((this.NonTrafficAreaFlagField.Equals(value) != true)) {
                    this.NonTrafficAreaFlagField = value;
                    this.RaisePropertyChanged("NonTrafficAreaFlag");
                }
            }
        }
        
        /// <summary>
        /// In ordinal order 'V' sorts before 'c', so NonVehiclePropertyDamage is serialized ahead
        /// of Noncollision. This matches the source order even though a case-insensitive sort would
        /// reverse them.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NonVehiclePropertyDamage {
            get {
                return this.NonVehiclePropertyDamageField;
            }
            set {
                if ((object.ReferenceEquals(this.NonVehiclePropertyDamageField, value) != true)) {
                    this.NonVehiclePropertyDamageField = value;
                    this.RaisePropertyChanged("NonVehiclePropertyDamage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Noncollision {
            get {
                return this.NoncollisionField;
            }
            set {
                if ((object.ReferenceEquals(this.NoncollisionField, value) != true)) {
                    this.NoncollisionField = value;
                    this.RaisePropertyChanged("Noncollision");
                }
            }
        }
        
        /// <summary>
        /// The three North… flags are independent nullable booleans. A change to one raises a
        /// notification under that flag's name only and leaves the other two as they were.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> NorthIntersectionFlag {
            get {
                return this.NorthIntersectionFlagField;
            }
            set {
                if ((this.NorthIntersectionFlagField.Equals(value) != true)) {
                    this.NorthIntersectionFlagField = value;
                    this.RaisePropertyChanged("NorthIntersectionFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> NorthMunicipalityFlag {
            get {
                return this.NorthMunicipalityFlagField;
            }
            set {
                if ((this.NorthMunicipalityFlagField.Equals(value) != true)) {
                    this.NorthMunicipalityFlagField = value;
                    this.RaisePropertyChanged("NorthMunicipalityFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> NorthToStreetFlag {
            get {
                return this.NorthToStreetFlagField;
            }
            set {
                if ((this.NorthToStreetFlagField.Equals(value) != true)) {
                    this.NorthToStreetFlagField = value;
                    this.RaisePropertyChanged("NorthToStreetFlag");
                }
            }
        }
        
        /// <summary>
        /// This is a string, not a flag, so it can hold any text or null. It follows the
        /// reference-identity guard, not the value test used by the bool? members.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NotifyHighwayMaintenance {
            get {
                return this.NotifyHighwayMaintenanceField;
            }
            set {
                if ((object.ReferenceEquals(this.NotifyHighwayMaintenanceField, value) != true)) {
                    this.NotifyHighwayMaintenanceField = value;
                    this.RaisePropertyChanged("NotifyHighwayMaintenance");
                }
            }
        }
        
        /// <summary>
        /// Counts in this block use two types. NumberBus, NumberFatalities, NumberPupils and
        /// NumberTrucks are int? and are compared by value. NumberLanes, NumberTransportedMedical,
        /// NumberVehicles and NumberVehiclesTowed are strings and are compared by reference.
        /// Changing a property from one type to the other changes when its notification fires and
        /// how it is serialized.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> NumberBus {
            get {
                return this.NumberBusField;
            }
            set {
                if ((this.NumberBusField.Equals(value) != true)) {
                    this.NumberBusField = value;
                    this.RaisePropertyChanged("NumberBus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> NumberFatalities {
            get {
                return this.NumberFatalitiesField;
            }
            set {
                // The setter has no lower bound. A negative count is stored and notified like any
                // other value, and null stays distinct from 0.
                if ((this.NumberFatalitiesField.Equals(value) != true)) {
                    this.NumberFatalitiesField = value;
                    this.RaisePropertyChanged("NumberFatalities");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NumberLanes {
            get {
                return this.NumberLanesField;
            }
            set {
                if ((object.ReferenceEquals(this.NumberLanesField, value) != true)) {
                    this.NumberLanesField = value;
                    this.RaisePropertyChanged("NumberLanes");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> NumberPupils {
            get {
                return this.NumberPupilsField;
            }
            set {
                if ((this.NumberPupilsField.Equals(value) != true)) {
                    this.NumberPupilsField = value;
                    this.RaisePropertyChanged("NumberPupils");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NumberTransportedMedical {
            get {
                return this.NumberTransportedMedicalField;
            }
            set {
                if ((object.ReferenceEquals(this.NumberTransportedMedicalField, value) != true)) {
                    this.NumberTransportedMedicalField = value;
                    this.RaisePropertyChanged("NumberTransportedMedical");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> NumberTrucks {
            get {
                return this.NumberTrucksField;
            }
            set {
                if ((this.NumberTrucksField.Equals(value) != true)) {
                    this.NumberTrucksField = value;
                    this.RaisePropertyChanged("NumberTrucks");
                }
            }
        }
        
        /// <summary>
        /// Because this count is text, "3" and "03" are different stored values. No parsing
        /// happens, so callers that need a number must convert it and handle text that is not
        /// numeric.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NumberVehicles {
            get {
                return this.NumberVehiclesField;
            }
            set {
                if ((object.ReferenceEquals(this.NumberVehiclesField, value) != true)) {
                    this.NumberVehiclesField = value;
                    this.RaisePropertyChanged("NumberVehicles");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NumberVehiclesTowed {
            get {
                return this.NumberVehiclesTowedField;
            }
            set {
                if ((object.ReferenceEquals(this.NumberVehiclesTowedField, value) != true)) {
                    this.NumberVehiclesTowedField = value;
                    this.RaisePropertyChanged("NumberVehiclesTowed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Occurrence {
            get {
                return this.OccurrenceField;
            }
            set {
                if ((object.ReferenceEquals(this.OccurrenceField, value) != true)) {
                    this.OccurrenceField = value;
                    this.RaisePropertyChanged("Occurrence");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> OffRoadVehicleOrSnowmobileFlag {
            get {
                return this.OffRoadVehicleOrSnowmobileFlagField;
            }
            set {
                if ((this.OffRoadVehicleOrSnowmobileFlagField.Equals(value) != true)) {
                    this.OffRoadVehicleOrSnowmobileFlagField = value;
                    this.RaisePropertyChanged("OffRoadVehicleOrSnowmobileFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OffenseTractCode {
            get {
                return this.OffenseTractCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.OffenseTractCodeField, value) != true)) {
                    this.OffenseTractCodeField = value;
                    this.RaisePropertyChanged("OffenseTractCode");
                }
            }
        }
        
        /// <summary>
        /// Each Officer… property is its own string, and none is derived from another. Updating
        /// OfficerName leaves OfficerAgency, OfficerBadge, OfficerRank and the rest unchanged, with
        /// one notification per property that actually changes.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OfficerAgency {
            get {
                return this.OfficerAgencyField;
            }
            set {
                if ((object.ReferenceEquals(this.OfficerAgencyField, value) != true)) {
                    this.OfficerAgencyField = value;
                    this.RaisePropertyChanged("OfficerAgency");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OfficerBadge {
            get {
                return this.OfficerBadgeField;
            }
            set {
                if ((object.ReferenceEquals(this.OfficerBadgeField, value) != true)) {
                    this.OfficerBadgeField = value;
                    this.RaisePropertyChanged("OfficerBadge");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OfficerBeatZone {
            get {
                return this.OfficerBeatZoneField;
            }
            set {
                if ((object.ReferenceEquals(this.OfficerBeatZoneField, value) != true)) {
                    this.OfficerBeatZoneField = value;
                    this.RaisePropertyChanged("OfficerBeatZone");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OfficerIdentification {
            get {
                return this.OfficerIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.OfficerIdentificationField, value) != true)) {
                    this.OfficerIdentificationField = value;
                    this.RaisePropertyChanged("OfficerIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OfficerName {
            get {
                return this.OfficerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.OfficerNameField, value) != true)) {
                    this.OfficerNameField = value;
                    this.RaisePropertyChanged("OfficerName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OfficerRank {
            get {
                return this.OfficerRankField;
            }
            set {
                if ((object.ReferenceEquals(this.OfficerRankField, value) != true)) {
                    this.OfficerRankField = value;
                    this.RaisePropertyChanged("OfficerRank");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OfficerTitle {
            get {
                return this.OfficerTitleField;
            }
            set {
                if ((object.ReferenceEquals(this.OfficerTitleField, value) != true)) {
                    this.OfficerTitleField = value;
                    this.RaisePropertyChanged("OfficerTitle");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OfficerTroop {
            get {
                return this.OfficerTroopField;
            }
            set {
                if ((object.ReferenceEquals(this.OfficerTroopField, value) != true)) {
                    this.OfficerTroopField = value;
                    this.RaisePropertyChanged("OfficerTroop");
                }
            }
        }
        
        /// <summary>
        /// These are three separate flags whose names are kept as they stand. Setting one never
        /// changes the other two, and each keeps its own null, true or false.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Ohio1PFlag {
            get {
                return this.Ohio1PFlagField;
            }
            set {
                if ((this.Ohio1PFlagField.Equals(value) != true)) {
                    this.Ohio1PFlagField = value;
                    this.RaisePropertyChanged("Ohio1PFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Ohio2Flag {
            get {
                return this.Ohio2FlagField;
            }
            set {
                if ((this.Ohio2FlagField.Equals(value) != true)) {
                    this.Ohio2FlagField = value;
                    this.RaisePropertyChanged("Ohio2Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Ohio3Flag {
            get {
                return this.Ohio3FlagField;
            }
            set {
                if ((this.Ohio3FlagField.Equals(value) != true)) {
                    this.Ohio3FlagField = value;
                    this.RaisePropertyChanged("Ohio3Flag");
                }
            }
        }
        
        /// <summary>
        /// Despite the Flag suffix this is a string. It takes the reference-identity test, not the
        /// bool? value test, and it can hold any text, not only true, false or null.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OnEmergencyFlag {
            get {
                return this.OnEmergencyFlagField;
            }
            set {
                if ((object.ReferenceEquals(this.OnEmergencyFlagField, value) != true)) {
                    this.OnEmergencyFlagField = value;
                    this.RaisePropertyChanged("OnEmergencyFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OnRamp {
            get {
                return this.OnRampField;
            }
            set {
                if ((object.ReferenceEquals(this.OnRampField, value) != true)) {
                    this.OnRampField = value;
                    this.RaisePropertyChanged("OnRamp");
                }
            }
        }
        
        /// <summary>
        /// Orientation1 and Orientation2 are independent strings. The setters do not check that
        /// they differ or follow any order.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Orientation1 {
            get {
                return this.Orientation1Field;
            }
            set {
                if ((object.ReferenceEquals(this.Orientation1Field, value) != true)) {
                    this.Orientation1Field = value;
                    this.RaisePropertyChanged("Orientation1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Orientation2 {
            get {
                return this.Orientation2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Orientation2Field, value) != true)) {
                    this.Orientation2Field = value;
                    this.RaisePropertyChanged("Orientation2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OriginalDMVNumber {
            get {
                return this.OriginalDMVNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.OriginalDMVNumberField, value) != true)) {
                    this.OriginalDMVNumberField = value;
                    this.RaisePropertyChanged("OriginalDMVNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OtherCondition1 {
            get {
                return this.OtherCondition1Field;
            }
            set {
                if ((object.ReferenceEquals(this.OtherCondition1Field, value) != true)) {
                    this.OtherCondition1Field = value;
                    this.RaisePropertyChanged("OtherCondition1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OtherCondition2 {
            get {
                return this.OtherCondition2Field;
            }
            set {
                if ((object.ReferenceEquals(this.OtherCondition2Field, value) != true)) {
                    this.OtherCondition2Field = value;
                    this.RaisePropertyChanged("OtherCondition2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OtherDescription {
            get {
                return this.OtherDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.OtherDescriptionField, value) != true)) {
                    this.OtherDescriptionField = value;
                    this.RaisePropertyChanged("OtherDescription");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> OtherFlag {
            get {
                return this.OtherFlagField;
            }
            set {
                if ((this.OtherFlagField.Equals(value) != true)) {
                    this.OtherFlagField = value;
                    this.RaisePropertyChanged("OtherFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OtherSupplementalText {
            get {
                return this.OtherSupplementalTextField;
            }
            set {
                if ((object.ReferenceEquals(this.OtherSupplementalTextField, value) != true)) {
                    this.OtherSupplementalTextField = value;
                    this.RaisePropertyChanged("OtherSupplementalText");
                }
            }
        }
        
        /// <summary>
        /// OtherTime is an int? and OtherTimeText is a string. Neither setter formats one into the
        /// other, so the two can be set separately and can disagree.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> OtherTime {
            get {
                return this.OtherTimeField;
            }
            set {
                if ((this.OtherTimeField.Equals(value) != true)) {
                    this.OtherTimeField = value;
                    this.RaisePropertyChanged("OtherTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OtherTimeText {
            get {
                return this.OtherTimeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.OtherTimeTextField, value) != true)) {
                    this.OtherTimeTextField = value;
                    this.RaisePropertyChanged("OtherTimeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> OutsideCityLimitsFlag {
            get {
                return this.OutsideCityLimitsFlagField;
            }
            set {
                if ((this.OutsideCityLimitsFlagField.Equals(value) != true)) {
                    this.OutsideCityLimitsFlagField = value;
                    this.RaisePropertyChanged("OutsideCityLimitsFlag");
                }
            }
        }
        
        /// <summary>
        /// Stored as a string despite the numeric-looking name. No comparison against any number is
        /// made when it is set.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Over500 {
            get {
                return this.Over500Field;
            }
            set {
                if ((object.ReferenceEquals(this.Over500Field, value) != true)) {
                    this.Over500Field = value;
                    this.RaisePropertyChanged("Over500");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Owner2 {
            get {
                return this.Owner2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Owner2Field, value) != true)) {
                    this.Owner2Field = value;
                    this.RaisePropertyChanged("Owner2");
                }
            }
        }
        
        /// <summary>
        /// ParkingLotFlag and ParkingLotText are stored independently. Setting the flag to false or
        /// null does not clear the text, and setting text does not set the flag.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ParkingLotFlag {
            get {
                return this.ParkingLotFlagField;
            }
            set {
                if ((this.ParkingLotFlagField.Equals(value) != true)) {
                    this.ParkingLotFlagField = value;
                    this.RaisePropertyChanged("ParkingLotFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ParkingLotText {
            get {
                return this.ParkingLotTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ParkingLotTextField, value) != true)) {
                    this.ParkingLotTextField = value;
                    this.RaisePropertyChanged("ParkingLotText");
                }
            }
        }
        
        /// <summary>
        /// This is only a stored value. Assigning true here runs no validation, and no setter in
        /// this block resets it when another member changes, so it can be left set after the data
        /// it describes is edited.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PassedValidationFlag {
            get {
                return this.PassedValidationFlagField;
            }
            set {
                if ((this.PassedValidationFlagField.Equals(value) != true)) {
                    this.PassedValidationFlagField = value;
                    this.RaisePropertyChanged("PassedValidationFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PedestrianAction {
            get {
                return this.PedestrianActionField;
            }
            set {
                if ((object.ReferenceEquals(this.PedestrianActionField, value) != true)) {
                    this.PedestrianActionField = value;
                    this.RaisePropertyChanged("PedestrianAction");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PedestrianVisibility {
            get {
                return this.PedestrianVisibilityField;
            }
            set {
                if ((object.ReferenceEquals(this.PedestrianVisibilityField, value) != true)) {
                    this.PedestrianVisibilityField = value;
                    this.RaisePropertyChanged("PedestrianVisibility");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Pedestrians {
            get {
                return this.PedestriansField;
            }
            set {
                if ((object.ReferenceEquals(this.PedestriansField, value) != true)) {
                    this.PedestriansField = value;
                    this.RaisePropertyChanged("Pedestrians");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PennDotPropertyFlag {
            get {
                return this.PennDotPropertyFlagField;
            }
            set {
                if ((this.PennDotPropertyFlagField.Equals(value) != true)) {
                    this.PennDotPropertyFlagField = value;
                    this.RaisePropertyChanged("PennDotPropertyFlag");
                }
            }
        }
        
        /// <summary>
        /// A string beside the bool? PennDotPropertyFlag. The two share no logic, and each one's
        /// guard uses the test that fits its own type.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PennDotPropertyNew {
            get {
                return this.PennDotPropertyNewField;
            }
            set {
                if ((object.ReferenceEquals(this.PennDotPropertyNewField, value) != true)) {
                    this.PennDotPropertyNewField = value;
                    this.RaisePropertyChanged("PennDotPropertyNew");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PennsylvaniaSchoolDistrict {
            get {
                return this.PennsylvaniaSchoolDistrictField;
            }
            set {
                if ((object.ReferenceEquals(this.PennsylvaniaSchoolDistrictField, value) != true)) {
                    this.PennsylvaniaSchoolDistrictField = value;
                    this.RaisePropertyChanged("PennsylvaniaSchoolDistrict");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PersonContacted {
            get {
                return this.PersonContactedField;
            }
            set {
                if ((object.ReferenceEquals(this.PersonContactedField, value) != true)) {
                    this.PersonContactedField = value;
                    this.RaisePropertyChanged("PersonContacted");
                }
            }
        }
        
        /// <summary>
        /// Stored verbatim with no normalization. Numbers written with different punctuation or
        /// spacing are different values here and will notify when swapped.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Phone1 {
            get {
                return this.Phone1Field;
            }
            set {
                if ((object.ReferenceEquals(this.Phone1Field, value) != true)) {
                    this.Phone1Field = value;
                    this.RaisePropertyChanged("Phone1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PhotographsTakenBy {
            get {
                return this.PhotographsTakenByField;
            }
            set {
                if ((object.ReferenceEquals(this.PhotographsTakenByField, value) != true)) {
                    this.PhotographsTakenByField = value;
                    this.RaisePropertyChanged("PhotographsTakenBy");
                }
            }
        }
        
        /// <summary>
        /// The flag, PhotographsTakenBy and PhotographsTakenText are three independent members. A
        /// true flag does not require the text fields to be filled, and clearing the flag does not
        /// empty them.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PhotographsTakenFlag {
            get {
                return this.PhotographsTakenFlagField;
            }
            set {
                if ((this.PhotographsTakenFlagField.Equals(value) != true)) {
                    this.PhotographsTakenFlagField = value;
                    this.RaisePropertyChanged("PhotographsTakenFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PhotographsTakenText {
            get {
                return this.PhotographsTakenTextField;
            }
            set {
                if ((object.ReferenceEquals(this.PhotographsTakenTextField, value) != true)) {
                    this.PhotographsTakenTextField = value;
                    this.RaisePropertyChanged("PhotographsTakenText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PoliceNumber {
            get {
                return this.PoliceNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.PoliceNumberField, value) != true)) {
                    this.PoliceNumberField = value;
                    this.RaisePropertyChanged("PoliceNumber");
                }
            }
        }
        
        /// <summary>
        /// PolicePursuitFlag and PostedFlag below follow the bool? pattern. Moving between any two
        /// of null, true and false stores the value and calls RaisePropertyChanged once, and
        /// repeating the current state does nothing.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PolicePursuitFlag {
            get {
                return this.PolicePursuitFlagField;
            }
            set {
                if ((this.PolicePursuitFlagField.Equals(value) != true)) {
                    this.PolicePursuitFlagField = value;
                    this.RaisePropertyChanged("PolicePursuitFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PostedFlag {
            get {
                return this.PostedFlagField;
            }
            set {
                if ((this.PostedFlagField.Equals(value) != true)) {
                    this.PostedFlagField = value;
                    this.RaisePropertyChanged("PostedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PreparersName {
            get {
                return this.PreparersNameField;
            }
            set {
                if ((object.ReferenceEquals(this.PreparersNameField, value) != true)) {
                    this.PreparersNameField = value;
                    this.RaisePropertyChanged("PreparersName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PrimaryContactUnit {
            get {
                return this.PrimaryContactUnitField;
            }
            set {
                if ((object.ReferenceEquals(this.PrimaryContactUnitField, value) != true)) {
                    this.PrimaryContactUnitField = value;
                    this.RaisePropertyChanged("PrimaryContactUnit");
                }
            }
        }
        
        /// <summary>
        /// PrimeFactorCode, PrimeFactorSource and PrimeFactorUnitNumber are three separate strings.
        /// Nothing here keeps them set together, so a code can exist without a source or unit
        /// number.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PrimeFactorCode {
            get {
                return this.PrimeFactorCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.PrimeFactorCodeField, value) != true)) {
                    this.PrimeFactorCodeField = value;
                    this.RaisePropertyChanged("PrimeFactorCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PrimeFactorSource {
            get {
                return this.PrimeFactorSourceField;
            }
            set {
                if ((object.ReferenceEquals(this.PrimeFactorSourceField, value) != true)) {
                    this.PrimeFactorSourceField = value;
                    this.RaisePropertyChanged("PrimeFactorSource");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PrimeFactorUnitNumber {
            get {
                return this.PrimeFactorUnitNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.PrimeFactorUnitNumberField, value) != true)) {
                    this.PrimeFactorUnitNumberField = value;
                    this.RaisePropertyChanged("PrimeFactorUnitNumber");
                }
            }
        }
        
        /// <summary>
        /// The name is used as it stands. It is a plain string with the same identity-based guard
        /// as every other string member in this block.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PrincipleRoad {
            get {
                return this.PrincipleRoadField;
            }
            set {
                if ((object.ReferenceEquals(this.PrincipleRoadField, value) != true)) {
                    this.PrincipleRoadField = value;
                    this.RaisePropertyChanged("PrincipleRoad");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PrivateDriveFlag {
            get {
                return this.PrivateDriveFlagField;
            }
            set {
                // Same guard as the other bool? members. A store happens only when the boxed
                // comparison reports a difference, so reassigning the current state, including
                // null over null, neither writes the field nor calls RaisePropertyChanged.
                if ((this.PrivateDriveFlagField.Equals(value) != true)) {
                    this.PrivateDriveFlagField = value;
                    this.RaisePropertyChanged("PrivateDriveFlag");
                }
            }
        }
    }
}
