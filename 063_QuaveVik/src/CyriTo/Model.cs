namespace QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/domains/jxdm/4.1")]
    public class OffenseType : ActivityType {
        
        private DrivingOffenseCodeType[] items1Field;
        
        private object[] items2Field;
        
        private boolean[] offenseEvidenceHeldIndicatorField;
        
        private TextType[] items3Field;
        
        private boolean[] offenseGangInvolvementIndicatorField;
        
        private TextType[] offenseSeverityLevelTextField;
        
        private boolean[] offenseHomeInvasionIndicatorField;
        
        private boolean[] offenseDomesticViolenceIndicatorField;
        
        private boolean[] offenseFamilyMemberIndicatorField;
        
        private boolean[] offenseIdentityTheftIndicatorField;
        
        private boolean[] offenseRacketeerInfluencedAndCorruptOrganizationsActIndicatorField;
        
        private boolean[] offenseCargoTheftIndicatorField;
        
        private boolean[] offenseTerrorismIndicatorField;
        
        private QuantityType[] offenseStructuresEnteredQuantityField;
        
        private OffenseFactorType[] offenseFactorField;
        
        private PassagePointType[] offenseEntryPointField;
        
        private PassagePointType[] offenseExitPointField;
        
        private ForceType[] offenseForceField;
        
        private StatuteType[] offenseViolatedStatuteField;
        
        private boolean[] offenseAttemptedIndicatorField;
        
        private TextType[] items4Field;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DrivingOffenseCode", IsNullable=true)]
        public DrivingOffenseCodeType[] Items1 {
            get {
                return this.items1Field;
            }
            set {
                this.items1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OffenseCategoryCode", typeof(CriminalActivityCategoryCodeType), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("OffenseCategoryText", typeof(TextType), IsNullable=true)]
        public object[] Items2 {
            get {
                return this.items2Field;
            }
            set {
                this.items2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OffenseEvidenceHeldIndicator", IsNullable=true)]
        public boolean[] OffenseEvidenceHeldIndicator {
            get {
                return this.offenseEvidenceHeldIndicatorField;
            }
            set {
                this.offenseEvidenceHeldIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OffenseQualifierText", IsNullable=true)]
        public TextType[] Items3 {
            get {
                return this.items3Field;
            }
            set {
                this.items3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OffenseGangInvolvementIndicator", IsNullable=true)]
        public boolean[] OffenseGangInvolvementIndicator {
            get {
                return this.offenseGangInvolvementIndicatorField;
            }
            set {
                this.offenseGangInvolvementIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OffenseSeverityLevelText", IsNullable=true)]
        public TextType[] OffenseSeverityLevelText {
            get {
                return this.offenseSeverityLevelTextField;
            }
            set {
                this.offenseSeverityLevelTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OffenseHomeInvasionIndicator", IsNullable=true)]
        public boolean[] OffenseHomeInvasionIndicator {
            get {
                return this.offenseHomeInvasionIndicatorField;
            }
            set {
                this.offenseHomeInvasionIndicatorField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OffenseDomesticViolenceIndicator", IsNullable=true)]
        public boolean[] OffenseDomesticViolenceIndicator {
            get {
                return this.offenseDomesticViolenceIndicatorField;
            }
            set {
                this.offenseDomesticViolenceIndicatorField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OffenseFamilyMemberIndicator", IsNullable=true)]
        public boolean[] OffenseFamilyMemberIndicator {
            get {
                return this.offenseFamilyMemberIndicatorField;
            }
            set {
                this.offenseFamilyMemberIndicatorField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OffenseIdentityTheftIndicator", IsNullable=true)]
        public boolean[] OffenseIdentityTheftIndicator {
            get {
                return this.offenseIdentityTheftIndicatorField;
            }
            set {
                this.offenseIdentityTheftIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OffenseRacketeerInfluencedAndCorruptOrganizationsActIndicator", IsNullable=true)]
        public boolean[] OffenseRacketeerInfluencedAndCorruptOrganizationsActIndicator {
            get {
                return this.offenseRacketeerInfluencedAndCorruptOrganizationsActIndicatorField;
            }
            set {
                this.offenseRacketeerInfluencedAndCorruptOrganizationsActIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OffenseCargoTheftIndicator", IsNullable=true)]
        public boolean[] OffenseCargoTheftIndicator {
            get {
                return this.offenseCargoTheftIndicatorField;
            }
            set {
                this.offenseCargoTheftIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OffenseTerrorismIndicator", IsNullable=true)]
        public boolean[] OffenseTerrorismIndicator {
            get {
                return this.offenseTerrorismIndicatorField;
            }
            set {
                this.offenseTerrorismIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OffenseStructuresEnteredQuantity", IsNullable=true)]
        public QuantityType[] OffenseStructuresEnteredQuantity {
            get {
                return this.offenseStructuresEnteredQuantityField;
            }
            set {
                this.offenseStructuresEnteredQuantityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OffenseFactor", IsNullable=true)]
        public OffenseFactorType[] OffenseFactor {
            get {
                return this.offenseFactorField;
            }
            set {
                this.offenseFactorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OffenseEntryPoint", IsNullable=true)]
        public PassagePointType[] OffenseEntryPoint {
            get {
                return this.offenseEntryPointField;
            }
            set {
                this.offenseEntryPointField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OffenseExitPoint", IsNullable=true)]
        public PassagePointType[] OffenseExitPoint {
            get {
                return this.offenseExitPointField;
            }
            set {
                this.offenseExitPointField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OffenseForce", IsNullable=true)]
        public ForceType[] OffenseForce {
            get {
                return this.offenseForceField;
            }
            set {
                this.offenseForceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OffenseViolatedStatute", IsNullable=true)]
        public StatuteType[] OffenseViolatedStatute {
            get {
                return this.offenseViolatedStatuteField;
            }
            set {
                this.offenseViolatedStatuteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OffenseAttemptedIndicator", IsNullable=true)]
        public boolean[] OffenseAttemptedIndicator {
            get {
                return this.offenseAttemptedIndicatorField;
            }
            set {
                this.offenseAttemptedIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OffenseLevelText", IsNullable=true)]
        public TextType[] Items4 {
            get {
                return this.items4Field;
            }
            set {
                this.items4Field = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/domains/jxdm/4.1")]
    public class OffenseFactorType : ComplexObjectType {
        
        private TextType[] offenseFactorDescriptionTextField;
        
        private boolean[] offenseFactorKnownIndicatorField;
        
        private TextType[] incidentFactorSubCategoryTextField;
        
        private object[] itemsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OffenseFactorDescriptionText", IsNullable=true)]
        public TextType[] OffenseFactorDescriptionText {
            get {
                return this.offenseFactorDescriptionTextField;
            }
            set {
                this.offenseFactorDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OffenseFactorKnownIndicator", IsNullable=true)]
        public boolean[] OffenseFactorKnownIndicator {
            get {
                return this.offenseFactorKnownIndicatorField;
            }
            set {
                this.offenseFactorKnownIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IncidentFactorSubCategoryText", IsNullable=true)]
        public TextType[] IncidentFactorSubCategoryText {
            get {
                return this.incidentFactorSubCategoryTextField;
            }
            set {
                this.incidentFactorSubCategoryTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OffenseFactorBiasMotivationCauseCode", typeof(@string), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("OffenseFactorBiasMotivationCode", typeof(IncidentBiasMotivationCodeType), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("OffenseFactorCode", typeof(IncidentFactorCodeType), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("OffenseFactorNIBRSAggravatedAssaultHomicideCode", typeof(AggravatedAssaultHomicideFactorsCodeType), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("OffenseFactorText", typeof(TextType), IsNullable=true)]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/domains/jxdm/4.1")]
    public class PassagePointType : ActivityType {
        
        private TextType[] passagePointDescriptionTextField;
        
        private object[] items1Field;
        
        private TextType[] passagePointSecurityCategoryTextField;
        
        private TextType[] passagePointTextField;
        
        private TextType[] passagePointCategoryTextField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PassagePointDescriptionText", IsNullable=true)]
        public TextType[] PassagePointDescriptionText {
            get {
                return this.passagePointDescriptionTextField;
            }
            set {
                this.passagePointDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PassagePointMethodCode", typeof(MethodOfEntryCodeType), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("PassagePointMethodOfAccessCode", typeof(MethodOfAccessCodeType), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("PassagePointMethodText", typeof(TextType), IsNullable=true)]
        public object[] Items1 {
            get {
                return this.items1Field;
            }
            set {
                this.items1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PassagePointSecurityCategoryText", IsNullable=true)]
        public TextType[] PassagePointSecurityCategoryText {
            get {
                return this.passagePointSecurityCategoryTextField;
            }
            set {
                this.passagePointSecurityCategoryTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PassagePointText", IsNullable=true)]
        public TextType[] PassagePointText {
            get {
                return this.passagePointTextField;
            }
            set {
                this.passagePointTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PassagePointCategoryText", IsNullable=true)]
        public TextType[] PassagePointCategoryText {
            get {
                return this.passagePointCategoryTextField;
            }
            set {
                this.passagePointCategoryTextField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/domains/jxdm/4.1")]
    public class ForceType : ActivityType {
        
        private TextType[] forcePhysicalDescriptionTextField;
        
        private SubjectType[] forceSubjectField;
        
        private EvidenceType[] forceTakenAsEvidenceField;
        
        private PropertyType[] forceToolPropertyField;
        
        private object[] items1Field;
        
        private EntityType[] forceUserEntityField;
        
        private VictimType[] forceVictimField;
        
        private PropertyType[] forceWeaponPropertyField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ForcePhysicalDescriptionText", IsNullable=true)]
        public TextType[] ForcePhysicalDescriptionText {
            get {
                return this.forcePhysicalDescriptionTextField;
            }
            set {
                this.forcePhysicalDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ForceSubject", IsNullable=true)]
        public SubjectType[] ForceSubject {
            get {
                return this.forceSubjectField;
            }
            set {
                this.forceSubjectField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ForceTakenAsEvidence", IsNullable=true)]
        public EvidenceType[] ForceTakenAsEvidence {
            get {
                return this.forceTakenAsEvidenceField;
            }
            set {
                this.forceTakenAsEvidenceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ForceToolProperty", IsNullable=true)]
        public PropertyType[] ForceToolProperty {
            get {
                return this.forceToolPropertyField;
            }
            set {
                this.forceToolPropertyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ForceCategoryCode", typeof(ForceCategoryCodeType), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("ForceCategoryText", typeof(TextType), IsNullable=true)]
        public object[] Items1 {
            get {
                return this.items1Field;
            }
            set {
                this.items1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ForceUserEntity", IsNullable=true)]
        public EntityType[] ForceUserEntity {
            get {
                return this.forceUserEntityField;
            }
            set {
                this.forceUserEntityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ForceVictim", IsNullable=true)]
        public VictimType[] ForceVictim {
            get {
                return this.forceVictimField;
            }
            set {
                this.forceVictimField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ForceWeaponProperty", IsNullable=true)]
        public PropertyType[] ForceWeaponProperty {
            get {
                return this.forceWeaponPropertyField;
            }
            set {
                this.forceWeaponPropertyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/domains/jxdm/4.1")]
    public class EvidenceType : ComplexObjectType {
        
        private AmountType[] evidenceAmountField;
        
        private PersonType[] evidenceCollectorField;
        
        private object[] evidenceObjectField;
        
        private IdentificationType[] evidenceNumberIdentificationField;
        
        private IdentificationType[] evidenceOtherIdentificationField;
        
        private LocationType[] evidencePreviousLocationField;
        
        private TextType[] evidenceQuantityTextField;
        
        private IdentificationType[] evidenceReceiptIdentificationField;

        private boolean[] evidenceReturnedIndicatorField;
        
        private LocationType[] evidenceTakenLocationField;
        
        private EntityType[] evidenceReturnRecipientEntityField;
        
        private EntityType[] evidenceTakenFromEntityField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EvidenceAmount", IsNullable=true)]
        public AmountType[] EvidenceAmount {
            get {
                return this.evidenceAmountField;
            }
            set {
                this.evidenceAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EvidenceCollector", IsNullable=true)]
        public PersonType[] EvidenceCollector {
            get {
                return this.evidenceCollectorField;
            }
            set {
                this.evidenceCollectorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EvidenceObject")]
        public object[] EvidenceObject {
            get {
                return this.evidenceObjectField;
            }
            set {
                this.evidenceObjectField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EvidenceNumberIdentification", IsNullable=true)]
        public IdentificationType[] EvidenceNumberIdentification {
            get {
                return this.evidenceNumberIdentificationField;
            }
            set {
                this.evidenceNumberIdentificationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EvidenceOtherIdentification", IsNullable=true)]
        public IdentificationType[] EvidenceOtherIdentification {
            get {
                return this.evidenceOtherIdentificationField;
            }
            set {
                this.evidenceOtherIdentificationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EvidencePreviousLocation", IsNullable=true)]
        public LocationType[] EvidencePreviousLocation {
            get {
                return this.evidencePreviousLocationField;
            }
            set {
                this.evidencePreviousLocationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EvidenceQuantityText", IsNullable=true)]
        public TextType[] EvidenceQuantityText {
            get {
                return this.evidenceQuantityTextField;
            }
            set {
                this.evidenceQuantityTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EvidenceReceiptIdentification", IsNullable=true)]
        public IdentificationType[] EvidenceReceiptIdentification {
            get {
                return this.evidenceReceiptIdentificationField;
            }
            set {
                this.evidenceReceiptIdentificationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EvidenceReturnedIndicator", IsNullable=true)]
        public boolean[] EvidenceReturnedIndicator {
            get {
                return this.evidenceReturnedIndicatorField;
            }
            set {
                this.evidenceReturnedIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EvidenceTakenLocation", IsNullable=true)]
        public LocationType[] EvidenceTakenLocation {
            get {
                return this.evidenceTakenLocationField;
            }
            set {
                this.evidenceTakenLocationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EvidenceReturnRecipientEntity", IsNullable=true)]
        public EntityType[] EvidenceReturnRecipientEntity {
            get {
                return this.evidenceReturnRecipientEntityField;
            }
            set {
                this.evidenceReturnRecipientEntityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EvidenceTakenFromEntity", IsNullable=true)]
        public EntityType[] EvidenceTakenFromEntity {
            get {
                return this.evidenceTakenFromEntityField;
            }
            set {
                this.evidenceTakenFromEntityField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/niem-core/2.0")]
    public class PropertyType : ComplexObjectType {
        
        private ReferenceType[] roleOfItemReferenceField;
        
        private EntityType[] propertySeizerField;
        
        private ItemValueType[] propertyCurrentResaleValueField;
        
        private ItemHoldingType[] propertyHoldingField;
        
        private ItemValueType[] propertyRecoveredValueField;
        
        private LocationType[] propertySeizedLocationField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RoleOfItemReference")]
        public ReferenceType[] RoleOfItemReference {
            get {
                return this.roleOfItemReferenceField;
            }
            set {
                this.roleOfItemReferenceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PropertySeizer", IsNullable=true)]
        public EntityType[] PropertySeizer {
            get {
                return this.propertySeizerField;
            }
            set {
                this.propertySeizerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PropertyCurrentResaleValue", IsNullable=true)]
        public ItemValueType[] PropertyCurrentResaleValue {
            get {
                return this.propertyCurrentResaleValueField;
            }
            set {
                this.propertyCurrentResaleValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PropertyHolding", IsNullable=true)]
        public ItemHoldingType[] PropertyHolding {
            get {
                return this.propertyHoldingField;
            }
            set {
                this.propertyHoldingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PropertyRecoveredValue", IsNullable=true)]
        public ItemValueType[] PropertyRecoveredValue {
            get {
                return this.propertyRecoveredValueField;
            }
            set {
                this.propertyRecoveredValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PropertySeizedLocation", IsNullable=true)]
        public LocationType[] PropertySeizedLocation {
            get {
                return this.propertySeizedLocationField;
            }
            set {
                this.propertySeizedLocationField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/niem-core/2.0")]
    public class ItemValueType : ComplexObjectType {
        
        private AmountType[] itemValueAmountField;
        
        private TextType[] itemValueAssigningMethodTextField;
        
        private DateType[] itemValueDateField;
        
        private TextType[] itemValueDescriptionTextField;
        
        private boolean[] itemValueTaxIncludedIndicatorField;
        
        private EntityType[] itemValueAssignerField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ItemValueAmount", IsNullable=true)]
        public AmountType[] ItemValueAmount {
            get {
                return this.itemValueAmountField;
            }
            set {
                this.itemValueAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ItemValueAssigningMethodText", IsNullable=true)]
        public TextType[] ItemValueAssigningMethodText {
            get {
                return this.itemValueAssigningMethodTextField;
            }
            set {
                this.itemValueAssigningMethodTextField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ItemValueDate", IsNullable=true)]
        public DateType[] ItemValueDate {
            get {
                return this.itemValueDateField;
            }
            set {
                this.itemValueDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ItemValueDescriptionText", IsNullable=true)]
        public TextType[] ItemValueDescriptionText {
            get {
                return this.itemValueDescriptionTextField;
            }
            set {
                this.itemValueDescriptionTextField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ItemValueTaxIncludedIndicator", IsNullable=true)]
        public boolean[] ItemValueTaxIncludedIndicator {
            get {
                return this.itemValueTaxIncludedIndicatorField;
            }
            set {
                this.itemValueTaxIncludedIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ItemValueAssigner", IsNullable=true)]
        public EntityType[] ItemValueAssigner {
            get {
                return this.itemValueAssignerField;
            }
            set {
                this.itemValueAssignerField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/niem-core/2.0")]
    public class ItemHoldingType : ActivityType {
        
        private OrganizationType[] itemHoldingOrganizationField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ItemHoldingOrganization", IsNullable=true)]
        public OrganizationType[] ItemHoldingOrganization {
            get {
                return this.itemHoldingOrganizationField;
            }
            set {
                this.itemHoldingOrganizationField = value;
            }
        }
    }
}
