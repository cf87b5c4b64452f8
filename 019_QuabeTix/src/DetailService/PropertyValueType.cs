using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace QuabeTix.DetailService {
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    [Serializable()]
    public class PropertyValueType : SuperType {
        
        private AmountType propertyValueAmountField;
        
        private TextType propertyValueDescriptionTextField;
        
        private System.DateTime propertyValueDateField;
        
        private bool propertyValueDateFieldSpecified;
        
        private bool propertyValueTaxIncludedIndicatorField;
        
        private bool propertyValueTaxIncludedIndicatorFieldSpecified;
        
        private TextType propertyValueAssigningMethodTextField;

        public PropertyValueType()
        {
        }

        public AmountType PropertyValueAmount {
            
            get {
                return this.propertyValueAmountField;
            }
            set {
                this.propertyValueAmountField = value;
            }
        }
        
        public TextType PropertyValueDescriptionText {
            get {
                return this.propertyValueDescriptionTextField;
            }
            set {
                this.propertyValueDescriptionTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime PropertyValueDate {
            get {
                return this.propertyValueDateField;
            }
            set {
                this.propertyValueDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropertyValueDateSpecified {
            get {
                return this.propertyValueDateFieldSpecified;
            }
            set {
                this.propertyValueDateFieldSpecified = value;
            }
        }
        
        public bool PropertyValueTaxIncludedIndicator {
            get {
                return this.propertyValueTaxIncludedIndicatorField;
            }
            set {
                this.propertyValueTaxIncludedIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropertyValueTaxIncludedIndicatorSpecified {
            get {
                return this.propertyValueTaxIncludedIndicatorFieldSpecified;
            }
            set {
                this.propertyValueTaxIncludedIndicatorFieldSpecified = value;
            }
        }
        
        public TextType PropertyValueAssigningMethodText {
            get {
                return this.propertyValueAssigningMethodTextField;
            }
            set {
                this.propertyValueAssigningMethodTextField = value;
            }
        }
    }
}
