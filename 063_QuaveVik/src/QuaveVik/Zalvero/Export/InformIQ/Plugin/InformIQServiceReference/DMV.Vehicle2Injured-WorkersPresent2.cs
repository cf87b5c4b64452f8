/*
 * Holds a group of data-contract properties for the DMV entity, each a nullable int, a nullable
 * bool or a string kept in its own backing field. Every setter compares the incoming value with
 * the stored one and, only when they differ, writes the field first and then calls
 * RaisePropertyChanged with the property's name. Value-typed properties compare through Nullable
 * Equals, while string properties compare by reference, so the two groups react differently to
 * inputs that are equal in content but are separate objects. The DataMember attributes carry no
 * Name or Order, so the serializer takes each element name from the property name itself.
 */
namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference {
    
    
    public partial class DMV : QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ApiEntityRoot {
        
        /// <summary>
        /// With no Name on the attribute, the serialized element is called Vehicle2Injured, so
        /// renaming the property also renames the element on the wire. With no Order, the data
        /// contract serializer sorts these members alphabetically, and the properties below follow
        /// that same order.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Vehicle2Injured {
            get {
                return this.Vehicle2InjuredField;
            }
            set {
                // Equals on a Nullable<int> treats two nulls as equal and otherwise compares the
                // held values. So null to null and 3 to 3 skip the notification, while null to 0
                // or 3 to 4 store the value and notify. Zero is a real value here, distinct from
                // null.
                if ((this.Vehicle2InjuredField.Equals(value) != true)) {
                    // The field is written before the notification so that any handler reading
                    // Vehicle2Injured during RaisePropertyChanged already sees the new value
                    // rather than the old one.
                    this.Vehicle2InjuredField = value;
                    // The name is a string literal, not derived from the property, so it has to be
                    // edited by hand on any rename or it will no longer match the property it
                    // reports.
                    this.RaisePropertyChanged("Vehicle2Injured");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Vehicle2Maneuver {
            get {
                return this.Vehicle2ManeuverField;
            }
            set {
                // Strings are compared by reference, not by content. Assigning the same instance,
                // or null over null, skips the notification. A separately built string with the
                // same text as the stored one still counts as a change and raises an event. An
                // empty string and null are different references, so switching between them always
                // notifies.
                if ((object.ReferenceEquals(this.Vehicle2ManeuverField, value) != true)) {
                    this.Vehicle2ManeuverField = value;
                    this.RaisePropertyChanged("Vehicle2Maneuver");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Vehicle2MostHarmful {
            get {
                return this.Vehicle2MostHarmfulField;
            }
            set {
                // Same reference rule as Vehicle2Maneuver. Two identical literals are interned to
                // one instance and do not notify, but equal text produced at runtime, for example
                // by concatenation, is a new object and does notify.
                if ((object.ReferenceEquals(this.Vehicle2MostHarmfulField, value) != true)) {
                    this.Vehicle2MostHarmfulField = value;
                    this.RaisePropertyChanged("Vehicle2MostHarmful");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Vehicle2ObjectStruck {
            get {
                return this.Vehicle2ObjectStruckField;
            }
            set {
                // Holds free text with no length or content check. Whatever reference is assigned
                // is stored and reported as-is.
                if ((object.ReferenceEquals(this.Vehicle2ObjectStruckField, value) != true)) {
                    this.Vehicle2ObjectStruckField = value;
                    this.RaisePropertyChanged("Vehicle2ObjectStruck");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Vehicle2Occupants {
            get {
                return this.Vehicle2OccupantsField;
            }
            set {
                // No range check is made on the count. Negative or very large values are stored
                // and notified like any other, and null stays distinct from 0.
                if ((this.Vehicle2OccupantsField.Equals(value) != true)) {
                    this.Vehicle2OccupantsField = value;
                    this.RaisePropertyChanged("Vehicle2Occupants");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Vehicle2OriginalSpeed {
            get {
                return this.Vehicle2OriginalSpeedField;
            }
            set {
                // The original speed and the speed limit are independent fields. This setter
                // neither reads Vehicle2SpeedLimit nor compares the two values.
                if ((this.Vehicle2OriginalSpeedField.Equals(value) != true)) {
                    this.Vehicle2OriginalSpeedField = value;
                    this.RaisePropertyChanged("Vehicle2OriginalSpeed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Vehicle2SpeedLimit {
            get {
                return this.Vehicle2SpeedLimitField;
            }
            set {
                // Same nullable-int comparison as Vehicle2OriginalSpeed. Setting 0 over null is a
                // change, and setting null over 0 is also a change.
                if ((this.Vehicle2SpeedLimitField.Equals(value) != true)) {
                    this.Vehicle2SpeedLimitField = value;
                    this.RaisePropertyChanged("Vehicle2SpeedLimit");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Vehicle2TireImpression {
            get {
                return this.Vehicle2TireImpressionField;
            }
            set {
                // Stored as a nullable int rather than a flag, so any integer passes through this
                // setter unchanged.
                if ((this.Vehicle2TireImpressionField.Equals(value) != true)) {
                    this.Vehicle2TireImpressionField = value;
                    this.RaisePropertyChanged("Vehicle2TireImpression");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle2TravelEastFlag {
            get {
                return this.Vehicle2TravelEastFlagField;
            }
            set {
                // A Nullable<bool> has three states. Setting false over null is a change and
                // notifies, as is setting null over true, so a cleared flag stays distinguishable
                // from an explicit false.
                if ((this.Vehicle2TravelEastFlagField.Equals(value) != true)) {
                    this.Vehicle2TravelEastFlagField = value;
                    this.RaisePropertyChanged("Vehicle2TravelEastFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle2TravelNorthFlag {
            get {
                return this.Vehicle2TravelNorthFlagField;
            }
            set {
                // The four direction flags each have their own field and setter. Nothing here
                // keeps them exclusive, so North and South, or all four, can be true at once.
                if ((this.Vehicle2TravelNorthFlagField.Equals(value) != true)) {
                    this.Vehicle2TravelNorthFlagField = value;
                    this.RaisePropertyChanged("Vehicle2TravelNorthFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle2TravelSouthFlag {
            get {
                return this.Vehicle2TravelSouthFlagField;
            }
            set {
                // Same three-state comparison as Vehicle2TravelEastFlag. Reassigning the value
                // already held causes no notification.
                if ((this.Vehicle2TravelSouthFlagField.Equals(value) != true)) {
                    this.Vehicle2TravelSouthFlagField = value;
                    this.RaisePropertyChanged("Vehicle2TravelSouthFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Vehicle2TravelStreet {
            get {
                return this.Vehicle2TravelStreetField;
            }
            set {
                // Compared by reference like the other strings, so passing in the same street text
                // built anew still raises a change.
                if ((object.ReferenceEquals(this.Vehicle2TravelStreetField, value) != true)) {
                    this.Vehicle2TravelStreetField = value;
                    this.RaisePropertyChanged("Vehicle2TravelStreet");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle2TravelWestFlag {
            get {
                return this.Vehicle2TravelWestFlagField;
            }
            set {
                // This is the last of the four direction flags. Setting it does not reset the
                // East, North or South flags.
                if ((this.Vehicle2TravelWestFlagField.Equals(value) != true)) {
                    this.Vehicle2TravelWestFlagField = value;
                    this.RaisePropertyChanged("Vehicle2TravelWestFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> VehicleDisablementFlag {
            get {
                return this.VehicleDisablementFlagField;
            }
            set {
                // Unlike the Vehicle2 flags, this flag has no vehicle number in its name, but its
                // setter works the same three-state way.
                if ((this.VehicleDisablementFlagField.Equals(value) != true)) {
                    this.VehicleDisablementFlagField = value;
                    this.RaisePropertyChanged("VehicleDisablementFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleGradient {
            get {
                return this.VehicleGradientField;
            }
            set {
                // Gradient is kept as a string, not a number. Any text, including empty, is
                // stored, and only a different reference counts as a change.
                if ((object.ReferenceEquals(this.VehicleGradientField, value) != true)) {
                    this.VehicleGradientField = value;
                    this.RaisePropertyChanged("VehicleGradient");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleInvolvedWith {
            get {
                return this.VehicleInvolvedWithField;
            }
            set {
                // A plain string field. Its setter does not consult or update Vehicles or any
                // other property.
                if ((object.ReferenceEquals(this.VehicleInvolvedWithField, value) != true)) {
                    this.VehicleInvolvedWithField = value;
                    this.RaisePropertyChanged("VehicleInvolvedWith");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Vehicles {
            get {
                return this.VehiclesField;
            }
            set {
                // Despite the plural name, the type is a string rather than a count or a
                // collection, so it changes only when a different string reference is assigned.
                if ((object.ReferenceEquals(this.VehiclesField, value) != true)) {
                    this.VehiclesField = value;
                    this.RaisePropertyChanged("Vehicles");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VideoTaken {
            get {
                return this.VideoTakenField;
            }
            set {
                // Held as a string rather than a bool, so it can carry any text. Change detection
                // follows the reference rule, not the three-state rule used by the Flag
                // properties.
                if ((object.ReferenceEquals(this.VideoTakenField, value) != true)) {
                    this.VideoTakenField = value;
                    this.RaisePropertyChanged("VideoTaken");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Visibility1 {
            get {
                return this.Visibility1Field;
            }
            set {
                // Visibility1 and Visibility2 are separate fields with separate notifications.
                // Setting one does not copy into or clear the other.
                if ((object.ReferenceEquals(this.Visibility1Field, value) != true)) {
                    this.Visibility1Field = value;
                    this.RaisePropertyChanged("Visibility1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Visibility2 {
            get {
                return this.Visibility2Field;
            }
            set {
                // Same reference comparison as Visibility1. Each of the two is raised only under
                // its own name.
                if ((object.ReferenceEquals(this.Visibility2Field, value) != true)) {
                    this.Visibility2Field = value;
                    this.RaisePropertyChanged("Visibility2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Weather2 {
            get {
                return this.Weather2Field;
            }
            set {
                // Weather2 and WeatherCode are independent strings. Nothing here derives one from
                // the other.
                if ((object.ReferenceEquals(this.Weather2Field, value) != true)) {
                    this.Weather2Field = value;
                    this.RaisePropertyChanged("Weather2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WeatherCode {
            get {
                return this.WeatherCodeField;
            }
            set {
                // Stored as a string, so a code with leading zeros or letters is kept verbatim,
                // with no numeric parsing.
                if ((object.ReferenceEquals(this.WeatherCodeField, value) != true)) {
                    this.WeatherCodeField = value;
                    this.RaisePropertyChanged("WeatherCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> WeatherCondition1Flag {
            get {
                return this.WeatherCondition1FlagField;
            }
            set {
                // The six WeatherCondition flags are separate three-state values. Setting one true
                // leaves the others untouched, so several may be true at once, or all may be null.
                if ((this.WeatherCondition1FlagField.Equals(value) != true)) {
                    this.WeatherCondition1FlagField = value;
                    this.RaisePropertyChanged("WeatherCondition1Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> WeatherCondition2Flag {
            get {
                return this.WeatherCondition2FlagField;
            }
            set {
                // Same Nullable<bool> comparison as WeatherCondition1Flag. Only a real change
                // among null, true and false raises the event.
                if ((this.WeatherCondition2FlagField.Equals(value) != true)) {
                    this.WeatherCondition2FlagField = value;
                    this.RaisePropertyChanged("WeatherCondition2Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> WeatherCondition3Flag {
            get {
                return this.WeatherCondition3FlagField;
            }
            set {
                // Independent of the other condition flags. No setter in this group reads or
                // resets its neighbours.
                if ((this.WeatherCondition3FlagField.Equals(value) != true)) {
                    this.WeatherCondition3FlagField = value;
                    this.RaisePropertyChanged("WeatherCondition3Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> WeatherCondition4Flag {
            get {
                return this.WeatherCondition4FlagField;
            }
            set {
                // Assigning the value already stored, including null over null, leaves the field
                // as is and sends no notification.
                if ((this.WeatherCondition4FlagField.Equals(value) != true)) {
                    this.WeatherCondition4FlagField = value;
                    this.RaisePropertyChanged("WeatherCondition4Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> WeatherCondition5Flag {
            get {
                return this.WeatherCondition5FlagField;
            }
            set {
                // Going from true to false is a change and notifies, as does going from false to
                // null.
                if ((this.WeatherCondition5FlagField.Equals(value) != true)) {
                    this.WeatherCondition5FlagField = value;
                    this.RaisePropertyChanged("WeatherCondition5Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> WeatherCondition6Flag {
            get {
                return this.WeatherCondition6FlagField;
            }
            set {
                // This is the last of the six condition flags. Its event name must stay
                // WeatherCondition6Flag to match the property.
                if ((this.WeatherCondition6FlagField.Equals(value) != true)) {
                    this.WeatherCondition6FlagField = value;
                    this.RaisePropertyChanged("WeatherCondition6Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WeatherContributed {
            get {
                return this.WeatherContributedField;
            }
            set {
                // Kept as a string, not a Nullable<bool>, so its change test is by reference
                // rather than by value.
                if ((object.ReferenceEquals(this.WeatherContributedField, value) != true)) {
                    this.WeatherContributedField = value;
                    this.RaisePropertyChanged("WeatherContributed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WeatherOther {
            get {
                return this.WeatherOtherField;
            }
            set {
                // Free text beside the weather flags. It is stored whether or not any
                // WeatherCondition flag is set.
                if ((object.ReferenceEquals(this.WeatherOtherField, value) != true)) {
                    this.WeatherOtherField = value;
                    this.RaisePropertyChanged("WeatherOther");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> WestIntersectionFlag {
            get {
                return this.WestIntersectionFlagField;
            }
            set {
                // The three West flags are independent three-state values. Setting one does not
                // affect the other two or WithinIntersectionFlag.
                if ((this.WestIntersectionFlagField.Equals(value) != true)) {
                    this.WestIntersectionFlagField = value;
                    this.RaisePropertyChanged("WestIntersectionFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> WestMunicipalityFlag {
            get {
                return this.WestMunicipalityFlagField;
            }
            set {
                // Same three-state comparison as WestIntersectionFlag, so reassigning the value
                // already held causes no event.
                if ((this.WestMunicipalityFlagField.Equals(value) != true)) {
                    this.WestMunicipalityFlagField = value;
                    this.RaisePropertyChanged("WestMunicipalityFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> WestToStreetFlag {
            get {
                return this.WestToStreetFlagField;
            }
            set {
                // Null, true and false are each distinct here. A caller that needs to clear the
                // flag must assign null, not false.
                if ((this.WestToStreetFlagField.Equals(value) != true)) {
                    this.WestToStreetFlagField = value;
                    this.RaisePropertyChanged("WestToStreetFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> WheelchairSupportFlag {
            get {
                return this.WheelchairSupportFlagField;
            }
            set {
                // A three-state flag like the others. Null and false compare as different, so
                // setting either one over the other notifies.
                if ((this.WheelchairSupportFlagField.Equals(value) != true)) {
                    this.WheelchairSupportFlagField = value;
                    this.RaisePropertyChanged("WheelchairSupportFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WithinCityFlag {
            get {
                return this.WithinCityFlagField;
            }
            set {
                // Unlike the neighbouring Flag properties, this one is a string, so it can hold
                // any text and is compared by reference rather than by Nullable<bool> value.
                if ((object.ReferenceEquals(this.WithinCityFlagField, value) != true)) {
                    this.WithinCityFlagField = value;
                    this.RaisePropertyChanged("WithinCityFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> WithinIntersectionFlag {
            get {
                return this.WithinIntersectionFlagField;
            }
            set {
                // A three-state bool independent of the West intersection flag. Both may be true,
                // or both may be null.
                if ((this.WithinIntersectionFlagField.Equals(value) != true)) {
                    this.WithinIntersectionFlagField = value;
                    this.RaisePropertyChanged("WithinIntersectionFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> WitnessStatementsFlag {
            get {
                return this.WitnessStatementsFlagField;
            }
            set {
                // Same Nullable<bool> rule. Setting true twice notifies only once.
                if ((this.WitnessStatementsFlagField.Equals(value) != true)) {
                    this.WitnessStatementsFlagField = value;
                    this.RaisePropertyChanged("WitnessStatementsFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WorkAct {
            get {
                return this.WorkActField;
            }
            set {
                // The WorkAct and WorkZone properties below are all strings compared by reference.
                // None of their setters reads, validates or updates any of the others.
                if ((object.ReferenceEquals(this.WorkActField, value) != true)) {
                    this.WorkActField = value;
                    this.RaisePropertyChanged("WorkAct");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WorkAreaMarked {
            get {
                return this.WorkAreaMarkedField;
            }
            set {
                // Stored as text rather than a flag, so any string, including empty, passes
                // through unchanged.
                if ((object.ReferenceEquals(this.WorkAreaMarkedField, value) != true)) {
                    this.WorkAreaMarkedField = value;
                    this.RaisePropertyChanged("WorkAreaMarked");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WorkZone {
            get {
                return this.WorkZoneField;
            }
            set {
                if ((object.ReferenceEquals(this.WorkZoneField, value) != true)) {
                    // Setting WorkZone does not clear or fill the more specific WorkZone
                    // properties that follow. Each keeps whatever was last assigned to it.
                    this.WorkZoneField = value;
                    this.RaisePropertyChanged("WorkZone");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WorkZoneCloseDetour {
            get {
                return this.WorkZoneCloseDetourField;
            }
            set {
                if ((object.ReferenceEquals(this.WorkZoneCloseDetourField, value) != true)) {
                    // A separate field with its own notification. Its value is not combined with
                    // WorkZoneLaneClosure or any other work-zone field.
                    this.WorkZoneCloseDetourField = value;
                    this.RaisePropertyChanged("WorkZoneCloseDetour");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WorkZoneFlagger {
            get {
                return this.WorkZoneFlaggerField;
            }
            set {
                if ((object.ReferenceEquals(this.WorkZoneFlaggerField, value) != true)) {
                    // Reference comparison applies here too, so two equal strings from different
                    // sources still count as a change.
                    this.WorkZoneFlaggerField = value;
                    this.RaisePropertyChanged("WorkZoneFlagger");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WorkZoneLaneClosure {
            get {
                return this.WorkZoneLaneClosureField;
            }
            set {
                if ((object.ReferenceEquals(this.WorkZoneLaneClosureField, value) != true)) {
                    // Assigning null over a stored string is a change and notifies. Assigning null
                    // over null does not.
                    this.WorkZoneLaneClosureField = value;
                    this.RaisePropertyChanged("WorkZoneLaneClosure");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WorkZoneLocation {
            get {
                return this.WorkZoneLocationField;
            }
            set {
                if ((object.ReferenceEquals(this.WorkZoneLocationField, value) != true)) {
                    // WorkZoneLocation and WorkZoneLocationCode are independent fields. Setting
                    // the text does not derive or check the code.
                    this.WorkZoneLocationField = value;
                    this.RaisePropertyChanged("WorkZoneLocation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WorkZoneLocationCode {
            get {
                return this.WorkZoneLocationCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.WorkZoneLocationCodeField, value) != true)) {
                    // A code stored as a string, with no parsing or format check before it is
                    // saved.
                    this.WorkZoneLocationCodeField = value;
                    this.RaisePropertyChanged("WorkZoneLocationCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WorkZoneMoving {
            get {
                return this.WorkZoneMovingField;
            }
            set {
                if ((object.ReferenceEquals(this.WorkZoneMovingField, value) != true)) {
                    // Held as text, not a bool, so the same reference rule decides whether a
                    // notification is sent.
                    this.WorkZoneMovingField = value;
                    this.RaisePropertyChanged("WorkZoneMoving");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WorkZoneOfficerPresent {
            get {
                return this.WorkZoneOfficerPresentField;
            }
            set {
                if ((object.ReferenceEquals(this.WorkZoneOfficerPresentField, value) != true)) {
                    // Raised under its own name only. Listeners watching WorkersPresent receive
                    // nothing when this property changes.
                    this.WorkZoneOfficerPresentField = value;
                    this.RaisePropertyChanged("WorkZoneOfficerPresent");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WorkZoneOther {
            get {
                return this.WorkZoneOtherField;
            }
            set {
                if ((object.ReferenceEquals(this.WorkZoneOtherField, value) != true)) {
                    // Free text stored next to the other work-zone fields, with no link to
                    // WorkZoneType.
                    this.WorkZoneOtherField = value;
                    this.RaisePropertyChanged("WorkZoneOther");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WorkZoneRelated {
            get {
                return this.WorkZoneRelatedField;
            }
            set {
                if ((object.ReferenceEquals(this.WorkZoneRelatedField, value) != true)) {
                    // Kept as a string, so it is compared by reference and not checked against
                    // WorkZone.
                    this.WorkZoneRelatedField = value;
                    this.RaisePropertyChanged("WorkZoneRelated");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WorkZoneShoulderMedian {
            get {
                return this.WorkZoneShoulderMedianField;
            }
            set {
                if ((object.ReferenceEquals(this.WorkZoneShoulderMedianField, value) != true)) {
                    // Reassigning the same instance is a no-op and sends no event.
                    this.WorkZoneShoulderMedianField = value;
                    this.RaisePropertyChanged("WorkZoneShoulderMedian");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WorkZoneType {
            get {
                return this.WorkZoneTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.WorkZoneTypeField, value) != true)) {
                    // Any text is accepted, and nothing here restricts it to a fixed list of
                    // types.
                    this.WorkZoneTypeField = value;
                    this.RaisePropertyChanged("WorkZoneType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WorkersPresent {
            get {
                return this.WorkersPresentField;
            }
            set {
                if ((object.ReferenceEquals(this.WorkersPresentField, value) != true)) {
                    // WorkersPresent and WorkersPresent2 are independent strings, each with its
                    // own field and notification name.
                    this.WorkersPresentField = value;
                    this.RaisePropertyChanged("WorkersPresent");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WorkersPresent2 {
            get {
                return this.WorkersPresent2Field;
            }
            set {
                if ((object.ReferenceEquals(this.WorkersPresent2Field, value) != true)) {
                    // Setting WorkersPresent2 leaves WorkersPresent unchanged. A caller that keeps
                    // the two in step must assign both.
                    this.WorkersPresent2Field = value;
                    this.RaisePropertyChanged("WorkersPresent2");
                }
            }
        }
    }
}
