namespace QuabeTix.DetailService {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
    public partial class AlertType : ActivityType {
        
        private TextType alertEventCategoryTextField;
        
        private string alertEventCategoryCodeField;
        
        private TextType alertEventTypeTextField;
        
        private TextType alertUrgencyTextField;
        
        private string alertUrgencyCodeField;
        
        private TextType alertSeverityTextField;
        
        private string alertSeverityCodeField;
        
        private TextType alertCertaintyTextField;
        
        private string alertCertaintyCodeField;
        
        private TextType alertAudienceDescriptionTextField;
        
        private System.DateTime alertEffectiveDateField;
        
        private bool alertEffectiveDateFieldSpecified;
        
        private System.DateTime alertEffectiveTimeField;
        
        private bool alertEffectiveTimeFieldSpecified;
        
        private string alertOnsetDurationField;
        
        private System.DateTime alertExpiresDateField;
        
        private bool alertExpiresDateFieldSpecified;
        
        private System.DateTime alertExpiresTimeField;
        
        private bool alertExpiresTimeFieldSpecified;
        
        private TextType alertSenderDescriptionTextField;
        
        private TextType alertHeadlineTextField;
        
        private TextType alertEventDescriptionTextField;
        
        private TextType alertInstructionTextField;
        
        private IDType[] alertInformationURLIDField;
        
        private IDType[] alertImageURLIDField;
        
        private TextType alertContactTextField;
        
        private ContactInformationType alertContactInformationField;
        
        private TextType alertParameterCodeTextField;
        
        private System.DateTime alertTransmissionDateField;
        
        private bool alertTransmissionDateFieldSpecified;
        
        private System.DateTime alertTransmissionTimeField;
        
        private bool alertTransmissionTimeFieldSpecified;
        
        private string alertStatusCodeField;
        
        private MissingPersonType[] alertMissingPersonField;
        
        private TransportType[] alertTransportField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public TextType AlertEventCategoryText {
            get {
                return this.alertEventCategoryTextField;
            }
            set {
                this.alertEventCategoryTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public string AlertEventCategoryCode {
            get {
                return this.alertEventCategoryCodeField;
            }
            set {
                this.alertEventCategoryCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public TextType AlertEventTypeText {
            get {
                return this.alertEventTypeTextField;
            }
            set {
                this.alertEventTypeTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public TextType AlertUrgencyText {
            get {
                return this.alertUrgencyTextField;
            }
            set {
                this.alertUrgencyTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public string AlertUrgencyCode {
            get {
                return this.alertUrgencyCodeField;
            }
            set {
                this.alertUrgencyCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public TextType AlertSeverityText {
            get {
                return this.alertSeverityTextField;
            }
            set {
                this.alertSeverityTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public string AlertSeverityCode {
            get {
                return this.alertSeverityCodeField;
            }
            set {
                this.alertSeverityCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public TextType AlertCertaintyText {
            get {
                return this.alertCertaintyTextField;
            }
            set {
                this.alertCertaintyTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public string AlertCertaintyCode {
            get {
                return this.alertCertaintyCodeField;
            }
            set {
                this.alertCertaintyCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public TextType AlertAudienceDescriptionText {
            get {
                return this.alertAudienceDescriptionTextField;
            }
            set {
                this.alertAudienceDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3", DataType="date")]
        public System.DateTime AlertEffectiveDate {
            get {
                return this.alertEffectiveDateField;
            }
            set {
                this.alertEffectiveDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AlertEffectiveDateSpecified {
            get {
                return this.alertEffectiveDateFieldSpecified;
            }
            set {
                this.alertEffectiveDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3", DataType="time")]
        public System.DateTime AlertEffectiveTime {
            get {
                return this.alertEffectiveTimeField;
            }
            set {
                this.alertEffectiveTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AlertEffectiveTimeSpecified {
            get {
                return this.alertEffectiveTimeFieldSpecified;
            }
            set {
                this.alertEffectiveTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3", DataType="duration")]
        public string AlertOnsetDuration {
            get {
                return this.alertOnsetDurationField;
            }
            set {
                this.alertOnsetDurationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3", DataType="date")]
        public System.DateTime AlertExpiresDate {
            get {
                return this.alertExpiresDateField;
            }
            set {
                this.alertExpiresDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AlertExpiresDateSpecified {
            get {
                return this.alertExpiresDateFieldSpecified;
            }
            set {
                this.alertExpiresDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3", DataType="time")]
        public System.DateTime AlertExpiresTime {
            get {
                return this.alertExpiresTimeField;
            }
            set {
                this.alertExpiresTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AlertExpiresTimeSpecified {
            get {
                return this.alertExpiresTimeFieldSpecified;
            }
            set {
                this.alertExpiresTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public TextType AlertSenderDescriptionText {
            get {
                return this.alertSenderDescriptionTextField;
            }
            set {
                this.alertSenderDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public TextType AlertHeadlineText {
            get {
                return this.alertHeadlineTextField;
            }
            set {
                this.alertHeadlineTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public TextType AlertEventDescriptionText {
            get {
                return this.alertEventDescriptionTextField;
            }
            set {
                this.alertEventDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public TextType AlertInstructionText {
            get {
                return this.alertInstructionTextField;
            }
            set {
                this.alertInstructionTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AlertInformationURLID", Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public IDType[] AlertInformationURLID {
            get {
                return this.alertInformationURLIDField;
            }
            set {
                this.alertInformationURLIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AlertImageURLID", Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public IDType[] AlertImageURLID {
            get {
                return this.alertImageURLIDField;
            }
            set {
                this.alertImageURLIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public TextType AlertContactText {
            get {
                return this.alertContactTextField;
            }
            set {
                this.alertContactTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public ContactInformationType AlertContactInformation {
            get {
                return this.alertContactInformationField;
            }
            set {
                this.alertContactInformationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public TextType AlertParameterCodeText {
            get {
                return this.alertParameterCodeTextField;
            }
            set {
                this.alertParameterCodeTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime AlertTransmissionDate {
            get {
                return this.alertTransmissionDateField;
            }
            set {
                this.alertTransmissionDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AlertTransmissionDateSpecified {
            get {
                return this.alertTransmissionDateFieldSpecified;
            }
            set {
                this.alertTransmissionDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="time")]
        public System.DateTime AlertTransmissionTime {
            get {
                return this.alertTransmissionTimeField;
            }
            set {
                this.alertTransmissionTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AlertTransmissionTimeSpecified {
            get {
                return this.alertTransmissionTimeFieldSpecified;
            }
            set {
                this.alertTransmissionTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string AlertStatusCode {
            get {
                return this.alertStatusCodeField;
            }
            set {
                this.alertStatusCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AlertMissingPerson")]
        public MissingPersonType[] AlertMissingPerson {
            get {
                return this.alertMissingPersonField;
            }
            set {
                this.alertMissingPersonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AlertTransport")]
        public TransportType[] AlertTransport {
            get {
                return this.alertTransportField;
            }
            set {
                this.alertTransportField = value;
            }
        }
    }
}
