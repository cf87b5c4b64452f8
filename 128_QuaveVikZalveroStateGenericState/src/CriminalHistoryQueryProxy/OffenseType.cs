namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CriminalHistoryQueryProxy {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://collect.prodcjis.ct.gov/ctsp/ext/1.1")]
    public class OffenseType : ComplexObjectType {
        
        private string nCICOffenseCodeField;
        
        private string nCICOffenseCodeDescField;
        
        private string nCICOffenseTextField;
        
        private string originalOffenseCodeField;
        
        private string originalOffenseCodeDescField;
        
        private string originalOffenseTextField;
        
        private string originalStatuteNumberField;
        
        private string offenseOccurrenceDateField;
        
        private string origionalCountsField;
        
        private string substitutedCountsField;
        
        private string origionalOffenseTypeField;
        
        private string substitutedOffenseTypeField;
        
        private string substitutedStatuteNumberField;
        
        private string substitutedOffenseTextField;

        private string bondAmountField;
        
        private string origionalRemarksField;
        
        private string substitutedRemarksField;
        
        private string currentOffenderStatusField;
        
        public string NCICOffenseCode {
            get {
                return this.nCICOffenseCodeField;
            }
            set {
                this.nCICOffenseCodeField = value;
            }
        }
        
        public string NCICOffenseCodeDesc {
            get {
                return this.nCICOffenseCodeDescField;
            }
            set {
                this.nCICOffenseCodeDescField = value;
            }
        }
        
        public string NCICOffenseText {
            get {
                return this.nCICOffenseTextField;
            }
            set {
                this.nCICOffenseTextField = value;
            }
        }
        
        public string OriginalOffenseCode {
            get {
                return this.originalOffenseCodeField;
            }
            set {
                this.originalOffenseCodeField = value;
            }
        }
        
        public string OriginalOffenseCodeDesc {
            get {
                return this.originalOffenseCodeDescField;
            }
            set {
                this.originalOffenseCodeDescField = value;
            }
        }
        
        public string OriginalOffenseText {
            get {
                return this.originalOffenseTextField;
            }
            set {
                this.originalOffenseTextField = value;
            }
        }
        
        public string OriginalStatuteNumber {
            get {
                return this.originalStatuteNumberField;
            }
            set {
                this.originalStatuteNumberField = value;
            }
        }
        
        public string OffenseOccurrenceDate {
            get {
                return this.offenseOccurrenceDateField;
            }
            set {
                this.offenseOccurrenceDateField = value;
            }
        }
        
        public string OrigionalCounts {
            get {
                return this.origionalCountsField;
            }
            set {
                this.origionalCountsField = value;
            }
        }
        
        public string SubstitutedCounts {
            get {
                return this.substitutedCountsField;
            }
            set {
                this.substitutedCountsField = value;
            }
        }
        
        public string OrigionalOffenseType {
            get {
                return this.origionalOffenseTypeField;
            }
            set {
                this.origionalOffenseTypeField = value;
            }
        }
        
        public string SubstitutedOffenseType {
            get {
                return this.substitutedOffenseTypeField;
            }
            set {
                this.substitutedOffenseTypeField = value;
            }
        }
        
        public string SubstitutedStatuteNumber {
            get {
                return this.substitutedStatuteNumberField;
            }
            set {
                this.substitutedStatuteNumberField = value;
            }
        }
        
        public string SubstitutedOffenseText {
            get {
                return this.substitutedOffenseTextField;
            }
            set {
                this.substitutedOffenseTextField = value;
            }
        }
        
        public string BondAmount {
            get {
                return this.bondAmountField;
            }
            set {
                this.bondAmountField = value;
            }
        }
        
        public string OrigionalRemarks {
            get {
                return this.origionalRemarksField;
            }
            set {
                this.origionalRemarksField = value;
            }
        }
        
        public string SubstitutedRemarks {
            get {
                return this.substitutedRemarksField;
            }
            set {
                this.substitutedRemarksField = value;
            }
        }
        
        public string CurrentOffenderStatus {
            get {
                return this.currentOffenderStatusField;
            }
            set {
                this.currentOffenderStatusField = value;
            }
        }
    }
}
