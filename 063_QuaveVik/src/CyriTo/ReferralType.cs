namespace QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/niem-core/2.0")]
    public class ReferralType : ActivityType {
        
        private ActivityType[] referralActivityField;
                
        private EntityType[] referralIssuerField;
        
        private boolean[] referralMandatoryIndicatorField;

        private EntityType[] referralSupervisorField;
        
        private PropertyType[] referralPropertyField;

        private EntityType[] referralEntityField;
        
        private PersonType[] referralPersonField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ReferralActivity", IsNullable=true)]
        public ActivityType[] ReferralActivity {
            get {
                return this.referralActivityField;
            }
            set {
                this.referralActivityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ReferralIssuer", IsNullable=true)]
        public EntityType[] ReferralIssuer {
            get {
                return this.referralIssuerField;
            }
            set {
                this.referralIssuerField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ReferralMandatoryIndicator", IsNullable=true)]
        public boolean[] ReferralMandatoryIndicator {
            get {
                return this.referralMandatoryIndicatorField;
            }
            set {
                this.referralMandatoryIndicatorField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ReferralSupervisor", IsNullable=true)]
        public EntityType[] ReferralSupervisor {
            get {
                return this.referralSupervisorField;
            }
            set {
                this.referralSupervisorField = value;
            }
        }
                
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ReferralProperty", IsNullable=true)]
        public PropertyType[] ReferralProperty {
            get {
                return this.referralPropertyField;
            }
            set {
                this.referralPropertyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ReferralEntity", IsNullable=true)]
        public EntityType[] ReferralEntity {
            get {
                return this.referralEntityField;
            }
            set {
                this.referralEntityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ReferralPerson", IsNullable=true)]
        public PersonType[] ReferralPerson {
            get {
                return this.referralPersonField;
            }
            set {
                this.referralPersonField = value;
            }
        }
    }
}
