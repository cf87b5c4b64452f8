using System.Diagnostics;
using System.Xml.Serialization;
using System;
using System.Xml.Schema;
using System.ComponentModel;

namespace QuabeTix.DetailService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TitleStatusType))]
    public partial class StatusType : SuperType {
        
        private TextType statusTextField;
        
        private System.DateTime statusDateField;
        
        private bool statusDateFieldSpecified;
        
        private System.DateTime statusTimeField;
        
        private bool statusTimeFieldSpecified;
        
        private TextType statusDescriptionTextField;
        
        private TextType statusIssuerTextField;
        
        private IDType statusIssuerIDField;
        
        /// <remarks/>
        public TextType StatusText {
            get {
                return this.statusTextField;
            }
            set {
                this.statusTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime StatusDate {
            get {
                return this.statusDateField;
            }
            set {
                this.statusDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StatusDateSpecified {
            get {
                return this.statusDateFieldSpecified;
            }
            set {
                this.statusDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="time")]
        public System.DateTime StatusTime {
            get {
                return this.statusTimeField;
            }
            set {
                this.statusTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StatusTimeSpecified {
            get {
                return this.statusTimeFieldSpecified;
            }
            set {
                this.statusTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public TextType StatusDescriptionText {
            get {
                return this.statusDescriptionTextField;
            }
            set {
                this.statusDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType StatusIssuerText {
            get {
                return this.statusIssuerTextField;
            }
            set {
                this.statusIssuerTextField = value;
            }
        }
        
        /// <remarks/>
        public IDType StatusIssuerID {
            get {
                return this.statusIssuerIDField;
            }
            set {
                this.statusIssuerIDField = value;
            }
        }
    }
}
