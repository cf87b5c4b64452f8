namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CaseFileQueryProxy {
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public class MultipleOwnerHitListType : ComplexObjectType {
        
        private string registeredOwnerField;
        
        private string messageNumberField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string RegisteredOwner {
            get {
                return this.registeredOwnerField;
            }
            set {
                this.registeredOwnerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string MessageNumber {
            get {
                return this.messageNumberField;
            }
            set {
                this.messageNumberField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public class MultipleOwnerTypeHitListType : ComplexObjectType {
        
        private string registeredOwnerField;
        
        private string securityTypeCodeField;
        
        private string messageNumberField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string RegisteredOwner {
            get {
                return this.registeredOwnerField;
            }
            set {
                this.registeredOwnerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string SecurityTypeCode {
            get {
                return this.securityTypeCodeField;
            }
            set {
                this.securityTypeCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string MessageNumber {
            get {
                return this.messageNumberField;
            }
            set {
                this.messageNumberField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public class MultipleOwnerCaseHitListType : ComplexObjectType {
        
        private string registeredOwnerField;
        
        private string originalCaseAgencyField;
        
        private string messageNumberField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string RegisteredOwner {
            get {
                return this.registeredOwnerField;
            }
            set {
                this.registeredOwnerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string OriginalCaseAgency {
            get {
                return this.originalCaseAgencyField;
            }
            set {
                this.originalCaseAgencyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string MessageNumber {
            get {
                return this.messageNumberField;
            }
            set {
                this.messageNumberField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public class MultipleIssuerHitListType : ComplexObjectType {
        
        private string propertySerialIDField;
        
        private string securityTypeCodeField;
        
        private string securityDenominationCodeField;
        
        private string securityIssuerField;
        
        private string messageNumberField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string PropertySerialID {
            get {
                return this.propertySerialIDField;
            }
            set {
                this.propertySerialIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string SecurityTypeCode {
            get {
                return this.securityTypeCodeField;
            }
            set {
                this.securityTypeCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string SecurityDenominationCode {
            get {
                return this.securityDenominationCodeField;
            }
            set {
                this.securityDenominationCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string SecurityIssuer {
            get {
                return this.securityIssuerField;
            }
            set {
                this.securityIssuerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string MessageNumber {
            get {
                return this.messageNumberField;
            }
            set {
                this.messageNumberField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public class MultipleOwnerSocHitListType : ComplexObjectType {
        
        private string registeredOwnerField;
        
        private string ownerSocialSecurityNumberField;
        
        private string messageNumberField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string RegisteredOwner {
            get {
                return this.registeredOwnerField;
            }
            set {
                this.registeredOwnerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string OwnerSocialSecurityNumber {
            get {
                return this.ownerSocialSecurityNumberField;
            }
            set {
                this.ownerSocialSecurityNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string MessageNumber {
            get {
                return this.messageNumberField;
            }
            set {
                this.messageNumberField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public class MultipleSSNHitListType : ComplexObjectType {
        
        private string personSSNIDField;
        
        private string organizationORIIDField;
        
        private string fileNumberField;
        
        private string fileSubField;
        
        private string messageNumberField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string PersonSSNID {
            get {
                return this.personSSNIDField;
            }
            set {
                this.personSSNIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string OrganizationORIID {
            get {
                return this.organizationORIIDField;
            }
            set {
                this.organizationORIIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string FileNumber {
            get {
                return this.fileNumberField;
            }
            set {
                this.fileNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string FileSub {
            get {
                return this.fileSubField;
            }
            set {
                this.fileSubField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string MessageNumber {
            get {
                return this.messageNumberField;
            }
            set {
                this.messageNumberField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public class QueryHitListType : ComplexObjectType {
        
        private TotalHitCountType[] totalHitCountField;
        
        private MultiplePersonHitListType[] multiplePersonHitListField;
        
        private MultipleAddrHitListType[] multipleAddrHitListField;
        
        private MultipleFBIIDHitListType[] multipleFBIIDHitListField;
        
        private MultipleLicenseHitListType[] multipleLicenseHitListField;
        
        private MultipleMiscNumberHitListType[] multipleMiscNumberHitListField;
        
        private MultipleSSNHitListType[] multipleSSNHitListField;
        
        private MultipleVehicleRegHitListType[] multipleVehicleRegHitListField;
        
        private MultipleVehicleMakeHitListType[] multipleVehicleMakeHitListField;
        
        private MultipleVehicleVINHitListType[] multipleVehicleVINHitListField;
        
        private MultipleBoatRegHitListType[] multipleBoatRegHitListField;
        
        private MultipleBoatMakeHitListType[] multipleBoatMakeHitListField;
        
        private MultipleBoatHullIDHitListType[] multipleBoatHullIDHitListField;
        
        private MultipleBoatCertificateHitListType[] multipleBoatCertificateHitListField;
        
        [System.Xml.Serialization.XmlElementAttribute("TotalHitCount")]
        public TotalHitCountType[] TotalHitCount {
            get {
                return this.totalHitCountField;
            }
            set {
                this.totalHitCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MultiplePersonHitList")]
        public MultiplePersonHitListType[] MultiplePersonHitList {
            get {
                return this.multiplePersonHitListField;
            }
            set {
                this.multiplePersonHitListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MultipleAddrHitList")]
        public MultipleAddrHitListType[] MultipleAddrHitList {
            get {
                return this.multipleAddrHitListField;
            }
            set {
                this.multipleAddrHitListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MultipleFBIIDHitList")]
        public MultipleFBIIDHitListType[] MultipleFBIIDHitList {
            get {
                return this.multipleFBIIDHitListField;
            }
            set {
                this.multipleFBIIDHitListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MultipleLicenseHitList")]
        public MultipleLicenseHitListType[] MultipleLicenseHitList {
            get {
                return this.multipleLicenseHitListField;
            }
            set {
                this.multipleLicenseHitListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MultipleMiscNumberHitList")]
        public MultipleMiscNumberHitListType[] MultipleMiscNumberHitList {
            get {
                return this.multipleMiscNumberHitListField;
            }
            set {
                this.multipleMiscNumberHitListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MultipleSSNHitList")]
        public MultipleSSNHitListType[] MultipleSSNHitList {
            get {
                return this.multipleSSNHitListField;
            }
            set {
                this.multipleSSNHitListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MultipleVehicleRegHitList")]
        public MultipleVehicleRegHitListType[] MultipleVehicleRegHitList {
            get {
                return this.multipleVehicleRegHitListField;
            }
            set {
                this.multipleVehicleRegHitListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MultipleVehicleMakeHitList")]
        public MultipleVehicleMakeHitListType[] MultipleVehicleMakeHitList {
            get {
                return this.multipleVehicleMakeHitListField;
            }
            set {
                this.multipleVehicleMakeHitListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MultipleVehicleVINHitList")]
        public MultipleVehicleVINHitListType[] MultipleVehicleVINHitList {
            get {
                return this.multipleVehicleVINHitListField;
            }
            set {
                this.multipleVehicleVINHitListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MultipleBoatRegHitList")]
        public MultipleBoatRegHitListType[] MultipleBoatRegHitList {
            get {
                return this.multipleBoatRegHitListField;
            }
            set {
                this.multipleBoatRegHitListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MultipleBoatMakeHitList")]
        public MultipleBoatMakeHitListType[] MultipleBoatMakeHitList {
            get {
                return this.multipleBoatMakeHitListField;
            }
            set {
                this.multipleBoatMakeHitListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MultipleBoatHullIDHitList")]
        public MultipleBoatHullIDHitListType[] MultipleBoatHullIDHitList {
            get {
                return this.multipleBoatHullIDHitListField;
            }
            set {
                this.multipleBoatHullIDHitListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MultipleBoatCertificateHitList")]
        public MultipleBoatCertificateHitListType[] MultipleBoatCertificateHitList {
            get {
                return this.multipleBoatCertificateHitListField;
            }
            set {
                this.multipleBoatCertificateHitListField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public class MultiplePersonHitListType : ComplexObjectType {
        
        private string matchPercentageField;
        
        private string recordClassField;
        
        private PersonNameType personNameField;
        
        private string personBirthDateField;
        
        private string personSexCodeField;
        
        private string personRaceCodeField;
        
        private string personHispanicIndicatorField;
        
        private string organizationORIIDField;
        
        private string fileNumberField;
        
        private string fileSubField;
        
        private string messageNumberField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string MatchPercentage {
            get {
                return this.matchPercentageField;
            }
            set {
                this.matchPercentageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string RecordClass {
            get {
                return this.recordClassField;
            }
            set {
                this.recordClassField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public PersonNameType PersonName {
            get {
                return this.personNameField;
            }
            set {
                this.personNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string PersonBirthDate {
            get {
                return this.personBirthDateField;
            }
            set {
                this.personBirthDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string PersonSexCode {
            get {
                return this.personSexCodeField;
            }
            set {
                this.personSexCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string PersonRaceCode {
            get {
                return this.personRaceCodeField;
            }
            set {
                this.personRaceCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string PersonHispanicIndicator {
            get {
                return this.personHispanicIndicatorField;
            }
            set {
                this.personHispanicIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string OrganizationORIID {
            get {
                return this.organizationORIIDField;
            }
            set {
                this.organizationORIIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string FileNumber {
            get {
                return this.fileNumberField;
            }
            set {
                this.fileNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string FileSub {
            get {
                return this.fileSubField;
            }
            set {
                this.fileSubField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string MessageNumber {
            get {
                return this.messageNumberField;
            }
            set {
                this.messageNumberField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public class MultipleFBIIDHitListType : ComplexObjectType {
        
        private string personFBIIDField;
        
        private string organizationORIIDField;
        
        private string fileNumberField;
        
        private string fileSubField;
        
        private string messageNumberField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string PersonFBIID {
            get {
                return this.personFBIIDField;
            }
            set {
                this.personFBIIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string OrganizationORIID {
            get {
                return this.organizationORIIDField;
            }
            set {
                this.organizationORIIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string FileNumber {
            get {
                return this.fileNumberField;
            }
            set {
                this.fileNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string FileSub {
            get {
                return this.fileSubField;
            }
            set {
                this.fileSubField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string MessageNumber {
            get {
                return this.messageNumberField;
            }
            set {
                this.messageNumberField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public class DMVLicensePlateSearchResultsType : ComplexObjectType {
        
        private string totalPlateHitCountField;
        
        private string startingPlateHitCountField;
        
        private string endingPlateHitCountField;
        
        public string TotalPlateHitCount {
            get {
                return this.totalPlateHitCountField;
            }
            set {
                this.totalPlateHitCountField = value;
            }
        }
        
        public string StartingPlateHitCount {
            get {
                return this.startingPlateHitCountField;
            }
            set {
                this.startingPlateHitCountField = value;
            }
        }
        
        public string EndingPlateHitCount {
            get {
                return this.endingPlateHitCountField;
            }
            set {
                this.endingPlateHitCountField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public class OperatorLicenseSearchResultsType : ComplexObjectType {
        
        private string totalOpLicHitCountField;
        
        private string startingOpLicHitCountField;
        
        private string endingOpLicHitCountField;
        
        public string TotalOpLicHitCount {
            get {
                return this.totalOpLicHitCountField;
            }
            set {
                this.totalOpLicHitCountField = value;
            }
        }
        
        public string StartingOpLicHitCount {
            get {
                return this.startingOpLicHitCountField;
            }
            set {
                this.startingOpLicHitCountField = value;
            }
        }
        
        public string EndingOpLicHitCount {
            get {
                return this.endingOpLicHitCountField;
            }
            set {
                this.endingOpLicHitCountField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public class RegistrationSearchResultsType : ComplexObjectType {
        
        private string totalRegHitCountField;
        
        private string startingRegHitCountField;
        
        private string endingRegHitCountField;
        
        public string TotalRegHitCount {
            get {
                return this.totalRegHitCountField;
            }
            set {
                this.totalRegHitCountField = value;
            }
        }
        
        public string StartingRegHitCount {
            get {
                return this.startingRegHitCountField;
            }
            set {
                this.startingRegHitCountField = value;
            }
        }
        
        public string EndingRegHitCount {
            get {
                return this.endingRegHitCountField;
            }
            set {
                this.endingRegHitCountField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public class CollectArticleFirearmSecuritiesSearchResultsCountersType : ComplexObjectType {
        
        private string totalArticleHitCountField;
        
        private string startingArticleHitCountField;
        
        private string endingArticleHitCountField;
        
        private string totalSecurityHitCountField;
        
        private string startingSecurityHitCountField;
        
        private string endingSecurityHitCountField;
        
        private string totalGunHitCountField;
        
        private string startingGunHitCountField;
        
        private string endingGunHitCountField;
        
        private string totalModusHitCountField;
        
        private string startingModusHitCountField;
        
        private string endingModusHitCountField;
        
        private string totalOwnerTypeHitCountField;
        
        private string startingOwnerTypeHitCountField;
        
        private string endingOwnerTypeHitCountField;
        
        private string totalOwnerCaseHitCountField;
        
        private string startingOwnerCaseHitCountField;
        
        private string endingOwnerCaseHitCountField;
        
        private string totalOwnerSocHitCountField;
        
        private string startingOwnerSocHitCountField;
        
        private string endingOwnerSocHitCountField;
        
        public string TotalArticleHitCount {
            get {
                return this.totalArticleHitCountField;
            }
            set {
                this.totalArticleHitCountField = value;
            }
        }
        
        public string StartingArticleHitCount {
            get {
                return this.startingArticleHitCountField;
            }
            set {
                this.startingArticleHitCountField = value;
            }
        }
        
        public string EndingArticleHitCount {
            get {
                return this.endingArticleHitCountField;
            }
            set {
                this.endingArticleHitCountField = value;
            }
        }
        
        public string TotalSecurityHitCount {
            get {
                return this.totalSecurityHitCountField;
            }
            set {
                this.totalSecurityHitCountField = value;
            }
        }
        
        public string StartingSecurityHitCount {
            get {
                return this.startingSecurityHitCountField;
            }
            set {
                this.startingSecurityHitCountField = value;
            }
        }
        
        public string EndingSecurityHitCount {
            get {
                return this.endingSecurityHitCountField;
            }
            set {
                this.endingSecurityHitCountField = value;
            }
        }
        
        public string TotalGunHitCount {
            get {
                return this.totalGunHitCountField;
            }
            set {
                this.totalGunHitCountField = value;
            }
        }
        
        public string StartingGunHitCount {
            get {
                return this.startingGunHitCountField;
            }
            set {
                this.startingGunHitCountField = value;
            }
        }
        
        public string EndingGunHitCount {
            get {
                return this.endingGunHitCountField;
            }
            set {
                this.endingGunHitCountField = value;
            }
        }
        
        public string TotalModusHitCount {
            get {
                return this.totalModusHitCountField;
            }
            set {
                this.totalModusHitCountField = value;
            }
        }
        
        public string StartingModusHitCount {
            get {
                return this.startingModusHitCountField;
            }
            set {
                this.startingModusHitCountField = value;
            }
        }
        
        public string EndingModusHitCount {
            get {
                return this.endingModusHitCountField;
            }
            set {
                this.endingModusHitCountField = value;
            }
        }
        
        public string TotalOwnerTypeHitCount {
            get {
                return this.totalOwnerTypeHitCountField;
            }
            set {
                this.totalOwnerTypeHitCountField = value;
            }
        }
        
        public string StartingOwnerTypeHitCount {
            get {
                return this.startingOwnerTypeHitCountField;
            }
            set {
                this.startingOwnerTypeHitCountField = value;
            }
        }
        
        public string EndingOwnerTypeHitCount {
            get {
                return this.endingOwnerTypeHitCountField;
            }
            set {
                this.endingOwnerTypeHitCountField = value;
            }
        }
        
        public string TotalOwnerCaseHitCount {
            get {
                return this.totalOwnerCaseHitCountField;
            }
            set {
                this.totalOwnerCaseHitCountField = value;
            }
        }
        
        public string StartingOwnerCaseHitCount {
            get {
                return this.startingOwnerCaseHitCountField;
            }
            set {
                this.startingOwnerCaseHitCountField = value;
            }
        }
        
        public string EndingOwnerCaseHitCount {
            get {
                return this.endingOwnerCaseHitCountField;
            }
            set {
                this.endingOwnerCaseHitCountField = value;
            }
        }
        
        public string TotalOwnerSocHitCount {
            get {
                return this.totalOwnerSocHitCountField;
            }
            set {
                this.totalOwnerSocHitCountField = value;
            }
        }
        
        public string StartingOwnerSocHitCount {
            get {
                return this.startingOwnerSocHitCountField;
            }
            set {
                this.startingOwnerSocHitCountField = value;
            }
        }
        
        public string EndingOwnerSocHitCount {
            get {
                return this.endingOwnerSocHitCountField;
            }
            set {
                this.endingOwnerSocHitCountField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public class CollectCertificateSearchResultsType : ComplexObjectType {
        
        private string totalCertificateHitCountField;
        
        private string startingCertificateHitCountField;
        
        private string endingCertificateHitCountField;
        
        public string TotalCertificateHitCount {
            get {
                return this.totalCertificateHitCountField;
            }
            set {
                this.totalCertificateHitCountField = value;
            }
        }
        
        public string StartingCertificateHitCount {
            get {
                return this.startingCertificateHitCountField;
            }
            set {
                this.startingCertificateHitCountField = value;
            }
        }
        
        public string EndingCertificateHitCount {
            get {
                return this.endingCertificateHitCountField;
            }
            set {
                this.endingCertificateHitCountField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public class CollectBHNSearchResultsType : ComplexObjectType {
        
        private string totalBHNHitCountField;
        
        private string startingBHNHitCountField;
        
        private string endingBHNHitCountField;
        
        public string TotalBHNHitCount {
            get {
                return this.totalBHNHitCountField;
            }
            set {
                this.totalBHNHitCountField = value;
            }
        }
        
        public string StartingBHNHitCount {
            get {
                return this.startingBHNHitCountField;
            }
            set {
                this.startingBHNHitCountField = value;
            }
        }
        
        public string EndingBHNHitCount {
            get {
                return this.endingBHNHitCountField;
            }
            set {
                this.endingBHNHitCountField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public class CollectBMASearchResultsType : ComplexObjectType {
        
        private string totalBMAHitCountField;
        
        private string startingBMAHitCountField;
        
        private string endingBMAHitCountField;
        
        public string TotalBMAHitCount {
            get {
                return this.totalBMAHitCountField;
            }
            set {
                this.totalBMAHitCountField = value;
            }
        }
        
        public string StartingBMAHitCount {
            get {
                return this.startingBMAHitCountField;
            }
            set {
                this.startingBMAHitCountField = value;
            }
        }
        
        public string EndingBMAHitCount {
            get {
                return this.endingBMAHitCountField;
            }
            set {
                this.endingBMAHitCountField = value;
            }
        }
    }
}
