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
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FirearmType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DrugType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VehicleBasicsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BoatType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VehicleType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CommercialVehicleType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AirCraftType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IntellecualPropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(JewelryType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(JewelryStoneType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RealEstateType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SecurityType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StructureType))]
    public partial class PropertyType : SuperType {
        
        private TextType propertyTypeTextField;
        
        private string propertyTypeCodeField;
        
        private string propertyTypeCodenibrsArresteeWeaponField;
        
        private TextType propertyDescriptionTextField;
        
        private TextType propertyActionTextField;
        
        private PropertyAssignedIDDetailsType propertyAssignedIDDetailsField;
        
        private TextType propertyConditionTextField;
        
        private PropertyDispositionType propertyDispositionField;
        
        private LocationType propertyLocationField;
        
        private PropertyPhysicalDetailsType propertyPhysicalDetailsField;
        
        private OrganizationType[] propertyOwnerOrganizationField;
        
        private PersonType[] propertyOwnerPersonField;
        
        private OrganizationType[] propertyTitleHolderOrganizationField;
        
        private PersonType[] propertyTitleHolderPersonField;
        
        private OrganizationType[] propertyPossessorOrganizationField;
        
        private PersonType[] propertyPossessorPersonField;
        
        private PropertyRegistrationType propertyRegistrationField;
        
        private PropertyTitleType propertyTitleField;
        
        private StatusType propertyStatusField;
        
        private PropertyValueDetailsType propertyValueDetailsField;
        
        private bool propertyWeaponIndicatorField;
        
        private bool propertyWeaponIndicatorFieldSpecified;
        
        private bool propertyWeaponUsageIndicatorField;
        
        private bool propertyWeaponUsageIndicatorFieldSpecified;
        
        private TextType propertyWeaponUseTextField;
        
        private StructureType propertyContainedInStructureField;
        
        private LocationType propertySeizedLocationField;
        
        private OrganizationType[] propertySeizerOrganizationField;
        
        private PersonType[] propertySeizerPersonField;
        
        private InsuranceType[] insuranceField;
        
        private PropertyTransactionType[] propertyTransactionField;
        
        /// <remarks/>
        public TextType PropertyTypeText {
            get {
                return this.propertyTypeTextField;
            }
            set {
                this.propertyTypeTextField = value;
            }
        }
        
        /// <remarks/>
        public string PropertyTypeCode {
            get {
                return this.propertyTypeCodeField;
            }
            set {
                this.propertyTypeCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PropertyTypeCode.nibrsArresteeWeapon")]
        public string PropertyTypeCodenibrsArresteeWeapon {
            get {
                return this.propertyTypeCodenibrsArresteeWeaponField;
            }
            set {
                this.propertyTypeCodenibrsArresteeWeaponField = value;
            }
        }
        
        /// <remarks/>
        public TextType PropertyDescriptionText {
            get {
                return this.propertyDescriptionTextField;
            }
            set {
                this.propertyDescriptionTextField = value;
            }
        }
        
        /// <remarks/>
        public TextType PropertyActionText {
            get {
                return this.propertyActionTextField;
            }
            set {
                this.propertyActionTextField = value;
            }
        }
        
        /// <remarks/>
        public PropertyAssignedIDDetailsType PropertyAssignedIDDetails {
            get {
                return this.propertyAssignedIDDetailsField;
            }
            set {
                this.propertyAssignedIDDetailsField = value;
            }
        }
        
        /// <remarks/>
        public TextType PropertyConditionText {
            get {
                return this.propertyConditionTextField;
            }
            set {
                this.propertyConditionTextField = value;
            }
        }
        
        /// <remarks/>
        public PropertyDispositionType PropertyDisposition {
            get {
                return this.propertyDispositionField;
            }
            set {
                this.propertyDispositionField = value;
            }
        }
        
        /// <remarks/>
        public LocationType PropertyLocation {
            get {
                return this.propertyLocationField;
            }
            set {
                this.propertyLocationField = value;
            }
        }
        
        /// <remarks/>
        public PropertyPhysicalDetailsType PropertyPhysicalDetails {
            get {
                return this.propertyPhysicalDetailsField;
            }
            set {
                this.propertyPhysicalDetailsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PropertyOwner.Organization")]
        public OrganizationType[] PropertyOwnerOrganization {
            get {
                return this.propertyOwnerOrganizationField;
            }
            set {
                this.propertyOwnerOrganizationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PropertyOwner.Person")]
        public PersonType[] PropertyOwnerPerson {
            get {
                return this.propertyOwnerPersonField;
            }
            set {
                this.propertyOwnerPersonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PropertyTitleHolder.Organization")]
        public OrganizationType[] PropertyTitleHolderOrganization {
            get {
                return this.propertyTitleHolderOrganizationField;
            }
            set {
                this.propertyTitleHolderOrganizationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PropertyTitleHolder.Person")]
        public PersonType[] PropertyTitleHolderPerson {
            get {
                return this.propertyTitleHolderPersonField;
            }
            set {
                this.propertyTitleHolderPersonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PropertyPossessor.Organization")]
        public OrganizationType[] PropertyPossessorOrganization {
            get {
                return this.propertyPossessorOrganizationField;
            }
            set {
                this.propertyPossessorOrganizationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PropertyPossessor.Person")]
        public PersonType[] PropertyPossessorPerson {
            get {
                return this.propertyPossessorPersonField;
            }
            set {
                this.propertyPossessorPersonField = value;
            }
        }
        
        /// <remarks/>
        public PropertyRegistrationType PropertyRegistration {
            get {
                return this.propertyRegistrationField;
            }
            set {
                this.propertyRegistrationField = value;
            }
        }
        
        /// <remarks/>
        public PropertyTitleType PropertyTitle {
            get {
                return this.propertyTitleField;
            }
            set {
                this.propertyTitleField = value;
            }
        }
        
        /// <remarks/>
        public StatusType PropertyStatus {
            get {
                return this.propertyStatusField;
            }
            set {
                this.propertyStatusField = value;
            }
        }
        
        /// <remarks/>
        public PropertyValueDetailsType PropertyValueDetails {
            get {
                return this.propertyValueDetailsField;
            }
            set {
                this.propertyValueDetailsField = value;
            }
        }
        
        /// <remarks/>
        public bool PropertyWeaponIndicator {
            get {
                return this.propertyWeaponIndicatorField;
            }
            set {
                this.propertyWeaponIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropertyWeaponIndicatorSpecified {
            get {
                return this.propertyWeaponIndicatorFieldSpecified;
            }
            set {
                this.propertyWeaponIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool PropertyWeaponUsageIndicator {
            get {
                return this.propertyWeaponUsageIndicatorField;
            }
            set {
                this.propertyWeaponUsageIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropertyWeaponUsageIndicatorSpecified {
            get {
                return this.propertyWeaponUsageIndicatorFieldSpecified;
            }
            set {
                this.propertyWeaponUsageIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public TextType PropertyWeaponUseText {
            get {
                return this.propertyWeaponUseTextField;
            }
            set {
                this.propertyWeaponUseTextField = value;
            }
        }
        
        /// <remarks/>
        public StructureType PropertyContainedInStructure {
            get {
                return this.propertyContainedInStructureField;
            }
            set {
                this.propertyContainedInStructureField = value;
            }
        }
        
        /// <remarks/>
        public LocationType PropertySeizedLocation {
            get {
                return this.propertySeizedLocationField;
            }
            set {
                this.propertySeizedLocationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PropertySeizer.Organization")]
        public OrganizationType[] PropertySeizerOrganization {
            get {
                return this.propertySeizerOrganizationField;
            }
            set {
                this.propertySeizerOrganizationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PropertySeizer.Person")]
        public PersonType[] PropertySeizerPerson {
            get {
                return this.propertySeizerPersonField;
            }
            set {
                this.propertySeizerPersonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Insurance")]
        public InsuranceType[] Insurance {
            get {
                return this.insuranceField;
            }
            set {
                this.insuranceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PropertyTransaction")]
        public PropertyTransactionType[] PropertyTransaction {
            get {
                return this.propertyTransactionField;
            }
            set {
                this.propertyTransactionField = value;
            }
        }
    }
}
