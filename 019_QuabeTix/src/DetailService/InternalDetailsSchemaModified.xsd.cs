#pragma warning disable 1591

namespace QuabeTix.DetailService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Xml.Schema;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class CriminalTraitDetailsType : SuperType {
        
        private TextType criminalTraitDescriptionTextField;
        
        private EventType criminalTraitActionField;
        
        private TextType criminalTraitActivityDescriptionTextField;
        
        private TextType criminalTraitColorTextField;
        
        private TextType criminalTraitCommunicationDescriptionTextField;
        
        private TextType criminalTraitDressTextField;
        
        private TextType criminalTraitEthnicityTextField;
        
        private string criminalTraitEthnicityCodeField;
        
        private TextType criminalTraitGraffitiDescriptionTextField;
        
        private ImageType criminalTraitGraffitiImageField;
        
        private TextType criminalTraitHandSignalTextField;
        
        private TextType criminalTraitModusOperandiTextField;
        
        private TextType criminalTraitTargetDescriptionTextField;
        
        private TextType criminalTraitTattooDescriptionTextField;
        
        private ImageType criminalTraitTattooImageField;
        
        private TextType criminalTraitTurfTextField;
        
        public CriminalTraitDetailsType() {
        }
        
        /// <remarks/>
        public TextType CriminalTraitDescriptionText {
            get {
                return this.criminalTraitDescriptionTextField;
            }
            set {
                this.criminalTraitDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        public EventType CriminalTraitAction {
            get {
                return this.criminalTraitActionField;
            }
            set {
                this.criminalTraitActionField = value;
            }
        }
        
        /// <remarks/>
        public TextType CriminalTraitActivityDescriptionText {
            get {
                return this.criminalTraitActivityDescriptionTextField;
            }
            set {
                this.criminalTraitActivityDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType CriminalTraitColorText {
            get {
                return this.criminalTraitColorTextField;
            }
            set {
                this.criminalTraitColorTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType CriminalTraitCommunicationDescriptionText {
            get {
                return this.criminalTraitCommunicationDescriptionTextField;
            }
            set {
                this.criminalTraitCommunicationDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType CriminalTraitDressText {
            get {
                return this.criminalTraitDressTextField;
            }
            set {
                this.criminalTraitDressTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType CriminalTraitEthnicityText {
            get {
                return this.criminalTraitEthnicityTextField;
            }
            set {
                this.criminalTraitEthnicityTextField = value;
            }
        }
        
        /// <remarks/>
        public string CriminalTraitEthnicityCode {
            get {
                return this.criminalTraitEthnicityCodeField;
            }
            set {
                this.criminalTraitEthnicityCodeField = value;
            }
        }
        
        /// <remarks/>
        public TextType CriminalTraitGraffitiDescriptionText {
            get {
                return this.criminalTraitGraffitiDescriptionTextField;
            }
            set {
                this.criminalTraitGraffitiDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        public ImageType CriminalTraitGraffitiImage {
            get {
                return this.criminalTraitGraffitiImageField;
            }
            set {
                this.criminalTraitGraffitiImageField = value;
            }
        }
        
        /// <remarks/>
        public TextType CriminalTraitHandSignalText {
            get {
                return this.criminalTraitHandSignalTextField;
            }
            set {
                this.criminalTraitHandSignalTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType CriminalTraitModusOperandiText {
            get {
                return this.criminalTraitModusOperandiTextField;
            }
            set {
                this.criminalTraitModusOperandiTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType CriminalTraitTargetDescriptionText {
            get {
                return this.criminalTraitTargetDescriptionTextField;
            }
            set {
                this.criminalTraitTargetDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType CriminalTraitTattooDescriptionText {
            get {
                return this.criminalTraitTattooDescriptionTextField;
            }
            set {
                this.criminalTraitTattooDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        public ImageType CriminalTraitTattooImage {
            get {
                return this.criminalTraitTattooImageField;
            }
            set {
                this.criminalTraitTattooImageField = value;
            }
        }
        
        /// <remarks/>
        public TextType CriminalTraitTurfText {
            get {
                return this.criminalTraitTurfTextField;
            }
            set {
                this.criminalTraitTurfTextField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class EventType : SuperType {
        
        private TextType eventNameField;
        
        private TextType eventTypeTextField;
        
        private TextType eventDescriptionTextField;
        
        private System.DateTime eventDateField;
        
        private bool eventDateFieldSpecified;
        
        private System.DateTime eventTimeField;
        
        private bool eventTimeFieldSpecified;
        
        private StatusType eventStatusField;
        
        public EventType() {
        }
        
        /// <remarks/>
        public TextType EventName {
            get {
                return this.eventNameField;
            }
            set {
                this.eventNameField = value;
            }
        }
        
        /// <remarks/>
        public TextType EventTypeText {
            get {
                return this.eventTypeTextField;
            }
            set {
                this.eventTypeTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType EventDescriptionText {
            get {
                return this.eventDescriptionTextField;
            }
            set {
                this.eventDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime EventDate {
            get {
                return this.eventDateField;
            }
            set {
                this.eventDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EventDateSpecified {
            get {
                return this.eventDateFieldSpecified;
            }
            set {
                this.eventDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="time")]
        public System.DateTime EventTime {
            get {
                return this.eventTimeField;
            }
            set {
                this.eventTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EventTimeSpecified {
            get {
                return this.eventTimeFieldSpecified;
            }
            set {
                this.eventTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public StatusType EventStatus {
            get {
                return this.eventStatusField;
            }
            set {
                this.eventStatusField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
    public partial class VictimType : SuperType {
        
        private IDType victimIDField;
        
        private OrganizationType victimOrganizationField;
        
        private PersonType victimPersonField;
        
        private PropertyType victimPropertyField;
        
        private TextType victimTypeTextField;
        
        private string victimTypeCodeField;
        
        private PropertyType[] victimAffectedPropertyField;
        
        private InjuryType[] victimInjuryField;
        
        private bool victimMedicalTreatmentRequiredIndicatorField;
        
        private bool victimMedicalTreatmentRequiredIndicatorFieldSpecified;
        
        private TextType victimOffenseChargeTextField;
        
        private string victimOffenseChargeCodeField;
        
        private AssetType victimAssetField;
        
        private AssetType[] victimAffectedAssetField;
        
        private string victimTypeCodeOhioField;
        
        private string victimOffenseChargeCodeOhioField;
        
        private VictimSubjectRelationshipType[] victimSubjectRelationshipField;
        
        private DeathInvestigationType victimDeathInvestigationField;
        
        private AnimalBiteType victimAnimalBiteField;
        
        public VictimType() {
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public IDType VictimID {
            get {
                return this.victimIDField;
            }
            set {
                this.victimIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Victim.Organization", Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public OrganizationType VictimOrganization {
            get {
                return this.victimOrganizationField;
            }
            set {
                this.victimOrganizationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Victim.Person", Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public PersonType VictimPerson {
            get {
                return this.victimPersonField;
            }
            set {
                this.victimPersonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Victim.Property", Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public PropertyType VictimProperty {
            get {
                return this.victimPropertyField;
            }
            set {
                this.victimPropertyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public TextType VictimTypeText {
            get {
                return this.victimTypeTextField;
            }
            set {
                this.victimTypeTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public string VictimTypeCode {
            get {
                return this.victimTypeCodeField;
            }
            set {
                this.victimTypeCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VictimAffectedProperty", Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public PropertyType[] VictimAffectedProperty {
            get {
                return this.victimAffectedPropertyField;
            }
            set {
                this.victimAffectedPropertyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VictimInjury", Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public InjuryType[] VictimInjury {
            get {
                return this.victimInjuryField;
            }
            set {
                this.victimInjuryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public bool VictimMedicalTreatmentRequiredIndicator {
            get {
                return this.victimMedicalTreatmentRequiredIndicatorField;
            }
            set {
                this.victimMedicalTreatmentRequiredIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VictimMedicalTreatmentRequiredIndicatorSpecified {
            get {
                return this.victimMedicalTreatmentRequiredIndicatorFieldSpecified;
            }
            set {
                this.victimMedicalTreatmentRequiredIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public TextType VictimOffenseChargeText {
            get {
                return this.victimOffenseChargeTextField;
            }
            set {
                this.victimOffenseChargeTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public string VictimOffenseChargeCode {
            get {
                return this.victimOffenseChargeCodeField;
            }
            set {
                this.victimOffenseChargeCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Victim.Asset")]
        public AssetType VictimAsset {
            get {
                return this.victimAssetField;
            }
            set {
                this.victimAssetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VictimAffectedAsset")]
        public AssetType[] VictimAffectedAsset {
            get {
                return this.victimAffectedAssetField;
            }
            set {
                this.victimAffectedAssetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VictimTypeCode.Ohio")]
        public string VictimTypeCodeOhio {
            get {
                return this.victimTypeCodeOhioField;
            }
            set {
                this.victimTypeCodeOhioField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VictimOffenseChargeCode.Ohio")]
        public string VictimOffenseChargeCodeOhio {
            get {
                return this.victimOffenseChargeCodeOhioField;
            }
            set {
                this.victimOffenseChargeCodeOhioField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VictimSubjectRelationship")]
        public VictimSubjectRelationshipType[] VictimSubjectRelationship {
            get {
                return this.victimSubjectRelationshipField;
            }
            set {
                this.victimSubjectRelationshipField = value;
            }
        }
        
        /// <remarks/>
        public DeathInvestigationType VictimDeathInvestigation {
            get {
                return this.victimDeathInvestigationField;
            }
            set {
                this.victimDeathInvestigationField = value;
            }
        }
        
        /// <remarks/>
        public AnimalBiteType VictimAnimalBite {
            get {
                return this.victimAnimalBiteField;
            }
            set {
                this.victimAnimalBiteField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AnimalBiteType))]
    public partial class InjuryType : SuperType {
        
        private TextType injuryTypeTextField;
        
        private string injuryTypeCodeField;
        
        private TextType injuryDescriptionTextField;
        
        private System.DateTime injuryDateField;
        
        private bool injuryDateFieldSpecified;
        
        private System.DateTime injuryTimeField;
        
        private bool injuryTimeFieldSpecified;
        
        private TextType injuryLocationTextField;
        
        private TextType injurySeverityTextField;
        
        private TextType injuryTreatmentTextField;
        
        private System.DateTime injuryTreatmentStartDateField;
        
        private bool injuryTreatmentStartDateFieldSpecified;
        
        private System.DateTime injuryTreatmentEndDateField;
        
        private bool injuryTreatmentEndDateFieldSpecified;
        
        private OrganizationType injuryTreaterOrganizationField;
        
        private PersonType injuryTreaterPersonField;
        
        private ForceType injuryCauserForceField;
        
        private PersonType injuryCauserPersonField;
        
        public InjuryType() {
        }
        
        /// <remarks/>
        public TextType InjuryTypeText {
            get {
                return this.injuryTypeTextField;
            }
            set {
                this.injuryTypeTextField = value;
            }
        }
        
        /// <remarks/>
        public string InjuryTypeCode {
            get {
                return this.injuryTypeCodeField;
            }
            set {
                this.injuryTypeCodeField = value;
            }
        }
        
        /// <remarks/>
        public TextType InjuryDescriptionText {
            get {
                return this.injuryDescriptionTextField;
            }
            set {
                this.injuryDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime InjuryDate {
            get {
                return this.injuryDateField;
            }
            set {
                this.injuryDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InjuryDateSpecified {
            get {
                return this.injuryDateFieldSpecified;
            }
            set {
                this.injuryDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="time")]
        public System.DateTime InjuryTime {
            get {
                return this.injuryTimeField;
            }
            set {
                this.injuryTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InjuryTimeSpecified {
            get {
                return this.injuryTimeFieldSpecified;
            }
            set {
                this.injuryTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public TextType InjuryLocationText {
            get {
                return this.injuryLocationTextField;
            }
            set {
                this.injuryLocationTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType InjurySeverityText {
            get {
                return this.injurySeverityTextField;
            }
            set {
                this.injurySeverityTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType InjuryTreatmentText {
            get {
                return this.injuryTreatmentTextField;
            }
            set {
                this.injuryTreatmentTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime InjuryTreatmentStartDate {
            get {
                return this.injuryTreatmentStartDateField;
            }
            set {
                this.injuryTreatmentStartDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InjuryTreatmentStartDateSpecified {
            get {
                return this.injuryTreatmentStartDateFieldSpecified;
            }
            set {
                this.injuryTreatmentStartDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime InjuryTreatmentEndDate {
            get {
                return this.injuryTreatmentEndDateField;
            }
            set {
                this.injuryTreatmentEndDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InjuryTreatmentEndDateSpecified {
            get {
                return this.injuryTreatmentEndDateFieldSpecified;
            }
            set {
                this.injuryTreatmentEndDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("InjuryTreater.Organization")]
        public OrganizationType InjuryTreaterOrganization {
            get {
                return this.injuryTreaterOrganizationField;
            }
            set {
                this.injuryTreaterOrganizationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("InjuryTreater.Person")]
        public PersonType InjuryTreaterPerson {
            get {
                return this.injuryTreaterPersonField;
            }
            set {
                this.injuryTreaterPersonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("InjuryCauser.Force")]
        public ForceType InjuryCauserForce {
            get {
                return this.injuryCauserForceField;
            }
            set {
                this.injuryCauserForceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("InjuryCauser.Person")]
        public PersonType InjuryCauserPerson {
            get {
                return this.injuryCauserPersonField;
            }
            set {
                this.injuryCauserPersonField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class ForceType : ActivityType {
        
        private SubjectType forceSubjectField;
        
        private PropertyType[] forceToolPropertyField;
        
        private PropertyType[] forceWeaponPropertyField;
        
        private TextType forcePhysicalDescriptionTextField;
        
        private TextType forceTypeTextField;
        
        private string forceTypeCodeField;
        
        private OrganizationType[] forceUserOrganizationField;
        
        private PersonType[] forceUserPersonField;
        
        public ForceType() {
        }
        
        /// <remarks/>
        public SubjectType ForceSubject {
            get {
                return this.forceSubjectField;
            }
            set {
                this.forceSubjectField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ForceToolProperty")]
        public PropertyType[] ForceToolProperty {
            get {
                return this.forceToolPropertyField;
            }
            set {
                this.forceToolPropertyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ForceWeaponProperty")]
        public PropertyType[] ForceWeaponProperty {
            get {
                return this.forceWeaponPropertyField;
            }
            set {
                this.forceWeaponPropertyField = value;
            }
        }
        
        /// <remarks/>
        public TextType ForcePhysicalDescriptionText {
            get {
                return this.forcePhysicalDescriptionTextField;
            }
            set {
                this.forcePhysicalDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType ForceTypeText {
            get {
                return this.forceTypeTextField;
            }
            set {
                this.forceTypeTextField = value;
            }
        }
        
        /// <remarks/>
        public string ForceTypeCode {
            get {
                return this.forceTypeCodeField;
            }
            set {
                this.forceTypeCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ForceUser.Organization")]
        public OrganizationType[] ForceUserOrganization {
            get {
                return this.forceUserOrganizationField;
            }
            set {
                this.forceUserOrganizationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ForceUser.Person")]
        public PersonType[] ForceUserPerson {
            get {
                return this.forceUserPersonField;
            }
            set {
                this.forceUserPersonField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
    public partial class AnimalBiteType : InjuryType {
        
        private TextType animalTypeTextField;
        
        private TextType animalBreedTextField;
        
        private AgeMeasureType animalAgeMeasureField;
        
        private RangeAgeMeasureType animalAgeMeasureRangeField;
        
        private TextType animalColorTextField;
        
        private IDType animalBiteInnoculationIDField;
        
        private bool animalBiteHealthBoardNotificationIndicatorField;
        
        private bool animalBiteHealthBoardNotificationIndicatorFieldSpecified;
        
        public AnimalBiteType() {
        }
        
        /// <remarks/>
        public TextType AnimalTypeText {
            get {
                return this.animalTypeTextField;
            }
            set {
                this.animalTypeTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType AnimalBreedText {
            get {
                return this.animalBreedTextField;
            }
            set {
                this.animalBreedTextField = value;
            }
        }
        
        /// <remarks/>
        public AgeMeasureType AnimalAgeMeasure {
            get {
                return this.animalAgeMeasureField;
            }
            set {
                this.animalAgeMeasureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AnimalAgeMeasure.Range")]
        public RangeAgeMeasureType AnimalAgeMeasureRange {
            get {
                return this.animalAgeMeasureRangeField;
            }
            set {
                this.animalAgeMeasureRangeField = value;
            }
        }
        
        /// <remarks/>
        public TextType AnimalColorText {
            get {
                return this.animalColorTextField;
            }
            set {
                this.animalColorTextField = value;
            }
        }
        
        /// <remarks/>
        public IDType AnimalBiteInnoculationID {
            get {
                return this.animalBiteInnoculationIDField;
            }
            set {
                this.animalBiteInnoculationIDField = value;
            }
        }
        
        /// <remarks/>
        public bool AnimalBiteHealthBoardNotificationIndicator {
            get {
                return this.animalBiteHealthBoardNotificationIndicatorField;
            }
            set {
                this.animalBiteHealthBoardNotificationIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AnimalBiteHealthBoardNotificationIndicatorSpecified {
            get {
                return this.animalBiteHealthBoardNotificationIndicatorFieldSpecified;
            }
            set {
                this.animalBiteHealthBoardNotificationIndicatorFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class RangeAgeMeasureType : RangeMeasureType {
        
        private string ageUnitCodeField;
        
        public RangeAgeMeasureType() {
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ageUnitCode {
            get {
                return this.ageUnitCodeField;
            }
            set {
                this.ageUnitCodeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RangePersonHeightMeasureType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RangePersonWeightMeasureType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RangeAgeMeasureType))]
    public partial class RangeMeasureType : SuperType {
        
        private MeasureType rangeMinimumMeasureField;
        
        private MeasureType rangeMaximumMeasureField;
        
        private string measureUnitTextField;
        
        public RangeMeasureType() {
        }
        
        /// <remarks/>
        public MeasureType RangeMinimumMeasure {
            get {
                return this.rangeMinimumMeasureField;
            }
            set {
                this.rangeMinimumMeasureField = value;
            }
        }
        
        /// <remarks/>
        public MeasureType RangeMaximumMeasure {
            get {
                return this.rangeMaximumMeasureField;
            }
            set {
                this.rangeMaximumMeasureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string measureUnitText {
            get {
                return this.measureUnitTextField;
            }
            set {
                this.measureUnitTextField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class RangePersonHeightMeasureType : RangeMeasureType {
        
        private string personHeightUnitCodeField;
        
        public RangePersonHeightMeasureType() {
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string personHeightUnitCode {
            get {
                return this.personHeightUnitCodeField;
            }
            set {
                this.personHeightUnitCodeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
    public partial class RangePersonWeightMeasureType : RangeMeasureType {
        
        private string personWeightUnitCodeField;
        
        public RangePersonWeightMeasureType() {
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string personWeightUnitCode {
            get {
                return this.personWeightUnitCodeField;
            }
            set {
                this.personWeightUnitCodeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2053.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.solrara.org/jxdm/2.1/extension")]
    public partial class AssetType : SuperType {
        
        private AirCraftType aircraftField;
        
        private BoatType boatField;
        
        private CommercialVehicleType commercialVehicleField;
        
        private VehicleType vehicleField;
        
        private DrugType drugField;
        
        private FirearmType firearmField;
        
        private IntellecualPropertyType intellectualPropertyField;
        
        private JewelryType jewelryField;
        
        private JewelryStoneType jewelryStoneField;
        
        private RealEstateType realEstateField;
        
        private SecurityType securityField;
        
        private StructureType structureField;
        
        private PropertyType propertyField;
        
        public AssetType() {
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public AirCraftType Aircraft {
            get {
                return this.aircraftField;
            }
            set {
                this.aircraftField = value;
            }
        }
        
        /// <remarks/>
        public BoatType Boat {
            get {
                return this.boatField;
            }
            set {
                this.boatField = value;
            }
        }
        
        /// <remarks/>
        public CommercialVehicleType CommercialVehicle {
            get {
                return this.commercialVehicleField;
            }
            set {
                this.commercialVehicleField = value;
            }
        }
        
        /// <remarks/>
        public VehicleType Vehicle {
            get {
                return this.vehicleField;
            }
            set {
                this.vehicleField = value;
            }
        }
        
        /// <remarks/>
        public DrugType Drug {
            get {
                return this.drugField;
            }
            set {
                this.drugField = value;
            }
        }
        
        /// <remarks/>
        public FirearmType Firearm {
            get {
                return this.firearmField;
            }
            set {
                this.firearmField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public IntellecualPropertyType IntellectualProperty {
            get {
                return this.intellectualPropertyField;
            }
            set {
                this.intellectualPropertyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public JewelryType Jewelry {
            get {
                return this.jewelryField;
            }
            set {
                this.jewelryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public JewelryStoneType JewelryStone {
            get {
                return this.jewelryStoneField;
            }
            set {
                this.jewelryStoneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public RealEstateType RealEstate {
            get {
                return this.realEstateField;
            }
            set {
                this.realEstateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public SecurityType Security {
            get {
                return this.securityField;
            }
            set {
                this.securityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public StructureType Structure {
            get {
                return this.structureField;
            }
            set {
                this.structureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.it.ojp.gov/jxdm/3.0.3")]
        public PropertyType Property {
            get {
                return this.propertyField;
            }
            set {
                this.propertyField = value;
            }
        }
    }
}

#pragma warning restore 1591
