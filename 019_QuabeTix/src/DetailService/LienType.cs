using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace QuabeTix.DetailService {
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    [Serializable()]
    public class LienType : SuperType {
        
        private AmountType lienAmountField;
        
        private OrganizationType lienHolderOrganizationField;
        
        private PersonType lienHolderPersonField;
        
        private System.DateTime lienDateField;
        
        private bool lienDateFieldSpecified;
        
        private System.DateTime lienTimeField;
        
        private bool lienTimeFieldSpecified;
        
        private string lienReleaseReasonCodeField;
        
        private TextType lienReleaseReasonTextField;
        
        private System.DateTime lienReleaseDateField;
        
        private bool lienReleaseDateFieldSpecified;

        public LienType()
        {
        }

        public AmountType LienAmount {
            get {
                return this.lienAmountField;
            }
            set {
                this.lienAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LienHolder.Organization")]
        public OrganizationType LienHolderOrganization {
            get {
                return this.lienHolderOrganizationField;
            }
            set {
                this.lienHolderOrganizationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LienHolder.Person")]
        public PersonType LienHolderPerson {
            get {
                return this.lienHolderPersonField;
            }
            set {
                this.lienHolderPersonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime LienDate {
            get {
                return this.lienDateField;
            }
            set {
                this.lienDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LienDateSpecified {
            get {
                return this.lienDateFieldSpecified;
            }
            set {
                this.lienDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="time")]
        public System.DateTime LienTime {
            get {
                return this.lienTimeField;
            }
            set {
                this.lienTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LienTimeSpecified {
            get {
                return this.lienTimeFieldSpecified;
            }
            set {
                this.lienTimeFieldSpecified = value;
            }
        }
        
        public string LienReleaseReasonCode {
            get {
                return this.lienReleaseReasonCodeField;
            }
            set {
                this.lienReleaseReasonCodeField = value;
            }
        }
        
        public TextType LienReleaseReasonText {
            get {
                return this.lienReleaseReasonTextField;
            }
            set {
                this.lienReleaseReasonTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime LienReleaseDate {
            get {
                return this.lienReleaseDateField;
            }
            set {
                this.lienReleaseDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LienReleaseDateSpecified {
            get {
                return this.lienReleaseDateFieldSpecified;
            }
            set {
                this.lienReleaseDateFieldSpecified = value;
            }
        }
    }
}
