#pragma warning disable 1591

namespace QuabeTix.DetailService {
    using System;
    
    
    /// <summary>
    ///  
    ///  Court Order - BOND
    ///  
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public class BondType : ActivityType {
        
        private TextType bondSuretyNameField;
        
        private OrganizationType bondIssuerOrganizationField;
        
        private PersonType bondIssuerPersonField;
        
        private AmountType bondAmountField;
        
        private TextType bondConditionDescriptionTextField;
        
        private TextType bondPaymentDescriptionTextField;
        
        private System.DateTime bondRevokeDateField;
        
        private bool bondRevokeDateFieldSpecified;
        
        private System.DateTime bondTerminationDateField;
        
        private bool bondTerminationDateFieldSpecified;
        
        private TextType bondTerminationTypeTextField;
        
        /// <remarks/>
        public TextType BondSuretyName {
            get {
                return this.bondSuretyNameField;
            }
            set {
                this.bondSuretyNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("BondIssuer.Organization")]
        public OrganizationType BondIssuerOrganization {
            get {
                return this.bondIssuerOrganizationField;
            }
            set {
                this.bondIssuerOrganizationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("BondIssuer.Person")]
        public PersonType BondIssuerPerson {
            get {
                return this.bondIssuerPersonField;
            }
            set {
                this.bondIssuerPersonField = value;
            }
        }
        
        /// <remarks/>
        public AmountType BondAmount {
            get {
                return this.bondAmountField;
            }
            set {
                this.bondAmountField = value;
            }
        }
        
        /// <remarks/>
        public TextType BondConditionDescriptionText {
            get {
                return this.bondConditionDescriptionTextField;
            }
            set {
                this.bondConditionDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType BondPaymentDescriptionText {
            get {
                return this.bondPaymentDescriptionTextField;
            }
            set {
                this.bondPaymentDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime BondRevokeDate {
            get {
                return this.bondRevokeDateField;
            }
            set {
                this.bondRevokeDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BondRevokeDateSpecified {
            get {
                return this.bondRevokeDateFieldSpecified;
            }
            set {
                this.bondRevokeDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime BondTerminationDate {
            get {
                return this.bondTerminationDateField;
            }
            set {
                this.bondTerminationDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BondTerminationDateSpecified {
            get {
                return this.bondTerminationDateFieldSpecified;
            }
            set {
                this.bondTerminationDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public TextType BondTerminationTypeText {
            get {
                return this.bondTerminationTypeTextField;
            }
            set {
                this.bondTerminationTypeTextField = value;
            }
        }
    }
}

#pragma warning restore 1591
