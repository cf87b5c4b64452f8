using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace QuabeTix.DetailService {
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    [Serializable()]
    public class VehicleTitleType : PropertyTitleType {
        
        private PropertyValueType vehicleTitleTaxableValueField;
        
        private AmountType vehicleTitleSalesTaxAmountField;
        
        private AmountType vehicleTitlePurchasePriceAmountField;
        
        private System.DateTime vehicleTitlePurchaseDateField;
        
        private bool vehicleTitlePurchaseDateFieldSpecified;
        
        private string vehicleTitleDocumentTypeCodeField;

        public VehicleTitleType()
        {
        }

        public PropertyValueType VehicleTitleTaxableValue {
            
            get {
                return this.vehicleTitleTaxableValueField;
            }
            set {
                this.vehicleTitleTaxableValueField = value;
            }
        }
        
        public AmountType VehicleTitleSalesTaxAmount {
            get {
                return this.vehicleTitleSalesTaxAmountField;
            }
            set {
                this.vehicleTitleSalesTaxAmountField = value;
            }
        }
        
        public AmountType VehicleTitlePurchasePriceAmount {
            get {
                return this.vehicleTitlePurchasePriceAmountField;
            }
            set {
                this.vehicleTitlePurchasePriceAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime VehicleTitlePurchaseDate {
            get {
                return this.vehicleTitlePurchaseDateField;
            }
            set {
                this.vehicleTitlePurchaseDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VehicleTitlePurchaseDateSpecified {
            get {
                return this.vehicleTitlePurchaseDateFieldSpecified;
            }
            set {
                this.vehicleTitlePurchaseDateFieldSpecified = value;
            }
        }
        
        public string VehicleTitleDocumentTypeCode {
            get {
                return this.vehicleTitleDocumentTypeCodeField;
            }
            set {
                this.vehicleTitleDocumentTypeCodeField = value;
            }
        }
    }
}
