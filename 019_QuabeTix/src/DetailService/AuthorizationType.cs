using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace QuabeTix.DetailService {
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
    [XmlIncludeAttribute(typeof(ConcealedCarryPermitType))]
    [XmlIncludeAttribute(typeof(ConcealedCarryAuthorizationType))]
    [Serializable()]
    public class AuthorizationType : SuperType {
        
        private IDType authorizationIDField;
        
        private PersonType authorizationPersonField;
        
        private System.DateTime authorizationIssueDateField;
        
        private bool authorizationIssueDateFieldSpecified;
        
        private System.DateTime authorizationExpirationDateField;
        
        private bool authorizationExpirationDateFieldSpecified;

        public AuthorizationType()
        {
        }

        public IDType AuthorizationID {
            
            get {
                return this.authorizationIDField;
            }
            set {
                this.authorizationIDField = value;
            }
        }
        
        public PersonType AuthorizationPerson {
            get {
                return this.authorizationPersonField;
            }
            set {
                this.authorizationPersonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime AuthorizationIssueDate {
            get {
                return this.authorizationIssueDateField;
            }
            set {
                this.authorizationIssueDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AuthorizationIssueDateSpecified {
            get {
                return this.authorizationIssueDateFieldSpecified;
            }
            set {
                this.authorizationIssueDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime AuthorizationExpirationDate {
            get {
                return this.authorizationExpirationDateField;
            }
            set {
                this.authorizationExpirationDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AuthorizationExpirationDateSpecified {
            get {
                return this.authorizationExpirationDateFieldSpecified;
            }
            set {
                this.authorizationExpirationDateFieldSpecified = value;
            }
        }
    }
}
