namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.PersonVehicleBoatQueryProxy
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/queries/1.1")]
    public class PersonSearchParmsType {
        
        private PersonNameType personNameField;
        
        private string personBirthDateField;
        
        private string personSexCodeField;
        
        private string personRaceCodeField;
        
        private string personSSNIDField;
        
        private PersonDriverLicenseType personDriverLicenseField;
        
        private PersonMiscNumberType personMiscNumberRecordField;
        
        private string personFBIIDField;
        
        private string streetNameField;
        
        private string streetNumberField;
        
        private string zipCodeField;
        
        private string stateCodeField;
        
        private string expandedDOBSearchLimitField;
        
        private bool expandedNameSearchIndicatorField;
        
        private string certificateNumberField;
        
        private string conservationNumberField;
        
        private string collectCertificateStartField;
        
        private string collectCertificateCountField;
        
        private string collectNAMEStartField;
        
        private string collectNAMECountField;
        
        private string collectSOCStartField;
        
        private string collectSOCCountField;
        
        private string collectZIPCountField;
        
        private string collectZIPStartField;
        
        private string collectORICountField;
        
        private string collectORIStartField;
        
        private string collectVYRCountField;
        
        private string collectVYRStartField;
        
        private string collectOLNCountField;
        
        private string collectOLNStartField;
        
        private string collectFBICountField;
        
        private string collectFBIStartField;
        
        private string collectMNUCountField;
        
        private string collectMNUStartField;
        
        private string collectVINCountField;
        
        private string collectVINStartField;
        
        private string dmvREGStartField;
        
        private string dmvREGCountField;
        
        private string dmvOPLICStartField;
        
        private string dmvOPLICCountField;
        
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
        public string PersonSSNID {
            get {
                return this.personSSNIDField;
            }
            set {
                this.personSSNIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public PersonDriverLicenseType PersonDriverLicense {
            get {
                return this.personDriverLicenseField;
            }
            set {
                this.personDriverLicenseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public PersonMiscNumberType PersonMiscNumberRecord {
            get {
                return this.personMiscNumberRecordField;
            }
            set {
                this.personMiscNumberRecordField = value;
            }
        }
        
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
        public string StreetName {
            get {
                return this.streetNameField;
            }
            set {
                this.streetNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string StreetNumber {
            get {
                return this.streetNumberField;
            }
            set {
                this.streetNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string ZipCode {
            get {
                return this.zipCodeField;
            }
            set {
                this.zipCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string StateCode {
            get {
                return this.stateCodeField;
            }
            set {
                this.stateCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string ExpandedDOBSearchLimit {
            get {
                return this.expandedDOBSearchLimitField;
            }
            set {
                this.expandedDOBSearchLimitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public bool ExpandedNameSearchIndicator {
            get {
                return this.expandedNameSearchIndicatorField;
            }
            set {
                this.expandedNameSearchIndicatorField = value;
            }
        }
        
        public string CertificateNumber {
            get {
                return this.certificateNumberField;
            }
            set {
                this.certificateNumberField = value;
            }
        }
        
        public string ConservationNumber {
            get {
                return this.conservationNumberField;
            }
            set {
                this.conservationNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string CollectCertificateStart {
            get {
                return this.collectCertificateStartField;
            }
            set {
                this.collectCertificateStartField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string CollectCertificateCount {
            get {
                return this.collectCertificateCountField;
            }
            set {
                this.collectCertificateCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string CollectNAMEStart {
            get {
                return this.collectNAMEStartField;
            }
            set {
                this.collectNAMEStartField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string CollectNAMECount {
            get {
                return this.collectNAMECountField;
            }
            set {
                this.collectNAMECountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string CollectSOCStart {
            get {
                return this.collectSOCStartField;
            }
            set {
                this.collectSOCStartField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string CollectSOCCount {
            get {
                return this.collectSOCCountField;
            }
            set {
                this.collectSOCCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string CollectZIPCount {
            get {
                return this.collectZIPCountField;
            }
            set {
                this.collectZIPCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string CollectZIPStart {
            get {
                return this.collectZIPStartField;
            }
            set {
                this.collectZIPStartField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string CollectORICount {
            get {
                return this.collectORICountField;
            }
            set {
                this.collectORICountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string CollectORIStart {
            get {
                return this.collectORIStartField;
            }
            set {
                this.collectORIStartField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string CollectVYRCount {
            get {
                return this.collectVYRCountField;
            }
            set {
                this.collectVYRCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string CollectVYRStart {
            get {
                return this.collectVYRStartField;
            }
            set {
                this.collectVYRStartField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string CollectOLNCount {
            get {
                return this.collectOLNCountField;
            }
            set {
                this.collectOLNCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string CollectOLNStart {
            get {
                return this.collectOLNStartField;
            }
            set {
                this.collectOLNStartField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string CollectFBICount {
            get {
                return this.collectFBICountField;
            }
            set {
                this.collectFBICountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string CollectFBIStart {
            get {
                return this.collectFBIStartField;
            }
            set {
                this.collectFBIStartField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string CollectMNUCount {
            get {
                return this.collectMNUCountField;
            }
            set {
                this.collectMNUCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string CollectMNUStart {
            get {
                return this.collectMNUStartField;
            }
            set {
                this.collectMNUStartField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string CollectVINCount {
            get {
                return this.collectVINCountField;
            }
            set {
                this.collectVINCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string CollectVINStart {
            get {
                return this.collectVINStartField;
            }
            set {
                this.collectVINStartField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string DmvREGStart {
            get {
                return this.dmvREGStartField;
            }
            set {
                this.dmvREGStartField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string DmvREGCount {
            get {
                return this.dmvREGCountField;
            }
            set {
                this.dmvREGCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string DmvOPLICStart {
            get {
                return this.dmvOPLICStartField;
            }
            set {
                this.dmvOPLICStartField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
        public string DmvOPLICCount {
            get {
                return this.dmvOPLICCountField;
            }
            set {
                this.dmvOPLICCountField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public class CaveatTextType {
        
        private CaveatTextTypeAlertStyleCode alertStyleCodeField;
        
        private string valueField;

        public CaveatTextType() {
            this.alertStyleCodeField = CaveatTextTypeAlertStyleCode.INFO;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.DefaultValueAttribute(CaveatTextTypeAlertStyleCode.INFO)]
        public CaveatTextTypeAlertStyleCode AlertStyleCode {
            get {
                return this.alertStyleCodeField;
            }
            set {
                this.alertStyleCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/structures/2.0")]
    public class ReferenceType {
        
        private string idField;
        
        private string refField;
        
        private string linkMetadataField;
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="ID")]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
        public string @ref {
            get {
                return this.refField;
            }
            set {
                this.refField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREFS")]
        public string linkMetadata {
            get {
                return this.linkMetadataField;
            }
            set {
                this.linkMetadataField = value;
            }
        }
    }
}
