/*
 * Holds part of the DMV record's serializable members. Each property wraps one backing field and
 * is marked as a data-contract member, so DataContractSerializer reads and writes it under the
 * property's own name. The values are strings, nullable booleans, nullable integers and nullable
 * date-times, and no property here is computed from another. Every setter first checks whether the
 * incoming value differs from the stored one: strings are compared by reference and nullable
 * values with Equals. Only then does it write the field and call RaisePropertyChanged with the
 * property name. Each member touches only its own field, so members can be set in any order.
 */
namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference {
    public partial class DMV : QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ApiEntityRoot {
        
        /// <summary>
        /// DataMemberAttribute with no Name makes the serialized element take the property name,
        /// SecondaryCause. Renaming the property therefore changes what is written and what is
        /// expected when reading.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SecondaryCause {
            get {
                return this.SecondaryCauseField;
            }
            set {
                // Strings are compared by reference, not by content. Assigning a different string
                // instance with the same text, such as a newly built "A" over a stored "A", still
                // counts as a change, and the notification is raised.
                if ((object.ReferenceEquals(this.SecondaryCauseField, value) != true)) {
                    this.SecondaryCauseField = value;
                    // The field is written before the notification, so a handler that reads
                    // SecondaryCause back sees the new value. If these two lines were swapped,
                    // listeners would read the old one.
                    this.RaisePropertyChanged("SecondaryCause");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SecondaryRoadCondition {
            get {
                // The getter returns the stored reference unchanged. Null means nothing was
                // assigned or it was cleared, and no empty string is substituted.
                return this.SecondaryRoadConditionField;
            }
            set {
                // Null to null is not a change, because ReferenceEquals(null, null) is true.
                // Clearing an already empty value raises nothing.
                if ((object.ReferenceEquals(this.SecondaryRoadConditionField, value) != true)) {
                    this.SecondaryRoadConditionField = value;
                    // The literal must match the property name exactly. The compiler does not
                    // check it, so a listener filtering on "SecondaryRoadCondition" would miss a
                    // misspelled string.
                    this.RaisePropertyChanged("SecondaryRoadCondition");
                }
            }
        }
        
        /// <summary>
        /// SectionViolated is free text. The setter checks neither format nor length, so any string
        /// the caller or the serializer supplies is stored as given.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SectionViolated {
            get {
                return this.SectionViolatedField;
            }
            set {
                if ((object.ReferenceEquals(this.SectionViolatedField, value) != true)) {
                    this.SectionViolatedField = value;
                    this.RaisePropertyChanged("SectionViolated");
                }
            }
        }
        
        /// <summary>
        /// Segment1 and Segment2 live in separate fields. Setting one never touches the other, and
        /// each setter raises only its own name.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Segment1 {
            get {
                return this.Segment1Field;
            }
            set {
                // When reading a data contract, the serializer assigns through this setter. The
                // same comparison and notification therefore run for values from the wire as for
                // values set in code.
                if ((object.ReferenceEquals(this.Segment1Field, value) != true)) {
                    this.Segment1Field = value;
                    this.RaisePropertyChanged("Segment1");
                }
            }
        }
        
        /// <summary>
        /// Segment2 follows the same rules as Segment1: reference comparison, then a field write,
        /// then the notification.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Segment2 {
            get {
                return this.Segment2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Segment2Field, value) != true)) {
                    this.Segment2Field = value;
                    this.RaisePropertyChanged("Segment2");
                }
            }
        }
        
        /// <summary>
        /// SegmentMarker1 shares no state with Segment1. Changing one leaves the other as it was.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SegmentMarker1 {
            get {
                return this.SegmentMarker1Field;
            }
            set {
                if ((object.ReferenceEquals(this.SegmentMarker1Field, value) != true)) {
                    this.SegmentMarker1Field = value;
                    this.RaisePropertyChanged("SegmentMarker1");
                }
            }
        }
        
        /// <summary>
        /// SegmentMarker2 stores its string independently, and a null here is written out as null
        /// rather than dropped, since EmitDefaultValue is left at its default.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SegmentMarker2 {
            get {
                return this.SegmentMarker2Field;
            }
            set {
                if ((object.ReferenceEquals(this.SegmentMarker2Field, value) != true)) {
                    this.SegmentMarker2Field = value;
                    this.RaisePropertyChanged("SegmentMarker2");
                }
            }
        }
        
        /// <summary>
        /// A nullable bool has three states. Null means unset, and true and false are set values.
        /// Null and false are distinct here and in the serialized form.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ShortLongFormFlag {
            get {
                return this.ShortLongFormFlagField;
            }
            set {
                // Nullable Equals gives these results: stored null against incoming null is equal,
                // so nothing happens. Stored null against false differs, so the field is written
                // and the event is raised. Stored true against true is equal, so nothing happens.
                if ((this.ShortLongFormFlagField.Equals(value) != true)) {
                    this.ShortLongFormFlagField = value;
                    this.RaisePropertyChanged("ShortLongFormFlag");
                }
            }
        }
        
        /// <summary>
        /// SideOfRamp is plain text with no list of allowed values enforced in the setter.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SideOfRamp {
            get {
                return this.SideOfRampField;
            }
            set {
                if ((object.ReferenceEquals(this.SideOfRampField, value) != true)) {
                    this.SideOfRampField = value;
                    this.RaisePropertyChanged("SideOfRamp");
                }
            }
        }
        
        /// <summary>
        /// Unlike the string members, nullable members are compared by value, so assigning the same
        /// flag again never raises a second notification.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SidewalkPresentFlag {
            get {
                return this.SidewalkPresentFlagField;
            }
            set {
                // For example, with false stored, assigning false leaves everything untouched.
                // Assigning true then writes the field and raises "SidewalkPresentFlag" once.
                if ((this.SidewalkPresentFlagField.Equals(value) != true)) {
                    this.SidewalkPresentFlagField = value;
                    this.RaisePropertyChanged("SidewalkPresentFlag");
                }
            }
        }
        
        /// <summary>
        /// SolvedFlag is independent of every other member here. Setting it to true changes nothing
        /// else on the object.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SolvedFlag {
            get {
                return this.SolvedFlagField;
            }
            set {
                if ((this.SolvedFlagField.Equals(value) != true)) {
                    this.SolvedFlagField = value;
                    this.RaisePropertyChanged("SolvedFlag");
                }
            }
        }
        
        /// <summary>
        /// SouthIntersectionFlag, SouthMunicipalityFlag and SouthToStreetFlag are separate fields.
        /// Nothing here keeps them mutually exclusive, so all three may be true at once.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SouthIntersectionFlag {
            get {
                return this.SouthIntersectionFlagField;
            }
            set {
                if ((this.SouthIntersectionFlagField.Equals(value) != true)) {
                    this.SouthIntersectionFlagField = value;
                    this.RaisePropertyChanged("SouthIntersectionFlag");
                }
            }
        }
        
        /// <summary>
        /// SouthMunicipalityFlag uses the same three-state rule, so clearing it back to null counts
        /// as a change when it held true or false.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SouthMunicipalityFlag {
            get {
                return this.SouthMunicipalityFlagField;
            }
            set {
                if ((this.SouthMunicipalityFlagField.Equals(value) != true)) {
                    this.SouthMunicipalityFlagField = value;
                    this.RaisePropertyChanged("SouthMunicipalityFlag");
                }
            }
        }
        
        /// <summary>
        /// SouthToStreetFlag raises its notification only when the stored and incoming values
        /// differ under Nullable Equals.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SouthToStreetFlag {
            get {
                return this.SouthToStreetFlagField;
            }
            set {
                if ((this.SouthToStreetFlagField.Equals(value) != true)) {
                    this.SouthToStreetFlagField = value;
                    this.RaisePropertyChanged("SouthToStreetFlag");
                }
            }
        }
        
        /// <summary>
        /// SpecialArea is stored as given. Empty text and null are different references, so
        /// switching between them raises the notification.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SpecialArea {
            get {
                return this.SpecialAreaField;
            }
            set {
                if ((object.ReferenceEquals(this.SpecialAreaField, value) != true)) {
                    this.SpecialAreaField = value;
                    this.RaisePropertyChanged("SpecialArea");
                }
            }
        }
        
        /// <summary>
        /// SpecialConditions, SpecialConditions2 and SpecialConditions3 are three unrelated slots.
        /// Clearing the first does not move the others up.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SpecialConditions {
            get {
                return this.SpecialConditionsField;
            }
            set {
                if ((object.ReferenceEquals(this.SpecialConditionsField, value) != true)) {
                    this.SpecialConditionsField = value;
                    this.RaisePropertyChanged("SpecialConditions");
                }
            }
        }
        
        /// <summary>
        /// SpecialConditions2 compares by reference, like the other string members, before writing
        /// and notifying.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SpecialConditions2 {
            get {
                return this.SpecialConditions2Field;
            }
            set {
                if ((object.ReferenceEquals(this.SpecialConditions2Field, value) != true)) {
                    this.SpecialConditions2Field = value;
                    this.RaisePropertyChanged("SpecialConditions2");
                }
            }
        }
        
        /// <summary>
        /// SpecialConditions3 has no link to the other two condition slots. Any of the three may be
        /// null while the rest hold text.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SpecialConditions3 {
            get {
                return this.SpecialConditions3Field;
            }
            set {
                if ((object.ReferenceEquals(this.SpecialConditions3Field, value) != true)) {
                    this.SpecialConditions3Field = value;
                    this.RaisePropertyChanged("SpecialConditions3");
                }
            }
        }
        
        /// <summary>
        /// SpecialDeerFlag is not tied to TotalDeer. A true flag beside a null or zero count is
        /// accepted as it stands.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SpecialDeerFlag {
            get {
                return this.SpecialDeerFlagField;
            }
            set {
                if ((this.SpecialDeerFlagField.Equals(value) != true)) {
                    this.SpecialDeerFlagField = value;
                    this.RaisePropertyChanged("SpecialDeerFlag");
                }
            }
        }
        
        /// <summary>
        /// SpecialFleePoliceFlag follows the three-state nullable rule. Null is unset and is not
        /// read as false.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SpecialFleePoliceFlag {
            get {
                return this.SpecialFleePoliceFlagField;
            }
            set {
                if ((this.SpecialFleePoliceFlagField.Equals(value) != true)) {
                    this.SpecialFleePoliceFlagField = value;
                    this.RaisePropertyChanged("SpecialFleePoliceFlag");
                }
            }
        }
        
        /// <summary>
        /// SpecialJurisdiction is free text, stored and serialized under its own name with no
        /// checks.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SpecialJurisdiction {
            get {
                return this.SpecialJurisdictionField;
            }
            set {
                if ((object.ReferenceEquals(this.SpecialJurisdictionField, value) != true)) {
                    this.SpecialJurisdictionField = value;
                    this.RaisePropertyChanged("SpecialJurisdiction");
                }
            }
        }
        
        /// <summary>
        /// SpecialLocationCode is kept as a string, so leading zeros or letters are preserved
        /// exactly as supplied.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SpecialLocationCode {
            get {
                return this.SpecialLocationCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.SpecialLocationCodeField, value) != true)) {
                    this.SpecialLocationCodeField = value;
                    this.RaisePropertyChanged("SpecialLocationCode");
                }
            }
        }
        
        /// <summary>
        /// SpecialNoneFlag is not linked to the other Special flags. Setting it to true leaves
        /// SpecialDeerFlag, SpecialFleePoliceFlag and SpecialSchoolBusFlag as they were.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SpecialNoneFlag {
            get {
                return this.SpecialNoneFlagField;
            }
            set {
                if ((this.SpecialNoneFlagField.Equals(value) != true)) {
                    this.SpecialNoneFlagField = value;
                    this.RaisePropertyChanged("SpecialNoneFlag");
                }
            }
        }
        
        /// <summary>
        /// SpecialSchoolBusFlag changes only its own field and raises only its own name.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SpecialSchoolBusFlag {
            get {
                return this.SpecialSchoolBusFlagField;
            }
            set {
                if ((this.SpecialSchoolBusFlagField.Equals(value) != true)) {
                    this.SpecialSchoolBusFlagField = value;
                    this.RaisePropertyChanged("SpecialSchoolBusFlag");
                }
            }
        }
        
        /// <summary>
        /// SpecialStudy stores whatever string is assigned, and the same reference assigned again
        /// raises nothing.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SpecialStudy {
            get {
                return this.SpecialStudyField;
            }
            set {
                if ((object.ReferenceEquals(this.SpecialStudyField, value) != true)) {
                    this.SpecialStudyField = value;
                    this.RaisePropertyChanged("SpecialStudy");
                }
            }
        }
        
        /// <summary>
        /// SpecialZone is plain text, with no cross-check against SpecialArea or
        /// SpecialJurisdiction.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SpecialZone {
            get {
                return this.SpecialZoneField;
            }
            set {
                if ((object.ReferenceEquals(this.SpecialZoneField, value) != true)) {
                    this.SpecialZoneField = value;
                    this.RaisePropertyChanged("SpecialZone");
                }
            }
        }
        
        /// <summary>
        /// SpeedLimit is text, while SpeedLimit1 and SpeedLimit2 are nullable integers. All three
        /// are stored separately, and none is derived from another.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SpeedLimit {
            get {
                return this.SpeedLimitField;
            }
            set {
                if ((object.ReferenceEquals(this.SpeedLimitField, value) != true)) {
                    this.SpeedLimitField = value;
                    this.RaisePropertyChanged("SpeedLimit");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> SpeedLimit1 {
            get {
                return this.SpeedLimit1Field;
            }
            set {
                // Integers are compared by value. Stored 0 against incoming null differs, so
                // clearing a zero raises the event, while stored 35 against incoming 35 does not.
                if ((this.SpeedLimit1Field.Equals(value) != true)) {
                    this.SpeedLimit1Field = value;
                    this.RaisePropertyChanged("SpeedLimit1");
                }
            }
        }
        
        /// <summary>
        /// SpeedLimit1Posted is a string kept apart from the integer SpeedLimit1. Writing "35" here
        /// does not set SpeedLimit1 to 35.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SpeedLimit1Posted {
            get {
                return this.SpeedLimit1PostedField;
            }
            set {
                if ((object.ReferenceEquals(this.SpeedLimit1PostedField, value) != true)) {
                    this.SpeedLimit1PostedField = value;
                    this.RaisePropertyChanged("SpeedLimit1Posted");
                }
            }
        }
        
        /// <summary>
        /// SpeedLimit2 accepts any int, including negatives, because the setter does no range
        /// check.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> SpeedLimit2 {
            get {
                return this.SpeedLimit2Field;
            }
            set {
                if ((this.SpeedLimit2Field.Equals(value) != true)) {
                    this.SpeedLimit2Field = value;
                    this.RaisePropertyChanged("SpeedLimit2");
                }
            }
        }
        
        /// <summary>
        /// SpeedLimit2Posted, like SpeedLimit1Posted, is text and is never parsed.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SpeedLimit2Posted {
            get {
                return this.SpeedLimit2PostedField;
            }
            set {
                if ((object.ReferenceEquals(this.SpeedLimit2PostedField, value) != true)) {
                    this.SpeedLimit2PostedField = value;
                    this.RaisePropertyChanged("SpeedLimit2Posted");
                }
            }
        }
        
        /// <summary>
        /// StationPrecinct is stored unchanged, and the serializer uses the property name as its
        /// element name.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StationPrecinct {
            get {
                return this.StationPrecinctField;
            }
            set {
                if ((object.ReferenceEquals(this.StationPrecinctField, value) != true)) {
                    this.StationPrecinctField = value;
                    this.RaisePropertyChanged("StationPrecinct");
                }
            }
        }
        
        /// <summary>
        /// StreetEnd1 and StreetEnd2 are independent strings. Assigning one leaves the other
        /// untouched.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StreetEnd1 {
            get {
                return this.StreetEnd1Field;
            }
            set {
                if ((object.ReferenceEquals(this.StreetEnd1Field, value) != true)) {
                    this.StreetEnd1Field = value;
                    this.RaisePropertyChanged("StreetEnd1");
                }
            }
        }
        
        /// <summary>
        /// StreetEnd2 follows the reference-comparison rule, so an equal but distinct string
        /// instance still notifies.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StreetEnd2 {
            get {
                return this.StreetEnd2Field;
            }
            set {
                if ((object.ReferenceEquals(this.StreetEnd2Field, value) != true)) {
                    this.StreetEnd2Field = value;
                    this.RaisePropertyChanged("StreetEnd2");
                }
            }
        }
        
        /// <summary>
        /// StrikingUnattendedVehicleFlag is a three-state flag with no effect on any other member.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> StrikingUnattendedVehicleFlag {
            get {
                return this.StrikingUnattendedVehicleFlagField;
            }
            set {
                if ((this.StrikingUnattendedVehicleFlagField.Equals(value) != true)) {
                    this.StrikingUnattendedVehicleFlagField = value;
                    this.RaisePropertyChanged("StrikingUnattendedVehicleFlag");
                }
            }
        }
        
        /// <summary>
        /// No setter here reads SubmittedFlag, so the object stays fully writable after it is set
        /// to true.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SubmittedFlag {
            get {
                return this.SubmittedFlagField;
            }
            set {
                if ((this.SubmittedFlagField.Equals(value) != true)) {
                    this.SubmittedFlagField = value;
                    this.RaisePropertyChanged("SubmittedFlag");
                }
            }
        }
        
        /// <summary>
        /// SubsequentHarmfulEvent holds free text and is written only when the incoming reference
        /// differs from the stored one.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SubsequentHarmfulEvent {
            get {
                return this.SubsequentHarmfulEventField;
            }
            set {
                if ((object.ReferenceEquals(this.SubsequentHarmfulEventField, value) != true)) {
                    this.SubsequentHarmfulEventField = value;
                    this.RaisePropertyChanged("SubsequentHarmfulEvent");
                }
            }
        }
        
        /// <summary>
        /// SupervisorIdentification, SupervisorName and SupervisorRank are separate strings.
        /// Nothing keeps them filled together.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SupervisorIdentification {
            get {
                return this.SupervisorIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.SupervisorIdentificationField, value) != true)) {
                    this.SupervisorIdentificationField = value;
                    this.RaisePropertyChanged("SupervisorIdentification");
                }
            }
        }
        
        /// <summary>
        /// SupervisorName raises its notification with this exact literal, so listeners must match
        /// the name character for character.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SupervisorName {
            get {
                return this.SupervisorNameField;
            }
            set {
                if ((object.ReferenceEquals(this.SupervisorNameField, value) != true)) {
                    this.SupervisorNameField = value;
                    this.RaisePropertyChanged("SupervisorName");
                }
            }
        }
        
        /// <summary>
        /// SupervisorRank is stored as given, with no list of allowed values.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SupervisorRank {
            get {
                return this.SupervisorRankField;
            }
            set {
                if ((object.ReferenceEquals(this.SupervisorRankField, value) != true)) {
                    this.SupervisorRankField = value;
                    this.RaisePropertyChanged("SupervisorRank");
                }
            }
        }
        
        /// <summary>
        /// SupplementCaseNumber is not tied to SupplementFlag. Setting a case number leaves the
        /// flag null or as it was.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SupplementCaseNumber {
            get {
                return this.SupplementCaseNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.SupplementCaseNumberField, value) != true)) {
                    this.SupplementCaseNumberField = value;
                    this.RaisePropertyChanged("SupplementCaseNumber");
                }
            }
        }
        
        /// <summary>
        /// SupplementFlag follows the three-state rule. Moving from null to false counts as a
        /// change and raises the event.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SupplementFlag {
            get {
                return this.SupplementFlagField;
            }
            set {
                if ((this.SupplementFlagField.Equals(value) != true)) {
                    this.SupplementFlagField = value;
                    this.RaisePropertyChanged("SupplementFlag");
                }
            }
        }
        
        /// <summary>
        /// SurfaceConditionOther is free text and is neither checked nor trimmed.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SurfaceConditionOther {
            get {
                return this.SurfaceConditionOtherField;
            }
            set {
                if ((object.ReferenceEquals(this.SurfaceConditionOtherField, value) != true)) {
                    this.SurfaceConditionOtherField = value;
                    this.RaisePropertyChanged("SurfaceConditionOther");
                }
            }
        }
        
        /// <summary>
        /// TableID is a string compared by reference like the others, so two equal identifiers held
        /// in different instances still notify.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TableID {
            get {
                return this.TableIDField;
            }
            set {
                if ((object.ReferenceEquals(this.TableIDField, value) != true)) {
                    this.TableIDField = value;
                    this.RaisePropertyChanged("TableID");
                }
            }
        }
        
        /// <summary>
        /// The nullable date-time stays null until assigned, and null is kept separate from
        /// DateTime.MinValue.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TimeAmbulanceArrived {
            get {
                return this.TimeAmbulanceArrivedField;
            }
            set {
                // DateTime equality compares ticks only. A value that differs from the stored one
                // only in Kind, Utc against Local with the same ticks, counts as no change and is
                // neither stored nor announced.
                if ((this.TimeAmbulanceArrivedField.Equals(value) != true)) {
                    this.TimeAmbulanceArrivedField = value;
                    this.RaisePropertyChanged("TimeAmbulanceArrived");
                }
            }
        }
        
        /// <summary>
        /// TimeArrived is a string, unlike the nullable date-time members, and the setter does no
        /// parsing or format check.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TimeArrived {
            get {
                return this.TimeArrivedField;
            }
            set {
                if ((object.ReferenceEquals(this.TimeArrivedField, value) != true)) {
                    this.TimeArrivedField = value;
                    this.RaisePropertyChanged("TimeArrived");
                }
            }
        }
        
        /// <summary>
        /// TimeCleared is also text. Nothing here orders it against TimeArrived or any other time
        /// member.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TimeCleared {
            get {
                return this.TimeClearedField;
            }
            set {
                if ((object.ReferenceEquals(this.TimeClearedField, value) != true)) {
                    this.TimeClearedField = value;
                    this.RaisePropertyChanged("TimeCleared");
                }
            }
        }
        
        /// <summary>
        /// TimeEMSNotified follows the same tick-only comparison as TimeAmbulanceArrived before
        /// writing and notifying.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TimeEMSNotified {
            get {
                return this.TimeEMSNotifiedField;
            }
            set {
                if ((this.TimeEMSNotifiedField.Equals(value) != true)) {
                    this.TimeEMSNotifiedField = value;
                    this.RaisePropertyChanged("TimeEMSNotified");
                }
            }
        }
        
        /// <summary>
        /// TimeNotified is text, kept apart from the date-time TimeEMSNotified, and neither is
        /// derived from the other.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TimeNotified {
            get {
                return this.TimeNotifiedField;
            }
            set {
                if ((object.ReferenceEquals(this.TimeNotifiedField, value) != true)) {
                    this.TimeNotifiedField = value;
                    this.RaisePropertyChanged("TimeNotified");
                }
            }
        }
        
        /// <summary>
        /// TimeOfficerArrived is not checked against TimeEMSNotified or TimeAmbulanceArrived, so
        /// any order of times is accepted.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TimeOfficerArrived {
            get {
                return this.TimeOfficerArrivedField;
            }
            set {
                if ((this.TimeOfficerArrivedField.Equals(value) != true)) {
                    this.TimeOfficerArrivedField = value;
                    this.RaisePropertyChanged("TimeOfficerArrived");
                }
            }
        }
        
        /// <summary>
        /// TollRoadFlag affects only its own field. Null, true and false are all stored as given.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> TollRoadFlag {
            get {
                return this.TollRoadFlagField;
            }
            set {
                if ((this.TollRoadFlagField.Equals(value) != true)) {
                    this.TollRoadFlagField = value;
                    this.RaisePropertyChanged("TollRoadFlag");
                }
            }
        }
        
        /// <summary>
        /// TotalBuses is a string, whereas TotalTrailers and most other totals are nullable
        /// integers. No conversion happens between them.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TotalBuses {
            get {
                return this.TotalBusesField;
            }
            set {
                if ((object.ReferenceEquals(this.TotalBusesField, value) != true)) {
                    this.TotalBusesField = value;
                    this.RaisePropertyChanged("TotalBuses");
                }
            }
        }
        
        /// <summary>
        /// TotalDeer is a nullable int compared by value, and 0 and null are distinct here.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> TotalDeer {
            get {
                return this.TotalDeerField;
            }
            set {
                if ((this.TotalDeerField.Equals(value) != true)) {
                    this.TotalDeerField = value;
                    this.RaisePropertyChanged("TotalDeer");
                }
            }
        }
        
        /// <summary>
        /// TotalEstimatedDamage is text, so it is not compared with Under1000Flag. A flag set to
        /// true beside a large amount is stored unchanged.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TotalEstimatedDamage {
            get {
                return this.TotalEstimatedDamageField;
            }
            set {
                if ((object.ReferenceEquals(this.TotalEstimatedDamageField, value) != true)) {
                    this.TotalEstimatedDamageField = value;
                    this.RaisePropertyChanged("TotalEstimatedDamage");
                }
            }
        }
        
        /// <summary>
        /// The setter does no range check, so a TotalFatalities of -1 is stored and serialized as
        /// given.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> TotalFatalities {
            get {
                return this.TotalFatalitiesField;
            }
            set {
                if ((this.TotalFatalitiesField.Equals(value) != true)) {
                    this.TotalFatalitiesField = value;
                    this.RaisePropertyChanged("TotalFatalities");
                }
            }
        }
        
        /// <summary>
        /// TotalInjuries is independent of TotalPeople and the other counts.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> TotalInjuries {
            get {
                return this.TotalInjuriesField;
            }
            set {
                if ((this.TotalInjuriesField.Equals(value) != true)) {
                    this.TotalInjuriesField = value;
                    this.RaisePropertyChanged("TotalInjuries");
                }
            }
        }
        
        /// <summary>
        /// TotalLanesText stores lanes as text, so "2" and "two" are both kept as written.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TotalLanesText {
            get {
                return this.TotalLanesTextField;
            }
            set {
                if ((object.ReferenceEquals(this.TotalLanesTextField, value) != true)) {
                    this.TotalLanesTextField = value;
                    this.RaisePropertyChanged("TotalLanesText");
                }
            }
        }
        
        /// <summary>
        /// TotalMinutes has no link to the time members. Changing TimeArrived or TimeCleared does
        /// not recompute it.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> TotalMinutes {
            get {
                return this.TotalMinutesField;
            }
            set {
                if ((this.TotalMinutesField.Equals(value) != true)) {
                    this.TotalMinutesField = value;
                    this.RaisePropertyChanged("TotalMinutes");
                }
            }
        }
        
        /// <summary>
        /// TotalNonMotorist is a nullable count compared by value, so reassigning the same number
        /// raises nothing.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> TotalNonMotorist {
            get {
                return this.TotalNonMotoristField;
            }
            set {
                if ((this.TotalNonMotoristField.Equals(value) != true)) {
                    this.TotalNonMotoristField = value;
                    this.RaisePropertyChanged("TotalNonMotorist");
                }
            }
        }
        
        /// <summary>
        /// TotalPeople is not computed from the other totals. Two injured and one uninjured can sit
        /// beside a TotalPeople of 5 without complaint.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> TotalPeople {
            get {
                return this.TotalPeopleField;
            }
            set {
                if ((this.TotalPeopleField.Equals(value) != true)) {
                    this.TotalPeopleField = value;
                    this.RaisePropertyChanged("TotalPeople");
                }
            }
        }
        
        /// <summary>
        /// TotalTrailers is an integer, while the nearby TotalTrucks is a string. Each follows its
        /// own comparison rule.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> TotalTrailers {
            get {
                return this.TotalTrailersField;
            }
            set {
                if ((this.TotalTrailersField.Equals(value) != true)) {
                    this.TotalTrailersField = value;
                    this.RaisePropertyChanged("TotalTrailers");
                }
            }
        }
        
        /// <summary>
        /// TotalTrucks compares by reference, so setting the same text from a new string instance
        /// still raises the event.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TotalTrucks {
            get {
                return this.TotalTrucksField;
            }
            set {
                if ((object.ReferenceEquals(this.TotalTrucksField, value) != true)) {
                    this.TotalTrucksField = value;
                    this.RaisePropertyChanged("TotalTrucks");
                }
            }
        }
        
        /// <summary>
        /// TotalUninjured has no check against TotalInjuries or TotalFatalities.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> TotalUninjured {
            get {
                return this.TotalUninjuredField;
            }
            set {
                if ((this.TotalUninjuredField.Equals(value) != true)) {
                    this.TotalUninjuredField = value;
                    this.RaisePropertyChanged("TotalUninjured");
                }
            }
        }
        
        /// <summary>
        /// TotalVehicles is not tied to UnitsInvolved, and the two may hold different numbers.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> TotalVehicles {
            get {
                return this.TotalVehiclesField;
            }
            set {
                if ((this.TotalVehiclesField.Equals(value) != true)) {
                    this.TotalVehiclesField = value;
                    this.RaisePropertyChanged("TotalVehicles");
                }
            }
        }
        
        /// <summary>
        /// TowAwayFlag and TowedFlag are separate fields. Setting one leaves the other as it was.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> TowAwayFlag {
            get {
                return this.TowAwayFlagField;
            }
            set {
                if ((this.TowAwayFlagField.Equals(value) != true)) {
                    this.TowAwayFlagField = value;
                    this.RaisePropertyChanged("TowAwayFlag");
                }
            }
        }
        
        /// <summary>
        /// TowedFlag is also unrelated to TrailerTowedFlag, so each must be set on its own.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> TowedFlag {
            get {
                return this.TowedFlagField;
            }
            set {
                if ((this.TowedFlagField.Equals(value) != true)) {
                    this.TowedFlagField = value;
                    this.RaisePropertyChanged("TowedFlag");
                }
            }
        }
        
        /// <summary>
        /// TownshipFlag does not require TownshipText to be filled, and the reverse holds too.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> TownshipFlag {
            get {
                return this.TownshipFlagField;
            }
            set {
                if ((this.TownshipFlagField.Equals(value) != true)) {
                    this.TownshipFlagField = value;
                    this.RaisePropertyChanged("TownshipFlag");
                }
            }
        }
        
        /// <summary>
        /// TownshipText is free text stored as given.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TownshipText {
            get {
                return this.TownshipTextField;
            }
            set {
                if ((object.ReferenceEquals(this.TownshipTextField, value) != true)) {
                    this.TownshipTextField = value;
                    this.RaisePropertyChanged("TownshipText");
                }
            }
        }
        
        /// <summary>
        /// TrafficControl is a nullable bool, while TrafficControl2 and the other traffic-control
        /// members are strings.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> TrafficControl {
            get {
                return this.TrafficControlField;
            }
            set {
                if ((this.TrafficControlField.Equals(value) != true)) {
                    this.TrafficControlField = value;
                    this.RaisePropertyChanged("TrafficControl");
                }
            }
        }
        
        /// <summary>
        /// TrafficControl2 is not derived from TrafficControl, and the two may disagree.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TrafficControl2 {
            get {
                return this.TrafficControl2Field;
            }
            set {
                if ((object.ReferenceEquals(this.TrafficControl2Field, value) != true)) {
                    this.TrafficControl2Field = value;
                    this.RaisePropertyChanged("TrafficControl2");
                }
            }
        }
        
        /// <summary>
        /// TrafficControlFunctioning and TrafficControlOperating are separate text fields with no
        /// check between them.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TrafficControlFunctioning {
            get {
                return this.TrafficControlFunctioningField;
            }
            set {
                if ((object.ReferenceEquals(this.TrafficControlFunctioningField, value) != true)) {
                    this.TrafficControlFunctioningField = value;
                    this.RaisePropertyChanged("TrafficControlFunctioning");
                }
            }
        }
        
        /// <summary>
        /// TrafficControlOperating raises its own name only, even when TrafficControlFunctioning
        /// holds the same text.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TrafficControlOperating {
            get {
                return this.TrafficControlOperatingField;
            }
            set {
                if ((object.ReferenceEquals(this.TrafficControlOperatingField, value) != true)) {
                    this.TrafficControlOperatingField = value;
                    this.RaisePropertyChanged("TrafficControlOperating");
                }
            }
        }
        
        /// <summary>
        /// TrafficControlType is free text and is not validated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TrafficControlType {
            get {
                return this.TrafficControlTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.TrafficControlTypeField, value) != true)) {
                    this.TrafficControlTypeField = value;
                    this.RaisePropertyChanged("TrafficControlType");
                }
            }
        }
        
        /// <summary>
        /// TrafficDetour is stored as supplied. Null and empty are distinct references and both
        /// count as values.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TrafficDetour {
            get {
                return this.TrafficDetourField;
            }
            set {
                if ((object.ReferenceEquals(this.TrafficDetourField, value) != true)) {
                    this.TrafficDetourField = value;
                    this.RaisePropertyChanged("TrafficDetour");
                }
            }
        }
        
        /// <summary>
        /// Trafficway follows the common string rule: it is written and announced only when the
        /// reference changes.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Trafficway {
            get {
                return this.TrafficwayField;
            }
            set {
                if ((object.ReferenceEquals(this.TrafficwayField, value) != true)) {
                    this.TrafficwayField = value;
                    this.RaisePropertyChanged("Trafficway");
                }
            }
        }
        
        /// <summary>
        /// TrailerTowedFlag does not update TotalTrailers. A true flag beside a null count is
        /// accepted.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> TrailerTowedFlag {
            get {
                return this.TrailerTowedFlagField;
            }
            set {
                if ((this.TrailerTowedFlagField.Equals(value) != true)) {
                    this.TrailerTowedFlagField = value;
                    this.RaisePropertyChanged("TrailerTowedFlag");
                }
            }
        }
        
        /// <summary>
        /// TrainFlag is a three-state nullable flag with no side effects.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> TrainFlag {
            get {
                return this.TrainFlagField;
            }
            set {
                if ((this.TrainFlagField.Equals(value) != true)) {
                    this.TrainFlagField = value;
                    this.RaisePropertyChanged("TrainFlag");
                }
            }
        }
        
        /// <summary>
        /// TruckBusFlag is independent of TotalTrucks and TotalBuses.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> TruckBusFlag {
            get {
                return this.TruckBusFlagField;
            }
            set {
                if ((this.TruckBusFlagField.Equals(value) != true)) {
                    this.TruckBusFlagField = value;
                    this.RaisePropertyChanged("TruckBusFlag");
                }
            }
        }
        
        /// <summary>
        /// TypeCollisionOther is free text for collision details, not checked against any list.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TypeCollisionOther {
            get {
                return this.TypeCollisionOtherField;
            }
            set {
                if ((object.ReferenceEquals(this.TypeCollisionOtherField, value) != true)) {
                    this.TypeCollisionOtherField = value;
                    this.RaisePropertyChanged("TypeCollisionOther");
                }
            }
        }
        
        /// <summary>
        /// TypeShoulder is stored unchanged and serialized under its own name.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TypeShoulder {
            get {
                return this.TypeShoulderField;
            }
            set {
                if ((object.ReferenceEquals(this.TypeShoulderField, value) != true)) {
                    this.TypeShoulderField = value;
                    this.RaisePropertyChanged("TypeShoulder");
                }
            }
        }
        
        /// <summary>
        /// TypeSupplemental is not linked to SupplementFlag or SupplementCaseNumber.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TypeSupplemental {
            get {
                return this.TypeSupplementalField;
            }
            set {
                if ((object.ReferenceEquals(this.TypeSupplementalField, value) != true)) {
                    this.TypeSupplementalField = value;
                    this.RaisePropertyChanged("TypeSupplemental");
                }
            }
        }
        
        /// <summary>
        /// TypeSurfaceOther is separate from SurfaceConditionOther, and assigning one does not copy
        /// into the other.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TypeSurfaceOther {
            get {
                return this.TypeSurfaceOtherField;
            }
            set {
                if ((object.ReferenceEquals(this.TypeSurfaceOtherField, value) != true)) {
                    this.TypeSurfaceOtherField = value;
                    this.RaisePropertyChanged("TypeSurfaceOther");
                }
            }
        }
        
        /// <summary>
        /// UD10FormNumber is kept as a string, so its exact characters, leading zeros included, are
        /// preserved.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UD10FormNumber {
            get {
                return this.UD10FormNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.UD10FormNumberField, value) != true)) {
                    this.UD10FormNumberField = value;
                    this.RaisePropertyChanged("UD10FormNumber");
                }
            }
        }
        
        /// <summary>
        /// Under1000Flag is a three-state flag that is never computed from TotalEstimatedDamage.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Under1000Flag {
            get {
                return this.Under1000FlagField;
            }
            set {
                if ((this.Under1000FlagField.Equals(value) != true)) {
                    this.Under1000FlagField = value;
                    this.RaisePropertyChanged("Under1000Flag");
                }
            }
        }
        
        /// <summary>
        /// UnitError holds text that is stored and serialized as given. Nothing here reads it back.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UnitError {
            get {
                return this.UnitErrorField;
            }
            set {
                if ((object.ReferenceEquals(this.UnitErrorField, value) != true)) {
                    this.UnitErrorField = value;
                    this.RaisePropertyChanged("UnitError");
                }
            }
        }
        
        /// <summary>
        /// UnitsInvolved accepts any int, zero and negatives included, and compares by value before
        /// notifying.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> UnitsInvolved {
            get {
                return this.UnitsInvolvedField;
            }
            set {
                if ((this.UnitsInvolvedField.Equals(value) != true)) {
                    this.UnitsInvolvedField = value;
                    this.RaisePropertyChanged("UnitsInvolved");
                }
            }
        }
        
        /// <summary>
        /// UnknownTimeFlag does not clear or override the time members. Setting it to true leaves
        /// TimeArrived and the others as they were.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> UnknownTimeFlag {
            get {
                return this.UnknownTimeFlagField;
            }
            set {
                if ((this.UnknownTimeFlagField.Equals(value) != true)) {
                    this.UnknownTimeFlagField = value;
                    this.RaisePropertyChanged("UnknownTimeFlag");
                }
            }
        }
        
        /// <summary>
        /// UrbanRural is free text with no fixed set of values enforced.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UrbanRural {
            get {
                return this.UrbanRuralField;
            }
            set {
                if ((object.ReferenceEquals(this.UrbanRuralField, value) != true)) {
                    this.UrbanRuralField = value;
                    this.RaisePropertyChanged("UrbanRural");
                }
            }
        }
        
        /// <summary>
        /// The Vehicle1Circumstance flags are separate fields. Setting one never changes another,
        /// and several may be true together.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle1Circumstance10Flag {
            get {
                return this.Vehicle1Circumstance10FlagField;
            }
            set {
                if ((this.Vehicle1Circumstance10FlagField.Equals(value) != true)) {
                    this.Vehicle1Circumstance10FlagField = value;
                    this.RaisePropertyChanged("Vehicle1Circumstance10Flag");
                }
            }
        }
        
        /// <summary>
        /// Vehicle1Circumstance11Flag follows the same three-state nullable rule as the other
        /// circumstance flags.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle1Circumstance11Flag {
            get {
                return this.Vehicle1Circumstance11FlagField;
            }
            set {
                if ((this.Vehicle1Circumstance11FlagField.Equals(value) != true)) {
                    this.Vehicle1Circumstance11FlagField = value;
                    this.RaisePropertyChanged("Vehicle1Circumstance11Flag");
                }
            }
        }
        
        /// <summary>
        /// Vehicle1Circumstance12Flag raises its notification only when Nullable Equals reports a
        /// difference.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle1Circumstance12Flag {
            get {
                return this.Vehicle1Circumstance12FlagField;
            }
            set {
                if ((this.Vehicle1Circumstance12FlagField.Equals(value) != true)) {
                    this.Vehicle1Circumstance12FlagField = value;
                    this.RaisePropertyChanged("Vehicle1Circumstance12Flag");
                }
            }
        }
        
        /// <summary>
        /// Vehicle1Circumstance13Flag treats null as unset, so assigning false after null counts as
        /// a change.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle1Circumstance13Flag {
            get {
                return this.Vehicle1Circumstance13FlagField;
            }
            set {
                if ((this.Vehicle1Circumstance13FlagField.Equals(value) != true)) {
                    this.Vehicle1Circumstance13FlagField = value;
                    this.RaisePropertyChanged("Vehicle1Circumstance13Flag");
                }
            }
        }
        
        /// <summary>
        /// Vehicle1Circumstance14Flag is serialized under this exact name, so renaming it changes
        /// the data contract.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Vehicle1Circumstance14Flag {
            get {
                return this.Vehicle1Circumstance14FlagField;
            }
            set {
                // As with every nullable member, reassigning the stored value, true over true,
                // returns without writing the field or raising anything.
                if ((this.Vehicle1Circumstance14FlagField.Equals(value) != true)) {
                    this.Vehicle1Circumstance14FlagField = value;
                    this.RaisePropertyChanged("Vehicle1Circumstance14Flag");
                }
            }
        }
    }
}
