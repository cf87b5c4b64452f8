namespace QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/domains/jxdm/4.1")]
    public partial class EnforcementOfficialType : ComplexObjectType {
        
        private ReferenceType[] roleOfPersonReferenceField;
        
        private TextType[] itemsField;
        
        private TextType[] items1Field;
        
        private IdentificationType[] enforcementOfficialBadgeIdentificationField;
        
        private IdentificationType[] enforcementOfficialPOSTLicenseIdentificationField;
        
        private TextType[] enforcementOfficialCategoryTextField;
        
        private ScheduleDayType[] enforcementOfficialUnavailableScheduleField;
        
        private EnforcementUnitType[] enforcementOfficialUnitField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RoleOfPersonReference", Namespace="http://niem.gov/niem/niem-core/2.0")]
        public ReferenceType[] RoleOfPersonReference {
            get {
                return this.roleOfPersonReferenceField;
            }
            set {
                this.roleOfPersonReferenceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EnforcementOfficialActivityCategoryText", IsNullable=true)]
        public TextType[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EnforcementOfficialAssignmentCategoryText", IsNullable=true)]
        public TextType[] Items1 {
            get {
                return this.items1Field;
            }
            set {
                this.items1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EnforcementOfficialBadgeIdentification", IsNullable=true)]
        public IdentificationType[] EnforcementOfficialBadgeIdentification {
            get {
                return this.enforcementOfficialBadgeIdentificationField;
            }
            set {
                this.enforcementOfficialBadgeIdentificationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EnforcementOfficialPOSTLicenseIdentification", IsNullable=true)]
        public IdentificationType[] EnforcementOfficialPOSTLicenseIdentification {
            get {
                return this.enforcementOfficialPOSTLicenseIdentificationField;
            }
            set {
                this.enforcementOfficialPOSTLicenseIdentificationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EnforcementOfficialCategoryText", IsNullable=true)]
        public TextType[] EnforcementOfficialCategoryText {
            get {
                return this.enforcementOfficialCategoryTextField;
            }
            set {
                this.enforcementOfficialCategoryTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EnforcementOfficialUnavailableSchedule", IsNullable=true)]
        public ScheduleDayType[] EnforcementOfficialUnavailableSchedule {
            get {
                return this.enforcementOfficialUnavailableScheduleField;
            }
            set {
                this.enforcementOfficialUnavailableScheduleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EnforcementOfficialUnit", IsNullable=true)]
        public EnforcementUnitType[] EnforcementOfficialUnit {
            get {
                return this.enforcementOfficialUnitField;
            }
            set {
                this.enforcementOfficialUnitField = value;
            }
        }
    }
}
