namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.GeneratedCorrelatedMessageProxy {
    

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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
    public partial class FraudulentDataRecordType : ComplexObjectType {
        
        private PersonNameType[] personAlternateNameField;
        
        private string[] personBirthDateField;
        
        private string[] personSSNIDField;
        
        private PersonDriverLicenseType[] personDriverLicenseField;
        
        private PersonMiscNumberType[] personMiscNumberRecordField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PersonAlternateName")]
        public PersonNameType[] PersonAlternateName {
            get {
                return this.personAlternateNameField;
            }
            set {
                this.personAlternateNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PersonBirthDate")]
        public string[] PersonBirthDate {
            get {
                return this.personBirthDateField;
            }
            set {
                this.personBirthDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PersonSSNID")]
        public string[] PersonSSNID {
            get {
                return this.personSSNIDField;
            }
            set {
                this.personSSNIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PersonDriverLicense")]
        public PersonDriverLicenseType[] PersonDriverLicense {
            get {
                return this.personDriverLicenseField;
            }
            set {
                this.personDriverLicenseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PersonMiscNumberRecord")]
        public PersonMiscNumberType[] PersonMiscNumberRecord {
            get {
                return this.personMiscNumberRecordField;
            }
            set {
                this.personMiscNumberRecordField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
    public partial class PersonNameType : ComplexObjectType {
        
        private string personGivenNameField;
        
        private string personMiddleNameField;
        
        private string personLastNameField;
        
        /// <remarks/>
        public string PersonGivenName {
            get {
                return this.personGivenNameField;
            }
            set {
                this.personGivenNameField = value;
            }
        }
        
        /// <remarks/>
        public string PersonMiddleName {
            get {
                return this.personMiddleNameField;
            }
            set {
                this.personMiddleNameField = value;
            }
        }
        
        /// <remarks/>
        public string PersonLastName {
            get {
                return this.personLastNameField;
            }
            set {
                this.personLastNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
    public partial class PersonDriverLicenseType : ComplexObjectType {
        
        private string driverLicenseNumberField;
        
        private string driverLicenseStateField;
        
        private string driverLicenseExpirationDateField;
        
        private string driverLicenseClassField;
        
        private string driverLicenseIssuedDateField;
        
        /// <remarks/>
        public string DriverLicenseNumber {
            get {
                return this.driverLicenseNumberField;
            }
            set {
                this.driverLicenseNumberField = value;
            }
        }
        
        /// <remarks/>
        public string DriverLicenseState {
            get {
                return this.driverLicenseStateField;
            }
            set {
                this.driverLicenseStateField = value;
            }
        }
        
        /// <remarks/>
        public string DriverLicenseExpirationDate {
            get {
                return this.driverLicenseExpirationDateField;
            }
            set {
                this.driverLicenseExpirationDateField = value;
            }
        }
        
        /// <remarks/>
        public string DriverLicenseClass {
            get {
                return this.driverLicenseClassField;
            }
            set {
                this.driverLicenseClassField = value;
            }
        }
        
        /// <remarks/>
        public string DriverLicenseIssuedDate {
            get {
                return this.driverLicenseIssuedDateField;
            }
            set {
                this.driverLicenseIssuedDateField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
    public partial class PersonMiscNumberType : ComplexObjectType {
        
        private string personMiscNumberCodeField;
        
        private string personMiscNumberTextField;
        
        /// <remarks/>
        public string PersonMiscNumberCode {
            get {
                return this.personMiscNumberCodeField;
            }
            set {
                this.personMiscNumberCodeField = value;
            }
        }
        
        /// <remarks/>
        public string PersonMiscNumberText {
            get {
                return this.personMiscNumberTextField;
            }
            set {
                this.personMiscNumberTextField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
    public partial class PersonDentalType : ComplexObjectType {
        
        private DentalCharacteristicType[] dentalCharacteristicsField;
        
        private string dentalRemarksTextField;
        
        private string dentalXRayIndicatorField;
        
        private string dentalPhotoModelIndicatorField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DentalCharacteristics")]
        public DentalCharacteristicType[] DentalCharacteristics {
            get {
                return this.dentalCharacteristicsField;
            }
            set {
                this.dentalCharacteristicsField = value;
            }
        }
        
        /// <remarks/>
        public string DentalRemarksText {
            get {
                return this.dentalRemarksTextField;
            }
            set {
                this.dentalRemarksTextField = value;
            }
        }
        
        /// <remarks/>
        public string DentalXRayIndicator {
            get {
                return this.dentalXRayIndicatorField;
            }
            set {
                this.dentalXRayIndicatorField = value;
            }
        }
        
        /// <remarks/>
        public string DentalPhotoModelIndicator {
            get {
                return this.dentalPhotoModelIndicatorField;
            }
            set {
                this.dentalPhotoModelIndicatorField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
    public partial class DentalCharacteristicType : ComplexObjectType {
        
        private object toothPositionCodeField;
        
        private object generalCharacteristicCodeField;
        
        /// <remarks/>
        public object ToothPositionCode {
            get {
                return this.toothPositionCodeField;
            }
            set {
                this.toothPositionCodeField = value;
            }
        }
        
        /// <remarks/>
        public object GeneralCharacteristicCode {
            get {
                return this.generalCharacteristicCodeField;
            }
            set {
                this.generalCharacteristicCodeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
    public partial class ProtectiveOrderInfoType : ComplexObjectType {
        
        private string protectionOrderTypeCodeField;
        
        private string protectionOrderTypeTextField;
        
        private string protectionOrderBradyCodeField;
        
        private string[] protectionOrderConditionCodeField;
        
        private string[] protectionOrderConditionTextField;
        
        private ReferenceType[] personAsProtecteeReferenceField;
        
        /// <remarks/>
        public string ProtectionOrderTypeCode {
            get {
                return this.protectionOrderTypeCodeField;
            }
            set {
                this.protectionOrderTypeCodeField = value;
            }
        }
        
        /// <remarks/>
        public string ProtectionOrderTypeText {
            get {
                return this.protectionOrderTypeTextField;
            }
            set {
                this.protectionOrderTypeTextField = value;
            }
        }
        
        /// <remarks/>
        public string ProtectionOrderBradyCode {
            get {
                return this.protectionOrderBradyCodeField;
            }
            set {
                this.protectionOrderBradyCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ProtectionOrderConditionCode")]
        public string[] ProtectionOrderConditionCode {
            get {
                return this.protectionOrderConditionCodeField;
            }
            set {
                this.protectionOrderConditionCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ProtectionOrderConditionText")]
        public string[] ProtectionOrderConditionText {
            get {
                return this.protectionOrderConditionTextField;
            }
            set {
                this.protectionOrderConditionTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PersonAsProtecteeReference")]
        public ReferenceType[] PersonAsProtecteeReference {
            get {
                return this.personAsProtecteeReferenceField;
            }
            set {
                this.personAsProtecteeReferenceField = value;
            }
        }
    } 

}
