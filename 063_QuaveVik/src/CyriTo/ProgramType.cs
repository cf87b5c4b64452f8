namespace QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/niem-core/2.0")]
    public class ProgramType : ActivityType {
        
        private PersonType[] programPersonField;
        
        private ActivityType[] programActionField;
        
        private integer[] programCapacityTextField;
        
        private ConditionType[] programConditionField;
        
        private FacilityType[] programFacilityField;
        
        private boolean[] programPubliclyRunIndicatorField;
        
        private TextType[] programPurposeTextField;
        
        private ReferralType[] programReferralField;
        
        private EntityType[] programAdministratorField;
        
        private ReleaseType[] programReleaseField;
        
        private EntityType[] programSupervisorField;

        private boolean[] programResidentialIndicatorField;

        private boolean[] programSupervisedIndicatorField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ProgramPerson", IsNullable=true)]
        public PersonType[] ProgramPerson {
            get {
                return this.programPersonField;
            }
            set {
                this.programPersonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ProgramAction", IsNullable=true)]
        public ActivityType[] ProgramAction {
            get {
                return this.programActionField;
            }
            set {
                this.programActionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ProgramCapacityText", IsNullable=true)]
        public integer[] ProgramCapacityText {
            get {
                return this.programCapacityTextField;
            }
            set {
                this.programCapacityTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ProgramCondition", IsNullable=true)]
        public ConditionType[] ProgramCondition {
            get {
                return this.programConditionField;
            }
            set {
                this.programConditionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ProgramFacility", IsNullable=true)]
        public FacilityType[] ProgramFacility {
            get {
                return this.programFacilityField;
            }
            set {
                this.programFacilityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ProgramPubliclyRunIndicator", IsNullable=true)]
        public boolean[] ProgramPubliclyRunIndicator {
            get {
                return this.programPubliclyRunIndicatorField;
            }
            set {
                this.programPubliclyRunIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ProgramPurposeText", IsNullable=true)]
        public TextType[] ProgramPurposeText {
            get {
                return this.programPurposeTextField;
            }
            set {
                this.programPurposeTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ProgramReferral", IsNullable=true)]
        public ReferralType[] ProgramReferral {
            get {
                return this.programReferralField;
            }
            set {
                this.programReferralField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ProgramAdministrator", IsNullable=true)]
        public EntityType[] ProgramAdministrator {
            get {
                return this.programAdministratorField;
            }
            set {
                this.programAdministratorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ProgramRelease", IsNullable=true)]
        public ReleaseType[] ProgramRelease {
            get {
                return this.programReleaseField;
            }
            set {
                this.programReleaseField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ProgramSupervisor", IsNullable=true)]
        public EntityType[] ProgramSupervisor {
            get {
                return this.programSupervisorField;
            }
            set {
                this.programSupervisorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ProgramResidentialIndicator", IsNullable=true)]
        public boolean[] ProgramResidentialIndicator {
            get {
                return this.programResidentialIndicatorField;
            }
            set {
                this.programResidentialIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ProgramSupervisedIndicator", IsNullable=true)]
        public boolean[] ProgramSupervisedIndicator {
            get {
                return this.programSupervisedIndicatorField;
            }
            set {
                this.programSupervisedIndicatorField = value;
            }
        }
    }
}
