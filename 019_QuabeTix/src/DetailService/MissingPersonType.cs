namespace QuabeTix.DetailService {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
    public class MissingPersonType : PersonType {
        
        private IDType missingPersonIDField;
        
        private TextType missingPersonDisappearanceTypeTextField;
        
        private string missingPersonDisappearanceTypeCodeField;
        
        private string missingPersonCircumstanceCodeField;
        
        private TextType missingPersonCircumstanceTextField;
        
        private System.DateTime missingPersonDeclarationDateField;
        
        private bool missingPersonDeclarationDateFieldSpecified;
        
        private System.DateTime missingPersonDeclarationTimeField;
        
        private bool missingPersonDeclarationTimeFieldSpecified;
        
        private PersonType missingPersonDeclarationPersonField;
        
        private System.DateTime missingPersonLastSeenDateField;
        
        private bool missingPersonLastSeenDateFieldSpecified;
        
        private System.DateTime missingPersonLastSeenTimeField;
        
        private bool missingPersonLastSeenTimeFieldSpecified;
        
        private LocationType missingPersonLastSeenLocationField;
        
        private WitnessType[] missingPersonLastSeenWitnessField;
        
        private bool missingPersonFoundIndicatorField;
        
        private bool missingPersonFoundIndicatorFieldSpecified;
        
        private System.DateTime missingPersonFoundDateField;
        
        private bool missingPersonFoundDateFieldSpecified;
        
        private System.DateTime missingPersonFoundTimeField;
        
        private bool missingPersonFoundTimeFieldSpecified;
        
        private LocationType missingPersonFoundLocationField;
        
        private StatusType missingPersonStatusField;
        
        private bool missingPersonCriticalIndicatorField;
        
        private bool missingPersonCriticalIndicatorFieldSpecified;
        
        private bool missingPersonPreviousMissingRunawayIndicatorField;
        
        private bool missingPersonPreviousMissingRunawayIndicatorFieldSpecified;
        
        private TextType missingPersonNCICEntryTextField;
        
        private TextType missingPersonNCICCancellationTextField;
        
        private System.DateTime missingPersonNCICCancellationDateField;
        
        private bool missingPersonNCICCancellationDateFieldSpecified;
        
        private System.DateTime missingPersonNCICCancellationTimeField;
        
        private bool missingPersonNCICCancellationTimeFieldSpecified;
        
        private bool missingPersonRunawayWarrantSignedIndicatorField;
        
        private bool missingPersonRunawayWarrantSignedIndicatorFieldSpecified;
        
        private WarrantType[] missingPersonRunawayWarrantField;
        
        private PersonType[] missingPersonFoundByPersonField;
        
        private PersonType[] missingPersonNotifiedPersonField;
        
        private System.DateTime missingPersonNotifiedDateField;
        
        private bool missingPersonNotifiedDateFieldSpecified;
        
        private System.DateTime missingPersonNotifiedTimeField;
        
        private bool missingPersonNotifiedTimeFieldSpecified;
        
        private PersonType[] missingPersonNotifiedByPersonField;
        
        private PersonType[] missingPersonReleasedToPersonField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public IDType MissingPersonID {
            get {
                return this.missingPersonIDField;
            }
            set {
                this.missingPersonIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public TextType MissingPersonDisappearanceTypeText {
            get {
                return this.missingPersonDisappearanceTypeTextField;
            }
            set {
                this.missingPersonDisappearanceTypeTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public string MissingPersonDisappearanceTypeCode {
            get {
                return this.missingPersonDisappearanceTypeCodeField;
            }
            set {
                this.missingPersonDisappearanceTypeCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public string MissingPersonCircumstanceCode {
            get {
                return this.missingPersonCircumstanceCodeField;
            }
            set {
                this.missingPersonCircumstanceCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public TextType MissingPersonCircumstanceText {
            get {
                return this.missingPersonCircumstanceTextField;
            }
            set {
                this.missingPersonCircumstanceTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3", DataType="date")]
        public System.DateTime MissingPersonDeclarationDate {
            get {
                return this.missingPersonDeclarationDateField;
            }
            set {
                this.missingPersonDeclarationDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MissingPersonDeclarationDateSpecified {
            get {
                return this.missingPersonDeclarationDateFieldSpecified;
            }
            set {
                this.missingPersonDeclarationDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3", DataType="time")]
        public System.DateTime MissingPersonDeclarationTime {
            get {
                return this.missingPersonDeclarationTimeField;
            }
            set {
                this.missingPersonDeclarationTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MissingPersonDeclarationTimeSpecified {
            get {
                return this.missingPersonDeclarationTimeFieldSpecified;
            }
            set {
                this.missingPersonDeclarationTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public PersonType MissingPersonDeclarationPerson {
            get {
                return this.missingPersonDeclarationPersonField;
            }
            set {
                this.missingPersonDeclarationPersonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3", DataType="date")]
        public System.DateTime MissingPersonLastSeenDate {
            get {
                return this.missingPersonLastSeenDateField;
            }
            set {
                this.missingPersonLastSeenDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MissingPersonLastSeenDateSpecified {
            get {
                return this.missingPersonLastSeenDateFieldSpecified;
            }
            set {
                this.missingPersonLastSeenDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3", DataType="time")]
        public System.DateTime MissingPersonLastSeenTime {
            get {
                return this.missingPersonLastSeenTimeField;
            }
            set {
                this.missingPersonLastSeenTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MissingPersonLastSeenTimeSpecified {
            get {
                return this.missingPersonLastSeenTimeFieldSpecified;
            }
            set {
                this.missingPersonLastSeenTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public LocationType MissingPersonLastSeenLocation {
            get {
                return this.missingPersonLastSeenLocationField;
            }
            set {
                this.missingPersonLastSeenLocationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MissingPersonLastSeenWitness", Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public WitnessType[] MissingPersonLastSeenWitness {
            get {
                return this.missingPersonLastSeenWitnessField;
            }
            set {
                this.missingPersonLastSeenWitnessField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public bool MissingPersonFoundIndicator {
            get {
                return this.missingPersonFoundIndicatorField;
            }
            set {
                this.missingPersonFoundIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MissingPersonFoundIndicatorSpecified {
            get {
                return this.missingPersonFoundIndicatorFieldSpecified;
            }
            set {
                this.missingPersonFoundIndicatorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3", DataType="date")]
        public System.DateTime MissingPersonFoundDate {
            get {
                return this.missingPersonFoundDateField;
            }
            set {
                this.missingPersonFoundDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MissingPersonFoundDateSpecified {
            get {
                return this.missingPersonFoundDateFieldSpecified;
            }
            set {
                this.missingPersonFoundDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3", DataType="time")]
        public System.DateTime MissingPersonFoundTime {
            get {
                return this.missingPersonFoundTimeField;
            }
            set {
                this.missingPersonFoundTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MissingPersonFoundTimeSpecified {
            get {
                return this.missingPersonFoundTimeFieldSpecified;
            }
            set {
                this.missingPersonFoundTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public LocationType MissingPersonFoundLocation {
            get {
                return this.missingPersonFoundLocationField;
            }
            set {
                this.missingPersonFoundLocationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public StatusType MissingPersonStatus {
            get {
                return this.missingPersonStatusField;
            }
            set {
                this.missingPersonStatusField = value;
            }
        }
        
        public bool MissingPersonCriticalIndicator {
            get {
                return this.missingPersonCriticalIndicatorField;
            }
            set {
                this.missingPersonCriticalIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MissingPersonCriticalIndicatorSpecified {
            get {
                return this.missingPersonCriticalIndicatorFieldSpecified;
            }
            set {
                this.missingPersonCriticalIndicatorFieldSpecified = value;
            }
        }
        
        public bool MissingPersonPreviousMissingRunawayIndicator {
            get {
                return this.missingPersonPreviousMissingRunawayIndicatorField;
            }
            set {
                this.missingPersonPreviousMissingRunawayIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MissingPersonPreviousMissingRunawayIndicatorSpecified {
            get {
                return this.missingPersonPreviousMissingRunawayIndicatorFieldSpecified;
            }
            set {
                this.missingPersonPreviousMissingRunawayIndicatorFieldSpecified = value;
            }
        }
        
        public TextType MissingPersonNCICEntryText {
            get {
                return this.missingPersonNCICEntryTextField;
            }
            set {
                this.missingPersonNCICEntryTextField = value;
            }
        }
        
        public TextType MissingPersonNCICCancellationText {
            get {
                return this.missingPersonNCICCancellationTextField;
            }
            set {
                this.missingPersonNCICCancellationTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime MissingPersonNCICCancellationDate {
            get {
                return this.missingPersonNCICCancellationDateField;
            }
            set {
                this.missingPersonNCICCancellationDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MissingPersonNCICCancellationDateSpecified {
            get {
                return this.missingPersonNCICCancellationDateFieldSpecified;
            }
            set {
                this.missingPersonNCICCancellationDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="time")]
        public System.DateTime MissingPersonNCICCancellationTime {
            get {
                return this.missingPersonNCICCancellationTimeField;
            }
            set {
                this.missingPersonNCICCancellationTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MissingPersonNCICCancellationTimeSpecified {
            get {
                return this.missingPersonNCICCancellationTimeFieldSpecified;
            }
            set {
                this.missingPersonNCICCancellationTimeFieldSpecified = value;
            }
        }
        
        public bool MissingPersonRunawayWarrantSignedIndicator {
            get {
                return this.missingPersonRunawayWarrantSignedIndicatorField;
            }
            set {
                this.missingPersonRunawayWarrantSignedIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MissingPersonRunawayWarrantSignedIndicatorSpecified {
            get {
                return this.missingPersonRunawayWarrantSignedIndicatorFieldSpecified;
            }
            set {
                this.missingPersonRunawayWarrantSignedIndicatorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MissingPersonRunawayWarrant")]
        public WarrantType[] MissingPersonRunawayWarrant {
            get {
                return this.missingPersonRunawayWarrantField;
            }
            set {
                this.missingPersonRunawayWarrantField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MissingPersonFoundByPerson")]
        public PersonType[] MissingPersonFoundByPerson {
            get {
                return this.missingPersonFoundByPersonField;
            }
            set {
                this.missingPersonFoundByPersonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MissingPersonNotifiedPerson")]
        public PersonType[] MissingPersonNotifiedPerson {
            get {
                return this.missingPersonNotifiedPersonField;
            }
            set {
                this.missingPersonNotifiedPersonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime MissingPersonNotifiedDate {
            get {
                return this.missingPersonNotifiedDateField;
            }
            set {
                this.missingPersonNotifiedDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MissingPersonNotifiedDateSpecified {
            get {
                return this.missingPersonNotifiedDateFieldSpecified;
            }
            set {
                this.missingPersonNotifiedDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="time")]
        public System.DateTime MissingPersonNotifiedTime {
            get {
                return this.missingPersonNotifiedTimeField;
            }
            set {
                this.missingPersonNotifiedTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MissingPersonNotifiedTimeSpecified {
            get {
                return this.missingPersonNotifiedTimeFieldSpecified;
            }
            set {
                this.missingPersonNotifiedTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MissingPersonNotifiedByPerson")]
        public PersonType[] MissingPersonNotifiedByPerson {
            get {
                return this.missingPersonNotifiedByPersonField;
            }
            set {
                this.missingPersonNotifiedByPersonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MissingPersonReleasedToPerson")]
        public PersonType[] MissingPersonReleasedToPerson {
            get {
                return this.missingPersonReleasedToPersonField;
            }
            set {
                this.missingPersonReleasedToPersonField = value;
            }
        }
    }
}
