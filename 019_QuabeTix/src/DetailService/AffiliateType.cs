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
    public partial class AffiliateType : SuperType {
        
        private TextType[] affiliateNameField;
        
        private OrganizationType[] affiliatePartyOrganizationField;
        
        private PersonType[] affiliatePartyPersonField;
        
        private TextType affiliateTypeTextField;
        
        private TextType affiliateRoleTextField;
        
        private System.DateTime affiliateStartDateField;
        
        private bool affiliateStartDateFieldSpecified;
        
        private TextType affiliateDescriptionTextField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AffiliateName")]
        public TextType[] AffiliateName {
            get {
                return this.affiliateNameField;
            }
            set {
                this.affiliateNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AffiliateParty.Organization")]
        public OrganizationType[] AffiliatePartyOrganization {
            get {
                return this.affiliatePartyOrganizationField;
            }
            set {
                this.affiliatePartyOrganizationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AffiliateParty.Person")]
        public PersonType[] AffiliatePartyPerson {
            get {
                return this.affiliatePartyPersonField;
            }
            set {
                this.affiliatePartyPersonField = value;
            }
        }
        
        /// <remarks/>
        public TextType AffiliateTypeText {
            get {
                return this.affiliateTypeTextField;
            }
            set {
                this.affiliateTypeTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType AffiliateRoleText {
            get {
                return this.affiliateRoleTextField;
            }
            set {
                this.affiliateRoleTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime AffiliateStartDate {
            get {
                return this.affiliateStartDateField;
            }
            set {
                this.affiliateStartDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AffiliateStartDateSpecified {
            get {
                return this.affiliateStartDateFieldSpecified;
            }
            set {
                this.affiliateStartDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public TextType AffiliateDescriptionText {
            get {
                return this.affiliateDescriptionTextField;
            }
            set {
                this.affiliateDescriptionTextField = value;
            }
        }
    }
}
