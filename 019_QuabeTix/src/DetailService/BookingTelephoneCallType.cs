namespace QuabeTix.DetailService {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class BookingTelephoneCallType : SuperType {
        
        private System.DateTime bookingTelephoneCallDateField;
        
        private bool bookingTelephoneCallDateFieldSpecified;
        
        private System.DateTime bookingTelephoneCallTimeField;
        
        private bool bookingTelephoneCallTimeFieldSpecified;
        
        private EnforcementOfficialType bookingTelephoneCallSupervisingOfficialField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime BookingTelephoneCallDate {
            get {
                return this.bookingTelephoneCallDateField;
            }
            set {
                this.bookingTelephoneCallDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BookingTelephoneCallDateSpecified {
            get {
                return this.bookingTelephoneCallDateFieldSpecified;
            }
            set {
                this.bookingTelephoneCallDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="time")]
        public System.DateTime BookingTelephoneCallTime {
            get {
                return this.bookingTelephoneCallTimeField;
            }
            set {
                this.bookingTelephoneCallTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BookingTelephoneCallTimeSpecified {
            get {
                return this.bookingTelephoneCallTimeFieldSpecified;
            }
            set {
                this.bookingTelephoneCallTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public EnforcementOfficialType BookingTelephoneCallSupervisingOfficial {
            get {
                return this.bookingTelephoneCallSupervisingOfficialField;
            }
            set {
                this.bookingTelephoneCallSupervisingOfficialField = value;
            }
        }
    }
}
