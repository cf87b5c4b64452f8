namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CriminalHistoryQueryProxy {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public class SecurityType : ComplexObjectType {
        
        private string propertySerialIDField;
        
        private string propertyOwnershipTextField;
        
        private string minimumRangeIDField;
        
        private string maximumRangeIDField;
        
        private PersonNameType personNameField;
        
        private string personSSNIDField;
        
        private string securityTypeCodeField;
        
        private string securityIssuerField;
        
        private string securityDenominationCodeField;
        
        private string securityDateSeriesTextField;
        
        private string ransomMoneyCodeField;
        
        private RecoveredRange[] recoveredRangesField;
        
        private bool completelyRecoveredField;
        
        public string PropertySerialID {
            get {
                return this.propertySerialIDField;
            }
            set {
                this.propertySerialIDField = value;
            }
        }
        
        public string PropertyOwnershipText {
            get {
                return this.propertyOwnershipTextField;
            }
            set {
                this.propertyOwnershipTextField = value;
            }
        }
        
        public string MinimumRangeID {
            get {
                return this.minimumRangeIDField;
            }
            set {
                this.minimumRangeIDField = value;
            }
        }
        
        public string MaximumRangeID {
            get {
                return this.maximumRangeIDField;
            }
            set {
                this.maximumRangeIDField = value;
            }
        }
        
        public PersonNameType PersonName {
            get {
                return this.personNameField;
            }
            set {
                this.personNameField = value;
            }
        }
        
        public string PersonSSNID {
            get {
                return this.personSSNIDField;
            }
            set {
                this.personSSNIDField = value;
            }
        }
        
        public string SecurityTypeCode {
            get {
                return this.securityTypeCodeField;
            }
            set {
                this.securityTypeCodeField = value;
            }
        }
        
        public string SecurityIssuer {
            get {
                return this.securityIssuerField;
            }
            set {
                this.securityIssuerField = value;
            }
        }
        
        public string SecurityDenominationCode {
            get {
                return this.securityDenominationCodeField;
            }
            set {
                this.securityDenominationCodeField = value;
            }
        }
        
        public string SecurityDateSeriesText {
            get {
                return this.securityDateSeriesTextField;
            }
            set {
                this.securityDateSeriesTextField = value;
            }
        }
        
        public string RansomMoneyCode {
            get {
                return this.ransomMoneyCodeField;
            }
            set {
                this.ransomMoneyCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("RecoveredRanges")]
        public RecoveredRange[] RecoveredRanges {
            get {
                return this.recoveredRangesField;
            }
            set {
                this.recoveredRangesField = value;
            }
        }
        
        public bool CompletelyRecovered {
            get {
                return this.completelyRecoveredField;
            }
            set {
                this.completelyRecoveredField = value;
            }
        }
    }
}
