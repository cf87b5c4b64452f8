/*
 * Holds part of the DMV data contract as public properties, each typed as Nullable<bool>,
 * Nullable<int>, Nullable<DateTime> or string. Every getter returns its backing field unchanged.
 * Every setter has the same three steps: test the incoming value against the stored one, assign
 * it, then call RaisePropertyChanged with the property's own name as a literal. Nullable members
 * are tested with Nullable<T>.Equals, which compares values, and string members with
 * object.ReferenceEquals, which compares identity. A notice therefore means a new value was
 * stored, but for strings not always that the text differs.
 */
namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference {
    public partial class DMV : ApiEntityRoot {
        
        /// <summary>
        /// Only the properties below carry DataMember, so the serializer reads and writes through
        /// the getters and setters, and these fields never appear on the wire themselves. Every
        /// field starts as null. A fresh instance therefore sends each member as nil, since
        /// EmitDefaultValue is left at its default. Deserializing assigns through the setters, so
        /// each member that arrives with a non-null value raises its change notice during the read.
        /// </summary>
        /// <summary>
        /// Null means no arrival time was recorded.
        /// </summary>
        /// <summary>
        /// Null means no route number was supplied, which is distinct from 0. The suffix is kept
        /// apart in IntersectionRouteSuffix as text.
        /// </summary>
        /// <summary>
        /// With no Name given, the element name on the wire is the property name. Renaming a
        /// property therefore changes the contract the service expects, even though renaming its
        /// backing field does not. With no Order given, the serializer sends these members after
        /// the base class members, sorted by ordinal string comparison. Capitals sort before lower
        /// case, which is why InOrNear comes before IncompleteFlag and LandUse before
        /// LandmarkRoadwayNameorRouteNumber1. Adding a member moves it into that sorted place
        /// rather than to the end.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> HazardousMaterialsFlag {
            // Returns the stored Nullable<bool> with no default put in place of null, so callers
            // see all three states: null, false and true. A test such as if
            // (x.HazardousMaterialsFlag) won't compile; callers need == true, .Value or
            // GetValueOrDefault(), and .Value throws when the member is null.
            get {
                return this.HazardousMaterialsFlagField;
            }
            set {
                // Nullable<bool>.Equals first checks presence, then the value. Field null and
                // value false: false is present and the field isn't, so they are unequal and the
                // value is stored and announced. Field false and value false: equal, so nothing
                // happens. Field null and value null: equal, so clearing an already empty member
                // is silent.
                if ((this.HazardousMaterialsFlagField.Equals(value) != true)) {
                    // The field is written before the notice goes out, so a handler that reads
                    // HazardousMaterialsFlag while handling the notice sees the new value.
                    // Swapping these two lines would give handlers the old one.
                    this.HazardousMaterialsFlagField = value;
                    // The name is a string literal that isn't checked against the property.
                    // Renaming the property without editing this literal leaves the notice
                    // carrying the old name, and listeners that match on the new name would miss
                    // it.
                    this.RaisePropertyChanged("HazardousMaterialsFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HazardousMaterialsText {
            // Returns the same string instance that was stored, so writing the value just read
            // back into the property passes an identical reference and raises no notice.
            get {
                return this.HazardousMaterialsTextField;
            }
            set {
                // object.ReferenceEquals compares identity, not text. Same instance, or both null:
                // the setter does nothing. Two distinct instances with equal characters, such as a
                // literal and a string built at run time by StringBuilder.ToString(), count as
                // different, so the field is replaced and the notice fires even though the text is
                // the same. An empty string and null also count as different.
                if ((object.ReferenceEquals(this.HazardousMaterialsTextField, value) != true)) {
                    this.HazardousMaterialsTextField = value;
                    this.RaisePropertyChanged("HazardousMaterialsText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HighwayClassification {
            get {
                return this.HighwayClassificationField;
            }
            set {
                // No content check happens here. Empty, whitespace-only or very long text is
                // stored exactly as given, so any trimming or validation has to be done before the
                // assignment.
                if ((object.ReferenceEquals(this.HighwayClassificationField, value) != true)) {
                    this.HighwayClassificationField = value;
                    this.RaisePropertyChanged("HighwayClassification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HighwayNumber {
            get {
                return this.HighwayNumberField;
            }
            set {
                // Writing back the value just read, as in x.HighwayNumber = x.HighwayNumber,
                // passes the same reference, so the guard skips both the assignment and the
                // notice.
                if ((object.ReferenceEquals(this.HighwayNumberField, value) != true)) {
                    this.HighwayNumberField = value;
                    this.RaisePropertyChanged("HighwayNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HighwayNumber2 {
            get {
                return this.HighwayNumber2Field;
            }
            set {
                // HighwayNumber2 has its own field and its own notice. Setting it leaves
                // HighwayNumber untouched, and nothing here keeps the two consistent.
                if ((object.ReferenceEquals(this.HighwayNumber2Field, value) != true)) {
                    this.HighwayNumber2Field = value;
                    this.RaisePropertyChanged("HighwayNumber2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> HighwayRelatedFlag {
            get {
                return this.HighwayRelatedFlagField;
            }
            set {
                // The argument goes to Nullable<T>.Equals(object), so it is boxed first. An empty
                // Nullable boxes to null, which is why a null value matches a null field. A
                // present value boxes as a plain bool and is compared with the stored bool.
                if ((this.HighwayRelatedFlagField.Equals(value) != true)) {
                    this.HighwayRelatedFlagField = value;
                    this.RaisePropertyChanged("HighwayRelatedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> HitAndRunFelonyFlag {
            get {
                return this.HitAndRunFelonyFlagField;
            }
            set {
                // HitAndRunFelonyFlag, HitAndRunFlag and HitAndRunMisdemeanorFlag are set
                // independently. Setting this one to true neither sets nor clears the other two,
                // and only this property's name is announced. Any rule linking the three has to be
                // applied by the caller.
                if ((this.HitAndRunFelonyFlagField.Equals(value) != true)) {
                    this.HitAndRunFelonyFlagField = value;
                    this.RaisePropertyChanged("HitAndRunFelonyFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> HitAndRunFlag {
            get {
                return this.HitAndRunFlagField;
            }
            set {
                // Each flag can be true, false or null without regard to the other hit-and-run
                // members, so any combination can be sent, including true here with both of the
                // others false.
                if ((this.HitAndRunFlagField.Equals(value) != true)) {
                    this.HitAndRunFlagField = value;
                    this.RaisePropertyChanged("HitAndRunFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> HitAndRunMisdemeanorFlag {
            get {
                return this.HitAndRunMisdemeanorFlagField;
            }
            set {
                if ((this.HitAndRunMisdemeanorFlagField.Equals(value) != true)) {
                    this.HitAndRunMisdemeanorFlagField = value;
                    this.RaisePropertyChanged("HitAndRunMisdemeanorFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HitAndRunSolved {
            get {
                return this.HitAndRunSolvedField;
            }
            set {
                // HitAndRunSolved is a string rather than a Nullable<bool> like the hit-and-run
                // flags before it. It is compared by reference, and any text at all is stored and
                // sent as given.
                if ((object.ReferenceEquals(this.HitAndRunSolvedField, value) != true)) {
                    this.HitAndRunSolvedField = value;
                    this.RaisePropertyChanged("HitAndRunSolved");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HitAndRunText {
            get {
                return this.HitAndRunTextField;
            }
            set {
                // HitAndRunText is not tied to any hit-and-run flag. Setting it doesn't set a
                // flag, and clearing a flag doesn't clear it.
                if ((object.ReferenceEquals(this.HitAndRunTextField, value) != true)) {
                    this.HitAndRunTextField = value;
                    this.RaisePropertyChanged("HitAndRunText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> HospitalArrivalTime {
            get {
                // Returns the stored Nullable<DateTime>, with its DateTimeKind kept as it was when
                // assigned. No conversion to or from UTC happens in this class.
                return this.HospitalArrivalTimeField;
            }
            set {
                // DateTime equality compares ticks only and ignores Kind. If the field holds 10:00
                // with Kind Local and 10:00 with the same ticks but Kind Utc is assigned, Equals
                // returns true, so the field keeps the Local value and no notice is raised. To
                // change only the Kind, assign null first and then the new value, which raises two
                // notices.
                if ((this.HospitalArrivalTimeField.Equals(value) != true)) {
                    // Any DateTime is accepted, including DateTime.MinValue and DateTime.MaxValue.
                    // No range check happens before the value is stored.
                    this.HospitalArrivalTimeField = value;
                    this.RaisePropertyChanged("HospitalArrivalTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HowNotified {
            get {
                return this.HowNotifiedField;
            }
            set {
                // HowNotified is compared by reference like every string member here, so setting
                // it to a fresh instance with the same text still raises a notice.
                if ((object.ReferenceEquals(this.HowNotifiedField, value) != true)) {
                    this.HowNotifiedField = value;
                    this.RaisePropertyChanged("HowNotified");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InControlledAccessHighway {
            get {
                return this.InControlledAccessHighwayField;
            }
            set {
                // InControlledAccessHighway is text, not a Nullable<bool>, so it takes any string
                // and a null field is not the same as an empty one. An empty string passed in is
                // stored and announced as a change.
                if ((object.ReferenceEquals(this.InControlledAccessHighwayField, value) != true)) {
                    this.InControlledAccessHighwayField = value;
                    this.RaisePropertyChanged("InControlledAccessHighway");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InOrNear {
            get {
                return this.InOrNearField;
            }
            set {
                // InOrNear is stored as plain text. No value is interpreted or restricted here.
                if ((object.ReferenceEquals(this.InOrNearField, value) != true)) {
                    this.InOrNearField = value;
                    this.RaisePropertyChanged("InOrNear");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IncompleteFlag {
            get {
                return this.IncompleteFlagField;
            }
            set {
                // On a fresh instance, setting IncompleteFlag to false is a real change from null,
                // so it is announced and the member then carries false instead of nil.
                if ((this.IncompleteFlagField.Equals(value) != true)) {
                    this.IncompleteFlagField = value;
                    this.RaisePropertyChanged("IncompleteFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> InjuryHeadFlag {
            get {
                return this.InjuryHeadFlagField;
            }
            set {
                // InjuryHeadFlag follows the same three-state rule: assigning null to a member
                // that holds true or false clears it and raises a notice, while assigning null
                // again raises nothing.
                if ((this.InjuryHeadFlagField.Equals(value) != true)) {
                    this.InjuryHeadFlagField = value;
                    this.RaisePropertyChanged("InjuryHeadFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InterchangeElement {
            get {
                return this.InterchangeElementField;
            }
            set {
                // InterchangeElement is a free string with no check against a fixed set. Whatever
                // the caller assigns is what gets serialized.
                if ((object.ReferenceEquals(this.InterchangeElementField, value) != true)) {
                    this.InterchangeElementField = value;
                    this.RaisePropertyChanged("InterchangeElement");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IntersectingSpeedLimit {
            get {
                return this.IntersectingSpeedLimitField;
            }
            set {
                // IntersectingSpeedLimit is text, not a number. "35" and "035" are different
                // values, and no parsing or range check happens here.
                if ((object.ReferenceEquals(this.IntersectingSpeedLimitField, value) != true)) {
                    this.IntersectingSpeedLimitField = value;
                    this.RaisePropertyChanged("IntersectingSpeedLimit");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IntersectingTrafficControlType {
            get {
                return this.IntersectingTrafficControlTypeField;
            }
            set {
                // IntersectingTrafficControlType and IntersectionTrafficControlType, further down,
                // are separate members with nearly the same name. Each has its own field and its
                // own literal in the notice, so when editing one, check that the field and the
                // literal both belong to the same property.
                if ((object.ReferenceEquals(this.IntersectingTrafficControlTypeField, value) != true)) {
                    this.IntersectingTrafficControlTypeField = value;
                    this.RaisePropertyChanged("IntersectingTrafficControlType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IntersectionDirection {
            get {
                return this.IntersectionDirectionField;
            }
            set {
                // IntersectionDirection is stored as given. No normalisation of case or spelling
                // happens before the reference comparison.
                if ((object.ReferenceEquals(this.IntersectionDirectionField, value) != true)) {
                    this.IntersectionDirectionField = value;
                    this.RaisePropertyChanged("IntersectionDirection");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IntersectionFeetFlag {
            get {
                return this.IntersectionFeetFlagField;
            }
            set {
                // IntersectionFeetFlag and IntersectionMilesFlag are independent. Both can be
                // true, both false, or both null at once, since neither setter touches the other.
                if ((this.IntersectionFeetFlagField.Equals(value) != true)) {
                    this.IntersectionFeetFlagField = value;
                    this.RaisePropertyChanged("IntersectionFeetFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IntersectionFlag {
            get {
                return this.IntersectionFlagField;
            }
            set {
                // Setting IntersectionFlag does not set or clear the other intersection members,
                // so turning it off leaves the direction, route and text values as they were.
                if ((this.IntersectionFlagField.Equals(value) != true)) {
                    this.IntersectionFlagField = value;
                    this.RaisePropertyChanged("IntersectionFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IntersectionMilesFlag {
            get {
                return this.IntersectionMilesFlagField;
            }
            set {
                // Setting IntersectionMilesFlag to true doesn't clear IntersectionFeetFlag. If the
                // two should exclude each other, the caller has to set both.
                if ((this.IntersectionMilesFlagField.Equals(value) != true)) {
                    this.IntersectionMilesFlagField = value;
                    this.RaisePropertyChanged("IntersectionMilesFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IntersectionRelated {
            get {
                return this.IntersectionRelatedField;
            }
            set {
                // IntersectionRelated is a string and is compared by reference, unlike
                // IntersectionFlag, which is a nullable bool compared by value.
                if ((object.ReferenceEquals(this.IntersectionRelatedField, value) != true)) {
                    this.IntersectionRelatedField = value;
                    this.RaisePropertyChanged("IntersectionRelated");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> IntersectionRouteNumber {
            get {
                return this.IntersectionRouteNumberField;
            }
            set {
                // Nullable<int>.Equals compares presence and then the number. Field null and value
                // 0: unequal, so 0 is stored and announced. Field 0 and value 0: equal, so nothing
                // happens. Any int is accepted, negative ones included.
                if ((this.IntersectionRouteNumberField.Equals(value) != true)) {
                    this.IntersectionRouteNumberField = value;
                    this.RaisePropertyChanged("IntersectionRouteNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IntersectionRouteSuffix {
            get {
                return this.IntersectionRouteSuffixField;
            }
            set {
                // Changing IntersectionRouteNumber leaves IntersectionRouteSuffix as it was, and
                // the reverse is also true. Clearing a route means setting both to null.
                if ((object.ReferenceEquals(this.IntersectionRouteSuffixField, value) != true)) {
                    this.IntersectionRouteSuffixField = value;
                    this.RaisePropertyChanged("IntersectionRouteSuffix");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IntersectionText {
            get {
                return this.IntersectionTextField;
            }
            set {
                // IntersectionText is stored as given, with no length limit or trimming applied
                // here.
                if ((object.ReferenceEquals(this.IntersectionTextField, value) != true)) {
                    this.IntersectionTextField = value;
                    this.RaisePropertyChanged("IntersectionText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IntersectionTrafficControlType {
            get {
                return this.IntersectionTrafficControlTypeField;
            }
            set {
                // This setter writes IntersectionTrafficControlTypeField and announces
                // "IntersectionTrafficControlType". The similarly named
                // IntersectingTrafficControlType member above is not affected.
                if ((object.ReferenceEquals(this.IntersectionTrafficControlTypeField, value) != true)) {
                    this.IntersectionTrafficControlTypeField = value;
                    this.RaisePropertyChanged("IntersectionTrafficControlType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IntersectionType {
            get {
                return this.IntersectionTypeField;
            }
            set {
                // IntersectionType and IntersectionTypeCode are two independent strings. Setting
                // one leaves the other unchanged, so they can disagree.
                if ((object.ReferenceEquals(this.IntersectionTypeField, value) != true)) {
                    this.IntersectionTypeField = value;
                    this.RaisePropertyChanged("IntersectionType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IntersectionTypeCode {
            get {
                return this.IntersectionTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.IntersectionTypeCodeField, value) != true)) {
                    this.IntersectionTypeCodeField = value;
                    this.RaisePropertyChanged("IntersectionTypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InvestigatedAtScene {
            get {
                return this.InvestigatedAtSceneField;
            }
            set {
                // InvestigatedAtScene is text rather than a flag. Any string is stored, and null
                // and empty are treated as different values.
                if ((object.ReferenceEquals(this.InvestigatedAtSceneField, value) != true)) {
                    this.InvestigatedAtSceneField = value;
                    this.RaisePropertyChanged("InvestigatedAtScene");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InvestigatingAgency {
            get {
                return this.InvestigatingAgencyField;
            }
            set {
                // InvestigatingAgency and InvestigatingAgencyType have separate fields and
                // separate notices. Neither setter fills in or checks the other.
                if ((object.ReferenceEquals(this.InvestigatingAgencyField, value) != true)) {
                    this.InvestigatingAgencyField = value;
                    this.RaisePropertyChanged("InvestigatingAgency");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InvestigatingAgencyType {
            get {
                return this.InvestigatingAgencyTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.InvestigatingAgencyTypeField, value) != true)) {
                    this.InvestigatingAgencyTypeField = value;
                    this.RaisePropertyChanged("InvestigatingAgencyType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InvestigatingOfficerDepartmentName {
            get {
                return this.InvestigatingOfficerDepartmentNameField;
            }
            set {
                // InvestigatingOfficerDepartmentName is stored as given. No link to
                // InvestigatingAgency is kept in this class.
                if ((object.ReferenceEquals(this.InvestigatingOfficerDepartmentNameField, value) != true)) {
                    this.InvestigatingOfficerDepartmentNameField = value;
                    this.RaisePropertyChanged("InvestigatingOfficerDepartmentName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InvestigationClosed {
            get {
                return this.InvestigationClosedField;
            }
            set {
                // InvestigationClosed is a string, while InvestigationCompleteFlag is a
                // Nullable<bool> and InvestigationCompleteText is another string. These three
                // members are set independently, so nothing stops them from disagreeing.
                if ((object.ReferenceEquals(this.InvestigationClosedField, value) != true)) {
                    this.InvestigationClosedField = value;
                    this.RaisePropertyChanged("InvestigationClosed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> InvestigationCompleteFlag {
            get {
                return this.InvestigationCompleteFlagField;
            }
            set {
                // Setting InvestigationCompleteFlag doesn't touch InvestigationCompleteText or
                // InvestigationClosed, and only the name of this one property is announced.
                if ((this.InvestigationCompleteFlagField.Equals(value) != true)) {
                    this.InvestigationCompleteFlagField = value;
                    this.RaisePropertyChanged("InvestigationCompleteFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InvestigationCompleteText {
            get {
                return this.InvestigationCompleteTextField;
            }
            set {
                if ((object.ReferenceEquals(this.InvestigationCompleteTextField, value) != true)) {
                    this.InvestigationCompleteTextField = value;
                    this.RaisePropertyChanged("InvestigationCompleteText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> InvestigationSiteFlag {
            get {
                return this.InvestigationSiteFlagField;
            }
            set {
                // InvestigationSiteFlag and InvestigationSiteNumber are independent. A site number
                // can be set while the flag is null or false.
                if ((this.InvestigationSiteFlagField.Equals(value) != true)) {
                    this.InvestigationSiteFlagField = value;
                    this.RaisePropertyChanged("InvestigationSiteFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InvestigationSiteNumber {
            get {
                return this.InvestigationSiteNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.InvestigationSiteNumberField, value) != true)) {
                    this.InvestigationSiteNumberField = value;
                    this.RaisePropertyChanged("InvestigationSiteNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InvestigationWhere {
            get {
                return this.InvestigationWhereField;
            }
            set {
                // InvestigationWhere is free text compared by reference. Assigning an equal string
                // from a different source still counts as a change.
                if ((object.ReferenceEquals(this.InvestigationWhereField, value) != true)) {
                    this.InvestigationWhereField = value;
                    this.RaisePropertyChanged("InvestigationWhere");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InvestigatorBadgeNumber {
            get {
                return this.InvestigatorBadgeNumberField;
            }
            set {
                // InvestigatorBadgeNumber and InvestigatorBadgeNumberNew are separate members.
                // Setting one does not copy into or clear the other, so both are sent exactly as
                // last assigned.
                if ((object.ReferenceEquals(this.InvestigatorBadgeNumberField, value) != true)) {
                    this.InvestigatorBadgeNumberField = value;
                    this.RaisePropertyChanged("InvestigatorBadgeNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InvestigatorBadgeNumberNew {
            get {
                return this.InvestigatorBadgeNumberNewField;
            }
            set {
                if ((object.ReferenceEquals(this.InvestigatorBadgeNumberNewField, value) != true)) {
                    this.InvestigatorBadgeNumberNewField = value;
                    this.RaisePropertyChanged("InvestigatorBadgeNumberNew");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InvestigatorIdentification {
            get {
                return this.InvestigatorIdentificationField;
            }
            set {
                // InvestigatorIdentification and InvestigatorIdentification2 each have their own
                // field. Setting the first never fills the second.
                if ((object.ReferenceEquals(this.InvestigatorIdentificationField, value) != true)) {
                    this.InvestigatorIdentificationField = value;
                    this.RaisePropertyChanged("InvestigatorIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InvestigatorIdentification2 {
            get {
                return this.InvestigatorIdentification2Field;
            }
            set {
                if ((object.ReferenceEquals(this.InvestigatorIdentification2Field, value) != true)) {
                    this.InvestigatorIdentification2Field = value;
                    this.RaisePropertyChanged("InvestigatorIdentification2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InvestigatorName {
            get {
                return this.InvestigatorNameField;
            }
            set {
                // InvestigatorName and InvestigatorName2, like the rank and identification pairs,
                // are unrelated as far as this class goes. Any grouping of name, rank and
                // identification is up to the caller.
                if ((object.ReferenceEquals(this.InvestigatorNameField, value) != true)) {
                    this.InvestigatorNameField = value;
                    this.RaisePropertyChanged("InvestigatorName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InvestigatorName2 {
            get {
                return this.InvestigatorName2Field;
            }
            set {
                if ((object.ReferenceEquals(this.InvestigatorName2Field, value) != true)) {
                    this.InvestigatorName2Field = value;
                    this.RaisePropertyChanged("InvestigatorName2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InvestigatorRank {
            get {
                return this.InvestigatorRankField;
            }
            set {
                // InvestigatorRank is stored as plain text with no check against a fixed list.
                if ((object.ReferenceEquals(this.InvestigatorRankField, value) != true)) {
                    this.InvestigatorRankField = value;
                    this.RaisePropertyChanged("InvestigatorRank");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InvestigatorRank2 {
            get {
                return this.InvestigatorRank2Field;
            }
            set {
                if ((object.ReferenceEquals(this.InvestigatorRank2Field, value) != true)) {
                    this.InvestigatorRank2Field = value;
                    this.RaisePropertyChanged("InvestigatorRank2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Involved16PersonBusFlag {
            get {
                return this.Involved16PersonBusFlagField;
            }
            set {
                // Involved16PersonBusFlag follows the same value comparison as the other nullable
                // flags, so assigning true twice raises only one notice.
                if ((this.Involved16PersonBusFlagField.Equals(value) != true)) {
                    this.Involved16PersonBusFlagField = value;
                    this.RaisePropertyChanged("Involved16PersonBusFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Involved2Axle6TireTruckFlag {
            get {
                return this.Involved2Axle6TireTruckFlagField;
            }
            set {
                if ((this.Involved2Axle6TireTruckFlagField.Equals(value) != true)) {
                    this.Involved2Axle6TireTruckFlagField = value;
                    this.RaisePropertyChanged("Involved2Axle6TireTruckFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> InvolvedMedicalTransportFlag {
            get {
                return this.InvolvedMedicalTransportFlagField;
            }
            set {
                if ((this.InvolvedMedicalTransportFlagField.Equals(value) != true)) {
                    this.InvolvedMedicalTransportFlagField = value;
                    this.RaisePropertyChanged("InvolvedMedicalTransportFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> InvolvedPlacardedTruckFlag {
            get {
                return this.InvolvedPlacardedTruckFlagField;
            }
            set {
                // The Involved… flags are independent nullable bools. Setting one of them doesn't
                // set or clear any other.
                if ((this.InvolvedPlacardedTruckFlagField.Equals(value) != true)) {
                    this.InvolvedPlacardedTruckFlagField = value;
                    this.RaisePropertyChanged("InvolvedPlacardedTruckFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> InvolvedTowFlag {
            get {
                return this.InvolvedTowFlagField;
            }
            set {
                if ((this.InvolvedTowFlagField.Equals(value) != true)) {
                    this.InvolvedTowFlagField = value;
                    this.RaisePropertyChanged("InvolvedTowFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> InvolvedVehicleAssistanceFlag {
            get {
                return this.InvolvedVehicleAssistanceFlagField;
            }
            set {
                if ((this.InvolvedVehicleAssistanceFlagField.Equals(value) != true)) {
                    this.InvolvedVehicleAssistanceFlagField = value;
                    this.RaisePropertyChanged("InvolvedVehicleAssistanceFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string JudicialDistrict {
            get {
                return this.JudicialDistrictField;
            }
            set {
                // JudicialDistrict is text, so leading zeros or letters are kept exactly as
                // assigned.
                if ((object.ReferenceEquals(this.JudicialDistrictField, value) != true)) {
                    this.JudicialDistrictField = value;
                    this.RaisePropertyChanged("JudicialDistrict");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LandUse {
            get {
                return this.LandUseField;
            }
            set {
                // LandUse is stored as given, and its notice names only this property.
                if ((object.ReferenceEquals(this.LandUseField, value) != true)) {
                    this.LandUseField = value;
                    this.RaisePropertyChanged("LandUse");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LandmarkRoadwayNameorRouteNumber1 {
            get {
                return this.LandmarkRoadwayNameorRouteNumber1Field;
            }
            set {
                // The Landmark members numbered 1 and 2 have separate fields. Setting a 1 member
                // never changes its 2 counterpart.
                if ((object.ReferenceEquals(this.LandmarkRoadwayNameorRouteNumber1Field, value) != true)) {
                    this.LandmarkRoadwayNameorRouteNumber1Field = value;
                    this.RaisePropertyChanged("LandmarkRoadwayNameorRouteNumber1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LandmarkRoadwayNameorRouteNumber2 {
            get {
                return this.LandmarkRoadwayNameorRouteNumber2Field;
            }
            set {
                if ((object.ReferenceEquals(this.LandmarkRoadwayNameorRouteNumber2Field, value) != true)) {
                    this.LandmarkRoadwayNameorRouteNumber2Field = value;
                    this.RaisePropertyChanged("LandmarkRoadwayNameorRouteNumber2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LandmarkStreetEnding1 {
            get {
                return this.LandmarkStreetEnding1Field;
            }
            set {
                if ((object.ReferenceEquals(this.LandmarkStreetEnding1Field, value) != true)) {
                    this.LandmarkStreetEnding1Field = value;
                    this.RaisePropertyChanged("LandmarkStreetEnding1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LandmarkStreetEnding2 {
            get {
                return this.LandmarkStreetEnding2Field;
            }
            set {
                if ((object.ReferenceEquals(this.LandmarkStreetEnding2Field, value) != true)) {
                    this.LandmarkStreetEnding2Field = value;
                    this.RaisePropertyChanged("LandmarkStreetEnding2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LandmarkTypeCode1 {
            get {
                return this.LandmarkTypeCode1Field;
            }
            set {
                // LandmarkTypeCode1 is a free string. Nothing here checks that it matches
                // LandmarkRoadwayNameorRouteNumber1 or LandmarkStreetEnding1.
                if ((object.ReferenceEquals(this.LandmarkTypeCode1Field, value) != true)) {
                    this.LandmarkTypeCode1Field = value;
                    this.RaisePropertyChanged("LandmarkTypeCode1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LandmarkTypeCode2 {
            get {
                return this.LandmarkTypeCode2Field;
            }
            set {
                if ((object.ReferenceEquals(this.LandmarkTypeCode2Field, value) != true)) {
                    this.LandmarkTypeCode2Field = value;
                    this.RaisePropertyChanged("LandmarkTypeCode2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LaneCloseDirection {
            get {
                return this.LaneCloseDirectionField;
            }
            set {
                if ((object.ReferenceEquals(this.LaneCloseDirectionField, value) != true)) {
                    // LaneCloseDirection can hold a value while LaneClosedFlag is null or false,
                    // since neither setter looks at the other.
                    this.LaneCloseDirectionField = value;
                    this.RaisePropertyChanged("LaneCloseDirection");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> LaneClosedFlag {
            get {
                return this.LaneClosedFlagField;
            }
            set {
                if ((this.LaneClosedFlagField.Equals(value) != true)) {
                    // LaneClosedFlag is a separate Nullable<bool>. Changing it leaves
                    // LaneClosedText and LaneCloseDirection as they were.
                    this.LaneClosedFlagField = value;
                    this.RaisePropertyChanged("LaneClosedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LaneClosedText {
            get {
                return this.LaneClosedTextField;
            }
            set {
                if ((object.ReferenceEquals(this.LaneClosedTextField, value) != true)) {
                    this.LaneClosedTextField = value;
                    this.RaisePropertyChanged("LaneClosedText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LaneDirection {
            get {
                return this.LaneDirectionField;
            }
            set {
                if ((object.ReferenceEquals(this.LaneDirectionField, value) != true)) {
                    this.LaneDirectionField = value;
                    this.RaisePropertyChanged("LaneDirection");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LanesClearlyMarked {
            get {
                return this.LanesClearlyMarkedField;
            }
            set {
                // LanesClearlyMarked is text, not a flag, and is compared by reference like the
                // other strings.
                if ((object.ReferenceEquals(this.LanesClearlyMarkedField, value) != true)) {
                    this.LanesClearlyMarkedField = value;
                    this.RaisePropertyChanged("LanesClearlyMarked");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> LeavingtheSceneFlag {
            get {
                return this.LeavingtheSceneFlagField;
            }
            set {
                // LeavingtheSceneFlag is not tied to the hit-and-run flags. Each is set and
                // announced independently.
                if ((this.LeavingtheSceneFlagField.Equals(value) != true)) {
                    this.LeavingtheSceneFlagField = value;
                    this.RaisePropertyChanged("LeavingtheSceneFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Lighting {
            get {
                return this.LightingField;
            }
            set {
                // Lighting, LightingPrimary and LightingSecondary are three independent strings.
                // Setting Lighting fills in neither of the other two.
                if ((object.ReferenceEquals(this.LightingField, value) != true)) {
                    this.LightingField = value;
                    this.RaisePropertyChanged("Lighting");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LightingPrimary {
            get {
                return this.LightingPrimaryField;
            }
            set {
                if ((object.ReferenceEquals(this.LightingPrimaryField, value) != true)) {
                    this.LightingPrimaryField = value;
                    this.RaisePropertyChanged("LightingPrimary");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LightingSecondary {
            get {
                return this.LightingSecondaryField;
            }
            set {
                if ((object.ReferenceEquals(this.LightingSecondaryField, value) != true)) {
                    this.LightingSecondaryField = value;
                    this.RaisePropertyChanged("LightingSecondary");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> LoadSpillFlag {
            get {
                return this.LoadSpillFlagField;
            }
            set {
                // LoadSpillFlag follows the same null, false and true value comparison as the
                // other nullable flags.
                if ((this.LoadSpillFlagField.Equals(value) != true)) {
                    this.LoadSpillFlagField = value;
                    this.RaisePropertyChanged("LoadSpillFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LocalAccidentReferenceSystemCode1 {
            get {
                return this.LocalAccidentReferenceSystemCode1Field;
            }
            set {
                // LocalAccidentReferenceSystemCode1 and LocalAccidentReferenceSystemCode2 are
                // stored separately, with no ordering or uniqueness enforced between them.
                if ((object.ReferenceEquals(this.LocalAccidentReferenceSystemCode1Field, value) != true)) {
                    this.LocalAccidentReferenceSystemCode1Field = value;
                    this.RaisePropertyChanged("LocalAccidentReferenceSystemCode1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LocalAccidentReferenceSystemCode2 {
            get {
                return this.LocalAccidentReferenceSystemCode2Field;
            }
            set {
                if ((object.ReferenceEquals(this.LocalAccidentReferenceSystemCode2Field, value) != true)) {
                    this.LocalAccidentReferenceSystemCode2Field = value;
                    this.RaisePropertyChanged("LocalAccidentReferenceSystemCode2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LocalCode {
            get {
                return this.LocalCodeField;
            }
            set {
                // LocalCode and LocalCodeA through LocalCodeE are six independent strings.
                // Duplicate values across them are allowed, and each setter announces only its own
                // name.
                if ((object.ReferenceEquals(this.LocalCodeField, value) != true)) {
                    this.LocalCodeField = value;
                    this.RaisePropertyChanged("LocalCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LocalCodeA {
            get {
                return this.LocalCodeAField;
            }
            set {
                if ((object.ReferenceEquals(this.LocalCodeAField, value) != true)) {
                    this.LocalCodeAField = value;
                    this.RaisePropertyChanged("LocalCodeA");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LocalCodeB {
            get {
                return this.LocalCodeBField;
            }
            set {
                if ((object.ReferenceEquals(this.LocalCodeBField, value) != true)) {
                    this.LocalCodeBField = value;
                    this.RaisePropertyChanged("LocalCodeB");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LocalCodeC {
            get {
                return this.LocalCodeCField;
            }
            set {
                if ((object.ReferenceEquals(this.LocalCodeCField, value) != true)) {
                    this.LocalCodeCField = value;
                    this.RaisePropertyChanged("LocalCodeC");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LocalCodeD {
            get {
                return this.LocalCodeDField;
            }
            set {
                if ((object.ReferenceEquals(this.LocalCodeDField, value) != true)) {
                    this.LocalCodeDField = value;
                    this.RaisePropertyChanged("LocalCodeD");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LocalCodeE {
            get {
                return this.LocalCodeEField;
            }
            set {
                if ((object.ReferenceEquals(this.LocalCodeEField, value) != true)) {
                    this.LocalCodeEField = value;
                    this.RaisePropertyChanged("LocalCodeE");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LocalIdentification {
            get {
                return this.LocalIdentificationField;
            }
            set {
                // LocalIdentification is stored as given. No format or uniqueness check happens
                // here.
                if ((object.ReferenceEquals(this.LocalIdentificationField, value) != true)) {
                    this.LocalIdentificationField = value;
                    this.RaisePropertyChanged("LocalIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> LocalStudyFlag {
            get {
                return this.LocalStudyFlagField;
            }
            set {
                // LocalStudyFlag and LocalUse are unrelated as far as these setters go. Either can
                // be set without the other.
                if ((this.LocalStudyFlagField.Equals(value) != true)) {
                    this.LocalStudyFlagField = value;
                    this.RaisePropertyChanged("LocalStudyFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LocalUse {
            get {
                return this.LocalUseField;
            }
            set {
                if ((object.ReferenceEquals(this.LocalUseField, value) != true)) {
                    this.LocalUseField = value;
                    this.RaisePropertyChanged("LocalUse");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LocationImpact {
            get {
                return this.LocationImpactField;
            }
            set {
                // LocationImpact and LocationRamp are free strings. No value is checked or
                // converted here.
                if ((object.ReferenceEquals(this.LocationImpactField, value) != true)) {
                    this.LocationImpactField = value;
                    this.RaisePropertyChanged("LocationImpact");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LocationRamp {
            get {
                return this.LocationRampField;
            }
            set {
                if ((object.ReferenceEquals(this.LocationRampField, value) != true)) {
                    this.LocationRampField = value;
                    this.RaisePropertyChanged("LocationRamp");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> MasterAddressLink {
            get {
                return this.MasterAddressLinkField;
            }
            set {
                // MasterAddressLink uses the same Nullable<int> value comparison as
                // IntersectionRouteNumber. Null to 0 is a change and is announced, 0 to 0 is not,
                // and negative numbers are stored unchecked.
                if ((this.MasterAddressLinkField.Equals(value) != true)) {
                    this.MasterAddressLinkField = value;
                    this.RaisePropertyChanged("MasterAddressLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MeasureNearestIntersect {
            get {
                return this.MeasureNearestIntersectField;
            }
            set {
                // MeasureNearestIntersect is text, even though MeasuredFlag next to it is a
                // Nullable<bool>. Setting one never sets the other.
                if ((object.ReferenceEquals(this.MeasureNearestIntersectField, value) != true)) {
                    this.MeasureNearestIntersectField = value;
                    this.RaisePropertyChanged("MeasureNearestIntersect");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> MeasuredFlag {
            get {
                return this.MeasuredFlagField;
            }
            set {
                // Same guard as the other flags. Assigning the value already held, including null
                // when the field is null, skips both the assignment and the notice, so a handler
                // that sets MeasuredFlag to its current value won't trigger itself again.
                if ((this.MeasuredFlagField.Equals(value) != true)) {
                    this.MeasuredFlagField = value;
                    this.RaisePropertyChanged("MeasuredFlag");
                }
            }
        }
    }
}
