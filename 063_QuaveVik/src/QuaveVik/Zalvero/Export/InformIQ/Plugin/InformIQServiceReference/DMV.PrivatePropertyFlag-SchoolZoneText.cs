namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference {
    using System.Runtime.Serialization;
    using System;
    
    
    public partial class DMV : ApiEntityRoot {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PrivatePropertyFlag {
            get {
                return this.PrivatePropertyFlagField;
            }
            set {
                if ((this.PrivatePropertyFlagField.Equals(value) != true)) {
                    this.PrivatePropertyFlagField = value;
                    this.RaisePropertyChanged("PrivatePropertyFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PrivatePropertyText {
            get {
                return this.PrivatePropertyTextField;
            }
            set {
                if ((object.ReferenceEquals(this.PrivatePropertyTextField, value) != true)) {
                    this.PrivatePropertyTextField = value;
                    this.RaisePropertyChanged("PrivatePropertyText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProbableCause {
            get {
                return this.ProbableCauseField;
            }
            set {
                if ((object.ReferenceEquals(this.ProbableCauseField, value) != true)) {
                    this.ProbableCauseField = value;
                    this.RaisePropertyChanged("ProbableCause");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProbableCause2 {
            get {
                return this.ProbableCause2Field;
            }
            set {
                if ((object.ReferenceEquals(this.ProbableCause2Field, value) != true)) {
                    this.ProbableCause2Field = value;
                    this.RaisePropertyChanged("ProbableCause2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProbableCause3 {
            get {
                return this.ProbableCause3Field;
            }
            set {
                if ((object.ReferenceEquals(this.ProbableCause3Field, value) != true)) {
                    this.ProbableCause3Field = value;
                    this.RaisePropertyChanged("ProbableCause3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProbableCause4 {
            get {
                return this.ProbableCause4Field;
            }
            set {
                if ((object.ReferenceEquals(this.ProbableCause4Field, value) != true)) {
                    this.ProbableCause4Field = value;
                    this.RaisePropertyChanged("ProbableCause4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProbableCause5 {
            get {
                return this.ProbableCause5Field;
            }
            set {
                if ((object.ReferenceEquals(this.ProbableCause5Field, value) != true)) {
                    this.ProbableCause5Field = value;
                    this.RaisePropertyChanged("ProbableCause5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PropertyDNRFlag {
            get {
                return this.PropertyDNRFlagField;
            }
            set {
                if ((this.PropertyDNRFlagField.Equals(value) != true)) {
                    this.PropertyDNRFlagField = value;
                    this.RaisePropertyChanged("PropertyDNRFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PropertyDamageFlag {
            get {
                return this.PropertyDamageFlagField;
            }
            set {
                if ((this.PropertyDamageFlagField.Equals(value) != true)) {
                    this.PropertyDamageFlagField = value;
                    this.RaisePropertyChanged("PropertyDamageFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PropertyDamageOnlyFlag {
            get {
                return this.PropertyDamageOnlyFlagField;
            }
            set {
                if ((this.PropertyDamageOnlyFlagField.Equals(value) != true)) {
                    this.PropertyDamageOnlyFlagField = value;
                    this.RaisePropertyChanged("PropertyDamageOnlyFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PropertyOtherFlag {
            get {
                return this.PropertyOtherFlagField;
            }
            set {
                if ((this.PropertyOtherFlagField.Equals(value) != true)) {
                    this.PropertyOtherFlagField = value;
                    this.RaisePropertyChanged("PropertyOtherFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PropertyPrivateFlag {
            get {
                return this.PropertyPrivateFlagField;
            }
            set {
                if ((this.PropertyPrivateFlagField.Equals(value) != true)) {
                    this.PropertyPrivateFlagField = value;
                    this.RaisePropertyChanged("PropertyPrivateFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PropertyText {
            get {
                return this.PropertyTextField;
            }
            set {
                if ((object.ReferenceEquals(this.PropertyTextField, value) != true)) {
                    this.PropertyTextField = value;
                    this.RaisePropertyChanged("PropertyText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PublicDamageFlag {
            get {
                return this.PublicDamageFlagField;
            }
            set {
                if ((this.PublicDamageFlagField.Equals(value) != true)) {
                    this.PublicDamageFlagField = value;
                    this.RaisePropertyChanged("PublicDamageFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PublicFlag {
            get {
                return this.PublicFlagField;
            }
            set {
                if ((this.PublicFlagField.Equals(value) != true)) {
                    this.PublicFlagField = value;
                    this.RaisePropertyChanged("PublicFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RailroadCrossingNumber {
            get {
                return this.RailroadCrossingNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.RailroadCrossingNumberField, value) != true)) {
                    this.RailroadCrossingNumberField = value;
                    this.RaisePropertyChanged("RailroadCrossingNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Ramp {
            get {
                return this.RampField;
            }
            set {
                if ((object.ReferenceEquals(this.RampField, value) != true)) {
                    this.RampField = value;
                    this.RaisePropertyChanged("Ramp");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RampDirection {
            get {
                return this.RampDirectionField;
            }
            set {
                if ((object.ReferenceEquals(this.RampDirectionField, value) != true)) {
                    this.RampDirectionField = value;
                    this.RaisePropertyChanged("RampDirection");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RampServiceRoad {
            get {
                return this.RampServiceRoadField;
            }
            set {
                if ((object.ReferenceEquals(this.RampServiceRoadField, value) != true)) {
                    this.RampServiceRoadField = value;
                    this.RaisePropertyChanged("RampServiceRoad");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReferenceNumber {
            get {
                return this.ReferenceNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.ReferenceNumberField, value) != true)) {
                    this.ReferenceNumberField = value;
                    this.RaisePropertyChanged("ReferenceNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReferencePoint {
            get {
                return this.ReferencePointField;
            }
            set {
                if ((object.ReferenceEquals(this.ReferencePointField, value) != true)) {
                    this.ReferencePointField = value;
                    this.RaisePropertyChanged("ReferencePoint");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReferencePoint2 {
            get {
                return this.ReferencePoint2Field;
            }
            set {
                if ((object.ReferenceEquals(this.ReferencePoint2Field, value) != true)) {
                    this.ReferencePoint2Field = value;
                    this.RaisePropertyChanged("ReferencePoint2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReferencePoint3 {
            get {
                return this.ReferencePoint3Field;
            }
            set {
                if ((object.ReferenceEquals(this.ReferencePoint3Field, value) != true)) {
                    this.ReferencePoint3Field = value;
                    this.RaisePropertyChanged("ReferencePoint3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReferencePointType {
            get {
                return this.ReferencePointTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.ReferencePointTypeField, value) != true)) {
                    this.ReferencePointTypeField = value;
                    this.RaisePropertyChanged("ReferencePointType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReferencePrefix {
            get {
                return this.ReferencePrefixField;
            }
            set {
                if ((object.ReferenceEquals(this.ReferencePrefixField, value) != true)) {
                    this.ReferencePrefixField = value;
                    this.RaisePropertyChanged("ReferencePrefix");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RelatedIntersectionType {
            get {
                return this.RelatedIntersectionTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.RelatedIntersectionTypeField, value) != true)) {
                    this.RelatedIntersectionTypeField = value;
                    this.RaisePropertyChanged("RelatedIntersectionType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RelatedToRoadSurface {
            get {
                return this.RelatedToRoadSurfaceField;
            }
            set {
                if ((object.ReferenceEquals(this.RelatedToRoadSurfaceField, value) != true)) {
                    this.RelatedToRoadSurfaceField = value;
                    this.RaisePropertyChanged("RelatedToRoadSurface");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Relation {
            get {
                return this.RelationField;
            }
            set {
                if ((object.ReferenceEquals(this.RelationField, value) != true)) {
                    this.RelationField = value;
                    this.RaisePropertyChanged("Relation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RelationJunction {
            get {
                return this.RelationJunctionField;
            }
            set {
                if ((object.ReferenceEquals(this.RelationJunctionField, value) != true)) {
                    this.RelationJunctionField = value;
                    this.RaisePropertyChanged("RelationJunction");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RelationRoadway {
            get {
                return this.RelationRoadwayField;
            }
            set {
                if ((object.ReferenceEquals(this.RelationRoadwayField, value) != true)) {
                    this.RelationRoadwayField = value;
                    this.RaisePropertyChanged("RelationRoadway");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ReplaceFlag {
            get {
                return this.ReplaceFlagField;
            }
            set {
                if ((this.ReplaceFlagField.Equals(value) != true)) {
                    this.ReplaceFlagField = value;
                    this.RaisePropertyChanged("ReplaceFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ReportCompletedFlag {
            get {
                return this.ReportCompletedFlagField;
            }
            set {
                if ((this.ReportCompletedFlagField.Equals(value) != true)) {
                    this.ReportCompletedFlagField = value;
                    this.RaisePropertyChanged("ReportCompletedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ReportNumber {
            get {
                return this.ReportNumberField;
            }
            set {
                if ((this.ReportNumberField.Equals(value) != true)) {
                    this.ReportNumberField = value;
                    this.RaisePropertyChanged("ReportNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReportNumberText {
            get {
                return this.ReportNumberTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ReportNumberTextField, value) != true)) {
                    this.ReportNumberTextField = value;
                    this.RaisePropertyChanged("ReportNumberText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReportTakenAt {
            get {
                return this.ReportTakenAtField;
            }
            set {
                if ((object.ReferenceEquals(this.ReportTakenAtField, value) != true)) {
                    this.ReportTakenAtField = value;
                    this.RaisePropertyChanged("ReportTakenAt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReportTakenBy {
            get {
                return this.ReportTakenByField;
            }
            set {
                if ((object.ReferenceEquals(this.ReportTakenByField, value) != true)) {
                    this.ReportTakenByField = value;
                    this.RaisePropertyChanged("ReportTakenBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReportType {
            get {
                return this.ReportTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.ReportTypeField, value) != true)) {
                    this.ReportTypeField = value;
                    this.RaisePropertyChanged("ReportType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ReportableFlag {
            get {
                return this.ReportableFlagField;
            }
            set {
                if ((this.ReportableFlagField.Equals(value) != true)) {
                    this.ReportableFlagField = value;
                    this.RaisePropertyChanged("ReportableFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReportableNew {
            get {
                return this.ReportableNewField;
            }
            set {
                if ((object.ReferenceEquals(this.ReportableNewField, value) != true)) {
                    this.ReportableNewField = value;
                    this.RaisePropertyChanged("ReportableNew");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReportedBy {
            get {
                return this.ReportedByField;
            }
            set {
                if ((object.ReferenceEquals(this.ReportedByField, value) != true)) {
                    this.ReportedByField = value;
                    this.RaisePropertyChanged("ReportedBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReportingAgency {
            get {
                return this.ReportingAgencyField;
            }
            set {
                if ((object.ReferenceEquals(this.ReportingAgencyField, value) != true)) {
                    this.ReportingAgencyField = value;
                    this.RaisePropertyChanged("ReportingAgency");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> RequireMedicalTreatmentFlag {
            get {
                return this.RequireMedicalTreatmentFlagField;
            }
            set {
                if ((this.RequireMedicalTreatmentFlagField.Equals(value) != true)) {
                    this.RequireMedicalTreatmentFlagField = value;
                    this.RaisePropertyChanged("RequireMedicalTreatmentFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RequireMedicalTreatmentText {
            get {
                return this.RequireMedicalTreatmentTextField;
            }
            set {
                if ((object.ReferenceEquals(this.RequireMedicalTreatmentTextField, value) != true)) {
                    this.RequireMedicalTreatmentTextField = value;
                    this.RaisePropertyChanged("RequireMedicalTreatmentText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Responding {
            get {
                return this.RespondingField;
            }
            set {
                if ((object.ReferenceEquals(this.RespondingField, value) != true)) {
                    this.RespondingField = value;
                    this.RaisePropertyChanged("Responding");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RespondingEMS {
            get {
                return this.RespondingEMSField;
            }
            set {
                if ((object.ReferenceEquals(this.RespondingEMSField, value) != true)) {
                    this.RespondingEMSField = value;
                    this.RaisePropertyChanged("RespondingEMS");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResponsiblePartyCode {
            get {
                return this.ResponsiblePartyCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ResponsiblePartyCodeField, value) != true)) {
                    this.ResponsiblePartyCodeField = value;
                    this.RaisePropertyChanged("ResponsiblePartyCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ResubmitFlag {
            get {
                return this.ResubmitFlagField;
            }
            set {
                if ((this.ResubmitFlagField.Equals(value) != true)) {
                    this.ResubmitFlagField = value;
                    this.RaisePropertyChanged("ResubmitFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Reviewer {
            get {
                return this.ReviewerField;
            }
            set {
                if ((object.ReferenceEquals(this.ReviewerField, value) != true)) {
                    this.ReviewerField = value;
                    this.RaisePropertyChanged("Reviewer");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReviewingDSN {
            get {
                return this.ReviewingDSNField;
            }
            set {
                if ((object.ReferenceEquals(this.ReviewingDSNField, value) != true)) {
                    this.ReviewingDSNField = value;
                    this.RaisePropertyChanged("ReviewingDSN");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoadCharacter {
            get {
                return this.RoadCharacterField;
            }
            set {
                if ((object.ReferenceEquals(this.RoadCharacterField, value) != true)) {
                    this.RoadCharacterField = value;
                    this.RaisePropertyChanged("RoadCharacter");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoadCircumstance1 {
            get {
                return this.RoadCircumstance1Field;
            }
            set {
                if ((object.ReferenceEquals(this.RoadCircumstance1Field, value) != true)) {
                    this.RoadCircumstance1Field = value;
                    this.RaisePropertyChanged("RoadCircumstance1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoadCircumstance2 {
            get {
                return this.RoadCircumstance2Field;
            }
            set {
                if ((object.ReferenceEquals(this.RoadCircumstance2Field, value) != true)) {
                    this.RoadCircumstance2Field = value;
                    this.RaisePropertyChanged("RoadCircumstance2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoadClass {
            get {
                return this.RoadClassField;
            }
            set {
                if ((object.ReferenceEquals(this.RoadClassField, value) != true)) {
                    this.RoadClassField = value;
                    this.RaisePropertyChanged("RoadClass");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoadCondition {
            get {
                return this.RoadConditionField;
            }
            set {
                if ((object.ReferenceEquals(this.RoadConditionField, value) != true)) {
                    this.RoadConditionField = value;
                    this.RaisePropertyChanged("RoadCondition");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoadConfiguration {
            get {
                return this.RoadConfigurationField;
            }
            set {
                if ((object.ReferenceEquals(this.RoadConfigurationField, value) != true)) {
                    this.RoadConfigurationField = value;
                    this.RaisePropertyChanged("RoadConfiguration");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoadDefect {
            get {
                return this.RoadDefectField;
            }
            set {
                if ((object.ReferenceEquals(this.RoadDefectField, value) != true)) {
                    this.RoadDefectField = value;
                    this.RaisePropertyChanged("RoadDefect");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoadDevelopType {
            get {
                return this.RoadDevelopTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.RoadDevelopTypeField, value) != true)) {
                    this.RoadDevelopTypeField = value;
                    this.RaisePropertyChanged("RoadDevelopType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoadDivision {
            get {
                return this.RoadDivisionField;
            }
            set {
                if ((object.ReferenceEquals(this.RoadDivisionField, value) != true)) {
                    this.RoadDivisionField = value;
                    this.RaisePropertyChanged("RoadDivision");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoadFeature {
            get {
                return this.RoadFeatureField;
            }
            set {
                if ((object.ReferenceEquals(this.RoadFeatureField, value) != true)) {
                    this.RoadFeatureField = value;
                    this.RaisePropertyChanged("RoadFeature");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoadFrom {
            get {
                return this.RoadFromField;
            }
            set {
                if ((object.ReferenceEquals(this.RoadFromField, value) != true)) {
                    this.RoadFromField = value;
                    this.RaisePropertyChanged("RoadFrom");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> RoadOperatingFlag {
            get {
                return this.RoadOperatingFlagField;
            }
            set {
                if ((this.RoadOperatingFlagField.Equals(value) != true)) {
                    this.RoadOperatingFlagField = value;
                    this.RaisePropertyChanged("RoadOperatingFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoadSuffix1 {
            get {
                return this.RoadSuffix1Field;
            }
            set {
                if ((object.ReferenceEquals(this.RoadSuffix1Field, value) != true)) {
                    this.RoadSuffix1Field = value;
                    this.RaisePropertyChanged("RoadSuffix1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoadSuffix2 {
            get {
                return this.RoadSuffix2Field;
            }
            set {
                if ((object.ReferenceEquals(this.RoadSuffix2Field, value) != true)) {
                    this.RoadSuffix2Field = value;
                    this.RaisePropertyChanged("RoadSuffix2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoadSurface {
            get {
                return this.RoadSurfaceField;
            }
            set {
                if ((object.ReferenceEquals(this.RoadSurfaceField, value) != true)) {
                    this.RoadSurfaceField = value;
                    this.RaisePropertyChanged("RoadSurface");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoadTerrainA {
            get {
                return this.RoadTerrainAField;
            }
            set {
                if ((object.ReferenceEquals(this.RoadTerrainAField, value) != true)) {
                    this.RoadTerrainAField = value;
                    this.RaisePropertyChanged("RoadTerrainA");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoadTerrainB {
            get {
                return this.RoadTerrainBField;
            }
            set {
                if ((object.ReferenceEquals(this.RoadTerrainBField, value) != true)) {
                    this.RoadTerrainBField = value;
                    this.RaisePropertyChanged("RoadTerrainB");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoadText {
            get {
                return this.RoadTextField;
            }
            set {
                if ((object.ReferenceEquals(this.RoadTextField, value) != true)) {
                    this.RoadTextField = value;
                    this.RaisePropertyChanged("RoadText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoadTowards {
            get {
                return this.RoadTowardsField;
            }
            set {
                if ((object.ReferenceEquals(this.RoadTowardsField, value) != true)) {
                    this.RoadTowardsField = value;
                    this.RaisePropertyChanged("RoadTowards");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoadType {
            get {
                return this.RoadTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.RoadTypeField, value) != true)) {
                    this.RoadTypeField = value;
                    this.RaisePropertyChanged("RoadType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoadTypeFrom {
            get {
                return this.RoadTypeFromField;
            }
            set {
                if ((object.ReferenceEquals(this.RoadTypeFromField, value) != true)) {
                    this.RoadTypeFromField = value;
                    this.RaisePropertyChanged("RoadTypeFrom");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoadTypeTowards {
            get {
                return this.RoadTypeTowardsField;
            }
            set {
                if ((object.ReferenceEquals(this.RoadTypeTowardsField, value) != true)) {
                    this.RoadTypeTowardsField = value;
                    this.RaisePropertyChanged("RoadTypeTowards");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> RoadVisibleFlag {
            get {
                return this.RoadVisibleFlagField;
            }
            set {
                if ((this.RoadVisibleFlagField.Equals(value) != true)) {
                    this.RoadVisibleFlagField = value;
                    this.RaisePropertyChanged("RoadVisibleFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> RoadWidth {
            get {
                return this.RoadWidthField;
            }
            set {
                if ((this.RoadWidthField.Equals(value) != true)) {
                    this.RoadWidthField = value;
                    this.RaisePropertyChanged("RoadWidth");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoadwayCondition2 {
            get {
                return this.RoadwayCondition2Field;
            }
            set {
                if ((object.ReferenceEquals(this.RoadwayCondition2Field, value) != true)) {
                    this.RoadwayCondition2Field = value;
                    this.RaisePropertyChanged("RoadwayCondition2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoadwayCountyCode1 {
            get {
                return this.RoadwayCountyCode1Field;
            }
            set {
                if ((object.ReferenceEquals(this.RoadwayCountyCode1Field, value) != true)) {
                    this.RoadwayCountyCode1Field = value;
                    this.RaisePropertyChanged("RoadwayCountyCode1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoadwayCountyCode2 {
            get {
                return this.RoadwayCountyCode2Field;
            }
            set {
                if ((object.ReferenceEquals(this.RoadwayCountyCode2Field, value) != true)) {
                    this.RoadwayCountyCode2Field = value;
                    this.RaisePropertyChanged("RoadwayCountyCode2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoadwayFlow {
            get {
                return this.RoadwayFlowField;
            }
            set {
                if ((object.ReferenceEquals(this.RoadwayFlowField, value) != true)) {
                    this.RoadwayFlowField = value;
                    this.RaisePropertyChanged("RoadwayFlow");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoadwayOrientationCode1 {
            get {
                return this.RoadwayOrientationCode1Field;
            }
            set {
                if ((object.ReferenceEquals(this.RoadwayOrientationCode1Field, value) != true)) {
                    this.RoadwayOrientationCode1Field = value;
                    this.RaisePropertyChanged("RoadwayOrientationCode1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoadwayOrientationCode2 {
            get {
                return this.RoadwayOrientationCode2Field;
            }
            set {
                if ((object.ReferenceEquals(this.RoadwayOrientationCode2Field, value) != true)) {
                    this.RoadwayOrientationCode2Field = value;
                    this.RaisePropertyChanged("RoadwayOrientationCode2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoadwayPart {
            get {
                return this.RoadwayPartField;
            }
            set {
                if ((object.ReferenceEquals(this.RoadwayPartField, value) != true)) {
                    this.RoadwayPartField = value;
                    this.RaisePropertyChanged("RoadwayPart");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoadwayPart2 {
            get {
                return this.RoadwayPart2Field;
            }
            set {
                if ((object.ReferenceEquals(this.RoadwayPart2Field, value) != true)) {
                    this.RoadwayPart2Field = value;
                    this.RaisePropertyChanged("RoadwayPart2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoadwaySystem {
            get {
                return this.RoadwaySystemField;
            }
            set {
                if ((object.ReferenceEquals(this.RoadwaySystemField, value) != true)) {
                    this.RoadwaySystemField = value;
                    this.RaisePropertyChanged("RoadwaySystem");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoadwaySystem2 {
            get {
                return this.RoadwaySystem2Field;
            }
            set {
                if ((object.ReferenceEquals(this.RoadwaySystem2Field, value) != true)) {
                    this.RoadwaySystem2Field = value;
                    this.RaisePropertyChanged("RoadwaySystem2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Route {
            get {
                return this.RouteField;
            }
            set {
                if ((object.ReferenceEquals(this.RouteField, value) != true)) {
                    this.RouteField = value;
                    this.RaisePropertyChanged("Route");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Route2 {
            get {
                return this.Route2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Route2Field, value) != true)) {
                    this.Route2Field = value;
                    this.RaisePropertyChanged("Route2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RouteNumberFrom {
            get {
                return this.RouteNumberFromField;
            }
            set {
                if ((object.ReferenceEquals(this.RouteNumberFromField, value) != true)) {
                    this.RouteNumberFromField = value;
                    this.RaisePropertyChanged("RouteNumberFrom");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RouteNumberOn {
            get {
                return this.RouteNumberOnField;
            }
            set {
                if ((object.ReferenceEquals(this.RouteNumberOnField, value) != true)) {
                    this.RouteNumberOnField = value;
                    this.RaisePropertyChanged("RouteNumberOn");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RouteNumberTowards {
            get {
                return this.RouteNumberTowardsField;
            }
            set {
                if ((object.ReferenceEquals(this.RouteNumberTowardsField, value) != true)) {
                    this.RouteNumberTowardsField = value;
                    this.RaisePropertyChanged("RouteNumberTowards");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RouteStreetFeature {
            get {
                return this.RouteStreetFeatureField;
            }
            set {
                if ((object.ReferenceEquals(this.RouteStreetFeatureField, value) != true)) {
                    this.RouteStreetFeatureField = value;
                    this.RaisePropertyChanged("RouteStreetFeature");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RouteSystemLower {
            get {
                return this.RouteSystemLowerField;
            }
            set {
                if ((object.ReferenceEquals(this.RouteSystemLowerField, value) != true)) {
                    this.RouteSystemLowerField = value;
                    this.RaisePropertyChanged("RouteSystemLower");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RouteType1 {
            get {
                return this.RouteType1Field;
            }
            set {
                if ((object.ReferenceEquals(this.RouteType1Field, value) != true)) {
                    this.RouteType1Field = value;
                    this.RaisePropertyChanged("RouteType1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RouteType2 {
            get {
                return this.RouteType2Field;
            }
            set {
                if ((object.ReferenceEquals(this.RouteType2Field, value) != true)) {
                    this.RouteType2Field = value;
                    this.RaisePropertyChanged("RouteType2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SceneInvestigationFlag {
            get {
                return this.SceneInvestigationFlagField;
            }
            set {
                if ((this.SceneInvestigationFlagField.Equals(value) != true)) {
                    this.SceneInvestigationFlagField = value;
                    this.RaisePropertyChanged("SceneInvestigationFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SchoolBusSize {
            get {
                return this.SchoolBusSizeField;
            }
            set {
                if ((object.ReferenceEquals(this.SchoolBusSizeField, value) != true)) {
                    this.SchoolBusSizeField = value;
                    this.RaisePropertyChanged("SchoolBusSize");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SchoolBusText {
            get {
                return this.SchoolBusTextField;
            }
            set {
                if ((object.ReferenceEquals(this.SchoolBusTextField, value) != true)) {
                    this.SchoolBusTextField = value;
                    this.RaisePropertyChanged("SchoolBusText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SchoolBusType {
            get {
                return this.SchoolBusTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.SchoolBusTypeField, value) != true)) {
                    this.SchoolBusTypeField = value;
                    this.RaisePropertyChanged("SchoolBusType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SchoolZoneText {
            get {
                return this.SchoolZoneTextField;
            }
            set {
                if ((object.ReferenceEquals(this.SchoolZoneTextField, value) != true)) {
                    this.SchoolZoneTextField = value;
                    this.RaisePropertyChanged("SchoolZoneText");
                }
            }
        }
    }
}
