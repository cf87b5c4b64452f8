namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.GeneratedCorrelatedMessageProxy {
    

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
    public partial class EvaluationType : ActivityType {
        
        private string evaluatorNameField;
        
        private ContactMeansType entityContactInfoField;
        
        /// <remarks/>
        public string EvaluatorName {
            get {
                return this.evaluatorNameField;
            }
            set {
                this.evaluatorNameField = value;
            }
        }
        
        /// <remarks/>
        public ContactMeansType EntityContactInfo {
            get {
                return this.entityContactInfoField;
            }
            set {
                this.entityContactInfoField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
    public partial class ContactMeansType : ComplexObjectType {
        
        private TelephoneNumberType telephoneNumberField;
        
        private string faxNumberField;
        
        private string addressFullTextField;
        
        /// <remarks/>
        public TelephoneNumberType TelephoneNumber {
            get {
                return this.telephoneNumberField;
            }
            set {
                this.telephoneNumberField = value;
            }
        }
        
        /// <remarks/>
        public string FaxNumber {
            get {
                return this.faxNumberField;
            }
            set {
                this.faxNumberField = value;
            }
        }
        
        /// <remarks/>
        public string AddressFullText {
            get {
                return this.addressFullTextField;
            }
            set {
                this.addressFullTextField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
    public partial class TelephoneNumberType : ComplexObjectType {
        
        private string areaCodeField;
        
        private string numberField;
        
        private string extensionField;
        
        /// <remarks/>
        public string AreaCode {
            get {
                return this.areaCodeField;
            }
            set {
                this.areaCodeField = value;
            }
        }
        
        /// <remarks/>
        public string Number {
            get {
                return this.numberField;
            }
            set {
                this.numberField = value;
            }
        }
        
        /// <remarks/>
        public string Extension {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
    public partial class RecipientType : ComplexObjectType {
        
        private string[] destinationORIField;
        
        private string[] routeIDField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DestinationORI")]
        public string[] DestinationORI {
            get {
                return this.destinationORIField;
            }
            set {
                this.destinationORIField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RouteID")]
        public string[] RouteID {
            get {
                return this.routeIDField;
            }
            set {
                this.routeIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
    public partial class CaveatTextType {
        
        private CaveatTextTypeAlertStyleCode alertStyleCodeField;
        
        private string valueField;
        
        public CaveatTextType() {
            this.alertStyleCodeField = CaveatTextTypeAlertStyleCode.INFO;
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
    public partial class ChargeType : ComplexObjectType {
        
        private string felonyIndicatorField;
        
        private string connecticutStatuteNumberField;
        
        private OffenseType offenseField;
        
        private ConvictionType convictionField;
        
        private WarrantTypeCode warrantTypeCodeField;
        
        private string warrantTypeDescriptionField;
        
        /// <remarks/>
        public string FelonyIndicator {
            get {
                return this.felonyIndicatorField;
            }
            set {
                this.felonyIndicatorField = value;
            }
        }
        
        /// <remarks/>
        public string ConnecticutStatuteNumber {
            get {
                return this.connecticutStatuteNumberField;
            }
            set {
                this.connecticutStatuteNumberField = value;
            }
        }
        
        /// <remarks/>
        public OffenseType Offense {
            get {
                return this.offenseField;
            }
            set {
                this.offenseField = value;
            }
        }
        
        /// <remarks/>
        public ConvictionType Conviction {
            get {
                return this.convictionField;
            }
            set {
                this.convictionField = value;
            }
        }
        
        /// <remarks/>
        public WarrantTypeCode WarrantTypeCode {
            get {
                return this.warrantTypeCodeField;
            }
            set {
                this.warrantTypeCodeField = value;
            }
        }
        
        /// <remarks/>
        public string WarrantTypeDescription {
            get {
                return this.warrantTypeDescriptionField;
            }
            set {
                this.warrantTypeDescriptionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
    public partial class OffenseType : ComplexObjectType {
        
        private string nCICOffenseCodeField;
        
        private string nCICOffenseCodeDescField;
        
        private string nCICOffenseTextField;
        
        private string originalOffenseCodeField;
        
        private string originalOffenseCodeDescField;
        
        private string originalOffenseTextField;
        
        private string originalStatuteNumberField;
        
        private string bondAmountField;
        
        /// <remarks/>
        public string NCICOffenseCode {
            get {
                return this.nCICOffenseCodeField;
            }
            set {
                this.nCICOffenseCodeField = value;
            }
        }
        
        /// <remarks/>
        public string NCICOffenseCodeDesc {
            get {
                return this.nCICOffenseCodeDescField;
            }
            set {
                this.nCICOffenseCodeDescField = value;
            }
        }
        
        /// <remarks/>
        public string NCICOffenseText {
            get {
                return this.nCICOffenseTextField;
            }
            set {
                this.nCICOffenseTextField = value;
            }
        }
        
        /// <remarks/>
        public string OriginalOffenseCode {
            get {
                return this.originalOffenseCodeField;
            }
            set {
                this.originalOffenseCodeField = value;
            }
        }
        
        /// <remarks/>
        public string OriginalOffenseCodeDesc {
            get {
                return this.originalOffenseCodeDescField;
            }
            set {
                this.originalOffenseCodeDescField = value;
            }
        }
        
        /// <remarks/>
        public string OriginalOffenseText {
            get {
                return this.originalOffenseTextField;
            }
            set {
                this.originalOffenseTextField = value;
            }
        }
        
        /// <remarks/>
        public string OriginalStatuteNumber {
            get {
                return this.originalStatuteNumberField;
            }
            set {
                this.originalStatuteNumberField = value;
            }
        }
        
        /// <remarks/>
        public string BondAmount {
            get {
                return this.bondAmountField;
            }
            set {
                this.bondAmountField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.0")]
    public partial class ConvictionType : ComplexObjectType {
        
        private string convictionResultingInCodeField;
        
        private string dateofConvictionField;
        
        private string placeOfCrimeField;
        
        private string arrestingAgencyNameField;
        
        private string arrestingAgencyCaseIDField;
        
        /// <remarks/>
        public string ConvictionResultingInCode {
            get {
                return this.convictionResultingInCodeField;
            }
            set {
                this.convictionResultingInCodeField = value;
            }
        }
        
        /// <remarks/>
        public string DateofConviction {
            get {
                return this.dateofConvictionField;
            }
            set {
                this.dateofConvictionField = value;
            }
        }
        
        /// <remarks/>
        public string PlaceOfCrime {
            get {
                return this.placeOfCrimeField;
            }
            set {
                this.placeOfCrimeField = value;
            }
        }
        
        /// <remarks/>
        public string ArrestingAgencyName {
            get {
                return this.arrestingAgencyNameField;
            }
            set {
                this.arrestingAgencyNameField = value;
            }
        }
        
        /// <remarks/>
        public string ArrestingAgencyCaseID {
            get {
                return this.arrestingAgencyCaseIDField;
            }
            set {
                this.arrestingAgencyCaseIDField = value;
            }
        }
    }
}
