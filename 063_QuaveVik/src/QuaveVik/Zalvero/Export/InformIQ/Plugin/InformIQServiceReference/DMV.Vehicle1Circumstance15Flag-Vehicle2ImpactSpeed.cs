/*
 * Holds the accident-report details for two vehicles as data-contract members of the partial DMV
 * class, which derives from ApiEntityRoot. Every property reads straight from its backing field.
 * On set, it compares the incoming value with the stored one, stores it only when the two differ,
 * and then calls RaisePropertyChanged with the property's own name. Nullable bool and int
 * properties compare by value through Nullable<T>.Equals. String properties compare by object
 * reference, so an equal but separate string instance still counts as a change. No setter here
 * reads or assigns another property's field, so the members can be assigned in any order.
 */
namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference {
    using System.Runtime.Serialization;


    public partial class DMV : QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ApiEntityRoot {
        
        /// <summary>
        /// Indicate whether circumstance 15 for vehicle 1 was identified.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle1Circumstance15Flag {
            // The getter adds no default of its own. If the backing field has no initializer, a
            // flag that was never assigned reads as null rather than false, and callers that need
            // a plain bool must decide what null means.
            get {
                return this.Vehicle1Circumstance15FlagField;
            }
            set {
                // Nullable<bool>.Equals boxes the incoming value and compares it with the stored
                // one. Null against null is equal and skips the update. Null against false is not
                // equal, so moving from unknown to false still stores and notifies.
                if ((this.Vehicle1Circumstance15FlagField.Equals(value) != true)) {
                    this.Vehicle1Circumstance15FlagField = value;
                    // The call comes after the assignment, so anything RaisePropertyChanged
                    // triggers that reads Vehicle1Circumstance15Flag sees the new value. The
                    // compiler does not check this literal against the property name, so renaming
                    // the property needs the literal renamed too.
                    this.RaisePropertyChanged("Vehicle1Circumstance15Flag");
                }
            }
        }
        
        /// <summary>
        /// Indicate whether circumstance 16 for vehicle 1 was identified.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle1Circumstance16Flag {
            // DataMemberAttribute is given no Name, so the serialized element name is the property
            // name itself. Renaming this property therefore changes the contract exchanged with
            // the service.
            get {
                return this.Vehicle1Circumstance16FlagField;
            }
            set {
                // Example: stored true and incoming true make Equals return true, the condition is
                // false, and nothing is assigned or raised. Stored true and incoming null make
                // Equals return false, so the flag is cleared and one notification follows.
                if ((this.Vehicle1Circumstance16FlagField.Equals(value) != true)) {
                    this.Vehicle1Circumstance16FlagField = value;
                    this.RaisePropertyChanged("Vehicle1Circumstance16Flag");
                }
            }
        }
        
        /// <summary>
        /// Indicate whether circumstance 17 for vehicle 1 was identified.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle1Circumstance17Flag {
            get {
                return this.Vehicle1Circumstance17FlagField;
            }
            set {
                // The comparison happens before the assignment, so writing the same value
                // repeatedly produces at most one RaisePropertyChanged call. Only the first write
                // that actually changes the state is reported.
                if ((this.Vehicle1Circumstance17FlagField.Equals(value) != true)) {
                    this.Vehicle1Circumstance17FlagField = value;
                    this.RaisePropertyChanged("Vehicle1Circumstance17Flag");
                }
            }
        }
        
        /// <summary>
        /// Indicate whether circumstance 18 for vehicle 1 was identified.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle1Circumstance18Flag {
            get {
                return this.Vehicle1Circumstance18FlagField;
            }
            // When DataContractSerializer reads a message, it assigns data members through their
            // property setters. Loading a value into this flag therefore passes through the same
            // comparison and may raise a notification.
            set {
                // Equals here is Nullable<bool>.Equals(object). When both sides hold a value it
                // compares the bools, so false over false is a no-op while false over true stores
                // and notifies.
                if ((this.Vehicle1Circumstance18FlagField.Equals(value) != true)) {
                    this.Vehicle1Circumstance18FlagField = value;
                    this.RaisePropertyChanged("Vehicle1Circumstance18Flag");
                }
            }
        }
        
        /// <summary>
        /// Indicate whether circumstance 19 for vehicle 1 was identified.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle1Circumstance19Flag {
            get {
                return this.Vehicle1Circumstance19FlagField;
            }
            set {
                // Setting null on a flag that already holds null returns early. A Nullable<bool>
                // with no value is equal to a null argument, so clearing an already clear flag
                // sends no notification.
                if ((this.Vehicle1Circumstance19FlagField.Equals(value) != true)) {
                    this.Vehicle1Circumstance19FlagField = value;
                    // Only this one name is raised. No notification is raised here for any of the
                    // other circumstance flags, even though they form one numbered set.
                    this.RaisePropertyChanged("Vehicle1Circumstance19Flag");
                }
            }
        }
        
        /// <summary>
        /// Indicate whether circumstance 1 for vehicle 1 was identified.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle1Circumstance1Flag {
            // This member sits after Circumstance19Flag because the members follow ordinal name
            // order. Comparing Vehicle1Circumstance19Flag with Vehicle1Circumstance1Flag, the
            // first difference is '9' (0x39) against 'F' (0x46), so 19 sorts first.
            // DataContractSerializer also emits members that have no explicit Order
            // alphabetically, so the serialized order does not follow the circumstance number.
            get {
                return this.Vehicle1Circumstance1FlagField;
            }
            set {
                if ((this.Vehicle1Circumstance1FlagField.Equals(value) != true)) {
                    this.Vehicle1Circumstance1FlagField = value;
                    this.RaisePropertyChanged("Vehicle1Circumstance1Flag");
                }
            }
        }
        
        /// <summary>
        /// Indicate whether circumstance 20 for vehicle 1 was identified.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle1Circumstance20Flag {
            get {
                return this.Vehicle1Circumstance20FlagField;
            }
            set {
                // Vehicle1Circumstance1Flag and Vehicle1Circumstance20Flag first differ at the
                // character after 'Circumstance': '1' (0x31) against '2' (0x32). So 1 precedes 20
                // whatever follows.
                if ((this.Vehicle1Circumstance20FlagField.Equals(value) != true)) {
                    this.Vehicle1Circumstance20FlagField = value;
                    // The assignment runs before this call. If RaisePropertyChanged throws, the
                    // new value has already been kept and the property is not rolled back.
                    this.RaisePropertyChanged("Vehicle1Circumstance20Flag");
                }
            }
        }
        
        /// <summary>
        /// Indicate whether circumstance 21 for vehicle 1 was identified.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle1Circumstance21Flag {
            get {
                return this.Vehicle1Circumstance21FlagField;
            }
            set {
                // The condition is written as Equals(value) != true. Since Equals returns a plain
                // bool, this is the same as a negated Equals. The block runs exactly when the
                // stored and incoming flags differ, with null counted as its own state.
                if ((this.Vehicle1Circumstance21FlagField.Equals(value) != true)) {
                    this.Vehicle1Circumstance21FlagField = value;
                    this.RaisePropertyChanged("Vehicle1Circumstance21Flag");
                }
            }
        }
        
        /// <summary>
        /// Indicate whether circumstance 22 for vehicle 1 was identified.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle1Circumstance22Flag {
            get {
                return this.Vehicle1Circumstance22FlagField;
            }
            set {
                // Three states are distinguished: true, false and null. Moving between any two of
                // them passes the check and notifies, which is six transitions in all; the three
                // self-transitions do not.
                if ((this.Vehicle1Circumstance22FlagField.Equals(value) != true)) {
                    this.Vehicle1Circumstance22FlagField = value;
                    this.RaisePropertyChanged("Vehicle1Circumstance22Flag");
                }
            }
        }
        
        /// <summary>
        /// Indicate whether circumstance 23 for vehicle 1 was identified.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle1Circumstance23Flag {
            // The getter only reads the field. Reading it never raises a notification and has no
            // side effects, however often it is called.
            get {
                return this.Vehicle1Circumstance23FlagField;
            }
            set {
                if ((this.Vehicle1Circumstance23FlagField.Equals(value) != true)) {
                    this.Vehicle1Circumstance23FlagField = value;
                    this.RaisePropertyChanged("Vehicle1Circumstance23Flag");
                }
            }
        }
        
        /// <summary>
        /// Indicate whether circumstance 24 for vehicle 1 was identified.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle1Circumstance24Flag {
            get {
                return this.Vehicle1Circumstance24FlagField;
            }
            set {
                // This setter does not look at any other flag, so two or more circumstances can be
                // true together. Nothing here enforces a rule about which combinations are
                // allowed.
                if ((this.Vehicle1Circumstance24FlagField.Equals(value) != true)) {
                    this.Vehicle1Circumstance24FlagField = value;
                    this.RaisePropertyChanged("Vehicle1Circumstance24Flag");
                }
            }
        }
        
        /// <summary>
        /// Indicate whether circumstance 25 for vehicle 1 was identified.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle1Circumstance25Flag {
            get {
                return this.Vehicle1Circumstance25FlagField;
            }
            set {
                if ((this.Vehicle1Circumstance25FlagField.Equals(value) != true)) {
                    this.Vehicle1Circumstance25FlagField = value;
                    // A caller assigning many members in a row causes one RaisePropertyChanged
                    // call per property that actually changed, not one call for the whole object.
                    this.RaisePropertyChanged("Vehicle1Circumstance25Flag");
                }
            }
        }
        
        /// <summary>
        /// Indicate whether circumstance 26 for vehicle 1 was identified.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle1Circumstance26Flag {
            get {
                return this.Vehicle1Circumstance26FlagField;
            }
            set {
                // Setting this flag does not touch Vehicle1Circumstance26Other. The flag and its
                // detail text are stored and notified separately, so either can be set without the
                // other.
                if ((this.Vehicle1Circumstance26FlagField.Equals(value) != true)) {
                    this.Vehicle1Circumstance26FlagField = value;
                    this.RaisePropertyChanged("Vehicle1Circumstance26Flag");
                }
            }
        }
        
        /// <summary>
        /// Contains additional details if circumstance 26 (other) for vehicle 1 was identified.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Vehicle1Circumstance26Other {
            get {
                return this.Vehicle1Circumstance26OtherField;
            }
            // Strings are compared by reference, not by content. Assigning a new string instance
            // that reads the same as the stored text still counts as a change, stores the new
            // instance and raises a notification.
            set {
                // Example: stored null and incoming null are the same reference, so nothing
                // happens. Stored null and an incoming empty string differ, so the empty string is
                // stored and a notification is sent.
                if ((object.ReferenceEquals(this.Vehicle1Circumstance26OtherField, value) != true)) {
                    this.Vehicle1Circumstance26OtherField = value;
                    this.RaisePropertyChanged("Vehicle1Circumstance26Other");
                }
            }
        }
        
        /// <summary>
        /// Indicate whether circumstance 2 for vehicle 1 was identified.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle1Circumstance2Flag {
            // Vehicle1Circumstance26Other sorts before this member. At the character after
            // 'Circumstance2', the digit '6' (0x36) is lower than 'F' (0x46).
            get {
                return this.Vehicle1Circumstance2FlagField;
            }
            set {
                if ((this.Vehicle1Circumstance2FlagField.Equals(value) != true)) {
                    this.Vehicle1Circumstance2FlagField = value;
                    this.RaisePropertyChanged("Vehicle1Circumstance2Flag");
                }
            }
        }
        
        /// <summary>
        /// Indicate whether circumstance 3 for vehicle 1 was identified.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle1Circumstance3Flag {
            get {
                return this.Vehicle1Circumstance3FlagField;
            }
            set {
                // Equals is called on the Nullable<bool> struct itself, which is a value type and
                // cannot be a null reference. The call is valid even when the stored flag has no
                // value.
                if ((this.Vehicle1Circumstance3FlagField.Equals(value) != true)) {
                    this.Vehicle1Circumstance3FlagField = value;
                    this.RaisePropertyChanged("Vehicle1Circumstance3Flag");
                }
            }
        }
        
        /// <summary>
        /// Indicate whether circumstance 4 for vehicle 1 was identified.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle1Circumstance4Flag {
            get {
                return this.Vehicle1Circumstance4FlagField;
            }
            set {
                if ((this.Vehicle1Circumstance4FlagField.Equals(value) != true)) {
                    this.Vehicle1Circumstance4FlagField = value;
                    this.RaisePropertyChanged("Vehicle1Circumstance4Flag");
                }
            }
        }
        
        /// <summary>
        /// Indicate whether circumstance 5 for vehicle 1 was identified.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle1Circumstance5Flag {
            get {
                return this.Vehicle1Circumstance5FlagField;
            }
            set {
                // Only the property name is passed to RaisePropertyChanged, not the old or new
                // value. Anything acting on the call must read Vehicle1Circumstance5Flag again to
                // learn what it now holds.
                if ((this.Vehicle1Circumstance5FlagField.Equals(value) != true)) {
                    this.Vehicle1Circumstance5FlagField = value;
                    this.RaisePropertyChanged("Vehicle1Circumstance5Flag");
                }
            }
        }
        
        /// <summary>
        /// Indicate whether circumstance 6 for vehicle 1 was identified.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle1Circumstance6Flag {
            get {
                return this.Vehicle1Circumstance6FlagField;
            }
            set {
                // RaisePropertyChanged is called once per real state transition of this flag, not
                // once per assignment.
                if ((this.Vehicle1Circumstance6FlagField.Equals(value) != true)) {
                    this.Vehicle1Circumstance6FlagField = value;
                    this.RaisePropertyChanged("Vehicle1Circumstance6Flag");
                }
            }
        }
        
        /// <summary>
        /// Indicate whether circumstance 7 for vehicle 1 was identified.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle1Circumstance7Flag {
            get {
                return this.Vehicle1Circumstance7FlagField;
            }
            set {
                if ((this.Vehicle1Circumstance7FlagField.Equals(value) != true)) {
                    this.Vehicle1Circumstance7FlagField = value;
                    this.RaisePropertyChanged("Vehicle1Circumstance7Flag");
                }
            }
        }
        
        /// <summary>
        /// Indicate whether circumstance 8 for vehicle 1 was identified.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle1Circumstance8Flag {
            get {
                return this.Vehicle1Circumstance8FlagField;
            }
            set {
                if ((this.Vehicle1Circumstance8FlagField.Equals(value) != true)) {
                    this.Vehicle1Circumstance8FlagField = value;
                    this.RaisePropertyChanged("Vehicle1Circumstance8Flag");
                }
            }
        }
        
        /// <summary>
        /// Indicate whether circumstance 9 for vehicle 1 was identified.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle1Circumstance9Flag {
            // The first character after 'Circumstance' here is '9'. That is higher than the
            // leading digit of every other Vehicle1 circumstance member, so this one sorts last in
            // that group.
            get {
                return this.Vehicle1Circumstance9FlagField;
            }
            set {
                if ((this.Vehicle1Circumstance9FlagField.Equals(value) != true)) {
                    this.Vehicle1Circumstance9FlagField = value;
                    this.RaisePropertyChanged("Vehicle1Circumstance9Flag");
                }
            }
        }
        
        /// <summary>
        /// Contains the code of the first contact indicator for vehicle 1, if any.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Vehicle1ContactPoint1 {
            get {
                return this.Vehicle1ContactPoint1Field;
            }
            set {
                // The three contact points are independent strings. Filling ContactPoint2 does not
                // require ContactPoint1, and nothing shifts the values when one of them is
                // cleared.
                if ((object.ReferenceEquals(this.Vehicle1ContactPoint1Field, value) != true)) {
                    this.Vehicle1ContactPoint1Field = value;
                    this.RaisePropertyChanged("Vehicle1ContactPoint1");
                }
            }
        }
        
        /// <summary>
        /// Contains the code of the second contact indicator for vehicle 1, if any.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Vehicle1ContactPoint2 {
            get {
                return this.Vehicle1ContactPoint2Field;
            }
            set {
                // Example: a stored string and a separately built string with the same characters
                // are different objects. The setter stores the new one and notifies even though
                // the text is unchanged.
                if ((object.ReferenceEquals(this.Vehicle1ContactPoint2Field, value) != true)) {
                    this.Vehicle1ContactPoint2Field = value;
                    this.RaisePropertyChanged("Vehicle1ContactPoint2");
                }
            }
        }
        
        /// <summary>
        /// Contains the code of the third contact indicator for vehicle 1, if any.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Vehicle1ContactPoint3 {
            get {
                return this.Vehicle1ContactPoint3Field;
            }
            set {
                // C# interns compile-time string literals with the same text to one instance.
                // Assigning the same literal twice finds the same reference and raises nothing the
                // second time.
                if ((object.ReferenceEquals(this.Vehicle1ContactPoint3Field, value) != true)) {
                    this.Vehicle1ContactPoint3Field = value;
                    this.RaisePropertyChanged("Vehicle1ContactPoint3");
                }
            }
        }
        
        /// <summary>
        /// Contains the codes of any defects the vehicle may have had.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Vehicle1Defect {
            get {
                return this.Vehicle1DefectField;
            }
            set {
                // All of the defect codes travel as one string. The setter stores it verbatim,
                // with no splitting, trimming or validation, and compares it only by reference.
                if ((object.ReferenceEquals(this.Vehicle1DefectField, value) != true)) {
                    this.Vehicle1DefectField = value;
                    this.RaisePropertyChanged("Vehicle1Defect");
                }
            }
        }
        
        /// <summary>
        /// Indicates the distance after impact of vehicle 1.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Vehicle1DistanceAfterImpact {
            get {
                return this.Vehicle1DistanceAfterImpactField;
            }
            set {
                // Nullable<int> compares by value. Stored 30 and incoming 30 are equal and skip
                // the update. Stored 30 and incoming null differ, and so do stored null and
                // incoming 0, so zero is a real value distinct from unknown.
                if ((this.Vehicle1DistanceAfterImpactField.Equals(value) != true)) {
                    this.Vehicle1DistanceAfterImpactField = value;
                    // No range check is applied. Negative or very large ints are stored exactly as
                    // given and are serialized unchanged.
                    this.RaisePropertyChanged("Vehicle1DistanceAfterImpact");
                }
            }
        }
        
        /// <summary>
        /// Contains the distance of any object struck by vehicle 1, if any.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Vehicle1DistanceObjectStruck {
            get {
                return this.Vehicle1DistanceObjectStruckField;
            }
            set {
                // This distance is a string, unlike Vehicle1DistanceAfterImpact. It is compared by
                // reference, and its text is not parsed or checked as a number here.
                if ((object.ReferenceEquals(this.Vehicle1DistanceObjectStruckField, value) != true)) {
                    this.Vehicle1DistanceObjectStruckField = value;
                    this.RaisePropertyChanged("Vehicle1DistanceObjectStruck");
                }
            }
        }
        
        /// <summary>
        /// Indicates the impact speed of vehicle 1.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Vehicle1ImpactSpeed {
            get {
                return this.Vehicle1ImpactSpeedField;
            }
            set {
                // Example: stored 40 and incoming 45 make Equals return false, so 45 is stored and
                // one notification is raised. Setting 45 again compares equal and does nothing.
                if ((this.Vehicle1ImpactSpeedField.Equals(value) != true)) {
                    this.Vehicle1ImpactSpeedField = value;
                    this.RaisePropertyChanged("Vehicle1ImpactSpeed");
                }
            }
        }
        
        /// <summary>
        /// Indicates the number of injured occupants in vehicle 1.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Vehicle1Injured {
            get {
                return this.Vehicle1InjuredField;
            }
            set {
                // The injured count is stored independently of Vehicle1Occupants. Nothing here
                // keeps Injured at or below Occupants.
                if ((this.Vehicle1InjuredField.Equals(value) != true)) {
                    this.Vehicle1InjuredField = value;
                    this.RaisePropertyChanged("Vehicle1Injured");
                }
            }
        }
        
        /// <summary>
        /// Contains the code of the maneuver for vehicle 1, if any.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Vehicle1Maneuver {
            get {
                return this.Vehicle1ManeuverField;
            }
            set {
                // Only reference identity is tested. Clearing the maneuver with null after a value
                // raises a notification, while assigning null to an already null maneuver does
                // not.
                if ((object.ReferenceEquals(this.Vehicle1ManeuverField, value) != true)) {
                    this.Vehicle1ManeuverField = value;
                    this.RaisePropertyChanged("Vehicle1Maneuver");
                }
            }
        }
        
        /// <summary>
        /// Contains the code of most harmful event that happened to vehicle 1, if any.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Vehicle1MostHarmful {
            get {
                return this.Vehicle1MostHarmfulField;
            }
            set {
                if ((object.ReferenceEquals(this.Vehicle1MostHarmfulField, value) != true)) {
                    this.Vehicle1MostHarmfulField = value;
                    // The raised name matches the data-member name exactly. The notification and
                    // the serialized element therefore share one identifier for this value.
                    this.RaisePropertyChanged("Vehicle1MostHarmful");
                }
            }
        }
        
        /// <summary>
        /// Contains the code of any object struck by vehicle 1, if any.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Vehicle1ObjectStruck {
            get {
                return this.Vehicle1ObjectStruckField;
            }
            set {
                // Setting ObjectStruck leaves Vehicle1DistanceObjectStruck untouched. The object
                // code and its distance are separate members that can be filled or cleared
                // independently.
                if ((object.ReferenceEquals(this.Vehicle1ObjectStruckField, value) != true)) {
                    this.Vehicle1ObjectStruckField = value;
                    this.RaisePropertyChanged("Vehicle1ObjectStruck");
                }
            }
        }
        
        /// <summary>
        /// Indicates the number of occupants in vehicle 1.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Vehicle1Occupants {
            get {
                return this.Vehicle1OccupantsField;
            }
            set {
                // Zero occupants and unknown occupants are kept apart. With stored null and
                // incoming 0, the equality check fails, so 0 is stored and notified.
                if ((this.Vehicle1OccupantsField.Equals(value) != true)) {
                    this.Vehicle1OccupantsField = value;
                    this.RaisePropertyChanged("Vehicle1Occupants");
                }
            }
        }
        
        /// <summary>
        /// Indicates the original speed of vehicle 1.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Vehicle1OriginalSpeed {
            get {
                return this.Vehicle1OriginalSpeedField;
            }
            set {
                // The original speed and the impact speed are separate fields. Nothing here
                // derives one from the other or compares them.
                if ((this.Vehicle1OriginalSpeedField.Equals(value) != true)) {
                    this.Vehicle1OriginalSpeedField = value;
                    this.RaisePropertyChanged("Vehicle1OriginalSpeed");
                }
            }
        }
        
        /// <summary>
        /// Indicates the speed limit for the road vehicle 1 was traveling on.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Vehicle1SpeedLimit {
            get {
                return this.Vehicle1SpeedLimitField;
            }
            set {
                // The limit is stored as given, with no unit conversion or rounding. Whatever
                // integer the caller passes is what gets serialized.
                if ((this.Vehicle1SpeedLimitField.Equals(value) != true)) {
                    this.Vehicle1SpeedLimitField = value;
                    this.RaisePropertyChanged("Vehicle1SpeedLimit");
                }
            }
        }
        
        /// <summary>
        /// Indicates the tire impression of vehicle 1.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Vehicle1TireImpression {
            get {
                return this.Vehicle1TireImpressionField;
            }
            set {
                // Nullable<int>.Equals boxes the argument, and a boxed int with the same value
                // compares equal. Repeating the current impression is therefore a no-op.
                if ((this.Vehicle1TireImpressionField.Equals(value) != true)) {
                    this.Vehicle1TireImpressionField = value;
                    this.RaisePropertyChanged("Vehicle1TireImpression");
                }
            }
        }
        
        /// <summary>
        /// Indicates whether vehicle 1 was traveling traveling east.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle1TravelEastFlag {
            get {
                return this.Vehicle1TravelEastFlagField;
            }
            set {
                // The four direction flags are independent. Setting East to true leaves North,
                // South and West as they were, so several directions can be true at once and none
                // is implied by another.
                if ((this.Vehicle1TravelEastFlagField.Equals(value) != true)) {
                    this.Vehicle1TravelEastFlagField = value;
                    this.RaisePropertyChanged("Vehicle1TravelEastFlag");
                }
            }
        }
        
        /// <summary>
        /// Indicates whether vehicle 1 was traveling north.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle1TravelNorthFlag {
            get {
                return this.Vehicle1TravelNorthFlagField;
            }
            set {
                // Ordering example: Vehicle1TravelEastFlag precedes Vehicle1TravelNorthFlag. After
                // 'Vehicle1Travel', 'E' (0x45) comes before 'N' (0x4E).
                if ((this.Vehicle1TravelNorthFlagField.Equals(value) != true)) {
                    this.Vehicle1TravelNorthFlagField = value;
                    this.RaisePropertyChanged("Vehicle1TravelNorthFlag");
                }
            }
        }
        
        /// <summary>
        /// Indicates whether vehicle 1 was traveling traveling south.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle1TravelSouthFlag {
            get {
                return this.Vehicle1TravelSouthFlagField;
            }
            set {
                // Clearing a direction with null when it was false is a change and notifies. Only
                // identical states, including null over null, skip the update.
                if ((this.Vehicle1TravelSouthFlagField.Equals(value) != true)) {
                    this.Vehicle1TravelSouthFlagField = value;
                    this.RaisePropertyChanged("Vehicle1TravelSouthFlag");
                }
            }
        }
        
        /// <summary>
        /// Indicates the street vehicle 1 was traveling on.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Vehicle1TravelStreet {
            get {
                return this.Vehicle1TravelStreetField;
            }
            set {
                // Street names are compared by reference, so a new instance with the same text
                // still counts as a change. The value is stored exactly as passed, with no
                // normalisation of case or spacing.
                if ((object.ReferenceEquals(this.Vehicle1TravelStreetField, value) != true)) {
                    this.Vehicle1TravelStreetField = value;
                    this.RaisePropertyChanged("Vehicle1TravelStreet");
                }
            }
        }
        
        /// <summary>
        /// Indicates whether vehicle 1 was traveling traveling west.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle1TravelWestFlag {
            get {
                return this.Vehicle1TravelWestFlagField;
            }
            set {
                // Vehicle1TravelStreet sorts before this member because 'S' (0x53) comes before
                // 'W' (0x57). Vehicle1TravelSouthFlag sorts before Street because, after
                // 'Vehicle1TravelS', 'o' (0x6F) precedes 't' (0x74).
                if ((this.Vehicle1TravelWestFlagField.Equals(value) != true)) {
                    this.Vehicle1TravelWestFlagField = value;
                    this.RaisePropertyChanged("Vehicle1TravelWestFlag");
                }
            }
        }
        
        /// <summary>
        /// Indicate whether circumstance 15 for vehicle 2 was identified.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle2Circumstance15Flag {
            // The vehicle 2 members come after every Vehicle1 member. The first difference, '1'
            // (0x31) against '2' (0x32), falls right after 'Vehicle'.
            get {
                return this.Vehicle2Circumstance15FlagField;
            }
            set {
                // The vehicle 2 flags use the same three-state check as the vehicle 1 flags but
                // keep their own backing fields. Setting a vehicle 2 circumstance never changes
                // the matching vehicle 1 flag.
                if ((this.Vehicle2Circumstance15FlagField.Equals(value) != true)) {
                    this.Vehicle2Circumstance15FlagField = value;
                    this.RaisePropertyChanged("Vehicle2Circumstance15Flag");
                }
            }
        }
        
        /// <summary>
        /// Indicate whether circumstance 16 for vehicle 2 was identified.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle2Circumstance16Flag {
            get {
                return this.Vehicle2Circumstance16FlagField;
            }
            set {
                if ((this.Vehicle2Circumstance16FlagField.Equals(value) != true)) {
                    this.Vehicle2Circumstance16FlagField = value;
                    this.RaisePropertyChanged("Vehicle2Circumstance16Flag");
                }
            }
        }
        
        /// <summary>
        /// Indicate whether circumstance 17 for vehicle 2 was identified.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle2Circumstance17Flag {
            get {
                return this.Vehicle2Circumstance17FlagField;
            }
            set {
                if ((this.Vehicle2Circumstance17FlagField.Equals(value) != true)) {
                    this.Vehicle2Circumstance17FlagField = value;
                    this.RaisePropertyChanged("Vehicle2Circumstance17Flag");
                }
            }
        }
        
        /// <summary>
        /// Indicate whether circumstance 18 for vehicle 2 was identified.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle2Circumstance18Flag {
            get {
                return this.Vehicle2Circumstance18FlagField;
            }
            set {
                // Example: with stored null and incoming true, the check fails, because a Nullable
                // with no value compares equal only to null. True is stored and a notification
                // follows.
                if ((this.Vehicle2Circumstance18FlagField.Equals(value) != true)) {
                    this.Vehicle2Circumstance18FlagField = value;
                    this.RaisePropertyChanged("Vehicle2Circumstance18Flag");
                }
            }
        }
        
        /// <summary>
        /// Indicate whether circumstance 19 for vehicle 2 was identified.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle2Circumstance19Flag {
            get {
                return this.Vehicle2Circumstance19FlagField;
            }
            set {
                // Setting false over true is a change. The stored value becomes false and the name
                // Vehicle2Circumstance19Flag is raised once.
                if ((this.Vehicle2Circumstance19FlagField.Equals(value) != true)) {
                    this.Vehicle2Circumstance19FlagField = value;
                    this.RaisePropertyChanged("Vehicle2Circumstance19Flag");
                }
            }
        }
        
        /// <summary>
        /// Indicate whether circumstance 20 for vehicle 2 was identified.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle2Circumstance20Flag {
            get {
                return this.Vehicle2Circumstance20FlagField;
            }
            set {
                if ((this.Vehicle2Circumstance20FlagField.Equals(value) != true)) {
                    this.Vehicle2Circumstance20FlagField = value;
                    this.RaisePropertyChanged("Vehicle2Circumstance20Flag");
                }
            }
        }
        
        /// <summary>
        /// Indicate whether circumstance 21 for vehicle 2 was identified.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle2Circumstance21Flag {
            get {
                return this.Vehicle2Circumstance21FlagField;
            }
            set {
                if ((this.Vehicle2Circumstance21FlagField.Equals(value) != true)) {
                    this.Vehicle2Circumstance21FlagField = value;
                    this.RaisePropertyChanged("Vehicle2Circumstance21Flag");
                }
            }
        }
        
        /// <summary>
        /// Indicate whether circumstance 22 for vehicle 2 was identified.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle2Circumstance22Flag {
            get {
                return this.Vehicle2Circumstance22FlagField;
            }
            set {
                if ((this.Vehicle2Circumstance22FlagField.Equals(value) != true)) {
                    this.Vehicle2Circumstance22FlagField = value;
                    this.RaisePropertyChanged("Vehicle2Circumstance22Flag");
                }
            }
        }
        
        /// <summary>
        /// Indicate whether circumstance 23 for vehicle 2 was identified.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle2Circumstance23Flag {
            get {
                return this.Vehicle2Circumstance23FlagField;
            }
            set {
                if ((this.Vehicle2Circumstance23FlagField.Equals(value) != true)) {
                    this.Vehicle2Circumstance23FlagField = value;
                    this.RaisePropertyChanged("Vehicle2Circumstance23Flag");
                }
            }
        }
        
        /// <summary>
        /// Indicate whether circumstance 24 for vehicle 2 was identified.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle2Circumstance24Flag {
            get {
                return this.Vehicle2Circumstance24FlagField;
            }
            set {
                if ((this.Vehicle2Circumstance24FlagField.Equals(value) != true)) {
                    this.Vehicle2Circumstance24FlagField = value;
                    this.RaisePropertyChanged("Vehicle2Circumstance24Flag");
                }
            }
        }
        
        /// <summary>
        /// Indicate whether circumstance 25 for vehicle 2 was identified.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle2Circumstance25Flag {
            get {
                return this.Vehicle2Circumstance25FlagField;
            }
            set {
                if ((this.Vehicle2Circumstance25FlagField.Equals(value) != true)) {
                    this.Vehicle2Circumstance25FlagField = value;
                    this.RaisePropertyChanged("Vehicle2Circumstance25Flag");
                }
            }
        }
        
        /// <summary>
        /// Indicate whether circumstance 26 for vehicle 2 was identified.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle2Circumstance26Flag {
            get {
                return this.Vehicle2Circumstance26FlagField;
            }
            set {
                // Vehicle2Circumstance26Other is a separate member. Setting this flag to true
                // neither creates nor requires any detail text.
                if ((this.Vehicle2Circumstance26FlagField.Equals(value) != true)) {
                    this.Vehicle2Circumstance26FlagField = value;
                    this.RaisePropertyChanged("Vehicle2Circumstance26Flag");
                }
            }
        }
        
        /// <summary>
        /// Contains additional details if circumstance 26 (other) for vehicle 2 was identified.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Vehicle2Circumstance26Other {
            get {
                return this.Vehicle2Circumstance26OtherField;
            }
            set {
                // Because the comparison is by reference, RaisePropertyChanged may be called even
                // when the visible text is unchanged. Anything that needs to react only to content
                // changes must compare the text itself.
                if ((object.ReferenceEquals(this.Vehicle2Circumstance26OtherField, value) != true)) {
                    this.Vehicle2Circumstance26OtherField = value;
                    this.RaisePropertyChanged("Vehicle2Circumstance26Other");
                }
            }
        }
        
        /// <summary>
        /// Indicate whether circumstance 2 for vehicle 2 was identified.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle2Circumstance2Flag {
            get {
                return this.Vehicle2Circumstance2FlagField;
            }
            set {
                if ((this.Vehicle2Circumstance2FlagField.Equals(value) != true)) {
                    this.Vehicle2Circumstance2FlagField = value;
                    this.RaisePropertyChanged("Vehicle2Circumstance2Flag");
                }
            }
        }
        
        /// <summary>
        /// Indicate whether circumstance 3 for vehicle 2 was identified.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle2Circumstance3Flag {
            get {
                return this.Vehicle2Circumstance3FlagField;
            }
            set {
                if ((this.Vehicle2Circumstance3FlagField.Equals(value) != true)) {
                    this.Vehicle2Circumstance3FlagField = value;
                    this.RaisePropertyChanged("Vehicle2Circumstance3Flag");
                }
            }
        }
        
        /// <summary>
        /// Indicate whether circumstance 4 for vehicle 2 was identified.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle2Circumstance4Flag {
            get {
                return this.Vehicle2Circumstance4FlagField;
            }
            set {
                if ((this.Vehicle2Circumstance4FlagField.Equals(value) != true)) {
                    this.Vehicle2Circumstance4FlagField = value;
                    this.RaisePropertyChanged("Vehicle2Circumstance4Flag");
                }
            }
        }
        
        /// <summary>
        /// Indicate whether circumstance 5 for vehicle 2 was identified.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle2Circumstance5Flag {
            get {
                return this.Vehicle2Circumstance5FlagField;
            }
            set {
                if ((this.Vehicle2Circumstance5FlagField.Equals(value) != true)) {
                    this.Vehicle2Circumstance5FlagField = value;
                    this.RaisePropertyChanged("Vehicle2Circumstance5Flag");
                }
            }
        }
        
        /// <summary>
        /// Indicate whether circumstance 6 for vehicle 2 was identified.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle2Circumstance6Flag {
            get {
                return this.Vehicle2Circumstance6FlagField;
            }
            set {
                if ((this.Vehicle2Circumstance6FlagField.Equals(value) != true)) {
                    this.Vehicle2Circumstance6FlagField = value;
                    this.RaisePropertyChanged("Vehicle2Circumstance6Flag");
                }
            }
        }
        
        /// <summary>
        /// Indicate whether circumstance 7 for vehicle 2 was identified.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle2Circumstance7Flag {
            get {
                return this.Vehicle2Circumstance7FlagField;
            }
            set {
                if ((this.Vehicle2Circumstance7FlagField.Equals(value) != true)) {
                    this.Vehicle2Circumstance7FlagField = value;
                    this.RaisePropertyChanged("Vehicle2Circumstance7Flag");
                }
            }
        }
        
        /// <summary>
        /// Indicate whether circumstance 8 for vehicle 2 was identified.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle2Circumstance8Flag {
            get {
                return this.Vehicle2Circumstance8FlagField;
            }
            set {
                if ((this.Vehicle2Circumstance8FlagField.Equals(value) != true)) {
                    this.Vehicle2Circumstance8FlagField = value;
                    this.RaisePropertyChanged("Vehicle2Circumstance8Flag");
                }
            }
        }
        
        /// <summary>
        /// Indicate whether circumstance 9 for vehicle 2 was identified.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle2Circumstance9Flag {
            get {
                return this.Vehicle2Circumstance9FlagField;
            }
            set {
                if ((this.Vehicle2Circumstance9FlagField.Equals(value) != true)) {
                    this.Vehicle2Circumstance9FlagField = value;
                    this.RaisePropertyChanged("Vehicle2Circumstance9Flag");
                }
            }
        }
        
        /// <summary>
        /// Indicate whether circumstance 10 for vehicle 2 was identified.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle2Circumstances10Flag {
            // This member is named Vehicle2Circumstances10Flag, with 'Circumstances'. Both the
            // data-member name and the raised name carry that spelling, so anything binding to it
            // must use the same spelling.
            get {
                return this.Vehicle2Circumstances10FlagField;
            }
            set {
                // Every Vehicle2Circumstance<n> member sorts before this one. After
                // 'Vehicle2Circumstance', a digit such as '9' (0x39) is lower than 's' (0x73),
                // which is why circumstances 10 to 14 and 1 appear here after 9.
                if ((this.Vehicle2Circumstances10FlagField.Equals(value) != true)) {
                    this.Vehicle2Circumstances10FlagField = value;
                    this.RaisePropertyChanged("Vehicle2Circumstances10Flag");
                }
            }
        }
        
        /// <summary>
        /// Indicate whether circumstance 11 for vehicle 2 was identified.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle2Circumstances11Flag {
            get {
                return this.Vehicle2Circumstances11FlagField;
            }
            set {
                if ((this.Vehicle2Circumstances11FlagField.Equals(value) != true)) {
                    this.Vehicle2Circumstances11FlagField = value;
                    this.RaisePropertyChanged("Vehicle2Circumstances11Flag");
                }
            }
        }
        
        /// <summary>
        /// Indicate whether circumstance 12 for vehicle 2 was identified.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle2Circumstances12Flag {
            get {
                return this.Vehicle2Circumstances12FlagField;
            }
            set {
                if ((this.Vehicle2Circumstances12FlagField.Equals(value) != true)) {
                    this.Vehicle2Circumstances12FlagField = value;
                    this.RaisePropertyChanged("Vehicle2Circumstances12Flag");
                }
            }
        }
        
        /// <summary>
        /// Indicate whether circumstance 13 for vehicle 2 was identified.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle2Circumstances13Flag {
            get {
                return this.Vehicle2Circumstances13FlagField;
            }
            set {
                // Like the other Circumstances members, this setter stores and notifies only when
                // the nullable flag actually changes state.
                if ((this.Vehicle2Circumstances13FlagField.Equals(value) != true)) {
                    this.Vehicle2Circumstances13FlagField = value;
                    this.RaisePropertyChanged("Vehicle2Circumstances13Flag");
                }
            }
        }
        
        /// <summary>
        /// Indicate whether circumstance 14 for vehicle 2 was identified.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle2Circumstances14Flag {
            get {
                return this.Vehicle2Circumstances14FlagField;
            }
            set {
                if ((this.Vehicle2Circumstances14FlagField.Equals(value) != true)) {
                    this.Vehicle2Circumstances14FlagField = value;
                    this.RaisePropertyChanged("Vehicle2Circumstances14Flag");
                }
            }
        }
        
        /// <summary>
        /// Indicate whether circumstance 1 for vehicle 2 was identified.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle2Circumstances1Flag {
            // Vehicle2Circumstances1Flag follows Vehicle2Circumstances14Flag. After
            // 'Vehicle2Circumstances1', the digit '4' (0x34) is lower than 'F' (0x46).
            get {
                return this.Vehicle2Circumstances1FlagField;
            }
            set {
                // For vehicle 2, circumstance 1 is reached under the Circumstances spelling, and
                // so are 10 to 14. Circumstances 2 to 9 and 15 to 26 use the Circumstance
                // spelling, so a lookup by number has to know which name each one uses.
                if ((this.Vehicle2Circumstances1FlagField.Equals(value) != true)) {
                    this.Vehicle2Circumstances1FlagField = value;
                    this.RaisePropertyChanged("Vehicle2Circumstances1Flag");
                }
            }
        }
        
        /// <summary>
        /// Contains the code of the first contact indicator for vehicle 2, if any.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Vehicle2ContactPoint1 {
            get {
                return this.Vehicle2ContactPoint1Field;
            }
            set {
                // As with vehicle 1, each contact point is an independent string. A change to one
                // raises a notification only for that one.
                if ((object.ReferenceEquals(this.Vehicle2ContactPoint1Field, value) != true)) {
                    this.Vehicle2ContactPoint1Field = value;
                    this.RaisePropertyChanged("Vehicle2ContactPoint1");
                }
            }
        }
        
        /// <summary>
        /// Contains the code of the second contact indicator for vehicle 2, if any.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Vehicle2ContactPoint2 {
            get {
                return this.Vehicle2ContactPoint2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Vehicle2ContactPoint2Field, value) != true)) {
                    this.Vehicle2ContactPoint2Field = value;
                    this.RaisePropertyChanged("Vehicle2ContactPoint2");
                }
            }
        }
        
        /// <summary>
        /// Contains the code of the third contact indicator for vehicle 2, if any.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Vehicle2ContactPoint3 {
            get {
                return this.Vehicle2ContactPoint3Field;
            }
            set {
                // Assigning the very same string object that is already stored is skipped whatever
                // its content, because ReferenceEquals returns true.
                if ((object.ReferenceEquals(this.Vehicle2ContactPoint3Field, value) != true)) {
                    this.Vehicle2ContactPoint3Field = value;
                    this.RaisePropertyChanged("Vehicle2ContactPoint3");
                }
            }
        }
        
        /// <summary>
        /// Contains the codes of any defects the vehicle may have had.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Vehicle2Defect {
            get {
                return this.Vehicle2DefectField;
            }
            set {
                // This string is separate from Vehicle1Defect. The two vehicles' defect codes are
                // never merged or compared here.
                if ((object.ReferenceEquals(this.Vehicle2DefectField, value) != true)) {
                    this.Vehicle2DefectField = value;
                    this.RaisePropertyChanged("Vehicle2Defect");
                }
            }
        }
        
        /// <summary>
        /// Indicates the distance after impact of vehicle 2.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Vehicle2DistanceAfterImpact {
            get {
                return this.Vehicle2DistanceAfterImpactField;
            }
            set {
                // Example: stored null and incoming 0 make Equals return false, so 0 is stored and
                // notified. A later 0 compares equal and is skipped.
                if ((this.Vehicle2DistanceAfterImpactField.Equals(value) != true)) {
                    this.Vehicle2DistanceAfterImpactField = value;
                    this.RaisePropertyChanged("Vehicle2DistanceAfterImpact");
                }
            }
        }
        
        /// <summary>
        /// Contains the distance of any object struck by vehicle 2, if any.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Vehicle2DistanceObjectStruck {
            get {
                return this.Vehicle2DistanceObjectStruckField;
            }
            set {
                if ((object.ReferenceEquals(this.Vehicle2DistanceObjectStruckField, value) != true)) {
                    this.Vehicle2DistanceObjectStruckField = value;
                    this.RaisePropertyChanged("Vehicle2DistanceObjectStruck");
                }
            }
        }
        
        /// <summary>
        /// Indicates the impact speed of vehicle 2.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Vehicle2ImpactSpeed {
            get {
                return this.Vehicle2ImpactSpeedField;
            }
            set {
                // No bound is checked here. The value is compared, stored and notified like every
                // other nullable int in this class.
                if ((this.Vehicle2ImpactSpeedField.Equals(value) != true)) {
                    this.Vehicle2ImpactSpeedField = value;
                    // Like every raised name here, this literal must stay equal to the property
                    // name for anything that matches on the name passed to RaisePropertyChanged.
                    this.RaisePropertyChanged("Vehicle2ImpactSpeed");
                }
            }
        }
    }
}
