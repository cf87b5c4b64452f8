namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference
{

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Case", Namespace="http://informiq.example/IQ/2012/8")]
    public class Case : QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.ApiEntityRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> AlertCaseFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.CaseAttachment[] AttachmentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CADCallNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CaseClosedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CaseNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CaseOutByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CaseTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CaseTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateActivityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateCaseOutField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateManagementStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> FolderLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FolderNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.CaseImage[] ImagesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> IncidentLinkNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InvestigateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.CaseInvolvedArrest[] InvolvedArrestsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.CaseInvolvedIncident[] InvolvedIncidentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MasterFileNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.CaseNarrative[] NarrativesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> NumberVictimsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficerIdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OfficerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> RMSCaseLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.CaseRelatedArrestAttachment[] RelatedArrestAttachmentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.CaseRelatedArrestImage[] RelatedArrestImagesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.CaseRelatedArrestNarrative[] RelatedArrestNarrativesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.CaseRelatedCallForService[] RelatedCallsForServiceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.CaseRelatedCitation[] RelatedCitationsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.CaseRelatedDMV[] RelatedDMVsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.CaseRelatedEvidence[] RelatedEvidenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.CaseRelatedFieldInterview[] RelatedFieldInterviewsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.CaseRelatedIncidentAttachment[] RelatedIncidentAttachmentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.CaseRelatedIncidentImage[] RelatedIncidentImagesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.CaseRelatedIncidentNarrative[] RelatedIncidentNarrativesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.CaseRelatedWarrant[] RelatedWarrantsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> TotalSolveWeightField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRCode1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UCRText1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string User1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string User2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string User3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string User4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ValidatedFlagField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> AlertCaseFlag {
            get {
                return this.AlertCaseFlagField;
            }
            set {
                if ((this.AlertCaseFlagField.Equals(value) != true)) {
                    this.AlertCaseFlagField = value;
                    this.RaisePropertyChanged("AlertCaseFlag");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.CaseAttachment[] Attachments {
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CADCallNumber {
            get {
                return this.CADCallNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.CADCallNumberField, value) != true)) {
                    this.CADCallNumberField = value;
                    this.RaisePropertyChanged("CADCallNumber");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CaseClosedFlag {
            get {
                return this.CaseClosedFlagField;
            }
            set {
                if ((this.CaseClosedFlagField.Equals(value) != true)) {
                    this.CaseClosedFlagField = value;
                    this.RaisePropertyChanged("CaseClosedFlag");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CaseOutBy {
            get {
                return this.CaseOutByField;
            }
            set {
                if ((object.ReferenceEquals(this.CaseOutByField, value) != true)) {
                    this.CaseOutByField = value;
                    this.RaisePropertyChanged("CaseOutBy");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CaseText {
            get {
                return this.CaseTextField;
            }
            set {
                if ((object.ReferenceEquals(this.CaseTextField, value) != true)) {
                    this.CaseTextField = value;
                    this.RaisePropertyChanged("CaseText");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CaseType {
            get {
                return this.CaseTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.CaseTypeField, value) != true)) {
                    this.CaseTypeField = value;
                    this.RaisePropertyChanged("CaseType");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateActivity {
            get {
                return this.DateActivityField;
            }
            set {
                if ((this.DateActivityField.Equals(value) != true)) {
                    this.DateActivityField = value;
                    this.RaisePropertyChanged("DateActivity");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateCaseOut {
            get {
                return this.DateCaseOutField;
            }
            set {
                if ((this.DateCaseOutField.Equals(value) != true)) {
                    this.DateCaseOutField = value;
                    this.RaisePropertyChanged("DateCaseOut");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateManagementStatus {
            get {
                return this.DateManagementStatusField;
            }
            set {
                if ((this.DateManagementStatusField.Equals(value) != true)) {
                    this.DateManagementStatusField = value;
                    this.RaisePropertyChanged("DateManagementStatus");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.CaseImage[] Images {
            get {
                return this.ImagesField;
            }
            set {
                if ((object.ReferenceEquals(this.ImagesField, value) != true)) {
                    this.ImagesField = value;
                    this.RaisePropertyChanged("Images");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> IncidentLinkNumber {
            get {
                return this.IncidentLinkNumberField;
            }
            set {
                if ((this.IncidentLinkNumberField.Equals(value) != true)) {
                    this.IncidentLinkNumberField = value;
                    this.RaisePropertyChanged("IncidentLinkNumber");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Investigate {
            get {
                return this.InvestigateField;
            }
            set {
                if ((object.ReferenceEquals(this.InvestigateField, value) != true)) {
                    this.InvestigateField = value;
                    this.RaisePropertyChanged("Investigate");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.CaseInvolvedArrest[] InvolvedArrests {
            get {
                return this.InvolvedArrestsField;
            }
            set {
                if ((object.ReferenceEquals(this.InvolvedArrestsField, value) != true)) {
                    this.InvolvedArrestsField = value;
                    this.RaisePropertyChanged("InvolvedArrests");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.CaseInvolvedIncident[] InvolvedIncidents {
            get {
                return this.InvolvedIncidentsField;
            }
            set {
                if ((object.ReferenceEquals(this.InvolvedIncidentsField, value) != true)) {
                    this.InvolvedIncidentsField = value;
                    this.RaisePropertyChanged("InvolvedIncidents");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MasterFileNumber {
            get {
                return this.MasterFileNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.MasterFileNumberField, value) != true)) {
                    this.MasterFileNumberField = value;
                    this.RaisePropertyChanged("MasterFileNumber");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.CaseNarrative[] Narratives {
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> NumberVictims {
            get {
                return this.NumberVictimsField;
            }
            set {
                if ((this.NumberVictimsField.Equals(value) != true)) {
                    this.NumberVictimsField = value;
                    this.RaisePropertyChanged("NumberVictims");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.CaseRelatedArrestAttachment[] RelatedArrestAttachments {
            get {
                return this.RelatedArrestAttachmentsField;
            }
            set {
                if ((object.ReferenceEquals(this.RelatedArrestAttachmentsField, value) != true)) {
                    this.RelatedArrestAttachmentsField = value;
                    this.RaisePropertyChanged("RelatedArrestAttachments");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.CaseRelatedArrestImage[] RelatedArrestImages {
            get {
                return this.RelatedArrestImagesField;
            }
            set {
                if ((object.ReferenceEquals(this.RelatedArrestImagesField, value) != true)) {
                    this.RelatedArrestImagesField = value;
                    this.RaisePropertyChanged("RelatedArrestImages");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.CaseRelatedArrestNarrative[] RelatedArrestNarratives {
            get {
                return this.RelatedArrestNarrativesField;
            }
            set {
                if ((object.ReferenceEquals(this.RelatedArrestNarrativesField, value) != true)) {
                    this.RelatedArrestNarrativesField = value;
                    this.RaisePropertyChanged("RelatedArrestNarratives");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.CaseRelatedCallForService[] RelatedCallsForService {
            get {
                return this.RelatedCallsForServiceField;
            }
            set {
                if ((object.ReferenceEquals(this.RelatedCallsForServiceField, value) != true)) {
                    this.RelatedCallsForServiceField = value;
                    this.RaisePropertyChanged("RelatedCallsForService");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.CaseRelatedCitation[] RelatedCitations {
            get {
                return this.RelatedCitationsField;
            }
            set {
                if ((object.ReferenceEquals(this.RelatedCitationsField, value) != true)) {
                    this.RelatedCitationsField = value;
                    this.RaisePropertyChanged("RelatedCitations");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.CaseRelatedDMV[] RelatedDMVs {
            get {
                return this.RelatedDMVsField;
            }
            set {
                if ((object.ReferenceEquals(this.RelatedDMVsField, value) != true)) {
                    this.RelatedDMVsField = value;
                    this.RaisePropertyChanged("RelatedDMVs");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.CaseRelatedEvidence[] RelatedEvidence {
            get {
                return this.RelatedEvidenceField;
            }
            set {
                if ((object.ReferenceEquals(this.RelatedEvidenceField, value) != true)) {
                    this.RelatedEvidenceField = value;
                    this.RaisePropertyChanged("RelatedEvidence");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.CaseRelatedFieldInterview[] RelatedFieldInterviews {
            get {
                return this.RelatedFieldInterviewsField;
            }
            set {
                if ((object.ReferenceEquals(this.RelatedFieldInterviewsField, value) != true)) {
                    this.RelatedFieldInterviewsField = value;
                    this.RaisePropertyChanged("RelatedFieldInterviews");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.CaseRelatedIncidentAttachment[] RelatedIncidentAttachments {
            get {
                return this.RelatedIncidentAttachmentsField;
            }
            set {
                if ((object.ReferenceEquals(this.RelatedIncidentAttachmentsField, value) != true)) {
                    this.RelatedIncidentAttachmentsField = value;
                    this.RaisePropertyChanged("RelatedIncidentAttachments");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.CaseRelatedIncidentImage[] RelatedIncidentImages {
            get {
                return this.RelatedIncidentImagesField;
            }
            set {
                if ((object.ReferenceEquals(this.RelatedIncidentImagesField, value) != true)) {
                    this.RelatedIncidentImagesField = value;
                    this.RaisePropertyChanged("RelatedIncidentImages");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.CaseRelatedIncidentNarrative[] RelatedIncidentNarratives {
            get {
                return this.RelatedIncidentNarrativesField;
            }
            set {
                if ((object.ReferenceEquals(this.RelatedIncidentNarrativesField, value) != true)) {
                    this.RelatedIncidentNarrativesField = value;
                    this.RaisePropertyChanged("RelatedIncidentNarratives");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference.CaseRelatedWarrant[] RelatedWarrants {
            get {
                return this.RelatedWarrantsField;
            }
            set {
                if ((object.ReferenceEquals(this.RelatedWarrantsField, value) != true)) {
                    this.RelatedWarrantsField = value;
                    this.RaisePropertyChanged("RelatedWarrants");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> TotalSolveWeight {
            get {
                return this.TotalSolveWeightField;
            }
            set {
                if ((this.TotalSolveWeightField.Equals(value) != true)) {
                    this.TotalSolveWeightField = value;
                    this.RaisePropertyChanged("TotalSolveWeight");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UCRCode1 {
            get {
                return this.UCRCode1Field;
            }
            set {
                if ((object.ReferenceEquals(this.UCRCode1Field, value) != true)) {
                    this.UCRCode1Field = value;
                    this.RaisePropertyChanged("UCRCode1");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UCRText1 {
            get {
                return this.UCRText1Field;
            }
            set {
                if ((object.ReferenceEquals(this.UCRText1Field, value) != true)) {
                    this.UCRText1Field = value;
                    this.RaisePropertyChanged("UCRText1");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string User1 {
            get {
                return this.User1Field;
            }
            set {
                if ((object.ReferenceEquals(this.User1Field, value) != true)) {
                    this.User1Field = value;
                    this.RaisePropertyChanged("User1");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string User2 {
            get {
                return this.User2Field;
            }
            set {
                if ((object.ReferenceEquals(this.User2Field, value) != true)) {
                    this.User2Field = value;
                    this.RaisePropertyChanged("User2");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string User3 {
            get {
                return this.User3Field;
            }
            set {
                if ((object.ReferenceEquals(this.User3Field, value) != true)) {
                    this.User3Field = value;
                    this.RaisePropertyChanged("User3");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string User4 {
            get {
                return this.User4Field;
            }
            set {
                if ((object.ReferenceEquals(this.User4Field, value) != true)) {
                    this.User4Field = value;
                    this.RaisePropertyChanged("User4");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ValidatedFlag {
            get {
                return this.ValidatedFlagField;
            }
            set {
                if ((this.ValidatedFlagField.Equals(value) != true)) {
                    this.ValidatedFlagField = value;
                    this.RaisePropertyChanged("ValidatedFlag");
                }
            }
        }
    }
}
