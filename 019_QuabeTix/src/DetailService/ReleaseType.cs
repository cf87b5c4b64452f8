#pragma warning disable 1591

namespace QuabeTix.DetailService {
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public class ReleaseType : ActivityType {
        
        private SubjectType releaseSubjectField;
        
        private PropertyType[] releasePropertyField;
        
        private OrganizationType releaseIssuerOrganizationField;
        
        private PersonType releaseIssuerPersonField;
        
        private OrganizationType releaseSupervisorOrganizationField;
        
        private PersonType releaseSupervisorPersonField;
        
        private OrganizationType releaseRecipientOrganizationField;
        
        private PersonType releaseRecipientPersonField;
        
        private LocationType releaseToLocationField;
        
        private LocationType releaseFromLocationField;
        
        /// <remarks/>
        public SubjectType ReleaseSubject {
            get {
                return this.releaseSubjectField;
            }
            set {
                this.releaseSubjectField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ReleaseProperty")]
        public PropertyType[] ReleaseProperty {
            get {
                return this.releasePropertyField;
            }
            set {
                this.releasePropertyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ReleaseIssuer.Organization")]
        public OrganizationType ReleaseIssuerOrganization {
            get {
                return this.releaseIssuerOrganizationField;
            }
            set {
                this.releaseIssuerOrganizationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ReleaseIssuer.Person")]
        public PersonType ReleaseIssuerPerson {
            get {
                return this.releaseIssuerPersonField;
            }
            set {
                this.releaseIssuerPersonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ReleaseSupervisor.Organization")]
        public OrganizationType ReleaseSupervisorOrganization {
            get {
                return this.releaseSupervisorOrganizationField;
            }
            set {
                this.releaseSupervisorOrganizationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ReleaseSupervisor.Person")]
        public PersonType ReleaseSupervisorPerson {
            get {
                return this.releaseSupervisorPersonField;
            }
            set {
                this.releaseSupervisorPersonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ReleaseRecipient.Organization")]
        public OrganizationType ReleaseRecipientOrganization {
            get {
                return this.releaseRecipientOrganizationField;
            }
            set {
                this.releaseRecipientOrganizationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ReleaseRecipient.Person")]
        public PersonType ReleaseRecipientPerson {
            get {
                return this.releaseRecipientPersonField;
            }
            set {
                this.releaseRecipientPersonField = value;
            }
        }
        
        /// <remarks/>
        public LocationType ReleaseToLocation {
            get {
                return this.releaseToLocationField;
            }
            set {
                this.releaseToLocationField = value;
            }
        }
        
        /// <remarks/>
        public LocationType ReleaseFromLocation {
            get {
                return this.releaseFromLocationField;
            }
            set {
                this.releaseFromLocationField = value;
            }
        }
    }
}

#pragma warning restore 1591
