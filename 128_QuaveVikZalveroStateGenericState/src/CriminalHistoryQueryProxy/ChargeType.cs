namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CriminalHistoryQueryProxy {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public class ChargeType : ComplexObjectType {

        private string felonyIndicatorField;

        private string connecticutStatuteNumberField;

        private string connecticutStatuteTextField;

        private OffenseType offenseField;

        private ConvictionType convictionField;

        private string warrantTypeCodeField;

        private string warrantTypeDescriptionField;

        private string warrantExtraditionLimitationCodeField;

        private string warrantExtraditionLimitationTextField;

        private string warrantNumberField;

        private string[] chargeDispositionField;

        private string ctsLitField;

        private string ctsLit2Field;

        private string domesticViolTextField;

        private string origSubWordField;

        private string origSubWord2Field;

        private string registryDateField;

        private string registryRestrictedField;

        private string registryTermField;

        private string registryTextField;

        private string seqLparenField;

        private string seqRparenField;

        private string seqLparen2Field;

        private string seqRparen2Field;

        public string FelonyIndicator {
            get {
                return this.felonyIndicatorField;
            }
            set {
                this.felonyIndicatorField = value;
            }
        }

        public string ConnecticutStatuteNumber {
            get {
                return this.connecticutStatuteNumberField;
            }
            set {
                this.connecticutStatuteNumberField = value;
            }
        }

        public string ConnecticutStatuteText {
            get {
                return this.connecticutStatuteTextField;
            }
            set {
                this.connecticutStatuteTextField = value;
            }
        }

        public OffenseType Offense {
            get {
                return this.offenseField;
            }
            set {
                this.offenseField = value;
            }
        }

        public ConvictionType Conviction {
            get {
                return this.convictionField;
            }
            set {
                this.convictionField = value;
            }
        }

        public string WarrantTypeCode {
            get {
                return this.warrantTypeCodeField;
            }
            set {
                this.warrantTypeCodeField = value;
            }
        }

        public string WarrantTypeDescription {
            get {
                return this.warrantTypeDescriptionField;
            }
            set {
                this.warrantTypeDescriptionField = value;
            }
        }

        public string WarrantExtraditionLimitationCode {
            get {
                return this.warrantExtraditionLimitationCodeField;
            }
            set {
                this.warrantExtraditionLimitationCodeField = value;
            }
        }

        public string WarrantExtraditionLimitationText {
            get {
                return this.warrantExtraditionLimitationTextField;
            }
            set {
                this.warrantExtraditionLimitationTextField = value;
            }
        }

        public string WarrantNumber {
            get {
                return this.warrantNumberField;
            }
            set {
                this.warrantNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ChargeDisposition")]
        public string[] ChargeDisposition {
            get {
                return this.chargeDispositionField;
            }
            set {
                this.chargeDispositionField = value;
            }
        }

        public string CtsLit {
            get {
                return this.ctsLitField;
            }
            set {
                this.ctsLitField = value;
            }
        }

        public string CtsLit2 {
            get {
                return this.ctsLit2Field;
            }
            set {
                this.ctsLit2Field = value;
            }
        }

        public string DomesticViolText {
            get {
                return this.domesticViolTextField;
            }
            set {
                this.domesticViolTextField = value;
            }
        }

        public string OrigSubWord {
            get {
                return this.origSubWordField;
            }
            set {
                this.origSubWordField = value;
            }
        }

        public string OrigSubWord2 {
            get {
                return this.origSubWord2Field;
            }
            set {
                this.origSubWord2Field = value;
            }
        }

        public string RegistryDate {
            get {
                return this.registryDateField;
            }
            set {
                this.registryDateField = value;
            }
        }

        public string RegistryRestricted {
            get {
                return this.registryRestrictedField;
            }
            set {
                this.registryRestrictedField = value;
            }
        }

        public string RegistryTerm {
            get {
                return this.registryTermField;
            }
            set {
                this.registryTermField = value;
            }
        }

        public string RegistryText {
            get {
                return this.registryTextField;
            }
            set {
                this.registryTextField = value;
            }
        }

        public string SeqLparen {
            get {
                return this.seqLparenField;
            }
            set {
                this.seqLparenField = value;
            }
        }

        public string SeqRparen {
            get {
                return this.seqRparenField;
            }
            set {
                this.seqRparenField = value;
            }
        }

        public string SeqLparen2 {
            get {
                return this.seqLparen2Field;
            }
            set {
                this.seqLparen2Field = value;
            }
        }

        public string SeqRparen2 {
            get {
                return this.seqRparen2Field;
            }
            set {
                this.seqRparen2Field = value;
            }
        }
    }
}
