namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference {
    public partial class DMV : ApiEntityRoot {
        
        /// <summary>
        /// There are no comments for DMVSubNumber in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> DMVSubNumber {
            // Every member here is marked DataMember with no Name or Order. The serializer
            // therefore uses the property name as the element name and writes these members after
            // any members of ApiEntityRoot, in ordinal alphabetical order rather than file order.
            // That is why DMVSubNumber and DWISeizureFlag sort before DamageAtLeast500Flag:
            // uppercase letters sort below lowercase ones.
            get {
                // The getter returns the stored Nullable unchanged. Null means the value was never
                // set or was cleared, and no default is put in its place.
                return this.DMVSubNumberField;
            }
            // During deserialization the serializer assigns through this setter, so the same
            // equality check runs. IsRequired defaults to false, so an absent element leaves the
            // field at null.
            set {
                // Nullable<int>.Equals treats two nulls as equal and treats null as unequal to any
                // number, including 0. Assigning 0 to a fresh record stores it and raises the
                // notice, while assigning null over null does nothing.
                if ((this.DMVSubNumberField.Equals(value) != true)) {
                    // The field is written before the notice, so a listener that reads
                    // DMVSubNumber inside its handler sees the new value. Reversing these two
                    // lines would give the listener the old one.
                    this.DMVSubNumberField = value;
                    // This string must match the property name exactly, including case. Renaming
                    // the property without changing the string leaves listeners waiting on a name
                    // that never fires. The rename also changes the serialized element name.
                    this.RaisePropertyChanged("DMVSubNumber");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for DWISeizureFlag in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DWISeizureFlag {
            get {
                return this.DWISeizureFlagField;
            }
            set {
                // A bool? has three states. Going from null to false counts as a change and raises
                // the notice, so false stays distinct from unset for listeners and on the wire.
                if ((this.DWISeizureFlagField.Equals(value) != true)) {
                    this.DWISeizureFlagField = value;
                    this.RaisePropertyChanged("DWISeizureFlag");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for DamageAtLeast500Flag in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DamageAtLeast500Flag {
            get {
                return this.DamageAtLeast500FlagField;
            }
            set {
                // This flag, DamageOver400Flag and DamageUnder400Flag are stored separately. No
                // setter clears the others, so all three can be true at once, and any agreement
                // between them is left to the caller.
                if ((this.DamageAtLeast500FlagField.Equals(value) != true)) {
                    this.DamageAtLeast500FlagField = value;
                    this.RaisePropertyChanged("DamageAtLeast500Flag");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for DamageOver400Flag in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DamageOver400Flag {
            get {
                return this.DamageOver400FlagField;
            }
            set {
                // The compare and the assignment are separate steps with no lock. If two threads
                // set this at the same time, both can pass the check and both raise the notice,
                // and the last write stays.
                if ((this.DamageOver400FlagField.Equals(value) != true)) {
                    this.DamageOver400FlagField = value;
                    this.RaisePropertyChanged("DamageOver400Flag");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for DamageUnder400Flag in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DamageUnder400Flag {
            get {
                return this.DamageUnder400FlagField;
            }
            set {
                // Setting this flag leaves DamageAtLeast500Flag and DamageOver400Flag untouched. A
                // value of 399 would only appear here as true; nothing derives the flags from an
                // amount.
                if ((this.DamageUnder400FlagField.Equals(value) != true)) {
                    this.DamageUnder400FlagField = value;
                    this.RaisePropertyChanged("DamageUnder400Flag");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for DamagedTrafficControlFlag in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DamagedTrafficControlFlag {
            get {
                return this.DamagedTrafficControlFlagField;
            }
            set {
                if ((this.DamagedTrafficControlFlagField.Equals(value) != true)) {
                    this.DamagedTrafficControlFlagField = value;
                    // The field is already updated at this point. A handler that assigns the same
                    // value again is stopped by the check above and cannot loop, but assigning a
                    // different value re-enters this setter and raises a second notice.
                    this.RaisePropertyChanged("DamagedTrafficControlFlag");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for DateAccident in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateAccident {
            get {
                return this.DateAccidentField;
            }
            set {
                // DateTime.Equals compares Ticks only and ignores Kind. A value with the same
                // Ticks but Kind Utc instead of Local counts as equal, so the field keeps its old
                // Kind and no notice is raised.
                if ((this.DateAccidentField.Equals(value) != true)) {
                    // The whole assigned Nullable is stored, so when the ticks differ, the new
                    // value's Kind comes with it and nothing is converted to local or universal
                    // time.
                    this.DateAccidentField = value;
                    this.RaisePropertyChanged("DateAccident");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for DateApproved in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateApproved {
            get {
                return this.DateApprovedField;
            }
            set {
                // Each date setter stands alone. No check keeps DateApproved after DateFiled or
                // DateReceived, so any order of dates is accepted as given.
                if ((this.DateApprovedField.Equals(value) != true)) {
                    this.DateApprovedField = value;
                    this.RaisePropertyChanged("DateApproved");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for DateArrivedOnScene in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateArrivedOnScene {
            get {
                return this.DateArrivedOnSceneField;
            }
            set {
                // Two values one tick apart, that is 100 nanoseconds, are unequal and raise the
                // notice, even when both would print as the same minute.
                if ((this.DateArrivedOnSceneField.Equals(value) != true)) {
                    this.DateArrivedOnSceneField = value;
                    this.RaisePropertyChanged("DateArrivedOnScene");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for DateChecked in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateChecked {
            get {
                return this.DateCheckedField;
            }
            set {
                // A DateTime.MinValue assigned here is a real value and not null. It differs from
                // an unset field and raises the notice.
                if ((this.DateCheckedField.Equals(value) != true)) {
                    this.DateCheckedField = value;
                    this.RaisePropertyChanged("DateChecked");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for DateCompletion in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateCompletion {
            get {
                return this.DateCompletionField;
            }
            set {
                if ((this.DateCompletionField.Equals(value) != true)) {
                    this.DateCompletionField = value;
                    this.RaisePropertyChanged("DateCompletion");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for DateFiled in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateFiled {
            get {
                return this.DateFiledField;
            }
            set {
                if ((this.DateFiledField.Equals(value) != true)) {
                    this.DateFiledField = value;
                    this.RaisePropertyChanged("DateFiled");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for DateInvestigation in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateInvestigation {
            get {
                return this.DateInvestigationField;
            }
            set {
                if ((this.DateInvestigationField.Equals(value) != true)) {
                    this.DateInvestigationField = value;
                    this.RaisePropertyChanged("DateInvestigation");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for DateInvestigatorSigned in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateInvestigatorSigned {
            get {
                return this.DateInvestigatorSignedField;
            }
            set {
                if ((this.DateInvestigatorSignedField.Equals(value) != true)) {
                    this.DateInvestigatorSignedField = value;
                    this.RaisePropertyChanged("DateInvestigatorSigned");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for DateNotification in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateNotification {
            get {
                return this.DateNotificationField;
            }
            set {
                if ((this.DateNotificationField.Equals(value) != true)) {
                    this.DateNotificationField = value;
                    this.RaisePropertyChanged("DateNotification");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for DateReceived in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateReceived {
            get {
                return this.DateReceivedField;
            }
            set {
                if ((this.DateReceivedField.Equals(value) != true)) {
                    this.DateReceivedField = value;
                    this.RaisePropertyChanged("DateReceived");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for DateReported in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateReported {
            get {
                return this.DateReportedField;
            }
            set {
                if ((this.DateReportedField.Equals(value) != true)) {
                    this.DateReportedField = value;
                    this.RaisePropertyChanged("DateReported");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for DateReviewed in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateReviewed {
            get {
                return this.DateReviewedField;
            }
            set {
                if ((this.DateReviewedField.Equals(value) != true)) {
                    this.DateReviewedField = value;
                    this.RaisePropertyChanged("DateReviewed");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for DateTimeDispatch in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DateTimeDispatch {
            get {
                return this.DateTimeDispatchField;
            }
            set {
                // Strings are compared by reference, not by text. A separately built string with
                // the same text is usually another instance, so it is stored and raises the notice
                // although the text is unchanged. Only the very same instance, or null over null,
                // is skipped.
                if ((object.ReferenceEquals(this.DateTimeDispatchField, value) != true)) {
                    // Strings are immutable, so keeping the caller's reference cannot let later
                    // changes by the caller leak into this record.
                    this.DateTimeDispatchField = value;
                    this.RaisePropertyChanged("DateTimeDispatch");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for DayofWeek in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DayofWeek {
            get {
                return this.DayofWeekField;
            }
            set {
                // DayofWeek, DayofWeekNumber and DateAccident are independent. Setting any of them
                // never updates the others.
                if ((object.ReferenceEquals(this.DayofWeekField, value) != true)) {
                    this.DayofWeekField = value;
                    this.RaisePropertyChanged("DayofWeek");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for DayofWeekNumber in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> DayofWeekNumber {
            get {
                return this.DayofWeekNumberField;
            }
            set {
                // The number is not range-checked. Any int, including 0, negatives or 8, is stored
                // as given.
                if ((this.DayofWeekNumberField.Equals(value) != true)) {
                    this.DayofWeekNumberField = value;
                    this.RaisePropertyChanged("DayofWeekNumber");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for DeletedFlag in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DeletedFlag {
            get {
                return this.DeletedFlagField;
            }
            set {
                // Setting this only stores the flag and raises the notice. Nothing in this class
                // removes or hides the record.
                if ((this.DeletedFlagField.Equals(value) != true)) {
                    this.DeletedFlagField = value;
                    this.RaisePropertyChanged("DeletedFlag");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for Department in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Department {
            get {
                return this.DepartmentField;
            }
            set {
                // No trimming or case folding happens. Text that differs only in case or
                // surrounding spaces is a different value.
                if ((object.ReferenceEquals(this.DepartmentField, value) != true)) {
                    this.DepartmentField = value;
                    this.RaisePropertyChanged("Department");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for DescriptionRoadCondition in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DescriptionRoadCondition {
            get {
                return this.DescriptionRoadConditionField;
            }
            set {
                if ((object.ReferenceEquals(this.DescriptionRoadConditionField, value) != true)) {
                    this.DescriptionRoadConditionField = value;
                    this.RaisePropertyChanged("DescriptionRoadCondition");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for DeviceCondition in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DeviceCondition {
            get {
                return this.DeviceConditionField;
            }
            set {
                if ((object.ReferenceEquals(this.DeviceConditionField, value) != true)) {
                    this.DeviceConditionField = value;
                    this.RaisePropertyChanged("DeviceCondition");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for Direction in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Direction {
            get {
                return this.DirectionField;
            }
            set {
                // Direction, DirectionFrom, DirectionFromSite, DirectionMilePost and
                // DirectionToward are separate strings that are not validated against each other
                // or against a fixed list.
                if ((object.ReferenceEquals(this.DirectionField, value) != true)) {
                    this.DirectionField = value;
                    this.RaisePropertyChanged("Direction");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for DirectionFrom in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DirectionFrom {
            get {
                return this.DirectionFromField;
            }
            set {
                if ((object.ReferenceEquals(this.DirectionFromField, value) != true)) {
                    this.DirectionFromField = value;
                    this.RaisePropertyChanged("DirectionFrom");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for DirectionFromSite in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DirectionFromSite {
            get {
                return this.DirectionFromSiteField;
            }
            set {
                if ((object.ReferenceEquals(this.DirectionFromSiteField, value) != true)) {
                    this.DirectionFromSiteField = value;
                    this.RaisePropertyChanged("DirectionFromSite");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for DirectionMilePost in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DirectionMilePost {
            get {
                return this.DirectionMilePostField;
            }
            set {
                if ((object.ReferenceEquals(this.DirectionMilePostField, value) != true)) {
                    this.DirectionMilePostField = value;
                    this.RaisePropertyChanged("DirectionMilePost");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for DirectionToward in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DirectionToward {
            get {
                return this.DirectionTowardField;
            }
            set {
                if ((object.ReferenceEquals(this.DirectionTowardField, value) != true)) {
                    this.DirectionTowardField = value;
                    this.RaisePropertyChanged("DirectionToward");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for DirectionalPrefix1 in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DirectionalPrefix1 {
            get {
                return this.DirectionalPrefix1Field;
            }
            set {
                // The numbered prefix and suffix slots are independent. Setting slot 2 does not
                // require slot 1 to be filled.
                if ((object.ReferenceEquals(this.DirectionalPrefix1Field, value) != true)) {
                    this.DirectionalPrefix1Field = value;
                    this.RaisePropertyChanged("DirectionalPrefix1");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for DirectionalPrefix2 in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DirectionalPrefix2 {
            get {
                return this.DirectionalPrefix2Field;
            }
            set {
                if ((object.ReferenceEquals(this.DirectionalPrefix2Field, value) != true)) {
                    this.DirectionalPrefix2Field = value;
                    this.RaisePropertyChanged("DirectionalPrefix2");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for DirectionalSuffix1 in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DirectionalSuffix1 {
            get {
                return this.DirectionalSuffix1Field;
            }
            set {
                if ((object.ReferenceEquals(this.DirectionalSuffix1Field, value) != true)) {
                    this.DirectionalSuffix1Field = value;
                    this.RaisePropertyChanged("DirectionalSuffix1");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for DirectionalSuffix2 in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DirectionalSuffix2 {
            get {
                return this.DirectionalSuffix2Field;
            }
            set {
                if ((object.ReferenceEquals(this.DirectionalSuffix2Field, value) != true)) {
                    this.DirectionalSuffix2Field = value;
                    this.RaisePropertyChanged("DirectionalSuffix2");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for DispatchNotified in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DispatchNotified {
            get {
                return this.DispatchNotifiedField;
            }
            set {
                if ((object.ReferenceEquals(this.DispatchNotifiedField, value) != true)) {
                    this.DispatchNotifiedField = value;
                    this.RaisePropertyChanged("DispatchNotified");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for Distance in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Distance {
            get {
                return this.DistanceField;
            }
            set {
                // Distance as text, DistanceFL as double and DistanceFeet as int are not linked.
                // Setting DistanceFeet to 5280 leaves Distance and DistanceFL as they were.
                if ((object.ReferenceEquals(this.DistanceField, value) != true)) {
                    this.DistanceField = value;
                    this.RaisePropertyChanged("Distance");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for DistanceFL in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> DistanceFL {
            get {
                return this.DistanceFLField;
            }
            set {
                // Double.Equals, unlike ==, treats NaN as equal to NaN, so assigning NaN a second
                // time raises nothing. It also treats 0.0 and -0.0 as equal, so -0.0 over 0.0 is
                // neither stored nor announced.
                if ((this.DistanceFLField.Equals(value) != true)) {
                    this.DistanceFLField = value;
                    this.RaisePropertyChanged("DistanceFL");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for DistanceFeet in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> DistanceFeet {
            get {
                return this.DistanceFeetField;
            }
            set {
                // An int? holds at most 2147483647. Larger counts cannot be represented here, and
                // the setter does no range check of its own.
                if ((this.DistanceFeetField.Equals(value) != true)) {
                    this.DistanceFeetField = value;
                    this.RaisePropertyChanged("DistanceFeet");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for DistanceFromSite in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DistanceFromSite {
            get {
                return this.DistanceFromSiteField;
            }
            set {
                if ((object.ReferenceEquals(this.DistanceFromSiteField, value) != true)) {
                    this.DistanceFromSiteField = value;
                    this.RaisePropertyChanged("DistanceFromSite");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for DistanceNearestCity in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> DistanceNearestCity {
            get {
                return this.DistanceNearestCityField;
            }
            set {
                // No unit or sign check is applied, so negative distances are stored as given. The
                // NaN and signed-zero rules from DistanceFL apply here too.
                if ((this.DistanceNearestCityField.Equals(value) != true)) {
                    this.DistanceNearestCityField = value;
                    this.RaisePropertyChanged("DistanceNearestCity");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for Distribution in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Distribution {
            get {
                return this.DistributionField;
            }
            set {
                if ((object.ReferenceEquals(this.DistributionField, value) != true)) {
                    this.DistributionField = value;
                    this.RaisePropertyChanged("Distribution");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for DividedHighway in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DividedHighway {
            get {
                return this.DividedHighwayField;
            }
            set {
                if ((object.ReferenceEquals(this.DividedHighwayField, value) != true)) {
                    this.DividedHighwayField = value;
                    this.RaisePropertyChanged("DividedHighway");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for DriverIllSickUnstableFlag in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DriverIllSickUnstableFlag {
            get {
                return this.DriverIllSickUnstableFlagField;
            }
            set {
                // Null over null raises nothing. Any change between null, true and false raises
                // exactly one notice per assignment.
                if ((this.DriverIllSickUnstableFlagField.Equals(value) != true)) {
                    this.DriverIllSickUnstableFlagField = value;
                    this.RaisePropertyChanged("DriverIllSickUnstableFlag");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for EMSArrivalTime in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> EMSArrivalTime {
            get {
                return this.EMSArrivalTimeField;
            }
            set {
                // EMSArrivalTime and EMSNotifiedTime are not checked against each other, so an
                // arrival earlier than the notification is accepted.
                if ((this.EMSArrivalTimeField.Equals(value) != true)) {
                    this.EMSArrivalTimeField = value;
                    this.RaisePropertyChanged("EMSArrivalTime");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for EMSArrived2 in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> EMSArrived2 {
            get {
                return this.EMSArrived2Field;
            }
            set {
                // The numbered EMS slots are stored separately. Filling slot 3 does not depend on
                // slot 2, and clearing one slot leaves the others set.
                if ((this.EMSArrived2Field.Equals(value) != true)) {
                    this.EMSArrived2Field = value;
                    this.RaisePropertyChanged("EMSArrived2");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for EMSArrived3 in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> EMSArrived3 {
            get {
                return this.EMSArrived3Field;
            }
            set {
                if ((this.EMSArrived3Field.Equals(value) != true)) {
                    this.EMSArrived3Field = value;
                    this.RaisePropertyChanged("EMSArrived3");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for EMSCalled2 in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> EMSCalled2 {
            get {
                return this.EMSCalled2Field;
            }
            set {
                if ((this.EMSCalled2Field.Equals(value) != true)) {
                    this.EMSCalled2Field = value;
                    this.RaisePropertyChanged("EMSCalled2");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for EMSCalled3 in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> EMSCalled3 {
            get {
                return this.EMSCalled3Field;
            }
            set {
                if ((this.EMSCalled3Field.Equals(value) != true)) {
                    this.EMSCalled3Field = value;
                    this.RaisePropertyChanged("EMSCalled3");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for EMSDeparted1 in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> EMSDeparted1 {
            get {
                return this.EMSDeparted1Field;
            }
            set {
                // Each departure slot is independent of its matching arrival and call slots, and
                // no duration is computed from them.
                if ((this.EMSDeparted1Field.Equals(value) != true)) {
                    this.EMSDeparted1Field = value;
                    this.RaisePropertyChanged("EMSDeparted1");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for EMSDeparted2 in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> EMSDeparted2 {
            get {
                return this.EMSDeparted2Field;
            }
            set {
                if ((this.EMSDeparted2Field.Equals(value) != true)) {
                    this.EMSDeparted2Field = value;
                    this.RaisePropertyChanged("EMSDeparted2");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for EMSDeparted3 in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> EMSDeparted3 {
            get {
                return this.EMSDeparted3Field;
            }
            set {
                if ((this.EMSDeparted3Field.Equals(value) != true)) {
                    this.EMSDeparted3Field = value;
                    this.RaisePropertyChanged("EMSDeparted3");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for EMSNotifiedTime in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> EMSNotifiedTime {
            get {
                return this.EMSNotifiedTimeField;
            }
            set {
                if ((this.EMSNotifiedTimeField.Equals(value) != true)) {
                    this.EMSNotifiedTimeField = value;
                    this.RaisePropertyChanged("EMSNotifiedTime");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for EMSRunFormNumber1 in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EMSRunFormNumber1 {
            get {
                return this.EMSRunFormNumber1Field;
            }
            set {
                // Run form numbers are kept as text, so leading zeros and letters survive exactly
                // as assigned.
                if ((object.ReferenceEquals(this.EMSRunFormNumber1Field, value) != true)) {
                    this.EMSRunFormNumber1Field = value;
                    this.RaisePropertyChanged("EMSRunFormNumber1");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for EMSRunFormNumber2 in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EMSRunFormNumber2 {
            get {
                return this.EMSRunFormNumber2Field;
            }
            set {
                if ((object.ReferenceEquals(this.EMSRunFormNumber2Field, value) != true)) {
                    this.EMSRunFormNumber2Field = value;
                    this.RaisePropertyChanged("EMSRunFormNumber2");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for EMSRunFormNumber3 in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EMSRunFormNumber3 {
            get {
                return this.EMSRunFormNumber3Field;
            }
            set {
                if ((object.ReferenceEquals(this.EMSRunFormNumber3Field, value) != true)) {
                    this.EMSRunFormNumber3Field = value;
                    this.RaisePropertyChanged("EMSRunFormNumber3");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for EMSUnitNumber in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EMSUnitNumber {
            get {
                return this.EMSUnitNumberField;
            }
            set {
                // EMSUnitNumber has no digit suffix while the later slots use 2 and 3. Each is its
                // own element on the wire, and renaming one to match the others would change that
                // element name.
                if ((object.ReferenceEquals(this.EMSUnitNumberField, value) != true)) {
                    this.EMSUnitNumberField = value;
                    this.RaisePropertyChanged("EMSUnitNumber");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for EMSUnitNumber2 in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EMSUnitNumber2 {
            get {
                return this.EMSUnitNumber2Field;
            }
            set {
                if ((object.ReferenceEquals(this.EMSUnitNumber2Field, value) != true)) {
                    this.EMSUnitNumber2Field = value;
                    this.RaisePropertyChanged("EMSUnitNumber2");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for EMSUnitNumber3 in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EMSUnitNumber3 {
            get {
                return this.EMSUnitNumber3Field;
            }
            set {
                if ((object.ReferenceEquals(this.EMSUnitNumber3Field, value) != true)) {
                    this.EMSUnitNumber3Field = value;
                    this.RaisePropertyChanged("EMSUnitNumber3");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for EastIntersectionFlag in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> EastIntersectionFlag {
            get {
                return this.EastIntersectionFlagField;
            }
            set {
                // The East flags are independent bool? values. Setting one never changes another.
                if ((this.EastIntersectionFlagField.Equals(value) != true)) {
                    this.EastIntersectionFlagField = value;
                    this.RaisePropertyChanged("EastIntersectionFlag");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for EastMunicipalityFlag in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> EastMunicipalityFlag {
            get {
                return this.EastMunicipalityFlagField;
            }
            set {
                if ((this.EastMunicipalityFlagField.Equals(value) != true)) {
                    this.EastMunicipalityFlagField = value;
                    this.RaisePropertyChanged("EastMunicipalityFlag");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for EastToStreetFlag in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> EastToStreetFlag {
            get {
                return this.EastToStreetFlagField;
            }
            set {
                if ((this.EastToStreetFlagField.Equals(value) != true)) {
                    this.EastToStreetFlagField = value;
                    this.RaisePropertyChanged("EastToStreetFlag");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for EditedBy in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EditedBy {
            get {
                return this.EditedByField;
            }
            set {
                // EditedBy and EditedLocation are plain values. The setter stamps no date and does
                // not fill EnteredBy, so each one must be set explicitly.
                if ((object.ReferenceEquals(this.EditedByField, value) != true)) {
                    this.EditedByField = value;
                    this.RaisePropertyChanged("EditedBy");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for EditedLocation in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EditedLocation {
            get {
                return this.EditedLocationField;
            }
            set {
                if ((object.ReferenceEquals(this.EditedLocationField, value) != true)) {
                    this.EditedLocationField = value;
                    this.RaisePropertyChanged("EditedLocation");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for EnforcementsAction in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EnforcementsAction {
            get {
                return this.EnforcementsActionField;
            }
            set {
                if ((object.ReferenceEquals(this.EnforcementsActionField, value) != true)) {
                    this.EnforcementsActionField = value;
                    this.RaisePropertyChanged("EnforcementsAction");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for EnteredBy in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EnteredBy {
            get {
                return this.EnteredByField;
            }
            set {
                if ((object.ReferenceEquals(this.EnteredByField, value) != true)) {
                    this.EnteredByField = value;
                    this.RaisePropertyChanged("EnteredBy");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for EnteredLocation in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EnteredLocation {
            get {
                return this.EnteredLocationField;
            }
            set {
                if ((object.ReferenceEquals(this.EnteredLocationField, value) != true)) {
                    this.EnteredLocationField = value;
                    this.RaisePropertyChanged("EnteredLocation");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for EnteringRoad in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EnteringRoad {
            get {
                return this.EnteringRoadField;
            }
            set {
                if ((object.ReferenceEquals(this.EnteringRoadField, value) != true)) {
                    this.EnteringRoadField = value;
                    this.RaisePropertyChanged("EnteringRoad");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for EstimatedFlag in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> EstimatedFlag {
            get {
                return this.EstimatedFlagField;
            }
            set {
                // EstimatedFlag is not tied to EstimatedHoursClosed. Setting either leaves the
                // other unchanged.
                if ((this.EstimatedFlagField.Equals(value) != true)) {
                    this.EstimatedFlagField = value;
                    this.RaisePropertyChanged("EstimatedFlag");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for EstimatedHoursClosed in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EstimatedHoursClosed {
            get {
                return this.EstimatedHoursClosedField;
            }
            set {
                if ((object.ReferenceEquals(this.EstimatedHoursClosedField, value) != true)) {
                    this.EstimatedHoursClosedField = value;
                    this.RaisePropertyChanged("EstimatedHoursClosed");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for FatalityFlag in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> FatalityFlag {
            get {
                return this.FatalityFlagField;
            }
            set {
                // Setting this flag has no effect on any other member. It is stored and announced
                // like every other bool?.
                if ((this.FatalityFlagField.Equals(value) != true)) {
                    this.FatalityFlagField = value;
                    this.RaisePropertyChanged("FatalityFlag");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for FeetFlag in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> FeetFlag {
            get {
                return this.FeetFlagField;
            }
            set {
                // FeetFlag is independent of the FeetMiles strings and of DistanceFeet, and
                // nothing converts between feet and miles.
                if ((this.FeetFlagField.Equals(value) != true)) {
                    this.FeetFlagField = value;
                    this.RaisePropertyChanged("FeetFlag");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for FeetFromIntersection in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FeetFromIntersection {
            get {
                return this.FeetFromIntersectionField;
            }
            set {
                if ((object.ReferenceEquals(this.FeetFromIntersectionField, value) != true)) {
                    this.FeetFromIntersectionField = value;
                    this.RaisePropertyChanged("FeetFromIntersection");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for FeetMiles in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FeetMiles {
            get {
                return this.FeetMilesField;
            }
            set {
                if ((object.ReferenceEquals(this.FeetMilesField, value) != true)) {
                    this.FeetMilesField = value;
                    this.RaisePropertyChanged("FeetMiles");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for FeetMiles2 in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FeetMiles2 {
            get {
                return this.FeetMiles2Field;
            }
            set {
                if ((object.ReferenceEquals(this.FeetMiles2Field, value) != true)) {
                    this.FeetMiles2Field = value;
                    this.RaisePropertyChanged("FeetMiles2");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for FeetMilesMilepost in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FeetMilesMilepost {
            get {
                return this.FeetMilesMilepostField;
            }
            set {
                if ((object.ReferenceEquals(this.FeetMilesMilepostField, value) != true)) {
                    this.FeetMilesMilepostField = value;
                    this.RaisePropertyChanged("FeetMilesMilepost");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for FileClass in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FileClass {
            get {
                return this.FileClassField;
            }
            set {
                if ((object.ReferenceEquals(this.FileClassField, value) != true)) {
                    this.FileClassField = value;
                    this.RaisePropertyChanged("FileClass");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for FilingArea1 in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FilingArea1 {
            get {
                return this.FilingArea1Field;
            }
            set {
                // The four filing area slots are independent strings. Order is kept only by name,
                // and duplicates across slots are allowed.
                if ((object.ReferenceEquals(this.FilingArea1Field, value) != true)) {
                    this.FilingArea1Field = value;
                    this.RaisePropertyChanged("FilingArea1");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for FilingArea2 in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FilingArea2 {
            get {
                return this.FilingArea2Field;
            }
            set {
                if ((object.ReferenceEquals(this.FilingArea2Field, value) != true)) {
                    this.FilingArea2Field = value;
                    this.RaisePropertyChanged("FilingArea2");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for FilingArea3 in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FilingArea3 {
            get {
                return this.FilingArea3Field;
            }
            set {
                if ((object.ReferenceEquals(this.FilingArea3Field, value) != true)) {
                    this.FilingArea3Field = value;
                    this.RaisePropertyChanged("FilingArea3");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for FilingArea4 in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FilingArea4 {
            get {
                return this.FilingArea4Field;
            }
            set {
                if ((object.ReferenceEquals(this.FilingArea4Field, value) != true)) {
                    this.FilingArea4Field = value;
                    this.RaisePropertyChanged("FilingArea4");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for FireFlag in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> FireFlag {
            get {
                return this.FireFlagField;
            }
            set {
                if ((this.FireFlagField.Equals(value) != true)) {
                    this.FireFlagField = value;
                    this.RaisePropertyChanged("FireFlag");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for FirstAidGivenBy in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FirstAidGivenBy {
            get {
                return this.FirstAidGivenByField;
            }
            set {
                if ((object.ReferenceEquals(this.FirstAidGivenByField, value) != true)) {
                    this.FirstAidGivenByField = value;
                    this.RaisePropertyChanged("FirstAidGivenBy");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for FirstHarmfulEvent in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FirstHarmfulEvent {
            get {
                return this.FirstHarmfulEventField;
            }
            set {
                // FirstHarmfulEvent and FirstHarmfulEventUnitNumber are not linked. Setting the
                // event leaves the unit number unchanged.
                if ((object.ReferenceEquals(this.FirstHarmfulEventField, value) != true)) {
                    this.FirstHarmfulEventField = value;
                    this.RaisePropertyChanged("FirstHarmfulEvent");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for FirstHarmfulEventUnitNumber in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FirstHarmfulEventUnitNumber {
            get {
                return this.FirstHarmfulEventUnitNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.FirstHarmfulEventUnitNumberField, value) != true)) {
                    this.FirstHarmfulEventUnitNumberField = value;
                    this.RaisePropertyChanged("FirstHarmfulEventUnitNumber");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for FixedObject in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FixedObject {
            get {
                return this.FixedObjectField;
            }
            set {
                if ((object.ReferenceEquals(this.FixedObjectField, value) != true)) {
                    this.FixedObjectField = value;
                    this.RaisePropertyChanged("FixedObject");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for FixedObjectText in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FixedObjectText {
            get {
                return this.FixedObjectTextField;
            }
            set {
                // FixedObjectText is stored separately from FixedObject, so one can change while
                // the other stays the same.
                if ((object.ReferenceEquals(this.FixedObjectTextField, value) != true)) {
                    this.FixedObjectTextField = value;
                    this.RaisePropertyChanged("FixedObjectText");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for FloridaDHSMVNumber in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> FloridaDHSMVNumber {
            get {
                return this.FloridaDHSMVNumberField;
            }
            set {
                // Being an int?, this keeps no leading zeros and holds at most 2147483647.
                if ((this.FloridaDHSMVNumberField.Equals(value) != true)) {
                    this.FloridaDHSMVNumberField = value;
                    this.RaisePropertyChanged("FloridaDHSMVNumber");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for FolderLink in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> FolderLink {
            get {
                return this.FolderLinkField;
            }
            set {
                // FolderLink as int? and FolderNumber as text are independent. Setting one never
                // fills the other.
                if ((this.FolderLinkField.Equals(value) != true)) {
                    this.FolderLinkField = value;
                    this.RaisePropertyChanged("FolderLink");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for FolderNumber in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FolderNumber {
            get {
                return this.FolderNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.FolderNumberField, value) != true)) {
                    this.FolderNumberField = value;
                    this.RaisePropertyChanged("FolderNumber");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for FromNode in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FromNode {
            get {
                return this.FromNodeField;
            }
            set {
                if ((object.ReferenceEquals(this.FromNodeField, value) != true)) {
                    this.FromNodeField = value;
                    this.RaisePropertyChanged("FromNode");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for GPSTime in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> GPSTime {
            get {
                return this.GPSTimeField;
            }
            set {
                // GPSTime follows the same DateTime rule as the other dates: a change in Kind
                // alone, with equal Ticks, is ignored.
                if ((this.GPSTimeField.Equals(value) != true)) {
                    this.GPSTimeField = value;
                    this.RaisePropertyChanged("GPSTime");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for GovernmentPropertyFlag in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> GovernmentPropertyFlag {
            get {
                return this.GovernmentPropertyFlagField;
            }
            set {
                if ((this.GovernmentPropertyFlagField.Equals(value) != true)) {
                    this.GovernmentPropertyFlagField = value;
                    this.RaisePropertyChanged("GovernmentPropertyFlag");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for HarmfulEventLocation in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HarmfulEventLocation {
            get {
                return this.HarmfulEventLocationField;
            }
            set {
                if ((object.ReferenceEquals(this.HarmfulEventLocationField, value) != true)) {
                    this.HarmfulEventLocationField = value;
                    this.RaisePropertyChanged("HarmfulEventLocation");
                }
            }
        }
        
        /// <summary>
        /// There are no comments for HarmfulEventLocationB in the schema.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HarmfulEventLocationB {
            get {
                return this.HarmfulEventLocationBField;
            }
            set {
                // HarmfulEventLocationB is separate from HarmfulEventLocation. Setting it does not
                // copy or clear the other.
                if ((object.ReferenceEquals(this.HarmfulEventLocationBField, value) != true)) {
                    this.HarmfulEventLocationBField = value;
                    this.RaisePropertyChanged("HarmfulEventLocationB");
                }
            }
        }
    }
}
