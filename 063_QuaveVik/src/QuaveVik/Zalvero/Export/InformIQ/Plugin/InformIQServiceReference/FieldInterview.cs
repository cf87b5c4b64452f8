namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FieldInterview", Namespace="http://quavevik.com/IQ/2012/8")]
    [System.SerializableAttribute()]
    public partial class FieldInterview : ApiEntityRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ActivityCommentTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ActivityDescriptionTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ActivityIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ActivityStatusTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ActivityTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ActivityTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AssociatedCaseNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.FieldInterviewAttachment[] AttachmentsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeDescriptionTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeHighestIndicatorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClassificationAgencyNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClassificationReasonTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClassificationTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DateClassificationEffectiveField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DateDocumentLastModifiedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateReviewField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateReview2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DocumentCategoryDescriptionTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DocumentCategoryIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DocumentCategoryNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DocumentIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DocumentTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EmploymentPersonIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> FieldInterviewLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FieldInterviewNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> FolderLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FolderNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentificationIssuingAuthorityTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InformationDirectedToField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InformationEvaluationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IntelligenceConcerningField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IntelligenceOfficerIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IntelligenceOfficerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IntersectStreetField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.FieldInterviewAddress InterviewAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.FieldInterviewInvolvedPerson[] InvolvedPeopleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.FieldInterviewInvolvedVehicle[] InvolvedVehiclesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MasterAddressLinkField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.FieldInterviewNarrative[] NarrativesField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OffenseTractField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OffenseTractTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficerIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficialBadgeIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OrganizationORIField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PropertyLengthMeasureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PropertyOwnerAppliedIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> RMSCaseLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReasonForContactField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReasonForContactTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.FieldInterviewReport ReportField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReportTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.FieldInterviewSource SourceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.FieldInterviewSourceAddress SourceAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SourceEvaluationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SourceIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SourceIdentificationOtherField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> TimeOfContactField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ActivityCommentText {
            get {
                return this.ActivityCommentTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ActivityCommentTextField, value) != true)) {
                    this.ActivityCommentTextField = value;
                    this.RaisePropertyChanged("ActivityCommentText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ActivityDescriptionText {
            get {
                return this.ActivityDescriptionTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ActivityDescriptionTextField, value) != true)) {
                    this.ActivityDescriptionTextField = value;
                    this.RaisePropertyChanged("ActivityDescriptionText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ActivityIdentification {
            get {
                return this.ActivityIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.ActivityIdentificationField, value) != true)) {
                    this.ActivityIdentificationField = value;
                    this.RaisePropertyChanged("ActivityIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ActivityStatusText {
            get {
                return this.ActivityStatusTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ActivityStatusTextField, value) != true)) {
                    this.ActivityStatusTextField = value;
                    this.RaisePropertyChanged("ActivityStatusText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ActivityTime {
            get {
                return this.ActivityTimeField;
            }
            set {
                if ((object.ReferenceEquals(this.ActivityTimeField, value) != true)) {
                    this.ActivityTimeField = value;
                    this.RaisePropertyChanged("ActivityTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ActivityTypeText {
            get {
                return this.ActivityTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ActivityTypeTextField, value) != true)) {
                    this.ActivityTypeTextField = value;
                    this.RaisePropertyChanged("ActivityTypeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AssociatedCaseNumber {
            get {
                return this.AssociatedCaseNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.AssociatedCaseNumberField, value) != true)) {
                    this.AssociatedCaseNumberField = value;
                    this.RaisePropertyChanged("AssociatedCaseNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.FieldInterviewAttachment[] Attachments {
            get {
                return this.AttachmentsField;
            }
            set {
                if ((object.ReferenceEquals(this.AttachmentsField, value) != true)) {
                    this.AttachmentsField = value;
                    this.RaisePropertyChanged("Attachments");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChargeDescriptionText {
            get {
                return this.ChargeDescriptionTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ChargeDescriptionTextField, value) != true)) {
                    this.ChargeDescriptionTextField = value;
                    this.RaisePropertyChanged("ChargeDescriptionText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChargeHighestIndicator {
            get {
                return this.ChargeHighestIndicatorField;
            }
            set {
                if ((object.ReferenceEquals(this.ChargeHighestIndicatorField, value) != true)) {
                    this.ChargeHighestIndicatorField = value;
                    this.RaisePropertyChanged("ChargeHighestIndicator");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClassificationAgencyName {
            get {
                return this.ClassificationAgencyNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ClassificationAgencyNameField, value) != true)) {
                    this.ClassificationAgencyNameField = value;
                    this.RaisePropertyChanged("ClassificationAgencyName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClassificationReasonText {
            get {
                return this.ClassificationReasonTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ClassificationReasonTextField, value) != true)) {
                    this.ClassificationReasonTextField = value;
                    this.RaisePropertyChanged("ClassificationReasonText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClassificationText {
            get {
                return this.ClassificationTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ClassificationTextField, value) != true)) {
                    this.ClassificationTextField = value;
                    this.RaisePropertyChanged("ClassificationText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DateClassificationEffective {
            get {
                return this.DateClassificationEffectiveField;
            }
            set {
                if ((object.ReferenceEquals(this.DateClassificationEffectiveField, value) != true)) {
                    this.DateClassificationEffectiveField = value;
                    this.RaisePropertyChanged("DateClassificationEffective");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DateDocumentLastModified {
            get {
                return this.DateDocumentLastModifiedField;
            }
            set {
                if ((object.ReferenceEquals(this.DateDocumentLastModifiedField, value) != true)) {
                    this.DateDocumentLastModifiedField = value;
                    this.RaisePropertyChanged("DateDocumentLastModified");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateReview {
            get {
                return this.DateReviewField;
            }
            set {
                if ((this.DateReviewField.Equals(value) != true)) {
                    this.DateReviewField = value;
                    this.RaisePropertyChanged("DateReview");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateReview2 {
            get {
                return this.DateReview2Field;
            }
            set {
                if ((this.DateReview2Field.Equals(value) != true)) {
                    this.DateReview2Field = value;
                    this.RaisePropertyChanged("DateReview2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DocumentCategoryDescriptionText {
            get {
                return this.DocumentCategoryDescriptionTextField;
            }
            set {
                if ((object.ReferenceEquals(this.DocumentCategoryDescriptionTextField, value) != true)) {
                    this.DocumentCategoryDescriptionTextField = value;
                    this.RaisePropertyChanged("DocumentCategoryDescriptionText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DocumentCategoryIdentification {
            get {
                return this.DocumentCategoryIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.DocumentCategoryIdentificationField, value) != true)) {
                    this.DocumentCategoryIdentificationField = value;
                    this.RaisePropertyChanged("DocumentCategoryIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DocumentCategoryName {
            get {
                return this.DocumentCategoryNameField;
            }
            set {
                if ((object.ReferenceEquals(this.DocumentCategoryNameField, value) != true)) {
                    this.DocumentCategoryNameField = value;
                    this.RaisePropertyChanged("DocumentCategoryName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DocumentIdentification {
            get {
                return this.DocumentIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.DocumentIdentificationField, value) != true)) {
                    this.DocumentIdentificationField = value;
                    this.RaisePropertyChanged("DocumentIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DocumentTypeText {
            get {
                return this.DocumentTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.DocumentTypeTextField, value) != true)) {
                    this.DocumentTypeTextField = value;
                    this.RaisePropertyChanged("DocumentTypeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EditedBy {
            get {
                return this.EditedByField;
            }
            set {
                if ((object.ReferenceEquals(this.EditedByField, value) != true)) {
                    this.EditedByField = value;
                    this.RaisePropertyChanged("EditedBy");
                }
            }
        }
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EmploymentPersonIdentification {
            get {
                return this.EmploymentPersonIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.EmploymentPersonIdentificationField, value) != true)) {
                    this.EmploymentPersonIdentificationField = value;
                    this.RaisePropertyChanged("EmploymentPersonIdentification");
                }
            }
        }
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> FieldInterviewLink {
            get {
                return this.FieldInterviewLinkField;
            }
            set {
                if ((this.FieldInterviewLinkField.Equals(value) != true)) {
                    this.FieldInterviewLinkField = value;
                    this.RaisePropertyChanged("FieldInterviewLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FieldInterviewNumber {
            get {
                return this.FieldInterviewNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.FieldInterviewNumberField, value) != true)) {
                    this.FieldInterviewNumberField = value;
                    this.RaisePropertyChanged("FieldInterviewNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> FolderLink {
            get {
                return this.FolderLinkField;
            }
            set {
                if ((this.FolderLinkField.Equals(value) != true)) {
                    this.FolderLinkField = value;
                    this.RaisePropertyChanged("FolderLink");
                }
            }
        }
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IdentificationIssuingAuthorityText {
            get {
                return this.IdentificationIssuingAuthorityTextField;
            }
            set {
                if ((object.ReferenceEquals(this.IdentificationIssuingAuthorityTextField, value) != true)) {
                    this.IdentificationIssuingAuthorityTextField = value;
                    this.RaisePropertyChanged("IdentificationIssuingAuthorityText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InformationDirectedTo {
            get {
                return this.InformationDirectedToField;
            }
            set {
                if ((object.ReferenceEquals(this.InformationDirectedToField, value) != true)) {
                    this.InformationDirectedToField = value;
                    this.RaisePropertyChanged("InformationDirectedTo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InformationEvaluation {
            get {
                return this.InformationEvaluationField;
            }
            set {
                if ((object.ReferenceEquals(this.InformationEvaluationField, value) != true)) {
                    this.InformationEvaluationField = value;
                    this.RaisePropertyChanged("InformationEvaluation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IntelligenceConcerning {
            get {
                return this.IntelligenceConcerningField;
            }
            set {
                if ((object.ReferenceEquals(this.IntelligenceConcerningField, value) != true)) {
                    this.IntelligenceConcerningField = value;
                    this.RaisePropertyChanged("IntelligenceConcerning");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IntelligenceOfficerIdentification {
            get {
                return this.IntelligenceOfficerIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.IntelligenceOfficerIdentificationField, value) != true)) {
                    this.IntelligenceOfficerIdentificationField = value;
                    this.RaisePropertyChanged("IntelligenceOfficerIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IntelligenceOfficerName {
            get {
                return this.IntelligenceOfficerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.IntelligenceOfficerNameField, value) != true)) {
                    this.IntelligenceOfficerNameField = value;
                    this.RaisePropertyChanged("IntelligenceOfficerName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IntersectStreet {
            get {
                return this.IntersectStreetField;
            }
            set {
                if ((object.ReferenceEquals(this.IntersectStreetField, value) != true)) {
                    this.IntersectStreetField = value;
                    this.RaisePropertyChanged("IntersectStreet");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.FieldInterviewAddress InterviewAddress {
            get {
                return this.InterviewAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.InterviewAddressField, value) != true)) {
                    this.InterviewAddressField = value;
                    this.RaisePropertyChanged("InterviewAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.FieldInterviewInvolvedPerson[] InvolvedPeople {
            get {
                return this.InvolvedPeopleField;
            }
            set {
                if ((object.ReferenceEquals(this.InvolvedPeopleField, value) != true)) {
                    this.InvolvedPeopleField = value;
                    this.RaisePropertyChanged("InvolvedPeople");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.FieldInterviewInvolvedVehicle[] InvolvedVehicles {
            get {
                return this.InvolvedVehiclesField;
            }
            set {
                if ((object.ReferenceEquals(this.InvolvedVehiclesField, value) != true)) {
                    this.InvolvedVehiclesField = value;
                    this.RaisePropertyChanged("InvolvedVehicles");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> MasterAddressLink {
            get {
                return this.MasterAddressLinkField;
            }
            set {
                if ((this.MasterAddressLinkField.Equals(value) != true)) {
                    this.MasterAddressLinkField = value;
                    this.RaisePropertyChanged("MasterAddressLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.FieldInterviewNarrative[] Narratives {
            get {
                return this.NarrativesField;
            }
            set {
                if ((object.ReferenceEquals(this.NarrativesField, value) != true)) {
                    this.NarrativesField = value;
                    this.RaisePropertyChanged("Narratives");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OffenseTract {
            get {
                return this.OffenseTractField;
            }
            set {
                if ((object.ReferenceEquals(this.OffenseTractField, value) != true)) {
                    this.OffenseTractField = value;
                    this.RaisePropertyChanged("OffenseTract");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OffenseTractText {
            get {
                return this.OffenseTractTextField;
            }
            set {
                if ((object.ReferenceEquals(this.OffenseTractTextField, value) != true)) {
                    this.OffenseTractTextField = value;
                    this.RaisePropertyChanged("OffenseTractText");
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
        public string OfficialBadgeIdentification {
            get {
                return this.OfficialBadgeIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.OfficialBadgeIdentificationField, value) != true)) {
                    this.OfficialBadgeIdentificationField = value;
                    this.RaisePropertyChanged("OfficialBadgeIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OrganizationORI {
            get {
                return this.OrganizationORIField;
            }
            set {
                if ((object.ReferenceEquals(this.OrganizationORIField, value) != true)) {
                    this.OrganizationORIField = value;
                    this.RaisePropertyChanged("OrganizationORI");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PropertyLengthMeasure {
            get {
                return this.PropertyLengthMeasureField;
            }
            set {
                if ((object.ReferenceEquals(this.PropertyLengthMeasureField, value) != true)) {
                    this.PropertyLengthMeasureField = value;
                    this.RaisePropertyChanged("PropertyLengthMeasure");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PropertyOwnerAppliedIdentification {
            get {
                return this.PropertyOwnerAppliedIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.PropertyOwnerAppliedIdentificationField, value) != true)) {
                    this.PropertyOwnerAppliedIdentificationField = value;
                    this.RaisePropertyChanged("PropertyOwnerAppliedIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> RMSCaseLink {
            get {
                return this.RMSCaseLinkField;
            }
            set {
                if ((this.RMSCaseLinkField.Equals(value) != true)) {
                    this.RMSCaseLinkField = value;
                    this.RaisePropertyChanged("RMSCaseLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReasonForContact {
            get {
                return this.ReasonForContactField;
            }
            set {
                if ((object.ReferenceEquals(this.ReasonForContactField, value) != true)) {
                    this.ReasonForContactField = value;
                    this.RaisePropertyChanged("ReasonForContact");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReasonForContactText {
            get {
                return this.ReasonForContactTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ReasonForContactTextField, value) != true)) {
                    this.ReasonForContactTextField = value;
                    this.RaisePropertyChanged("ReasonForContactText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.FieldInterviewReport Report {
            get {
                return this.ReportField;
            }
            set {
                if ((object.ReferenceEquals(this.ReportField, value) != true)) {
                    this.ReportField = value;
                    this.RaisePropertyChanged("Report");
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
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.FieldInterviewSource Source {
            get {
                return this.SourceField;
            }
            set {
                if ((object.ReferenceEquals(this.SourceField, value) != true)) {
                    this.SourceField = value;
                    this.RaisePropertyChanged("Source");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.FieldInterviewSourceAddress SourceAddress {
            get {
                return this.SourceAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.SourceAddressField, value) != true)) {
                    this.SourceAddressField = value;
                    this.RaisePropertyChanged("SourceAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SourceEvaluation {
            get {
                return this.SourceEvaluationField;
            }
            set {
                if ((object.ReferenceEquals(this.SourceEvaluationField, value) != true)) {
                    this.SourceEvaluationField = value;
                    this.RaisePropertyChanged("SourceEvaluation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SourceIdentification {
            get {
                return this.SourceIdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.SourceIdentificationField, value) != true)) {
                    this.SourceIdentificationField = value;
                    this.RaisePropertyChanged("SourceIdentification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SourceIdentificationOther {
            get {
                return this.SourceIdentificationOtherField;
            }
            set {
                if ((object.ReferenceEquals(this.SourceIdentificationOtherField, value) != true)) {
                    this.SourceIdentificationOtherField = value;
                    this.RaisePropertyChanged("SourceIdentificationOther");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TimeOfContact {
            get {
                return this.TimeOfContactField;
            }
            set {
                if ((this.TimeOfContactField.Equals(value) != true)) {
                    this.TimeOfContactField = value;
                    this.RaisePropertyChanged("TimeOfContact");
                }
            }
        }
    }
}
