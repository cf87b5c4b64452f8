namespace QuaveVik.Zalvero.Export.InformIQ.Plugin.InformIQServiceReference {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="IncidentInvolvedDrug", Namespace="http://iq-service.example/IQ/2012/8")]
    public class IncidentInvolvedDrug : ApiAssociationRoot {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ApprovingOfficerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BarcodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> BuyingFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CaseNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CommentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CompositionCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CompositionTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ContainerTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ContainerTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CultivatingFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateApprovedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DistributingFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DrugActivityCode1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DrugActivityCode2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DrugActivityCode3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DrugActivityText1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DrugActivityText2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DrugActivityText3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DrugSubstanceFormField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditedLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> EstimatedStreetValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EstimatedStreetValueTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> EvidenceObtainedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ExploitingChildrenFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> FieldTestedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> FolderLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FolderNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FoundLocationTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ImportingFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> IncidentDrugCurrentLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> IncidentDrugLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> IncidentLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IncidentNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ItemNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> LabDrugTypeManufacturing1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> LabDrugTypeManufacturing2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ManufacturingFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MarijuanaLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MeasureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> NotVerifiedFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> NumberLabSeizuresField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> NumberPlantsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> NumberPlotsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> NumberSeizedMarijuanaLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> OperatingFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OwnerAppliedIdentificationNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ParaphernaliaCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ParaphernaliaTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PossessingFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PrecursorChemicalMeasure1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PrecursorChemicalMeasure2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PrecursorChemicalMeasure3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PrecursorChemicalMeasure4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PrecursorChemicalMeasure5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PrecursorChemicalMeasure6Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> PrecursorChemicalQuantity1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> PrecursorChemicalQuantity2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> PrecursorChemicalQuantity3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> PrecursorChemicalQuantity4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> PrecursorChemicalQuantity5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> PrecursorChemicalQuantity6Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Property PropertyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> QuantityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RFIDNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> RMSCaseLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RelatedToField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> RelatedToLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SellingFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SerialNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StatusTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StatuteCode1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StatuteText1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SupplementCaseNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SupplementFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SuspectedDrugTypeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SuspectedDrugTypeTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TableIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> TransportingFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> UsingFlagField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ApprovingOfficerName {
            get {
                return this.ApprovingOfficerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ApprovingOfficerNameField, value) != true)) {
                    this.ApprovingOfficerNameField = value;
                    this.RaisePropertyChanged("ApprovingOfficerName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Barcode {
            get {
                return this.BarcodeField;
            }
            set {
                if ((object.ReferenceEquals(this.BarcodeField, value) != true)) {
                    this.BarcodeField = value;
                    this.RaisePropertyChanged("Barcode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> BuyingFlag {
            get {
                return this.BuyingFlagField;
            }
            set {
                if ((this.BuyingFlagField.Equals(value) != true)) {
                    this.BuyingFlagField = value;
                    this.RaisePropertyChanged("BuyingFlag");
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
        public string Comments {
            get {
                return this.CommentsField;
            }
            set {
                if ((object.ReferenceEquals(this.CommentsField, value) != true)) {
                    this.CommentsField = value;
                    this.RaisePropertyChanged("Comments");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CompositionCode {
            get {
                return this.CompositionCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.CompositionCodeField, value) != true)) {
                    this.CompositionCodeField = value;
                    this.RaisePropertyChanged("CompositionCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CompositionText {
            get {
                return this.CompositionTextField;
            }
            set {
                if ((object.ReferenceEquals(this.CompositionTextField, value) != true)) {
                    this.CompositionTextField = value;
                    this.RaisePropertyChanged("CompositionText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ContainerTypeCode {
            get {
                return this.ContainerTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ContainerTypeCodeField, value) != true)) {
                    this.ContainerTypeCodeField = value;
                    this.RaisePropertyChanged("ContainerTypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ContainerTypeText {
            get {
                return this.ContainerTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ContainerTypeTextField, value) != true)) {
                    this.ContainerTypeTextField = value;
                    this.RaisePropertyChanged("ContainerTypeText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CultivatingFlag {
            get {
                return this.CultivatingFlagField;
            }
            set {
                if ((this.CultivatingFlagField.Equals(value) != true)) {
                    this.CultivatingFlagField = value;
                    this.RaisePropertyChanged("CultivatingFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateApproved {
            get {
                return this.DateApprovedField;
            }
            set {
                if ((this.DateApprovedField.Equals(value) != true)) {
                    this.DateApprovedField = value;
                    this.RaisePropertyChanged("DateApproved");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DistributingFlag {
            get {
                return this.DistributingFlagField;
            }
            set {
                if ((this.DistributingFlagField.Equals(value) != true)) {
                    this.DistributingFlagField = value;
                    this.RaisePropertyChanged("DistributingFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DrugActivityCode1 {
            get {
                return this.DrugActivityCode1Field;
            }
            set {
                if ((object.ReferenceEquals(this.DrugActivityCode1Field, value) != true)) {
                    this.DrugActivityCode1Field = value;
                    this.RaisePropertyChanged("DrugActivityCode1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DrugActivityCode2 {
            get {
                return this.DrugActivityCode2Field;
            }
            set {
                if ((object.ReferenceEquals(this.DrugActivityCode2Field, value) != true)) {
                    this.DrugActivityCode2Field = value;
                    this.RaisePropertyChanged("DrugActivityCode2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DrugActivityCode3 {
            get {
                return this.DrugActivityCode3Field;
            }
            set {
                if ((object.ReferenceEquals(this.DrugActivityCode3Field, value) != true)) {
                    this.DrugActivityCode3Field = value;
                    this.RaisePropertyChanged("DrugActivityCode3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DrugActivityText1 {
            get {
                return this.DrugActivityText1Field;
            }
            set {
                if ((object.ReferenceEquals(this.DrugActivityText1Field, value) != true)) {
                    this.DrugActivityText1Field = value;
                    this.RaisePropertyChanged("DrugActivityText1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DrugActivityText2 {
            get {
                return this.DrugActivityText2Field;
            }
            set {
                if ((object.ReferenceEquals(this.DrugActivityText2Field, value) != true)) {
                    this.DrugActivityText2Field = value;
                    this.RaisePropertyChanged("DrugActivityText2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DrugActivityText3 {
            get {
                return this.DrugActivityText3Field;
            }
            set {
                if ((object.ReferenceEquals(this.DrugActivityText3Field, value) != true)) {
                    this.DrugActivityText3Field = value;
                    this.RaisePropertyChanged("DrugActivityText3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DrugSubstanceForm {
            get {
                return this.DrugSubstanceFormField;
            }
            set {
                if ((object.ReferenceEquals(this.DrugSubstanceFormField, value) != true)) {
                    this.DrugSubstanceFormField = value;
                    this.RaisePropertyChanged("DrugSubstanceForm");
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
        public System.Nullable<decimal> EstimatedStreetValue {
            get {
                return this.EstimatedStreetValueField;
            }
            set {
                if ((this.EstimatedStreetValueField.Equals(value) != true)) {
                    this.EstimatedStreetValueField = value;
                    this.RaisePropertyChanged("EstimatedStreetValue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EstimatedStreetValueText {
            get {
                return this.EstimatedStreetValueTextField;
            }
            set {
                if ((object.ReferenceEquals(this.EstimatedStreetValueTextField, value) != true)) {
                    this.EstimatedStreetValueTextField = value;
                    this.RaisePropertyChanged("EstimatedStreetValueText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> EvidenceObtainedFlag {
            get {
                return this.EvidenceObtainedFlagField;
            }
            set {
                if ((this.EvidenceObtainedFlagField.Equals(value) != true)) {
                    this.EvidenceObtainedFlagField = value;
                    this.RaisePropertyChanged("EvidenceObtainedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ExploitingChildrenFlag {
            get {
                return this.ExploitingChildrenFlagField;
            }
            set {
                if ((this.ExploitingChildrenFlagField.Equals(value) != true)) {
                    this.ExploitingChildrenFlagField = value;
                    this.RaisePropertyChanged("ExploitingChildrenFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> FieldTestedFlag {
            get {
                return this.FieldTestedFlagField;
            }
            set {
                if ((this.FieldTestedFlagField.Equals(value) != true)) {
                    this.FieldTestedFlagField = value;
                    this.RaisePropertyChanged("FieldTestedFlag");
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
        public string FoundLocationText {
            get {
                return this.FoundLocationTextField;
            }
            set {
                if ((object.ReferenceEquals(this.FoundLocationTextField, value) != true)) {
                    this.FoundLocationTextField = value;
                    this.RaisePropertyChanged("FoundLocationText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ImportingFlag {
            get {
                return this.ImportingFlagField;
            }
            set {
                if ((this.ImportingFlagField.Equals(value) != true)) {
                    this.ImportingFlagField = value;
                    this.RaisePropertyChanged("ImportingFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> IncidentDrugCurrentLink {
            get {
                return this.IncidentDrugCurrentLinkField;
            }
            set {
                if ((this.IncidentDrugCurrentLinkField.Equals(value) != true)) {
                    this.IncidentDrugCurrentLinkField = value;
                    this.RaisePropertyChanged("IncidentDrugCurrentLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> IncidentDrugLink {
            get {
                return this.IncidentDrugLinkField;
            }
            set {
                if ((this.IncidentDrugLinkField.Equals(value) != true)) {
                    this.IncidentDrugLinkField = value;
                    this.RaisePropertyChanged("IncidentDrugLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> IncidentLink {
            get {
                return this.IncidentLinkField;
            }
            set {
                if ((this.IncidentLinkField.Equals(value) != true)) {
                    this.IncidentLinkField = value;
                    this.RaisePropertyChanged("IncidentLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IncidentNumber {
            get {
                return this.IncidentNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.IncidentNumberField, value) != true)) {
                    this.IncidentNumberField = value;
                    this.RaisePropertyChanged("IncidentNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ItemNumber {
            get {
                return this.ItemNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.ItemNumberField, value) != true)) {
                    this.ItemNumberField = value;
                    this.RaisePropertyChanged("ItemNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> LabDrugTypeManufacturing1 {
            get {
                return this.LabDrugTypeManufacturing1Field;
            }
            set {
                if ((this.LabDrugTypeManufacturing1Field.Equals(value) != true)) {
                    this.LabDrugTypeManufacturing1Field = value;
                    this.RaisePropertyChanged("LabDrugTypeManufacturing1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> LabDrugTypeManufacturing2 {
            get {
                return this.LabDrugTypeManufacturing2Field;
            }
            set {
                if ((this.LabDrugTypeManufacturing2Field.Equals(value) != true)) {
                    this.LabDrugTypeManufacturing2Field = value;
                    this.RaisePropertyChanged("LabDrugTypeManufacturing2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ManufacturingFlag {
            get {
                return this.ManufacturingFlagField;
            }
            set {
                if ((this.ManufacturingFlagField.Equals(value) != true)) {
                    this.ManufacturingFlagField = value;
                    this.RaisePropertyChanged("ManufacturingFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> MarijuanaLocation {
            get {
                return this.MarijuanaLocationField;
            }
            set {
                if ((this.MarijuanaLocationField.Equals(value) != true)) {
                    this.MarijuanaLocationField = value;
                    this.RaisePropertyChanged("MarijuanaLocation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Measure {
            get {
                return this.MeasureField;
            }
            set {
                if ((object.ReferenceEquals(this.MeasureField, value) != true)) {
                    this.MeasureField = value;
                    this.RaisePropertyChanged("Measure");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> NotVerifiedFlag {
            get {
                return this.NotVerifiedFlagField;
            }
            set {
                if ((this.NotVerifiedFlagField.Equals(value) != true)) {
                    this.NotVerifiedFlagField = value;
                    this.RaisePropertyChanged("NotVerifiedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> NumberLabSeizures {
            get {
                return this.NumberLabSeizuresField;
            }
            set {
                if ((this.NumberLabSeizuresField.Equals(value) != true)) {
                    this.NumberLabSeizuresField = value;
                    this.RaisePropertyChanged("NumberLabSeizures");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> NumberPlants {
            get {
                return this.NumberPlantsField;
            }
            set {
                if ((this.NumberPlantsField.Equals(value) != true)) {
                    this.NumberPlantsField = value;
                    this.RaisePropertyChanged("NumberPlants");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> NumberPlots {
            get {
                return this.NumberPlotsField;
            }
            set {
                if ((this.NumberPlotsField.Equals(value) != true)) {
                    this.NumberPlotsField = value;
                    this.RaisePropertyChanged("NumberPlots");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> NumberSeizedMarijuanaLocation {
            get {
                return this.NumberSeizedMarijuanaLocationField;
            }
            set {
                if ((this.NumberSeizedMarijuanaLocationField.Equals(value) != true)) {
                    this.NumberSeizedMarijuanaLocationField = value;
                    this.RaisePropertyChanged("NumberSeizedMarijuanaLocation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> OperatingFlag {
            get {
                return this.OperatingFlagField;
            }
            set {
                if ((this.OperatingFlagField.Equals(value) != true)) {
                    this.OperatingFlagField = value;
                    this.RaisePropertyChanged("OperatingFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OwnerAppliedIdentificationNumber {
            get {
                return this.OwnerAppliedIdentificationNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.OwnerAppliedIdentificationNumberField, value) != true)) {
                    this.OwnerAppliedIdentificationNumberField = value;
                    this.RaisePropertyChanged("OwnerAppliedIdentificationNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ParaphernaliaCode {
            get {
                return this.ParaphernaliaCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ParaphernaliaCodeField, value) != true)) {
                    this.ParaphernaliaCodeField = value;
                    this.RaisePropertyChanged("ParaphernaliaCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ParaphernaliaText {
            get {
                return this.ParaphernaliaTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ParaphernaliaTextField, value) != true)) {
                    this.ParaphernaliaTextField = value;
                    this.RaisePropertyChanged("ParaphernaliaText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PossessingFlag {
            get {
                return this.PossessingFlagField;
            }
            set {
                if ((this.PossessingFlagField.Equals(value) != true)) {
                    this.PossessingFlagField = value;
                    this.RaisePropertyChanged("PossessingFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PrecursorChemicalMeasure1 {
            get {
                return this.PrecursorChemicalMeasure1Field;
            }
            set {
                if ((object.ReferenceEquals(this.PrecursorChemicalMeasure1Field, value) != true)) {
                    this.PrecursorChemicalMeasure1Field = value;
                    this.RaisePropertyChanged("PrecursorChemicalMeasure1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PrecursorChemicalMeasure2 {
            get {
                return this.PrecursorChemicalMeasure2Field;
            }
            set {
                if ((object.ReferenceEquals(this.PrecursorChemicalMeasure2Field, value) != true)) {
                    this.PrecursorChemicalMeasure2Field = value;
                    this.RaisePropertyChanged("PrecursorChemicalMeasure2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PrecursorChemicalMeasure3 {
            get {
                return this.PrecursorChemicalMeasure3Field;
            }
            set {
                if ((object.ReferenceEquals(this.PrecursorChemicalMeasure3Field, value) != true)) {
                    this.PrecursorChemicalMeasure3Field = value;
                    this.RaisePropertyChanged("PrecursorChemicalMeasure3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PrecursorChemicalMeasure4 {
            get {
                return this.PrecursorChemicalMeasure4Field;
            }
            set {
                if ((object.ReferenceEquals(this.PrecursorChemicalMeasure4Field, value) != true)) {
                    this.PrecursorChemicalMeasure4Field = value;
                    this.RaisePropertyChanged("PrecursorChemicalMeasure4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PrecursorChemicalMeasure5 {
            get {
                return this.PrecursorChemicalMeasure5Field;
            }
            set {
                if ((object.ReferenceEquals(this.PrecursorChemicalMeasure5Field, value) != true)) {
                    this.PrecursorChemicalMeasure5Field = value;
                    this.RaisePropertyChanged("PrecursorChemicalMeasure5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PrecursorChemicalMeasure6 {
            get {
                return this.PrecursorChemicalMeasure6Field;
            }
            set {
                if ((object.ReferenceEquals(this.PrecursorChemicalMeasure6Field, value) != true)) {
                    this.PrecursorChemicalMeasure6Field = value;
                    this.RaisePropertyChanged("PrecursorChemicalMeasure6");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> PrecursorChemicalQuantity1 {
            get {
                return this.PrecursorChemicalQuantity1Field;
            }
            set {
                if ((this.PrecursorChemicalQuantity1Field.Equals(value) != true)) {
                    this.PrecursorChemicalQuantity1Field = value;
                    this.RaisePropertyChanged("PrecursorChemicalQuantity1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> PrecursorChemicalQuantity2 {
            get {
                return this.PrecursorChemicalQuantity2Field;
            }
            set {
                if ((this.PrecursorChemicalQuantity2Field.Equals(value) != true)) {
                    this.PrecursorChemicalQuantity2Field = value;
                    this.RaisePropertyChanged("PrecursorChemicalQuantity2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> PrecursorChemicalQuantity3 {
            get {
                return this.PrecursorChemicalQuantity3Field;
            }
            set {
                if ((this.PrecursorChemicalQuantity3Field.Equals(value) != true)) {
                    this.PrecursorChemicalQuantity3Field = value;
                    this.RaisePropertyChanged("PrecursorChemicalQuantity3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> PrecursorChemicalQuantity4 {
            get {
                return this.PrecursorChemicalQuantity4Field;
            }
            set {
                if ((this.PrecursorChemicalQuantity4Field.Equals(value) != true)) {
                    this.PrecursorChemicalQuantity4Field = value;
                    this.RaisePropertyChanged("PrecursorChemicalQuantity4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> PrecursorChemicalQuantity5 {
            get {
                return this.PrecursorChemicalQuantity5Field;
            }
            set {
                if ((this.PrecursorChemicalQuantity5Field.Equals(value) != true)) {
                    this.PrecursorChemicalQuantity5Field = value;
                    this.RaisePropertyChanged("PrecursorChemicalQuantity5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> PrecursorChemicalQuantity6 {
            get {
                return this.PrecursorChemicalQuantity6Field;
            }
            set {
                if ((this.PrecursorChemicalQuantity6Field.Equals(value) != true)) {
                    this.PrecursorChemicalQuantity6Field = value;
                    this.RaisePropertyChanged("PrecursorChemicalQuantity6");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Property Property {
            get {
                return this.PropertyField;
            }
            set {
                if ((object.ReferenceEquals(this.PropertyField, value) != true)) {
                    this.PropertyField = value;
                    this.RaisePropertyChanged("Property");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Quantity {
            get {
                return this.QuantityField;
            }
            set {
                if ((this.QuantityField.Equals(value) != true)) {
                    this.QuantityField = value;
                    this.RaisePropertyChanged("Quantity");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RFIDNumber {
            get {
                return this.RFIDNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.RFIDNumberField, value) != true)) {
                    this.RFIDNumberField = value;
                    this.RaisePropertyChanged("RFIDNumber");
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
        public string RelatedTo {
            get {
                return this.RelatedToField;
            }
            set {
                if ((object.ReferenceEquals(this.RelatedToField, value) != true)) {
                    this.RelatedToField = value;
                    this.RaisePropertyChanged("RelatedTo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> RelatedToLink {
            get {
                return this.RelatedToLinkField;
            }
            set {
                if ((this.RelatedToLinkField.Equals(value) != true)) {
                    this.RelatedToLinkField = value;
                    this.RaisePropertyChanged("RelatedToLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SellingFlag {
            get {
                return this.SellingFlagField;
            }
            set {
                if ((this.SellingFlagField.Equals(value) != true)) {
                    this.SellingFlagField = value;
                    this.RaisePropertyChanged("SellingFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SerialNumber {
            get {
                return this.SerialNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.SerialNumberField, value) != true)) {
                    this.SerialNumberField = value;
                    this.RaisePropertyChanged("SerialNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StatusText {
            get {
                return this.StatusTextField;
            }
            set {
                if ((object.ReferenceEquals(this.StatusTextField, value) != true)) {
                    this.StatusTextField = value;
                    this.RaisePropertyChanged("StatusText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StatuteCode1 {
            get {
                return this.StatuteCode1Field;
            }
            set {
                if ((object.ReferenceEquals(this.StatuteCode1Field, value) != true)) {
                    this.StatuteCode1Field = value;
                    this.RaisePropertyChanged("StatuteCode1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StatuteText1 {
            get {
                return this.StatuteText1Field;
            }
            set {
                if ((object.ReferenceEquals(this.StatuteText1Field, value) != true)) {
                    this.StatuteText1Field = value;
                    this.RaisePropertyChanged("StatuteText1");
                }
            }
        }
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SuspectedDrugTypeCode {
            get {
                return this.SuspectedDrugTypeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.SuspectedDrugTypeCodeField, value) != true)) {
                    this.SuspectedDrugTypeCodeField = value;
                    this.RaisePropertyChanged("SuspectedDrugTypeCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SuspectedDrugTypeText {
            get {
                return this.SuspectedDrugTypeTextField;
            }
            set {
                if ((object.ReferenceEquals(this.SuspectedDrugTypeTextField, value) != true)) {
                    this.SuspectedDrugTypeTextField = value;
                    this.RaisePropertyChanged("SuspectedDrugTypeText");
                }
            }
        }
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> TransportingFlag {
            get {
                return this.TransportingFlagField;
            }
            set {
                if ((this.TransportingFlagField.Equals(value) != true)) {
                    this.TransportingFlagField = value;
                    this.RaisePropertyChanged("TransportingFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> UsingFlag {
            get {
                return this.UsingFlagField;
            }
            set {
                if ((this.UsingFlagField.Equals(value) != true)) {
                    this.UsingFlagField = value;
                    this.RaisePropertyChanged("UsingFlag");
                }
            }
        }
    }
}
