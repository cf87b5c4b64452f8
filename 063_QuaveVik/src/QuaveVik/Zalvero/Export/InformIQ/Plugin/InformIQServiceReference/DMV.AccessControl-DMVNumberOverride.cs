/*
 * Holds the values of a DMV object as data-contract properties that a serializer reads and writes
 * through their accessors, and that raise a change notification when assigned. Each property is
 * paired with its own backing field. The getter returns that field untouched. The setter compares
 * the incoming value with the field, stores it only when they differ, and then calls
 * RaisePropertyChanged with the property's name. Strings are compared by identity and nullable
 * value types by Equals, so the two kinds decide what counts as a change in different ways. No
 * setter reads or writes another property's field, so related pairs such as a flag and its text
 * stay independent.
 */
namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference {
    
    public partial class DMV : ApiEntityRoot {
        
        /// <summary>
        /// No Name, Order or IsRequired is given. The data-contract serializer therefore uses the
        /// property name as the element name, treats the member as optional, and orders members by
        /// ordinal string comparison rather than by declaration. That is why AccidentInvolved1
        /// comes before AccidentInvolved11Flag, since a shorter prefix sorts first. It is also why
        /// AccidentInvolved1Text comes only after AccidentInvolved13Text, since 'T' sorts after
        /// '3'.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccessControl {
            // Returns the stored reference as is, with no trimming or defaulting. A null written
            // by a caller or by deserialization comes back as null.
            get {
                return this.AccessControlField;
            }
            set {
                // The check is on identity, not contents. Assigning the same string instance
                // again, or null over null, skips both the store and the notification. A different
                // instance with equal text, such as one built by concatenation, is stored and
                // still raises a notification.
                if ((object.ReferenceEquals(this.AccessControlField, value) != true)) {
                    this.AccessControlField = value;
                    // The field is stored before the notification is raised, so a handler that
                    // reads AccessControl from inside RaisePropertyChanged sees the new value
                    // rather than the old one.
                    this.RaisePropertyChanged("AccessControl");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccidentInvolved1 {
            get {
                return this.AccidentInvolved1Field;
            }
            set {
                if ((object.ReferenceEquals(this.AccidentInvolved1Field, value) != true)) {
                    this.AccidentInvolved1Field = value;
                    // The name is passed as a plain string literal. If the property is renamed
                    // without changing this text, the notification carries a name that matches no
                    // property.
                    this.RaisePropertyChanged("AccidentInvolved1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> AccidentInvolved11Flag {
            get {
                return this.AccidentInvolved11FlagField;
            }
            set {
                // For a nullable bool, Equals compares by value, so null, false and true are three
                // distinct states. Null to false, or false to true, stores and notifies. False to
                // false, or null to null, does nothing. Unlike the string properties, identity
                // plays no part here.
                if ((this.AccidentInvolved11FlagField.Equals(value) != true)) {
                    this.AccidentInvolved11FlagField = value;
                    this.RaisePropertyChanged("AccidentInvolved11Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> AccidentInvolved12Flag {
            get {
                return this.AccidentInvolved12FlagField;
            }
            set {
                // This setter writes only its own field. Setting the flag to false leaves any text
                // already held in AccidentInvolved12Text in place.
                if ((this.AccidentInvolved12FlagField.Equals(value) != true)) {
                    this.AccidentInvolved12FlagField = value;
                    this.RaisePropertyChanged("AccidentInvolved12Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccidentInvolved12Text {
            get {
                return this.AccidentInvolved12TextField;
            }
            set {
                // An empty string and null are different references. Switching between them counts
                // as a change and raises a notification in either direction.
                if ((object.ReferenceEquals(this.AccidentInvolved12TextField, value) != true)) {
                    this.AccidentInvolved12TextField = value;
                    this.RaisePropertyChanged("AccidentInvolved12Text");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> AccidentInvolved13Flag {
            get {
                return this.AccidentInvolved13FlagField;
            }
            set {
                if ((this.AccidentInvolved13FlagField.Equals(value) != true)) {
                    this.AccidentInvolved13FlagField = value;
                    this.RaisePropertyChanged("AccidentInvolved13Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccidentInvolved13Text {
            get {
                return this.AccidentInvolved13TextField;
            }
            set {
                if ((object.ReferenceEquals(this.AccidentInvolved13TextField, value) != true)) {
                    this.AccidentInvolved13TextField = value;
                    this.RaisePropertyChanged("AccidentInvolved13Text");
                }
            }
        }
        
        /// <summary>
        /// Declared after AccidentInvolved13Text, which matches the ordinal order the serializer
        /// applies anyway. Moving the declaration would not change the element order on the wire,
        /// because no Order is set.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccidentInvolved1Text {
            get {
                return this.AccidentInvolved1TextField;
            }
            set {
                if ((object.ReferenceEquals(this.AccidentInvolved1TextField, value) != true)) {
                    this.AccidentInvolved1TextField = value;
                    this.RaisePropertyChanged("AccidentInvolved1Text");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccidentSeverity {
            get {
                return this.AccidentSeverityField;
            }
            set {
                // No set of allowed severities is checked here. Whatever the caller supplies
                // becomes the new value, and a later read returns that same instance.
                if ((object.ReferenceEquals(this.AccidentSeverityField, value) != true)) {
                    this.AccidentSeverityField = value;
                    this.RaisePropertyChanged("AccidentSeverity");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> AccidentTime {
            get {
                return this.AccidentTimeField;
            }
            set {
                // Equals on a nullable DateTime compares ticks only and ignores Kind. Replacing a
                // local time with a UTC time of the same ticks is therefore treated as unchanged:
                // the field keeps the old Kind and no notification is raised. Null to any time, or
                // a difference of a single tick, does count as a change.
                if ((this.AccidentTimeField.Equals(value) != true)) {
                    this.AccidentTimeField = value;
                    this.RaisePropertyChanged("AccidentTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccidentTimeText {
            get {
                return this.AccidentTimeTextField;
            }
            set {
                // Kept separate from AccidentTime. Assigning text here is not parsed into
                // AccidentTime, and assigning AccidentTime does not refresh this text, so the two
                // can disagree unless the caller sets both.
                if ((object.ReferenceEquals(this.AccidentTimeTextField, value) != true)) {
                    this.AccidentTimeTextField = value;
                    this.RaisePropertyChanged("AccidentTimeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccidentType {
            get {
                return this.AccidentTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.AccidentTypeField, value) != true)) {
                    this.AccidentTypeField = value;
                    this.RaisePropertyChanged("AccidentType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ActiveSchoolZoneFlag {
            get {
                // The getter returns a copy of the nullable value. Changing the returned copy
                // never alters the stored flag; only this setter does.
                return this.ActiveSchoolZoneFlagField;
            }
            set {
                if ((this.ActiveSchoolZoneFlagField.Equals(value) != true)) {
                    this.ActiveSchoolZoneFlagField = value;
                    this.RaisePropertyChanged("ActiveSchoolZoneFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AdvisorySpeed1 {
            get {
                return this.AdvisorySpeed1Field;
            }
            set {
                // Speed values here are plain strings. Nothing is parsed or range-checked, so any
                // text, including an empty string, is accepted and kept as given.
                if ((object.ReferenceEquals(this.AdvisorySpeed1Field, value) != true)) {
                    this.AdvisorySpeed1Field = value;
                    this.RaisePropertyChanged("AdvisorySpeed1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AdvisorySpeed2 {
            get {
                return this.AdvisorySpeed2Field;
            }
            set {
                if ((object.ReferenceEquals(this.AdvisorySpeed2Field, value) != true)) {
                    this.AdvisorySpeed2Field = value;
                    this.RaisePropertyChanged("AdvisorySpeed2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AgencyORI {
            get {
                return this.AgencyORIField;
            }
            set {
                // AgencyORI and AgencyORI2 are independent members. Nothing copies one into the
                // other or checks that they differ.
                if ((object.ReferenceEquals(this.AgencyORIField, value) != true)) {
                    this.AgencyORIField = value;
                    this.RaisePropertyChanged("AgencyORI");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AgencyORI2 {
            get {
                return this.AgencyORI2Field;
            }
            set {
                if ((object.ReferenceEquals(this.AgencyORI2Field, value) != true)) {
                    this.AgencyORI2Field = value;
                    this.RaisePropertyChanged("AgencyORI2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AgencyReportNumber {
            get {
                return this.AgencyReportNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.AgencyReportNumberField, value) != true)) {
                    this.AgencyReportNumberField = value;
                    this.RaisePropertyChanged("AgencyReportNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AgencyType {
            get {
                return this.AgencyTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.AgencyTypeField, value) != true)) {
                    this.AgencyTypeField = value;
                    this.RaisePropertyChanged("AgencyType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AgencyType2 {
            get {
                return this.AgencyType2Field;
            }
            set {
                // Setting AgencyType2 raises a notification named AgencyType2 only. Listeners
                // watching AgencyType hear nothing, because each setter reports just its own name.
                if ((object.ReferenceEquals(this.AgencyType2Field, value) != true)) {
                    this.AgencyType2Field = value;
                    this.RaisePropertyChanged("AgencyType2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Alignment {
            get {
                return this.AlignmentField;
            }
            set {
                if ((object.ReferenceEquals(this.AlignmentField, value) != true)) {
                    this.AlignmentField = value;
                    this.RaisePropertyChanged("Alignment");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> AmbulanceRequestedFlag {
            get {
                return this.AmbulanceRequestedFlagField;
            }
            set {
                // Deserialization goes through this setter as well. If the incoming value differs
                // from the field's initial state, the notification fires while the object is still
                // being filled.
                if ((this.AmbulanceRequestedFlagField.Equals(value) != true)) {
                    this.AmbulanceRequestedFlagField = value;
                    this.RaisePropertyChanged("AmbulanceRequestedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> AmendedFlag {
            get {
                return this.AmendedFlagField;
            }
            set {
                // AmendedFlag and CorrectedFlag are separate fields with no coupling. Setting one
                // to true neither sets nor clears the other.
                if ((this.AmendedFlagField.Equals(value) != true)) {
                    this.AmendedFlagField = value;
                    this.RaisePropertyChanged("AmendedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AnimalText {
            get {
                return this.AnimalTextField;
            }
            set {
                if ((object.ReferenceEquals(this.AnimalTextField, value) != true)) {
                    this.AnimalTextField = value;
                    this.RaisePropertyChanged("AnimalText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ApprovalRank {
            get {
                return this.ApprovalRankField;
            }
            set {
                // A setter that finds no difference returns without calling RaisePropertyChanged.
                // Listeners therefore see at most one notification per real change, not one per
                // assignment.
                if ((object.ReferenceEquals(this.ApprovalRankField, value) != true)) {
                    this.ApprovalRankField = value;
                    this.RaisePropertyChanged("ApprovalRank");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ApprovedBadgeNumber {
            get {
                return this.ApprovedBadgeNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.ApprovedBadgeNumberField, value) != true)) {
                    this.ApprovedBadgeNumberField = value;
                    this.RaisePropertyChanged("ApprovedBadgeNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ApprovedBadgeNumberNew {
            get {
                return this.ApprovedBadgeNumberNewField;
            }
            set {
                // ApprovedBadgeNumberNew has its own field. Assigning it leaves
                // ApprovedBadgeNumber untouched, so callers that want both filled must set each
                // one.
                if ((object.ReferenceEquals(this.ApprovedBadgeNumberNewField, value) != true)) {
                    this.ApprovedBadgeNumberNewField = value;
                    this.RaisePropertyChanged("ApprovedBadgeNumberNew");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ArchiveDataFlag {
            get {
                return this.ArchiveDataFlagField;
            }
            set {
                // Assigning null puts the flag in its third, unset state, which is distinct from
                // false. It raises a notification whenever the flag held true or false before.
                if ((this.ArchiveDataFlagField.Equals(value) != true)) {
                    this.ArchiveDataFlagField = value;
                    this.RaisePropertyChanged("ArchiveDataFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AreaType {
            get {
                return this.AreaTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.AreaTypeField, value) != true)) {
                    this.AreaTypeField = value;
                    this.RaisePropertyChanged("AreaType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AssistOfficerAgency1 {
            get {
                return this.AssistOfficerAgency1Field;
            }
            set {
                // Ordinal sorting places AssistOfficerAgency1 and AssistOfficerAgency2 before
                // AssistantRank on the wire, because uppercase 'O' has a lower code than lowercase
                // 'a'.
                if ((object.ReferenceEquals(this.AssistOfficerAgency1Field, value) != true)) {
                    this.AssistOfficerAgency1Field = value;
                    this.RaisePropertyChanged("AssistOfficerAgency1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AssistOfficerAgency2 {
            get {
                return this.AssistOfficerAgency2Field;
            }
            set {
                if ((object.ReferenceEquals(this.AssistOfficerAgency2Field, value) != true)) {
                    this.AssistOfficerAgency2Field = value;
                    this.RaisePropertyChanged("AssistOfficerAgency2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AssistantRank {
            get {
                return this.AssistantRankField;
            }
            set {
                if ((object.ReferenceEquals(this.AssistantRankField, value) != true)) {
                    this.AssistantRankField = value;
                    this.RaisePropertyChanged("AssistantRank");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AtFromStreet {
            get {
                return this.AtFromStreetField;
            }
            set {
                if ((object.ReferenceEquals(this.AtFromStreetField, value) != true)) {
                    this.AtFromStreetField = value;
                    this.RaisePropertyChanged("AtFromStreet");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> AtIntersectionFlag {
            get {
                return this.AtIntersectionFlagField;
            }
            set {
                // AtIntersectionFlag and AtIntersectionText are set independently. A true flag
                // with null text, or text with a false flag, is stored as given.
                if ((this.AtIntersectionFlagField.Equals(value) != true)) {
                    this.AtIntersectionFlagField = value;
                    this.RaisePropertyChanged("AtIntersectionFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AtIntersectionText {
            get {
                return this.AtIntersectionTextField;
            }
            set {
                if ((object.ReferenceEquals(this.AtIntersectionTextField, value) != true)) {
                    this.AtIntersectionTextField = value;
                    this.RaisePropertyChanged("AtIntersectionText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AuxiliaryFrom {
            get {
                return this.AuxiliaryFromField;
            }
            set {
                // AuxiliaryFrom, AuxiliaryOn and AuxiliaryTowards each hold free text. No setter
                // links or validates them, so any subset of the three may be null.
                if ((object.ReferenceEquals(this.AuxiliaryFromField, value) != true)) {
                    this.AuxiliaryFromField = value;
                    this.RaisePropertyChanged("AuxiliaryFrom");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AuxiliaryOn {
            get {
                return this.AuxiliaryOnField;
            }
            set {
                if ((object.ReferenceEquals(this.AuxiliaryOnField, value) != true)) {
                    this.AuxiliaryOnField = value;
                    this.RaisePropertyChanged("AuxiliaryOn");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AuxiliaryTowards {
            get {
                return this.AuxiliaryTowardsField;
            }
            set {
                if ((object.ReferenceEquals(this.AuxiliaryTowardsField, value) != true)) {
                    this.AuxiliaryTowardsField = value;
                    this.RaisePropertyChanged("AuxiliaryTowards");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BarrierType {
            get {
                return this.BarrierTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.BarrierTypeField, value) != true)) {
                    this.BarrierTypeField = value;
                    this.RaisePropertyChanged("BarrierType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> BridgeFlag {
            get {
                return this.BridgeFlagField;
            }
            set {
                // This setter touches only BridgeFlagField. BridgeNumber is not cleared when the
                // flag goes to false, and setting BridgeNumber does not change this flag.
                if ((this.BridgeFlagField.Equals(value) != true)) {
                    this.BridgeFlagField = value;
                    this.RaisePropertyChanged("BridgeFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BridgeNumber {
            get {
                return this.BridgeNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.BridgeNumberField, value) != true)) {
                    this.BridgeNumberField = value;
                    this.RaisePropertyChanged("BridgeNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BusRelated {
            get {
                return this.BusRelatedField;
            }
            set {
                // BusRelated is a string rather than a nullable bool. Its change test is by
                // reference, unlike the Flag properties near it.
                if ((object.ReferenceEquals(this.BusRelatedField, value) != true)) {
                    this.BusRelatedField = value;
                    this.RaisePropertyChanged("BusRelated");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BusResidentSchool {
            get {
                return this.BusResidentSchoolField;
            }
            set {
                if ((object.ReferenceEquals(this.BusResidentSchoolField, value) != true)) {
                    this.BusResidentSchoolField = value;
                    this.RaisePropertyChanged("BusResidentSchool");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CRSFactor1 {
            get {
                return this.CRSFactor1Field;
            }
            set {
                // CRSFactor1 to CRSFactor4 and CRSTextCode sort ahead of CarNumber on the wire,
                // because uppercase 'R' comes before lowercase 'a' in ordinal comparison. This
                // matches the declaration order here.
                if ((object.ReferenceEquals(this.CRSFactor1Field, value) != true)) {
                    this.CRSFactor1Field = value;
                    this.RaisePropertyChanged("CRSFactor1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CRSFactor2 {
            get {
                return this.CRSFactor2Field;
            }
            set {
                if ((object.ReferenceEquals(this.CRSFactor2Field, value) != true)) {
                    this.CRSFactor2Field = value;
                    this.RaisePropertyChanged("CRSFactor2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CRSFactor3 {
            get {
                return this.CRSFactor3Field;
            }
            set {
                if ((object.ReferenceEquals(this.CRSFactor3Field, value) != true)) {
                    this.CRSFactor3Field = value;
                    this.RaisePropertyChanged("CRSFactor3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CRSFactor4 {
            get {
                return this.CRSFactor4Field;
            }
            set {
                if ((object.ReferenceEquals(this.CRSFactor4Field, value) != true)) {
                    this.CRSFactor4Field = value;
                    this.RaisePropertyChanged("CRSFactor4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CRSTextCode {
            get {
                return this.CRSTextCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.CRSTextCodeField, value) != true)) {
                    this.CRSTextCodeField = value;
                    this.RaisePropertyChanged("CRSTextCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CarNumber {
            get {
                return this.CarNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.CarNumberField, value) != true)) {
                    this.CarNumberField = value;
                    this.RaisePropertyChanged("CarNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CaseNumber {
            get {
                return this.CaseNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.CaseNumberField, value) != true)) {
                    this.CaseNumberField = value;
                    this.RaisePropertyChanged("CaseNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CaseStatusCode1 {
            get {
                return this.CaseStatusCode1Field;
            }
            set {
                // CaseStatusCode1 and CaseStatusText1 are held apart. Setting the code does not
                // look up or fill the text.
                if ((object.ReferenceEquals(this.CaseStatusCode1Field, value) != true)) {
                    this.CaseStatusCode1Field = value;
                    this.RaisePropertyChanged("CaseStatusCode1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CaseStatusText1 {
            get {
                return this.CaseStatusText1Field;
            }
            set {
                if ((object.ReferenceEquals(this.CaseStatusText1Field, value) != true)) {
                    this.CaseStatusText1Field = value;
                    this.RaisePropertyChanged("CaseStatusText1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CauseEnvironment1 {
            get {
                return this.CauseEnvironment1Field;
            }
            set {
                // CauseEnvironment1 and CauseEnvironment2, like CauseRoad1 and CauseRoad2, are
                // separate slots. The same value placed in both slots of a pair is stored twice,
                // without being merged or rejected.
                if ((object.ReferenceEquals(this.CauseEnvironment1Field, value) != true)) {
                    this.CauseEnvironment1Field = value;
                    this.RaisePropertyChanged("CauseEnvironment1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CauseEnvironment2 {
            get {
                return this.CauseEnvironment2Field;
            }
            set {
                if ((object.ReferenceEquals(this.CauseEnvironment2Field, value) != true)) {
                    this.CauseEnvironment2Field = value;
                    this.RaisePropertyChanged("CauseEnvironment2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CauseRoad1 {
            get {
                return this.CauseRoad1Field;
            }
            set {
                if ((object.ReferenceEquals(this.CauseRoad1Field, value) != true)) {
                    this.CauseRoad1Field = value;
                    this.RaisePropertyChanged("CauseRoad1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CauseRoad2 {
            get {
                return this.CauseRoad2Field;
            }
            set {
                if ((object.ReferenceEquals(this.CauseRoad2Field, value) != true)) {
                    this.CauseRoad2Field = value;
                    this.RaisePropertyChanged("CauseRoad2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Character {
            get {
                return this.CharacterField;
            }
            set {
                // Named Character but typed as string, so it can hold text of any length,
                // including none. It is compared and stored exactly like every other string
                // member.
                if ((object.ReferenceEquals(this.CharacterField, value) != true)) {
                    this.CharacterField = value;
                    this.RaisePropertyChanged("Character");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Charge1 {
            get {
                return this.Charge1Field;
            }
            set {
                // Charge1 to Charge4 and ChargeName1 to ChargeName4 are paired by number only.
                // Nothing keeps Charge2 and ChargeName2 in step, and a gap such as a null Charge1
                // with Charge2 set is stored as given.
                if ((object.ReferenceEquals(this.Charge1Field, value) != true)) {
                    this.Charge1Field = value;
                    this.RaisePropertyChanged("Charge1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Charge2 {
            get {
                return this.Charge2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Charge2Field, value) != true)) {
                    this.Charge2Field = value;
                    this.RaisePropertyChanged("Charge2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Charge3 {
            get {
                return this.Charge3Field;
            }
            set {
                if ((object.ReferenceEquals(this.Charge3Field, value) != true)) {
                    this.Charge3Field = value;
                    this.RaisePropertyChanged("Charge3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Charge4 {
            get {
                return this.Charge4Field;
            }
            set {
                if ((object.ReferenceEquals(this.Charge4Field, value) != true)) {
                    this.Charge4Field = value;
                    this.RaisePropertyChanged("Charge4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChargeName1 {
            get {
                return this.ChargeName1Field;
            }
            set {
                if ((object.ReferenceEquals(this.ChargeName1Field, value) != true)) {
                    this.ChargeName1Field = value;
                    this.RaisePropertyChanged("ChargeName1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChargeName2 {
            get {
                return this.ChargeName2Field;
            }
            set {
                if ((object.ReferenceEquals(this.ChargeName2Field, value) != true)) {
                    this.ChargeName2Field = value;
                    this.RaisePropertyChanged("ChargeName2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChargeName3 {
            get {
                return this.ChargeName3Field;
            }
            set {
                if ((object.ReferenceEquals(this.ChargeName3Field, value) != true)) {
                    this.ChargeName3Field = value;
                    this.RaisePropertyChanged("ChargeName3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChargeName4 {
            get {
                return this.ChargeName4Field;
            }
            set {
                if ((object.ReferenceEquals(this.ChargeName4Field, value) != true)) {
                    this.ChargeName4Field = value;
                    this.RaisePropertyChanged("ChargeName4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CheckedBy {
            get {
                return this.CheckedByField;
            }
            set {
                if ((object.ReferenceEquals(this.CheckedByField, value) != true)) {
                    this.CheckedByField = value;
                    this.RaisePropertyChanged("CheckedBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CitationIssuedFlag {
            get {
                return this.CitationIssuedFlagField;
            }
            set {
                // Setting CitationIssuedFlag to true does not require any CitationNumber. Setting
                // it to false does not clear the numbers already held.
                if ((this.CitationIssuedFlagField.Equals(value) != true)) {
                    this.CitationIssuedFlagField = value;
                    this.RaisePropertyChanged("CitationIssuedFlag");
                }
            }
        }
        
        /// <summary>
        /// The first citation number has no suffix, while the others are numbered 2 to 4. In
        /// ordinal order CitationNumber still sorts before CitationNumber2, because it is a prefix
        /// of it.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CitationNumber {
            get {
                return this.CitationNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.CitationNumberField, value) != true)) {
                    this.CitationNumberField = value;
                    this.RaisePropertyChanged("CitationNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CitationNumber2 {
            get {
                return this.CitationNumber2Field;
            }
            set {
                if ((object.ReferenceEquals(this.CitationNumber2Field, value) != true)) {
                    this.CitationNumber2Field = value;
                    this.RaisePropertyChanged("CitationNumber2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CitationNumber3 {
            get {
                return this.CitationNumber3Field;
            }
            set {
                if ((object.ReferenceEquals(this.CitationNumber3Field, value) != true)) {
                    this.CitationNumber3Field = value;
                    this.RaisePropertyChanged("CitationNumber3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CitationNumber4 {
            get {
                return this.CitationNumber4Field;
            }
            set {
                if ((object.ReferenceEquals(this.CitationNumber4Field, value) != true)) {
                    this.CitationNumber4Field = value;
                    this.RaisePropertyChanged("CitationNumber4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CityDirection {
            get {
                return this.CityDirectionField;
            }
            set {
                if ((object.ReferenceEquals(this.CityDirectionField, value) != true)) {
                    this.CityDirectionField = value;
                    this.RaisePropertyChanged("CityDirection");
                }
            }
        }
        
        /// <summary>
        /// This is the only double-typed property in the class. The value is not rounded or
        /// checked, so a negative or fractional distance such as -12.5 is stored as given.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> CityFeet {
            get {
                return this.CityFeetField;
            }
            set {
                // Double Equals treats NaN as equal to NaN, and 0.0 as equal to -0.0. Assigning
                // NaN over NaN, or -0.0 over 0.0, stores nothing and raises no notification, so
                // the field keeps the earlier sign of zero. Null against 0.0 is still a change.
                if ((this.CityFeetField.Equals(value) != true)) {
                    this.CityFeetField = value;
                    this.RaisePropertyChanged("CityFeet");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CollisionArea {
            get {
                return this.CollisionAreaField;
            }
            set {
                if ((object.ReferenceEquals(this.CollisionAreaField, value) != true)) {
                    this.CollisionAreaField = value;
                    this.RaisePropertyChanged("CollisionArea");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CollisionDiagram {
            get {
                return this.CollisionDiagramField;
            }
            set {
                // The whole value is held as one string, and this setter applies no size limit.
                // Even large content costs only a reference comparison before it is assigned.
                if ((object.ReferenceEquals(this.CollisionDiagramField, value) != true)) {
                    this.CollisionDiagramField = value;
                    this.RaisePropertyChanged("CollisionDiagram");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CollisionOnRoad {
            get {
                return this.CollisionOnRoadField;
            }
            set {
                if ((object.ReferenceEquals(this.CollisionOnRoadField, value) != true)) {
                    this.CollisionOnRoadField = value;
                    this.RaisePropertyChanged("CollisionOnRoad");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CollisionType {
            get {
                return this.CollisionTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.CollisionTypeField, value) != true)) {
                    this.CollisionTypeField = value;
                    this.RaisePropertyChanged("CollisionType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CombinedLoss {
            get {
                return this.CombinedLossField;
            }
            set {
                if ((object.ReferenceEquals(this.CombinedLossField, value) != true)) {
                    this.CombinedLossField = value;
                    this.RaisePropertyChanged("CombinedLoss");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CommercialVehicleFlag {
            get {
                return this.CommercialVehicleFlagField;
            }
            set {
                if ((this.CommercialVehicleFlagField.Equals(value) != true)) {
                    this.CommercialVehicleFlagField = value;
                    this.RaisePropertyChanged("CommercialVehicleFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ComplaintDisposition {
            get {
                return this.ComplaintDispositionField;
            }
            set {
                if ((object.ReferenceEquals(this.ComplaintDispositionField, value) != true)) {
                    this.ComplaintDispositionField = value;
                    this.RaisePropertyChanged("ComplaintDisposition");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ConstructionText {
            get {
                return this.ConstructionTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ConstructionTextField, value) != true)) {
                    this.ConstructionTextField = value;
                    this.RaisePropertyChanged("ConstructionText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ConstructionZone2Flag {
            get {
                return this.ConstructionZone2FlagField;
            }
            set {
                if ((this.ConstructionZone2FlagField.Equals(value) != true)) {
                    // ConstructionZoneFlag and ConstructionZone2Flag are distinct members. One
                    // being true says nothing about the other in this code.
                    this.ConstructionZone2FlagField = value;
                    this.RaisePropertyChanged("ConstructionZone2Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ConstructionZoneFlag {
            get {
                return this.ConstructionZoneFlagField;
            }
            set {
                if ((this.ConstructionZoneFlagField.Equals(value) != true)) {
                    this.ConstructionZoneFlagField = value;
                    this.RaisePropertyChanged("ConstructionZoneFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ConstructionZoneSpeedLimit {
            get {
                return this.ConstructionZoneSpeedLimitField;
            }
            set {
                // Equals on a nullable int compares by value, so null and 0 differ. Clearing a
                // limit of 0 to null notifies, while setting 25 over 25 does not. No range is
                // enforced, so a negative limit is stored as given.
                if ((this.ConstructionZoneSpeedLimitField.Equals(value) != true)) {
                    this.ConstructionZoneSpeedLimitField = value;
                    this.RaisePropertyChanged("ConstructionZoneSpeedLimit");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ControlTypeOther {
            get {
                return this.ControlTypeOtherField;
            }
            set {
                if ((object.ReferenceEquals(this.ControlTypeOtherField, value) != true)) {
                    this.ControlTypeOtherField = value;
                    this.RaisePropertyChanged("ControlTypeOther");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CorrectedFlag {
            get {
                return this.CorrectedFlagField;
            }
            set {
                if ((this.CorrectedFlagField.Equals(value) != true)) {
                    this.CorrectedFlagField = value;
                    this.RaisePropertyChanged("CorrectedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CrashInZone {
            get {
                return this.CrashInZoneField;
            }
            set {
                if ((object.ReferenceEquals(this.CrashInZoneField, value) != true)) {
                    this.CrashInZoneField = value;
                    this.RaisePropertyChanged("CrashInZone");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CrashNarrativeFlag {
            get {
                return this.CrashNarrativeFlagField;
            }
            set {
                if ((this.CrashNarrativeFlagField.Equals(value) != true)) {
                    this.CrashNarrativeFlagField = value;
                    this.RaisePropertyChanged("CrashNarrativeFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CrashPrefix {
            get {
                return this.CrashPrefixField;
            }
            set {
                // CrashPrefix and CrashReportNumber are stored separately. Nothing here joins the
                // prefix onto the number, so any combined form must be built by the caller.
                if ((object.ReferenceEquals(this.CrashPrefixField, value) != true)) {
                    this.CrashPrefixField = value;
                    this.RaisePropertyChanged("CrashPrefix");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CrashReportNumber {
            get {
                return this.CrashReportNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.CrashReportNumberField, value) != true)) {
                    this.CrashReportNumberField = value;
                    this.RaisePropertyChanged("CrashReportNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CrashReportType {
            get {
                return this.CrashReportTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.CrashReportTypeField, value) != true)) {
                    this.CrashReportTypeField = value;
                    this.RaisePropertyChanged("CrashReportType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CrashSketchFlag {
            get {
                return this.CrashSketchFlagField;
            }
            set {
                // Each Flag setter boxes the incoming nullable to call Equals. A null value boxes
                // to null, which Equals treats as equal only when the stored field is also null.
                if ((this.CrashSketchFlagField.Equals(value) != true)) {
                    this.CrashSketchFlagField = value;
                    this.RaisePropertyChanged("CrashSketchFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CrossReferenceNumber {
            get {
                return this.CrossReferenceNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.CrossReferenceNumberField, value) != true)) {
                    this.CrossReferenceNumberField = value;
                    this.RaisePropertyChanged("CrossReferenceNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> DMVLocationLink {
            get {
                return this.DMVLocationLinkField;
            }
            set {
                // An absent link (null) is distinct from a link of 0. Setting 0 over null counts
                // as a change and notifies.
                if ((this.DMVLocationLinkField.Equals(value) != true)) {
                    this.DMVLocationLinkField = value;
                    this.RaisePropertyChanged("DMVLocationLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DMVNumber {
            get {
                return this.DMVNumberField;
            }
            set {
                // Assigning DMVNumber does not clear DMVNumberOverride, and this getter returns
                // its own field even when an override is set. Any choice between the two is left
                // to the caller.
                if ((object.ReferenceEquals(this.DMVNumberField, value) != true)) {
                    this.DMVNumberField = value;
                    this.RaisePropertyChanged("DMVNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DMVNumberOverride {
            get {
                return this.DMVNumberOverrideField;
            }
            set {
                // Uses the same identity test as the other strings. Writing back the exact
                // instance read from the getter does nothing, while a copy with the same text
                // notifies again.
                if ((object.ReferenceEquals(this.DMVNumberOverrideField, value) != true)) {
                    this.DMVNumberOverrideField = value;
                    this.RaisePropertyChanged("DMVNumberOverride");
                }
            }
        }
    }
}
