namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.GeneratedCaseFileProxy {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
    public partial class SubjectType : ComplexObjectType {
        private string[] personCautionInformationCodeField;
        
        private string[] personCautionInformationTextField;
        
        private FraudulentDataRecordType fraudulentDataField;
        
        private string cautionIndicatorField;
        
        private string armedIndicatorField;
        
        private string subjectExtraditionTextField;
        
        private string inmateNumberField;
        
        private string subjectSPBINumberField;
        
        private string personFBIIDField;
        
        private string unidentifiedPersonBodyPartsTextField;
        
        private string causeOfDeathTextField;
        
        private string missingPersonCircumstanceCodeField;
        
        private string personHeightMeasureLowRangeField;
        
        private string personHeightMeasureHighRangeField;
        
        private string personWeightMeasureLowRangeField;
        
        private string personWeightMeasureHighRangeField;
        
        private string personBirthYearRangeLowField;
        
        private string personBirthYearRangeHighField;
        
        private EvaluationType medicalEvaluationField;
        
        private PersonDentalType subjectDentalRecordField;
        
        private ProtectiveOrderInfoType protectiveOrderInfoField;
        
        private ReferenceType roleOfPersonField;
        
        private ReferenceType[] associateField;
        
        private VictimType victimField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PersonCautionInformationCode")]
        public string[] PersonCautionInformationCode {
            get {
                return this.personCautionInformationCodeField;
            }
            set {
                this.personCautionInformationCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PersonCautionInformationText")]
        public string[] PersonCautionInformationText {
            get {
                return this.personCautionInformationTextField;
            }
            set {
                this.personCautionInformationTextField = value;
            }
        }
        
        /// <remarks/>
        public FraudulentDataRecordType FraudulentData {
            get {
                return this.fraudulentDataField;
            }
            set {
                this.fraudulentDataField = value;
            }
        }
        
        /// <remarks/>
        public string CautionIndicator {
            get {
                return this.cautionIndicatorField;
            }
            set {
                this.cautionIndicatorField = value;
            }
        }
        
        /// <remarks/>
        public string ArmedIndicator {
            get {
                return this.armedIndicatorField;
            }
            set {
                this.armedIndicatorField = value;
            }
        }
        
        /// <remarks/>
        public string SubjectExtraditionText {
            get {
                return this.subjectExtraditionTextField;
            }
            set {
                this.subjectExtraditionTextField = value;
            }
        }
        
        /// <remarks/>
        public string InmateNumber {
            get {
                return this.inmateNumberField;
            }
            set {
                this.inmateNumberField = value;
            }
        }
        
        /// <remarks/>
        public string SubjectSPBINumber {
            get {
                return this.subjectSPBINumberField;
            }
            set {
                this.subjectSPBINumberField = value;
            }
        }
        
        /// <remarks/>
        public string PersonFBIID {
            get {
                return this.personFBIIDField;
            }
            set {
                this.personFBIIDField = value;
            }
        }
        
        /// <remarks/>
        public string UnidentifiedPersonBodyPartsText {
            get {
                return this.unidentifiedPersonBodyPartsTextField;
            }
            set {
                this.unidentifiedPersonBodyPartsTextField = value;
            }
        }
        
        /// <remarks/>
        public string CauseOfDeathText {
            get {
                return this.causeOfDeathTextField;
            }
            set {
                this.causeOfDeathTextField = value;
            }
        }
        
        /// <remarks/>
        public string MissingPersonCircumstanceCode {
            get {
                return this.missingPersonCircumstanceCodeField;
            }
            set {
                this.missingPersonCircumstanceCodeField = value;
            }
        }
        
        /// <remarks/>
        public string PersonHeightMeasureLowRange {
            get {
                return this.personHeightMeasureLowRangeField;
            }
            set {
                this.personHeightMeasureLowRangeField = value;
            }
        }
        
        /// <remarks/>
        public string PersonHeightMeasureHighRange {
            get {
                return this.personHeightMeasureHighRangeField;
            }
            set {
                this.personHeightMeasureHighRangeField = value;
            }
        }
        
        /// <remarks/>
        public string PersonWeightMeasureLowRange {
            get {
                return this.personWeightMeasureLowRangeField;
            }
            set {
                this.personWeightMeasureLowRangeField = value;
            }
        }
        
        /// <remarks/>
        public string PersonWeightMeasureHighRange {
            get {
                return this.personWeightMeasureHighRangeField;
            }
            set {
                this.personWeightMeasureHighRangeField = value;
            }
        }
        
        /// <remarks/>
        public string PersonBirthYearRangeLow {
            get {
                return this.personBirthYearRangeLowField;
            }
            set {
                this.personBirthYearRangeLowField = value;
            }
        }
        
        /// <remarks/>
        public string PersonBirthYearRangeHigh {
            get {
                return this.personBirthYearRangeHighField;
            }
            set {
                this.personBirthYearRangeHighField = value;
            }
        }
        
        /// <remarks/>
        public EvaluationType MedicalEvaluation {
            get {
                return this.medicalEvaluationField;
            }
            set {
                this.medicalEvaluationField = value;
            }
        }
        
        /// <remarks/>
        public PersonDentalType SubjectDentalRecord {
            get {
                return this.subjectDentalRecordField;
            }
            set {
                this.subjectDentalRecordField = value;
            }
        }
        
        /// <remarks/>
        public ProtectiveOrderInfoType ProtectiveOrderInfo {
            get {
                return this.protectiveOrderInfoField;
            }
            set {
                this.protectiveOrderInfoField = value;
            }
        }
        
        /// <remarks/>
        public ReferenceType RoleOfPerson {
            get {
                return this.roleOfPersonField;
            }
            set {
                this.roleOfPersonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Associate")]
        public ReferenceType[] Associate {
            get {
                return this.associateField;
            }
            set {
                this.associateField = value;
            }
        }
        
        /// <remarks/>
        public VictimType Victim {
            get {
                return this.victimField;
            }
            set {
                this.victimField = value;
            }
        }
    }
}
